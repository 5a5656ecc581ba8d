/*
 * Keeps a default Oracle user id and password as the Defaultuid and Defaultpwd attributes of the
 * first OraConn element in an XML file. The file's virtual path comes from the "database" app
 * setting. Each getter rereads the file into static fields through initOracleSettings. Each setter
 * loads the file, sets the attribute, saves it, then updates the cached field. Every error is
 * swallowed, so callers cannot tell a failed read or write from an empty value.
 */
using System.IO;
using System.Xml;
using System.Web;
using System.Configuration;



namespace Raltatix.Web.Database
{
    public class DatabaseSettings
    {
        /// <summary>
        /// Resolved through HttpContext.Current.Server.MapPath, so it needs a live request context;
        /// outside one, every caller of this property fails.
        /// </summary>
        public static string OraConnSettingsFile
        {
            get
            {
                string _path = ConfigurationManager.AppSettings["database"];
                return HttpContext.Current.Server.MapPath(_path);
            }
        }

        private static string _oradefaultuid = "";
        private static string _oradefaultpwd = "";
        private static bool _inited = false;
        /// <summary>
        /// Runs on every getter call, so edits made to the file by hand show up on the next read. A
        /// missing file returns early and leaves the cached values as they were, initially empty
        /// strings.
        /// </summary>
        private static void initOracleSettings()
        {
            _inited = true;
            if (!File.Exists(OraConnSettingsFile))
            {
                return;
            }
            try
            {
                XmlDocument _xmlDoc = new XmlDocument();
                // A null resolver stops XmlDocument from fetching external resources that the file
                // references.
                _xmlDoc.XmlResolver = null;
                _xmlDoc.Load(OraConnSettingsFile);
                XmlNodeList _nodeList = _xmlDoc.GetElementsByTagName("OraConn");
                if (_nodeList != null && _nodeList.Count > 0)
                {
                    // Only the first OraConn element counts. If the Defaultuid attribute is absent
                    // the lookup throws, the catch swallows it, and the password is then not read
                    // either.
                    _oradefaultuid = _nodeList[0].Attributes["Defaultuid"].Value;
                    _oradefaultpwd = _nodeList[0].Attributes["Defaultpwd"].Value;
                }
            }
            catch { }
        }

        public static string OracleDefaultUID
        {
            get
            {
                initOracleSettings();
                return _oradefaultuid;
            }
            set
            {
                try
                {
                    XmlDocument _xmlDoc = new XmlDocument();
                    _xmlDoc.XmlResolver = null;
                    _xmlDoc.Load(OraConnSettingsFile);
                    XmlNodeList _nodeList = _xmlDoc.GetElementsByTagName("OraConn");
                    // Without an OraConn element the file is still saved unchanged, and the cached
                    // value is still replaced.
                    if (_nodeList != null && _nodeList.Count > 0)
                    {
                        ((XmlElement)_nodeList[0]).SetAttribute("Defaultuid", value);
                    }
                    _xmlDoc.Save(OraConnSettingsFile);
                    // The cache changes only after Save succeeds, so a failed write keeps the old
                    // value in memory.
                    _oradefaultuid = value;
                }
                catch { }
            }
        }
        public static string OracleDefaultPwd
        {
            get
            {
                initOracleSettings();
                return _oradefaultpwd;
            }
            set
            {
                try
                {
                    XmlDocument _xmlDoc = new XmlDocument();
                    _xmlDoc.XmlResolver = null;
                    _xmlDoc.Load(OraConnSettingsFile);
                    XmlNodeList _nodeList = _xmlDoc.GetElementsByTagName("OraConn");
                    if (_nodeList != null && _nodeList.Count > 0)
                    {
                        ((XmlElement)_nodeList[0]).SetAttribute("Defaultpwd", value);
                    }
                    _xmlDoc.Save(OraConnSettingsFile);
                    _oradefaultpwd = value;
                }
                catch { }
            }
        }
    }
}
