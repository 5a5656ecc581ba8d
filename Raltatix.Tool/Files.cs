namespace Raltatix.Tool
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// File helpers.
    /// </summary>
    public class Files
    {
        /// <summary>
        /// The whole text of a file, or "" when it does not exist.
        /// </summary>
        public static string GetContent(string fileName)
        {
            if (!File.Exists(fileName))
                return "";
            return File.ReadAllText(fileName, Encoding.UTF8);
        }
    }
}
