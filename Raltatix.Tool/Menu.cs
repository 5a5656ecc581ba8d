namespace Raltatix.Tool
{
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Xml;

    /// <summary>
    /// Builds the menu tree from the menu file: nested menu elements with the attributes pmsId,
    /// title, url and default-pms. A node is shown when the signed-in user's permission for its
    /// pmsId starts with Y (a node without pmsId needs no permission) and it has a url or a shown
    /// child.
    /// </summary>
    public class Menu
    {
        private XmlDoc doc;
        private User user;
        private string userId;

        public Menu(string fileName)
        {
            doc = new XmlDoc(fileName);
        }

        /// <param name="tree">the tree to fill</param>
        /// <param name="userID">the signed-in user</param>
        /// <param name="isLinkLeaf">true: only nodes without sub menus link to their url</param>
        public void SetMenu(TreeView tree, int userID, bool isLinkLeaf)
        {
            user = HttpContext.Current.Session["USER_LOING_SESSION"] as User;
            userId = userID.ToString();
            tree.Nodes.Clear();
            AddNodes(tree.Nodes, doc.GetRoot(), isLinkLeaf);
        }

        private void AddNodes(TreeNodeCollection nodes, XmlNode parent, bool isLinkLeaf)
        {
            foreach (XmlNode item in XmlUtils.GetXmlNodeList(parent, "menu"))
            {
                string pmsId = XmlUtils.GetAttributeValue(item, "pmsId");
                if (pmsId.Length > 0 && !user.GetPermissionByName(userId, pmsId, XmlUtils.GetAttributeValue(item, "default-pms")).StartsWith("Y"))
                    continue;

                string url = XmlUtils.GetAttributeValue(item, "url");
                TreeNode node = new TreeNode(XmlUtils.GetAttributeValue(item, "title"));
                AddNodes(node.ChildNodes, item, isLinkLeaf);
                if (node.ChildNodes.Count > 0)
                {
                    node.SelectAction = TreeNodeSelectAction.Expand;
                    if (!isLinkLeaf)
                        node.NavigateUrl = url;
                }
                else if (url.Length > 0)
                {
                    node.NavigateUrl = url;
                }
                else
                {
                    continue;
                }
                nodes.Add(node);
            }
        }
    }
}
