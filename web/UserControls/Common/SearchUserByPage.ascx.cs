/*
 * Backs a paged user picker over the Sys_Users table. On first load it reads username, selecttype
 * and condition from the request, then sets up the PageButton1 pager and the GetPageData1 grid
 * with the table, the filter from GetCondition, the display columns and the return columns. The
 * search button rebuilds the filter and page count, while the pager's image buttons only move
 * between pages through SetPage. Condition and OneOrMore live in ViewState so they survive
 * postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Common_SearchUserByPage : BasePage
{
    /// <summary>
    /// Extra filter text that GetCondition adds to every query. It is set only on first load from
    /// the request, so ViewState keeps it for later searches and page moves.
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
    /// Read from the selecttype request value on first load and handed to GetPageData1. ViewState
    /// keeps it after that first request.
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

    protected void Page_Load(object sender, EventArgs e)
    {
        // These handlers are attached on every request, postbacks included, because event
        // subscriptions are not kept between requests. Without them, pager clicks would never
        // reach SetPage.
        PageButton1.EcmdGo += new ImageClickEventHandler(SetPage);
        PageButton1.EcmdFirst += new ImageClickEventHandler(SetPage);
        PageButton1.EcmdPre += new ImageClickEventHandler(SetPage);
        PageButton1.EcmdNext += new ImageClickEventHandler(SetPage);
        PageButton1.EcmdLast += new ImageClickEventHandler(SetPage);
        if (!IsPostBack)
        {
            if (Request.Params["username"] != null)
            {
                txtUserName.Text = Format.GetStringByObject(Request.Params["username"]);
            }
            if (Request.Params["selecttype"] != null)
            {
                OneOrMore = Format.GetBoolByObject(Request.Params["selecttype"]);
            }
            if (Request.Params["condition"] != null)
            {
                Condition = UnprotectCondition(Format.GetStringByObject(Request.Params["condition"]));
            }
            // The pager is set up before the grid so that its PageCount is ready to copy into
            // GetPageData1 below.
            PageButton1.IniConfig("Sys_Users", GetCondition());
            GetPageData1.PageIndex = 1;
            GetPageData1.TableName = "Sys_Users";
            GetPageData1.Condition = GetCondition();
            GetPageData1.OneOrMore = OneOrMore;
            // Each row holds a column name, header text, a width, and a fourth value that is
            // either the column name again or empty.
            string[][] fields = new string[][] {
					new string[] { "ID", "ID", "30", "" }, 
					new string[] { "EmployeeId", "User ID", "80", "" }, 
					new string[] { "LoginName", "Login ID", "150", "LoginName" }, 
					new string[] { "FirstName", "First Name", "150", "FirstName" }, 
					new string[] { "LastName", "Last Name", "150", "LastName" }, 
					new string[] { "Title", "Title", "100", "" }, 
					new string[] { "Division", "Division", "100", "" }, 
					new string[] { "Department", "Department", "100", "Department" }, 
					new string[] { "Specialty", "Specialty", "100", "" }, 
					new string[] { "Pager", "Pager", "100", "" }, 
					new string[] { "PagerType", "Pager(SMTP/Email)", "150", "" }, 
					new string[] { "CellPhone", "Mobile Phone", "120", "" }, 
					new string[] { "EmailAddress", "Email Address", "250", "" }, 
					new string[] { "PhoneOffice", "Phone Office", "120", "" }, 
					new string[] { "Ext", "Ext", "100", "" }, 
					new string[] { "City", "City", "100", "" }, 
					new string[] { "State", "State", "100", "" }, 
					new string[] { "Country", "Country", "100", "" }, 
					new string[] { "Zip", "Zip", "100", "" }};
            GetPageData1.Fields = fields;
            GetPageData1.PageCount = PageButton1.PageCount;
            // Columns returned for a chosen user, as opposed to the wider set displayed.
            string[] returnFieldValue = new string[] { "ID", "FirstName", "LastName", "Pager", "PagerType", "CellPhone", "EmailAddress" };
            GetPageData1.ReturnFieldValue = returnFieldValue;
        }
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        // The pager is reconfigured first so that PageCount matches the new filter before the grid
        // is redrawn at the pager's current page.
        PageButton1.IniConfig("Sys_Users", GetCondition());
        this.GetPageData1.InitReturnValue();
        GetPageData1.PageCount = PageButton1.PageCount;
        GetPageData1.ReInitGridView(PageButton1.CurrentPage, GetCondition());
    }

    protected string GetCondition()
    {
        // For example, with CompanyID 5, an empty Condition and both text boxes blank, the result
        // is just " CompanyID = 5 and IsDelete = 0 ".
        string strCondition = string.Format(" CompanyID = {0} and IsDelete = 0 ", CompanyID);
        if (Condition.Length > 0)
        {
            strCondition = strCondition + " and " + Condition;
        }
        if (txtUserName.Text.Trim().Length > 0)
        {
            // Single quotes are doubled so the search text stays inside the SQL literal: entering
            // O'Neil produces like '%O''Neil%'.
            strCondition += string.Format(" and firstname + ' ' + LastName like '%{0}%'", txtUserName.Text.Trim().Replace("'", "''"));
        }
        if (txtUserID.Text.Trim().Length > 0)
        {
            strCondition += string.Format(" and EmployeeId like '%{0}%'", txtUserID.Text.Trim().Replace("'", "''"));
        }
        return strCondition;
    }
    
    void SetPage(object sender, ImageClickEventArgs e)
    {
        // The button's CommandName picks the target page. Pre and Next step one page back or
        // forward from the pager's current page.
        switch (((ImageButton)sender).CommandName)
        {
            case "First":
                this.GetPageData1.ReInitGridView(1);
                break;
            case "Pre":
                this.GetPageData1.ReInitGridView(PageButton1.CurrentPage - 1);
                break;
            case "Next":
                this.GetPageData1.ReInitGridView(PageButton1.CurrentPage + 1);
                break;
            case "Last":
                this.GetPageData1.ReInitGridView(PageButton1.PageCount);
                break;
            case "Go":
                // A requested page past the end falls back to page 1. For example, with PageCount
                // 4, asking for page 7 shows page 1.
                if (PageButton1.GoPage > PageButton1.PageCount)
                {
                    this.GetPageData1.ReInitGridView(1);
                }
                else
                {
                    this.GetPageData1.ReInitGridView(PageButton1.GoPage);
                }
                break;
        }
    }
}
