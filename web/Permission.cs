/*
 * Loads menu and permission definitions from two XML files named in app settings and writes them
 * as permission records through the service layer. BindData runs the menu file first and the
 * permission file second. The permission file links each of its top-level elements to a parent
 * looked up by permission id, which can be a record the menu pass just wrote. Both passes walk the
 * XML depth-first, passing each stored node's new database id down to its children.
 * PermissionString combines two Y/N strings position by position.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using Raltatix.Tool;
using Raltatix.Service;
using Raltatix.Model;
using Raltatix.Data;
namespace Raltatix.Web
{

    /// <summary>
    /// Permission 的摘要说明
    /// </summary>
    public class Permission
    {
        string menuFile;
        string permissionFile;
        Raltatix.Service.Service services;
        public Permission()
        {
            string path = System.Configuration.ConfigurationManager.AppSettings["menu"];
            // The setting holds a virtual path; an empty value leaves the file field null.
            if (path.Length > 0)
            {
                this.menuFile = System.Web.HttpContext.Current.Server.MapPath(path);
            }
            path = System.Configuration.ConfigurationManager.AppSettings["permission"];
            if (path.Length > 0)
            {
                this.permissionFile = System.Web.HttpContext.Current.Server.MapPath(path);
            }
            this.services = new Service.Service();
        }
        /// <summary>
        /// 读取配置文件并绑定数据库
        /// </summary>
        public void BindData()
        {
            // Order matters: permission entries resolve their parent by PermissionId, so menu
            // records must exist before BindPermissionData looks them up.
            BindMenuData(menuFile);
            BindPermissionData(permissionFile);
        }
        /// <summary>
        /// 将权限文件绑定到数据库
        /// </summary>
        /// <param name="permissionFile"></param>
        private void BindPermissionData(string permissionFile)
        {
            try
            {
                Raltatix.Tool.XmlDoc doc = new XmlDoc(permissionFile);
                XmlNode node = doc.GetRoot();
                if (node != null)
                {
                    // Only the root's element children are handled here; unlike in BindMenuData,
                    // the root itself is not stored.
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        if (item.NodeType == XmlNodeType.Element && item.NodeType != XmlNodeType.Comment)
                        {
                            string pmsID = XmlUtils.GetAttributeValue(item, "parentPmsId");
                            Raltatix.Data.Sys_Permission p = new Raltatix.Data.Sys_Permission();
                            p.PermissionId = pmsID;
                            DataView dv = Format.GetFromDataSet(this.services.Sys_Permission_GetByPermissionId(p));
                            int parentID = 0;
                            // When parentPmsId matches no record, the element's subtree is stored
                            // under parent 0.
                            if (dv != null && dv.Count > 0)
                            {
                                parentID = Format.GetIntByObject(dv[0]["ID"]);
                            }
                            GetDataByXml(item,parentID);
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so processing stops at the first failure while
                // the records written before it stay.
                PublicData.WriteLog(ex);
            }
        }
        /// <summary>
        /// 将菜单绑定 到数据库
        /// </summary>
        /// <param name="fileName"></param>
        private void BindMenuData(string fileName)
        {
            try
            {
                Raltatix.Tool.XmlDoc doc = new XmlDoc(fileName);
                XmlNode node = doc.GetRoot();
                if (node != null)
                {
                    // The root is stored with parent 0 when it has a pmsId. Its id, or 0 if it has
                    // none, becomes the parent of each child subtree.
                    int parentID = ModifyPermission(node, 0);
                    foreach (XmlNode item in node.ChildNodes)
                    {
                        GetDataByXml(item, parentID);
                    }
                }
            }
            catch (Exception ex)
            {
                PublicData.WriteLog(ex);
            }

        }
        private void GetDataByXml(XmlNode node, int parentID)
        {
            // A node without pmsId is not stored and yields 0, so its children attach to parent 0
            // rather than to the nearest stored ancestor.
            int id = ModifyPermission(node, parentID);
            if (node.ChildNodes.Count > 0)
            {
                foreach (XmlNode item in node.ChildNodes)
                {
                    GetDataByXml(item, id);
                }
            }
        }
        private int ModifyPermission(XmlNode node, int parentID)
        {
            int id = 0;
            string pid = XmlUtils.GetAttributeValue(node, "pmsId");
            if (pid.Length > 0)
            {
                Raltatix.Data.Sys_Permission info = new Raltatix.Data.Sys_Permission();
                info.DefaultPermission = XmlUtils.GetAttributeValue(node, "default-pms");
                info.Description = "";
                info.ParentID = parentID;
                info.PermissionId = XmlUtils.GetAttributeValue(node, "pmsId");
                info.Enable = XmlUtils.GetAttributeValue(node, "enable");
                info.Title = XmlUtils.GetAttributeValue(node, "title");
                info.Url = XmlUtils.GetAttributeValue(node, "url");
                // The service writes the record keyed by PermissionId and returns its id, which
                // becomes ParentID for the node's children.
                id = this.services.Sys_Permission_ModifyByPermissionId(info);
            }
            return id;
        }
    }

    public class PermissionString
    {
        private string permission;

        public string Permission
        {
            get { return permission; }
        }

        /// <summary>
        /// 初始化权限字符串
        /// </summary>
        /// <param name="permission"></param>
        public PermissionString(string permission)
        {
            this.permission = permission;
        }

        /// <summary>
        /// 运算符重载
        /// </summary>
        /// <param name="first">计算先向值</param>
        /// <param name="second">被计算的值</param>
        /// <returns></returns>
        public static PermissionString operator &(PermissionString first, PermissionString second)
        {
            // Strings of different lengths give null. Otherwise each position is Y only where both
            // inputs hold Y, and N in every other case. Example: "YYN" & "YNY" gives "YNN", and
            // two empty strings give an empty result.
            PermissionString returnValue = null;
            if (first.permission.Length == second.permission.Length)
            {
                string f = string.Empty;

                for (int i = 0; i < first.permission.Length; i++)
                {
                    char item = first.permission[i];
                    if (item.Equals(second.permission[i]))
                    {
                        if (first.permission[i].Equals('Y'))
                        {
                            f += "Y";
                            continue;

                        }
                    }
                    f += "N";
                }
                returnValue = new PermissionString(f);
            }
            return returnValue;
        }
    }


}
