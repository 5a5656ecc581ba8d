namespace Raltatix.Tool
{
    using System;
    using System.IO;

    /// <summary>
    /// Appends exceptions and messages, with the time, to a log file.
    /// </summary>
    public class ExceptionLog
    {
        private static readonly object locker = new object();

        public static void WriteLog(Exception exp, string fileName)
        {
            WriteLog(exp.ToString(), fileName);
        }

        public static void WriteLog(string message, string fileName)
        {
            try
            {
                lock (locker)
                {
                    string dir = Path.GetDirectoryName(fileName);
                    if (dir.Length > 0 && !Directory.Exists(dir))
                        Directory.CreateDirectory(dir);
                    File.AppendAllText(fileName, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine));
                }
            }
            catch
            {
            }
        }
    }
}
