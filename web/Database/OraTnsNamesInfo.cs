/*
 * Holds a host name and SID pair as a plain data object. Both properties start as empty strings
 * and store whatever they are given, without any checks.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Raltatix.Web.Database
{
    /// <summary>
    /// OraTnsNames文件的引用信息
    /// </summary>
    public class OraTnsNamesInfo
    {
        public OraTnsNamesInfo() { }

        public string HostName
        {
            get { return _hostname; }
            set { _hostname = value; }
        }
        private string _hostname = string.Empty;
        public string SID
        {
            get { return _sid; }
            set { _sid = value; }
        }
        private string _sid = string.Empty;
    }
}
