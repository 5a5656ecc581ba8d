/*
 * Lets the user search and page through rows of View_CO_ProjectDetail and pick one or several of
 * them. On first load it reads a condition and a one-or-more flag from the request, keeps them in
 * view state, and sets up the pager (PageButton1) and the grid (GetPageData1) with the same filter
 * from GetCondition. A search rebuilds that filter from the input controls and sets both controls
 * up again. Every pager image button is routed to SetPage, which picks the page from the button's
 * CommandName.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Web;
using Raltatix.Bll;
using Raltatix.Tool;
public partial class UserControls_ProjectManagement_ProjectDetailSelect : BasePage
{
    /// <summary>
    /// Added as a fifth entry to the Description and Notes column definitions only.
    /// </summary>
    private string prompt = "prompt";
    private string link = "link";
    private string tableName = "View_CO_ProjectDetail";

    protected void Page_Load(object sender, EventArgs e)
    {
        // These handlers are attached on every request, postbacks included, because event wiring
        // is not kept between requests; without it, pager clicks on postback would never reach
        // SetPage.
        PageButton1.EcmdGo += new System.Web.UI.ImageClickEventHandler(SetPage);
        PageButton1.EcmdFirst += new System.Web.UI.ImageClickEventHandler(SetPage);
        PageButton1.EcmdPre += new System.Web.UI.ImageClickEventHandler(SetPage);
        PageButton1.EcmdNext += new System.Web.UI.ImageClickEventHandler(SetPage);
        PageButton1.EcmdLast += new System.Web.UI.ImageClickEventHandler(SetPage);
        if (!IsPostBack)
        {
            // Read only on first load; later postbacks use the copy kept in ViewState by the
            // Condition property.
            if (Request.Params["condition"] != null)
                Condition = UnprotectCondition(Format.GetStringByObject(Request.Params["condition"]));
            if (Request.Params["selecttype"] != null)
                OneOrMore = Format.GetBoolByObject(Request.Params["selecttype"]);
            // The pager is configured with the table and filter before its PageCount is copied to
            // the grid below.
            PageButton1.IniConfig(tableName, GetCondition());
            GetPageData1.PageIndex = 1;
            GetPageData1.TableName = tableName;
            GetPageData1.Condition = GetCondition();
            GetPageData1.Key = "ID";
            GetPageData1.OrderField = "ProjectName";
            GetPageData1.OneOrMore = OneOrMore;

            // Each row gives the field name, the header text, the width and a fourth value, which
            // is empty for ID.
            string[][] tempStringArry = 
            { new string[] {"ID", "ID","50",""},
                new string[] {"ProjectName", "Project Name","200","ProjectName"},
                new string[] {"Description", "Description","300","Description",prompt},
                new string[] {"Category", "Category","150","Category"},
                new string[] {"Priority", "Priority","150","Priority"},
                new string[] {"Status", "Status","150","Status"},
                new string[] {"PlannedStartDate", "Planned Start Date","200","PlannedStartDate"},
                new string[] {"PlannedFinishDate", "Planned Finish Date","200","PlannedFinishDate"},
                new string[] {"ActualStartDate", "Actual Start Date","200","ActualStartDate"},
                new string[] {"ActualFinishDate", "Actual Finish Date","200","ActualFinishDate"},
                new string[] {"Notes", "Notes","300","Notes",prompt}
            };
            GetPageData1.Fields = tempStringArry;
            GetPageData1.PageCount = PageButton1.PageCount;
            // ID and ProjectName are the values the grid returns for the selected rows.
            string[] returnFieldArry = { "ID", "ProjectName" };
            GetPageData1.ReturnFieldValue = returnFieldArry;
        }
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        PageButton1.IniConfig(tableName, GetCondition());
        // Earlier return values are cleared, and the page count is copied again from the newly
        // configured pager before the grid is rebuilt.
        GetPageData1.InitReturnValue();
        GetPageData1.PageCount = PageButton1.PageCount;
        GetPageData1.ReInitGridView(PageButton1.CurrentPage, GetCondition());
    }

    /// <summary>
    /// Starts from " 1 = 1 " so that each filter can be appended with " and " whatever the others
    /// are. For example, no stored condition, project name "abc" and category index 0 give " 1 = 1
    /// and ProjectName like '%abc%'". Index 0 in a drop-down counts as no choice. The stored
    /// Condition is appended as it is.
    /// </summary>
    protected string GetCondition()
    {
        string condition = " 1 = 1 ";
        if (Condition.Length > 0)
        {
            condition += " and " + Condition;
        }
        if (txtProjectName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ProjectName like '%{0}%'", Sql.FilterSelectString(txtProjectName.Text.Trim()));
        }
        if (ddlCategory.SelectedIndex > 0)
        {
            condition += string.Format(" and Category = '{0}'", Sql.FilterInsertString(ddlCategory.SelectedValue));
        }
        if (ddlPriority.SelectedIndex > 0)
        {
            condition += string.Format(" and Priority = '{0}'", Sql.FilterInsertString(ddlPriority.SelectedValue));
        }
        if (txtApplicationName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ProductName like '%{0}%'", Sql.FilterSelectString(txtApplicationName.Text.Trim()));
        }
        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and DatabaseName like '%{0}%'", Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        }
        if (txtServerName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ServerName like '%{0}%'", Sql.FilterSelectString(txtServerName.Text.Trim()));
        }
        return condition;
    }

    /// <summary>
    /// 换页
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SetPage(object sender, ImageClickEventArgs e)
    {
        // A CommandName that matches no case leaves the grid unchanged.
        switch (((ImageButton)sender).CommandName)
        {
            case "First":
                GetPageData1.ReInitGridView(1);
                break;
            case "Pre":
                GetPageData1.ReInitGridView(PageButton1.CurrentPage - 1);
                break;
            case "Next":
                GetPageData1.ReInitGridView(PageButton1.CurrentPage + 1);
                break;
            case "Last":
                GetPageData1.ReInitGridView(PageButton1.PageCount);
                break;
            case "Go":
                // A GoPage beyond PageCount falls back to page 1. For example, with PageCount 5
                // and GoPage 7, page 1 is shown.
                if (PageButton1.GoPage <= PageButton1.PageCount)
                    GetPageData1.ReInitGridView(PageButton1.GoPage);
                else
                    GetPageData1.ReInitGridView(1);
                break;
        }
    }

    /// <summary>
    /// Kept in ViewState so that the filter from the request survives postbacks and is reused by
    /// every GetCondition call.
    /// </summary>
    public String Condition
    {
        get { return Format.GetStringByObject(ViewState["Condition"]); }
        set { ViewState["Condition"] = value; }
    }

    public bool OneOrMore
    {
        get { return Format.GetBoolByObject(ViewState["OneOrMore"]); }
        set { ViewState["OneOrMore"] = value; }
    }
}
