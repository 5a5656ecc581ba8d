/*
 * Loads tagged text strings from the XML file named by the warning-string app setting into a
 * hashtable kept in the ASP.NET cache. It then hands the strings out by tag, with format arguments
 * filled in. The static constructor fills the cache first, and each lookup fills it again when the
 * entry is gone, so an expired entry is rebuilt on the next request.
 */
using System;
using System.Collections;
using System.Web;
using System.Configuration;
using System.IO;
using System.Xml;

using Raltatix.Tool;

namespace Raltatix.Web
{
    /// <summary>
    /// 文本字符资源工厂
    /// </summary>
    public class ProjectTextFactory
    {
        static ProjectTextFactory() { BindData(); }
        private const string CACHE_KEY = "CACHE_KEY";

        /// <summary>
        /// Stores only the child elements of the strings root, keyed by element name; when a name
        /// repeats, the last value wins. The file dependency removes the cache entry when the file
        /// changes. A missing file leaves nothing cached.
        /// </summary>
        private static void BindData()
        {
            if (HttpContext.Current.Cache[CACHE_KEY] == null)
            {

                string webConfigKey = ConfigurationManager.AppSettings["warning-string"];
                string strPath = HttpContext.Current.Server.MapPath(webConfigKey);

                if (strPath.Length > 0 && File.Exists(strPath))
                {
                    Hashtable hashTable = new Hashtable();
                    XmlDoc xmlDoc = new XmlDoc(strPath);

                    XmlNodeList nodes = xmlDoc.GetXmlNodeList("/strings/*");
                    if (nodes != null)
                    {
                        for (int n = 0; n < nodes.Count; n++)
                        {
                            if (nodes[n].NodeType == XmlNodeType.Element)
                            {
                                string tag = nodes[n].Name;
                                string value = nodes[n].InnerText;

                                hashTable[tag] = value;
                            }
                        }
                    }

                    HttpContext.Current.Cache.Insert(CACHE_KEY, hashTable,new System.Web.Caching.CacheDependency(strPath));
                }
            }

        }

        private ProjectTextFactory(){}

        public static string GetValueByTag(string tag)
        {
            return GetValueByTag(tag, new object[] { });
        }
        public static string GetValueByTag(string tag, params object[] replaceString)
        {
            string result = "";

            if (HttpContext.Current.Cache[CACHE_KEY] == null)
            {
                BindData();
            }

            try
            {
                Hashtable hashTable = (Hashtable)HttpContext.Current.Cache[CACHE_KEY];
                result = Format.GetStringByObject(hashTable[tag]);

                // Quotes are escaped with a backslash before formatting, so the text can sit
                // inside a quoted script string. For example, "a {0}" with argument 5 becomes "a
                // 5". A format error or a missing cache entry gives an empty string.
                result = result.Replace("'", "\\'");
                result = result.Replace("\"", "\\\"");

                result = string.Format(result, replaceString);
            }
            catch
            {
                result = "";
            }

            return result;
        }
    }
}
