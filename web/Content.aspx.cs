/*
 * Builds a content page from the Page query value, defaulting to UC_Homepage, by loading the user
 * control of that name into PlaceHolder1. It then fills UC_Navigate1 with a breadcrumb trail from
 * the sitemap XML file named by the web-url app setting. The trail is found by matching the page
 * name to a siteMapNode resourceKey, walking up to the root, and reversing the result. The
 * navigator is hidden for the page name LEFT, or when the file has no siteMapNode elements.
 */
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Collections;
using System;

public partial class MyContent : System.Web.UI.Page
{
    /// <summary>
    /// show 类型: 为bool (指显示当前控件, 就像 .net 的 visable 属性)
    /// </summary>
    public bool show
    {
        set { this.ViewState["show"] = value; }
        // Returns true until something is stored in ViewState, so the control only hides after
        // show is set to false.
        get
        {
            bool b = true;

            if (this.ViewState["show"] != null)
            {
                b = Raltatix.Tool.Format.GetBoolByObject(this.ViewState["show"]);
            }

            return b;
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Decided only on the first request; postbacks keep whatever value ViewState already
        // holds.
        if (!IsPostBack)
        {
            //从其它页中直接转出, 不显示, 从本页跳出, 显示.
            if (null == Request.UrlReferrer)
            {
                show = false;
            }
        }

        string PageName = "UC_Homepage";
        if (Raltatix.Tool.Format.GetStringByObject(Request.QueryString["Page"]).Length>0)
        { 
            PageName =Raltatix.Tool.Format.GetStringByObject(Request.QueryString["Page"]);
        }

        if (PageName.Length > 0)
        {

            LoadAscx(PageName, this.Page);
        }

        // ToUpper makes the LEFT match case-insensitive, so left and Left also hide the navigator.
        if (PageName.ToUpper() != "LEFT")
        {
            //sitemap 路径信息
            string UrlConfig = System.Configuration.ConfigurationManager.AppSettings["web-url"];

            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(Server.MapPath(UrlConfig));

            //得到书节点的nodes 集合
            XmlNodeList xnl = xDoc.GetElementsByTagName("siteMapNode");

            // An empty sitemap hides the navigator and returns at once, skipping the lookup.
            if (xnl == null || xnl.Count <= 0)
            {
                UC_Navigate1.Visible = false;
                return;
            }
            else
            {
                // Names containing an apostrophe skip the lookup because the name sits inside a
                // quoted XPath literal; xn is then null and the trail is empty.
                XmlNode xn = PageName.IndexOf('\'') < 0 ? xDoc.SelectSingleNode("//siteMapNode[@resourceKey='" + PageName + "']") : null;

                ArrayList al = new ArrayList();
                // Collects the matched node and its ancestors, nearest first. Nodes with no
                // attributes are skipped, including the document node, whose Attributes is null.
                while (xn != null)
                {
                    if (xn.Attributes != null && xn.Attributes.Count > 0)
                    {
                        al.Add(xn);
                    }

                    xn = xn.ParentNode;
                }

                Raltatix.Web.PublicData.Navigate[] navigates = new Raltatix.Web.PublicData.Navigate[al.Count];
                for (int i = 0; i < al.Count;i++)
                {
                    // Reads al from the end so the trail runs root first: al = [page, section,
                    // root] gives [root, section, page]. Every kept node must carry title and url
                    // attributes.
                    XmlNode TempXn = ((XmlNode)al[al.Count - 1 - i]);
                    navigates[i] = new Raltatix.Web.PublicData.Navigate(TempXn.Attributes["title"].Value, TempXn.Attributes["url"].Value);
                }
                UC_Navigate1.Navigate = navigates;
            }
        }
        else
        {
            UC_Navigate1.Visible = false;
        }
    }

    private void LoadAscx(string PageName, System.Web.UI.Page Page)
    {
        // Any failure to load or add the control, such as a missing .ascx for PageName, hides
        // PlaceHolder1 instead of failing the request.
        try
        {
            string path = "~/UserControls/" + PageName + ".ascx";

            System.Web.UI.Control c = Page.LoadControl(path);

            PlaceHolder1.Controls.Add(c);
        }
        catch
        {
            PlaceHolder1.Visible = false;
        }
    }
}
