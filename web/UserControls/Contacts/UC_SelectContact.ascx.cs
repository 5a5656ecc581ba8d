/*
 * Shows a paged, searchable contact picker over CL_ContactList. On first load it reads a base
 * filter and a selection mode from the request into view state, then sets up the pager and the
 * grid. Searching or clicking a pager button rebuilds the grid. GetCondition merges the stored
 * filter with the name and email boxes into one where-clause string that both the pager and the
 * grid use. In both setup paths the pager's IniConfig is called before its PageCount is copied to
 * the grid.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Bll;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Contacts_UC_SelectContact : BasePage
{
    /// <summary>
    /// Base filter kept in view state so it survives postbacks; it is set only on first load, from
    /// the "condition" parameter, and is added to every search.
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
    /// Selection mode read from the "selecttype" parameter on first load, kept in view state and
    /// handed to the grid's OneOrMore.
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
        // These handlers are attached on every request, postbacks included, because ASP.NET does
        // not keep event subscriptions between requests; all five pager buttons go to SetPage.
        PageButton1.EcmdGo += new System.Web.UI.ImageClickEventHandler(this.SetPage);
        PageButton1.EcmdFirst += new System.Web.UI.ImageClickEventHandler(this.SetPage);
        PageButton1.EcmdPre += new System.Web.UI.ImageClickEventHandler(this.SetPage);
        PageButton1.EcmdNext += new System.Web.UI.ImageClickEventHandler(this.SetPage);
        PageButton1.EcmdLast += new System.Web.UI.ImageClickEventHandler(this.SetPage);

        if (!IsPostBack)
        {
            //设置查询条件
            if (Request.Params["condition"] != null)
            {
                Condition = UnprotectCondition(Format.GetStringByObject(Request.Params["condition"]));
            }

            if (Request.Params["selecttype"] != null)
            {
                OneOrMore = Format.GetBoolByObject(Request.Params["selecttype"]);
            }

            //初始化表名、条件
            PageButton1.IniConfig("CL_ContactList", this.GetCondition());

            // The grid is configured only on the first request; later requests change only its
            // page and condition through ReInitGridView.
            GetPageData1.PageIndex = 1;
            GetPageData1.TableName = "CL_ContactList";
            GetPageData1.Condition = this.GetCondition();
            GetPageData1.Key = "ContactID";
            GetPageData1.OrderField = "ContactID";
            GetPageData1.OneOrMore = OneOrMore;

            //设置数据列
            string[][] strFields = 
                        { 	
                            new string[] { "ContactID", "ID", "50", "" } ,
						    new string[] { "FirstName", "First Name","150","FirstName" } ,
                            new string[] { "LastName", "Last Name", "150","LastName" } ,
                            new string[] { "CompanyName", "Company Name", "150","CompanyName" } ,
                            new string[] { "ContactType", "Contact Type", "150","ContactType" } ,
                            new string[] { "ContactSubType", "Contact Sub Type", "150","ContactSubType" } ,
                            new string[] { "Title", "Title", "100","Title" } ,
                            new string[] { "Division", "Division", "100","Division" } ,
                            new string[] { "Department", "Department", "100","Department" } ,
                            new string[] { "Specialty", "Specialty", "100","Specialty" } ,
                            new string[] { "Location", "Location", "100","Location" } ,
                            new string[] { "Pager", "Pager", "100","Pager" } ,
                            new string[] { "MobilePhone", "Mobile Phone", "120","MobilePhone" } ,
                            new string[] { "EmailAddress", "Email Address", "250","EmailAddress" } ,
                            new string[] { "Fax", "Fax", "120","Fax" } ,
                            new string[] { "City", "City", "100","City" } ,
                            new string[] { "State", "State", "100","State" } ,
                            new string[] { "Country", "Country", "100","Country" } ,
						    new string[] { "Zip", "Zip", "100","Zip" } };


            // Each row holds a column name, header text, a width-like number and a fourth value
            // that repeats the column name, except for ContactID, where it is empty.
            GetPageData1.Fields = strFields;
            GetPageData1.PageCount = PageButton1.PageCount;

            //需要传递的字段
            string[] ReturnFields = { "ContactID", "FirstName", "LastName", "EmailAddress", "CompanyName" };
            // The grid is given these five columns as the values to pass back for a selected
            // contact.
            GetPageData1.ReturnFieldValue = ReturnFields;
        }
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        PageButton1.IniConfig("CL_ContactList", this.GetCondition());
        // Return values are reset before the grid is rebuilt with the new condition at the pager's
        // current page.
        GetPageData1.InitReturnValue();
        GetPageData1.PageCount = PageButton1.PageCount;
        GetPageData1.ReInitGridView(PageButton1.CurrentPage, this.GetCondition());
    }

    /// <summary>
    /// 生成条件
    /// </summary>
    /// <returns></returns>
    protected string GetCondition()
    {
        // Starts with an always-true term so every later clause can simply begin with " and ".
        string condition = string.Format(" 1 = 1 ");

        if (Condition.Length > 0)
        {
            condition += " and " + Condition;
        }

        if (txtUserName.Text.Trim().Length > 0)
        {
            // Matches against first and last name joined by a space, so "Ann Lee" matches a
            // contact named Ann Lee; apostrophes are doubled, so O'Brien becomes " 1 = 1  and
            // FirstName + ' ' + LastName like '%O''Brien%'".
            condition += string.Format(" and FirstName + ' ' + LastName like '%{0}%'", txtUserName.Text.Trim().Replace("'", "''"));
        }

        if (txtEmailAddress.Text.Trim().Length > 0)
        {
            condition += string.Format(" and EmailAddress like '%{0}%'", txtEmailAddress.Text.Trim().Replace("'", "''"));
        }

        return condition;
    }

    /// <summary>
    /// 根据按钮切换页码。
    /// </summary>
    /// <param name="sender">触发事件的源。</param>
    /// <param name="e">包含事件数据的 System.Web.UI.ImageClickEventArgs。</param>
    private void SetPage(object sender, System.Web.UI.ImageClickEventArgs e)
    {
        // The clicked button's CommandName picks the target page; Pre and Next step one page from
        // the pager's CurrentPage.
        switch (((ImageButton)sender).CommandName)
        {
            case "First": GetPageData1.ReInitGridView(1);
                break;
            case "Pre": GetPageData1.ReInitGridView(PageButton1.CurrentPage - 1);
                break;
            case "Next": GetPageData1.ReInitGridView(PageButton1.CurrentPage + 1);
                break;
            case "Last": GetPageData1.ReInitGridView(PageButton1.PageCount);
                break;
            case "Go":
                {
                    // A Go target past the last page falls back to page 1; for example, GoPage 9
                    // with PageCount 5 shows page 1.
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
            // Any other command name leaves the grid unchanged.
            default:
                break;
        }
    }
}
