using System.IO;

namespace Raltatix.Web
{
    /// <summary>
    /// Identifies the machine the site runs on, for the licence binding.
    /// </summary>
    public class SystemInfoGet
    {
        /// <summary>
        /// The processor's serial number where the processor reports one, else the machine id.
        /// </summary>
        public static string GetCPUSerialNumber()
        {
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                if (line.StartsWith("Serial"))
                    return line.Substring(line.IndexOf(':') + 1).Trim();
            }
            return File.ReadAllText("/etc/machine-id").Trim();
        }
    }
}
