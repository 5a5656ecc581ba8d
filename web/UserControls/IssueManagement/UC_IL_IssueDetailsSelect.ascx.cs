/*
 * Shows a searchable, paged list of rows from the View_IL_IssueDetails view for picking issues. On
 * first load it reads a base condition and a select type from the request, stores them in
 * ViewState, and configures the pager and the grid with the same table and filter. A search
 * rebuilds the filter from the form fields and reloads both controls, while the pager's image
 * buttons all route to SetPage to move the grid to another page. GetCondition is the single source
 * of the filter text, so the pager's page count and the grid's rows come from the same condition.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Tool;
using Raltatix.Tool.Validator;
using Raltatix.Web;
using Raltatix.Model;
using Raltatix.Bll;
using Raltatix.DBUtility;

public partial class UserControls_IssueManagement_UC_IL_IssueDetailsSelect : Raltatix.Web.BasePage
{

    /// <summary>
    /// Appended as a fifth element to the description, impact assessment and notes field
    /// descriptors below.
    /// </summary>
    string prompt = "prompt";
    string link = "link";
    /// <summary>
    /// Both the pager and the grid are given this view, so the page count and the listed rows are
    /// computed from the same source.
    /// </summary>
    string tableName = "View_IL_IssueDetails";

    protected TextBox txtIssueName;
    protected DropDownList ddlIssueCategory;
    protected DropDownList ddlPriority;
    protected TextBox txtDatabaseName;
    protected TextBox txtServerName;
    protected TextBox txtApplicationName;
    protected Button cmdSearch;
    protected UserControls_Common_PageButton PageButton1;
    protected UserControls_Common_GetPageData GetPageData1;



    /// <summary>
    /// Kept in ViewState so the condition taken from the request on first load survives postbacks;
    /// GetCondition joins it with "and" whenever it is non-empty.
    /// </summary>
    public string Condition
    {
        get
        {
            return Format.GetStringByObject(ViewState["Condition"]);
        }
        set
        {
            ViewState["Condition"] = value;
        }
    }

    /// <summary>
    /// Kept in ViewState and passed to the grid on first load, taken from the selecttype request
    /// value.
    /// </summary>
    public bool OneOrMore
    {
        get
        {
            return Format.GetBoolByObject(ViewState["OneOrMore"]);
        }
        set
        {
            ViewState["OneOrMore"] = value;
        }
    }




    /// <summary>
    /// Handlers are attached on every load, postbacks included, because event wiring is not kept
    /// between requests; without them, paging clicks would not reach SetPage.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        PageButton1.EcmdGo += new ImageClickEventHandler(SetPage);
        PageButton1.EcmdFirst += new ImageClickEventHandler(SetPage);
        PageButton1.EcmdPre += new ImageClickEventHandler(SetPage);
        PageButton1.EcmdNext += new ImageClickEventHandler(SetPage);
        PageButton1.EcmdLast += new ImageClickEventHandler(SetPage);


        // Only on first load; later requests rely on ViewState and the controls' own state.
        if (!this.IsPostBack)
        {
            if (Request.Params["condition"] != null)
            {
                Condition = UnprotectCondition(Format.GetStringByObject(Request.Params["condition"]));
            }

            if (Request.Params["selecttype"] != null)
            {
                OneOrMore = Format.GetBoolByObject(Request.Params["selecttype"]);
            }

            // The pager must be configured before its PageCount is copied to the grid further
            // down.
            PageButton1.IniConfig(tableName, GetCondition());


            GetPageData1.PageIndex = 1;
            GetPageData1.TableName = tableName;
            GetPageData1.Condition = GetCondition();
            GetPageData1.Key = "ID";
            GetPageData1.OrderField = "IssueName";
            GetPageData1.OneOrMore = OneOrMore;//One or More of the check box.


            // Each descriptor holds the column name, header text and width, then a fourth element
            // that is empty for ID and otherwise repeats the column name.
            string[][] fields =
             {
                        new string[] { "ID","ID","50","" },
                        new string[] { "IssueName","Title","150","IssueName" },
                        new string[] { "IssueDescription","Issue Description","150","IssueDescription",prompt },
                        new string[] { "IssueCategory","Issue Category","150","IssueCategory" },
                        new string[] { "Severity","Severity","150","Severity" },
                        new string[] { "Priority","Priority","150","Priority" },
                        new string[] { "DateReported","Date Reported","150","DateReported" },
                        new string[] { "TargetDate","Target Date","150","TargetDate" },
                        new string[] { "DateResolved","Resolved On","150","DateResolved" },
                        new string[] { "Status","Status","100","Status" },

                        new string[] { "ImpactAssessment","Impact Assessment","100","ImpactAssessment",prompt },
                        new string[] { "Notes","Notes","100","Notes",prompt }

            };
            GetPageData1.Fields = fields;
            GetPageData1.PageCount = PageButton1.PageCount;

            string[] ret =
            {
                "ID",
                "IssueName",
                "DateResolved"

            };
            GetPageData1.ReturnFieldValue = ret;

        }

    }


    /// <summary>
    /// When you click the search button, determine you want to query a specific or all data in database by search key
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void cmdSearch_Click(object sender, EventArgs e)
    {

        // The pager is re-initialised with the new filter first so that PageCount reflects the
        // filtered rows before it is copied to the grid.
        PageButton1.IniConfig(tableName, GetCondition());

        GetPageData1.InitReturnValue();
        GetPageData1.PageCount = PageButton1.PageCount;
        GetPageData1.ReInitGridView(PageButton1.CurrentPage, GetCondition());

    }

    /// <summary>
    /// Get the condition
    /// </summary>
    /// <returns></returns>
    protected string GetCondition()
    {
        // Starting from " 1 = 1 " lets every filter append " and ..." without checking whether it
        // is the first. For example, with no base condition and only Priority set to High, the
        // result is " 1 = 1  and Priority = 'High'".
        string cond = string.Format(" 1 = 1 ");

        if (Condition.Length > 0)
        {
            cond = cond + " and " + Condition;
        }

        if (txtIssueName.Text.Trim().Length > 0)
        {
            cond += string.Format(" and IssueName like '%{0}%'", Sql.FilterSelectString(txtIssueName.Text.Trim()));
        }
        // An index above zero is required, so the first list item adds no filter.
        if (ddlIssueCategory.SelectedIndex > 0)
        {
            cond += string.Format(" and IssueCategory = '{0}'", ddlIssueCategory.SelectedValue);
        }
        if (ddlPriority.SelectedIndex > 0)
        {
            cond += string.Format(" and Priority = '{0}'", ddlPriority.SelectedValue);
        }
        if (txtApplicationName.Text.Trim().Length > 0)
        {
            cond += string.Format(" and ProductName like '%{0}%'", Sql.FilterSelectString(txtApplicationName.Text.Trim()));
        }
        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            cond += string.Format(" and DatabaseName like '%{0}%'", Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        }
        if (txtServerName.Text.Trim().Length > 0)
        {
            cond += string.Format(" and ServerName like '%{0}%'", Sql.FilterSelectString(txtServerName.Text.Trim()));
        }
        return cond;
    }

    /// <summary>
    /// Set page
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void SetPage(object sender, ImageClickEventArgs e)
    {
        // The clicked ImageButton's CommandName picks the target page; Pre and Next are one page
        // either side of the pager's CurrentPage, and any other name leaves the grid unchanged.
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
                // A requested page beyond the last falls back to page 1; with PageCount 5 and
                // GoPage 8, the grid shows page 1.
                if (PageButton1.GoPage > PageButton1.PageCount)
                {
                    GetPageData1.ReInitGridView(1);
                }
                else
                {
                    GetPageData1.ReInitGridView(PageButton1.GoPage);
                }
                break;
        }
    }
}
