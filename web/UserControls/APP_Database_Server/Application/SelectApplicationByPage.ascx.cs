/*
 * Lets a user browse and pick records from the APP_Applications table one page at a time, filtered
 * by application name, product, priority, status and an extra condition passed in the request. The
 * first load reads the request parameters into view state and sets up the PageButton1 pager and
 * the GetPageData1 grid with columns and return fields. Later, the search button and the pager
 * events rebuild the grid from the same string that GetCondition produces. Condition and OneOrMore
 * live in ViewState, so they last across postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Model;

public partial class UserControls_APP_Database_Server_Application_SelectApplicationByPage : BasePage
{
    /// <summary>
    /// The pager counts pages and the grid loads rows from this one table, so their page numbers
    /// agree.
    /// </summary>
    private string tableName = "APP_Applications";

    /// <summary>
    /// Holds the extra filter from the "condition" request parameter, kept in ViewState so every
    /// later GetCondition call still applies it after postbacks.
    /// </summary>
    public string Condition
    {
        get
        {
            return Raltatix.Tool.Format.GetStringByObject(ViewState["Condition"]);
        }
        set
        {
            ViewState["Condition"] = value;
        }
    }

    /// <summary>
    /// Set once from the "selecttype" parameter and passed on to the grid.
    /// </summary>
    public bool OneOrMore
    {
        get
        {
            return Raltatix.Tool.Format.GetBoolByObject(ViewState["OneOrMore"]);
        }
        set
        {
            ViewState["OneOrMore"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // These handlers are attached on every request, postbacks included, because event
        // subscriptions are not kept between requests; without them pager clicks would never reach
        // SetPage.
        PageButton1.EcmdGo += new System.Web.UI.ImageClickEventHandler(this.SetPage);
        PageButton1.EcmdFirst += new System.Web.UI.ImageClickEventHandler(this.SetPage);
        PageButton1.EcmdPre += new System.Web.UI.ImageClickEventHandler(this.SetPage);
        PageButton1.EcmdNext += new System.Web.UI.ImageClickEventHandler(this.SetPage);
        PageButton1.EcmdLast += new System.Web.UI.ImageClickEventHandler(this.SetPage);

        if (!this.IsPostBack)
        {
            Raltatix.Web.Web_COProducts.BindDropDownList(ddlProduct);
            // The "--" item at index 0 is what GetCondition reads as no product filter.
            ddlProduct.Items.Insert(0, new ListItem("--"));

            if (Request.Params["selecttype"] != null)
            {
                OneOrMore = Raltatix.Tool.Format.GetBoolByObject(Request.Params["selecttype"]);
            }
            if (Request.Params["condition"] != null)
            {
                Condition = UnprotectCondition(Raltatix.Tool.Format.GetStringByObject(Request.Params["condition"]));
            }

            // The pager must be set up first, because its PageCount is copied into the grid
            // further down.
            PageButton1.IniConfig(this.tableName, this.GetCondition());

            GetPageData1.PageIndex = 1;
            GetPageData1.TableName = this.tableName;
            GetPageData1.Key = "APPID";
            GetPageData1.Condition = this.GetCondition();
            GetPageData1.OneOrMore = OneOrMore;
            string[][] Fields = 
            {
                new string[] { "APPID", "ID", "30", "APPID" },
                new string[] { "ApplicationName", "Application Name", "150", "ApplicationName" },
                new string[] { "PatchLevel", "Patch Level", "150", "PatchLevel" },
                new string[] { "PatchedOnDate", "Patched On Date", "150", "PatchedOnDate" },
                new string[] { "ApplicationFuncation", "Application Funcation", "200", "ApplicationFuncation" },
                new string[] { "Priority", "Priority", "100", "Priority" },
                new string[] { "Status", "Status", "100", "Status" },
                new string[] { "GoLiveDate", "Go Live Date", "150", "GoLiveDate" },
                new string[] { "DecommissionedOn", "Decommissioned On", "150", "DecommissionedOn" }
            };

            GetPageData1.Fields = Fields;
            GetPageData1.PageCount = this.PageButton1.PageCount;

            // ProductID is returned from each chosen row even though no column shows it.
            string[] ReturnFieldValue = { "APPID", "ApplicationName", "PatchLevel", "ProductID", "Priority", "Status" };
            GetPageData1.ReturnFieldValue = ReturnFieldValue;
        }
    }

    /// <summary>
    /// 查询
    /// </summary>
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        // The pager is recounted with the new filter before its PageCount and CurrentPage are
        // handed to the grid.
        PageButton1.IniConfig(this.tableName, this.GetCondition());
        GetPageData1.InitReturnValue();
        GetPageData1.PageCount = this.PageButton1.PageCount;
        GetPageData1.ReInitGridView(this.PageButton1.CurrentPage, this.GetCondition());
    }

    /// <summary>
    /// 数据源条件
    /// </summary>
    /// <returns></returns>
    protected string GetCondition()
    {
        // The " 1 = 1 " start lets every later clause begin with "and"; a name of web plus product
        // X gives " 1 = 1  and ApplicationName like '%web%' and ProductID = 'X'".
        string strcondition = " 1 = 1 ";
        if (Condition.Length > 0)
        {
            // The parentheses keep any "or" inside the passed condition from loosening the other
            // filters.
            strcondition += " and (" + Condition + " ) ";
        }
        if (txtApplicationName.Text.Trim().Length > 0)
        {
            strcondition += string.Format(" and ApplicationName like '%{0}%'", Raltatix.Tool.Sql.FilterSelectString(txtApplicationName.Text.Trim()));
        }
        // In each list, index 0 means no filter on that field.
        if (this.ddlProduct.SelectedIndex > 0)
        {
            strcondition += string.Format(" and ProductID = '{0}'", this.ddlProduct.SelectedValue);
        }
        if (this.ddlPriority.SelectedIndex > 0)
        {
            strcondition += string.Format(" and Priority = '{0}'", this.ddlPriority.SelectedValue);
        }
        if (this.ddlStatus.SelectedIndex > 0)
        {
            strcondition += string.Format(" and Status = '{0}'", this.ddlStatus.SelectedValue);
        }
        return strcondition;
    }

    #region 自定义事件处理【PageButton1.ascx】
    private void SetPage(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // The button's CommandName chooses the target page; any other name leaves the grid as it
        // is.
        switch (((ImageButton)sender).CommandName)
        {
            case "First":
                GetPageData1.ReInitGridView(1);
                break;
            case "Pre":
                // Pre and Next step one page from the pager's current page, so from page 3 they
                // ask for pages 2 and 4.
                GetPageData1.ReInitGridView(this.PageButton1.CurrentPage - 1);
                break;
            case "Next":
                GetPageData1.ReInitGridView(this.PageButton1.CurrentPage + 1);
                break;
            case "Last":
                GetPageData1.ReInitGridView(this.PageButton1.PageCount);
                break;
            case "Go":
                // A Go page past the last one falls back to page 1, so asking for 12 of 10 pages
                // shows page 1.
                if (this.PageButton1.GoPage > this.PageButton1.PageCount)
                    GetPageData1.ReInitGridView(1);
                else
                    GetPageData1.ReInitGridView(this.PageButton1.GoPage);
                break;
        }
    }
    #endregion

}
