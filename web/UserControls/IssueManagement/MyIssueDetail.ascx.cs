/*
 * Lists the issues assigned to the contact linked to the current system user, with search by issue
 * name, category, priority, application, database and server. Page_Load attaches the paging and
 * row-created handlers on every request and binds only on first load. Search, page change and sort
 * all rebind through BindGridView, which queries every issue of the user once and then filters and
 * sorts the DataView in memory. While rows are created, long text fields are replaced with prompt
 * strings, and an "hl" link in each row is set to open the page for the issue's database,
 * application or server, chosen by its SystemType.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using Raltatix.Tool;
using System.Data.SqlClient;

public partial class UserControls_IssueManagement_MyIssueDetail : Raltatix.Web.BasePage
{
    private const string tableName = "IL_IssueDetails";   
    protected void Page_Load(object sender, EventArgs e)
    {
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(this.gvList_PageIndexChanging);
        this.gvList.RowCreated += new GridViewRowEventHandler(this.gvList_RowCreated);

        if (this.IsPostBack == false)
        {                        
            this.SetGridViewWidth(this.gvList);
            this.gvList.AllowPaging = true;
            this.gvList.PageSize = this.GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = this.GetPageCount();
            this.BindGridView(this.GetCondition());
        }
    }
    #region GridView Event
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is null for rows rebuilt from view state on postback, so this work runs
            // only while binding.
            DataRowView rv = e.Row.DataItem as DataRowView;
            if (rv != null)
            {
                rv["Notes"] = GetPromptString(rv["Notes"], "Notes");
                rv["ImpactAssessment"] = GetPromptString(rv["ImpactAssessment"], "Impact Assessment");

                // The type check skips rows where no control named "hl" exists or where it is not
                // a HyperLink.
                Control control = e.Row.FindControl("hl");
                if (control is HyperLink)
                {
                    HyperLink hlNew = (HyperLink)control;

                    // A no-op NavigateUrl keeps the browser from following the link, so a click
                    // only runs the onclick script added below.
                    hlNew.NavigateUrl = "javascript: void(0);";
                    

                    string systemType = Format.GetStringByObject(rv["SystemType"]);
                    string url = string.Empty;
                    // Each known type picks both the target page and the link text. For example,
                    // SystemType "Server" with ServerID 7 gives "...UC_OSServerView&ServerID=7"
                    // and the text "Server". "Other" sets only the text, and any other value
                    // changes neither, so url stays empty in both cases.
                    switch (systemType)
                    { 
                        case "Database":
                            url = string.Format("Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}", rv["DatabaseDetailID"]);
                            hlNew.Text = "Database";
                            break;
                        case "Application":
                            url = string.Format("Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}", rv["ApplicationID"]);
                            hlNew.Text = "Application";
                            break;
                        case "Server":
                            url = string.Format("Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}", rv["ServerID"]);
                            hlNew.Text = "Server";
                            break;
                        case "Other":
                            hlNew.Text = "Other";
                            break;
                        default:
                            break;
                    }

                    // The script is attached even when url is empty, in which case the call is
                    // SystemType('').
                    hlNew.Attributes.Add("onclick", string.Format("SystemType('{0}')", url));
                }
            }
            

        }
    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.gvList.PageIndex = e.NewPageIndex;
        this.BindGridView(this.GetCondition());
    }

    private void BindGridView(string condition)
    {
        // Left joins add database, DBMS type, application product and reporter details without
        // dropping issues that lack them. OS_Server is joined twice: once as DBServerName for the
        // database's host, and once as ServerName for the server linked to the issue directly. The
        // inner join on the assignee keeps only issues assigned to the current user's contact.
        string sqlTxt = string.Format(@"
select iss.*, det.InstanceName, det.DatabaseName, typ.DBVendor,typ.DBMS,ser.ServerName DBServerName, app.ApplicationName, app_pro.ProductName,[server].ServerName,
report.FirstName + ' ' + report.LastName ReportName,assign.FirstName + ' ' + assign.LastName AssignName
from IL_IssueDetails iss left join DB_DatabaseDetail det on iss.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server [server] on [server].ServerID = iss.ServerID
left join APP_Applications app on app.APPID = iss.ApplicationID
left join CO_Products app_pro on app.ProductID = app_pro.ProductID
left join CL_ContactList report on report.ContactID = iss.ReportedByID
join CL_ContactList assign on assign.ContactID = iss.AssignedToID and assign.SystemUserID = {0}
", GetUserID());
        DataView dv = GetDataViewFromDataSet(this.GetService.SelectByText(sqlTxt));
        if (dv != null)
        {
            // The filter runs on the rows already fetched, using the column aliases from the
            // query, such as ApplicationName and ServerName.
            dv.RowFilter = condition;
            dv.Sort = GetSortingString();
            this.gvList.DataSource = dv;

            this.gvList.DataBind();
        }


    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // The record's key from DataKeys is placed into the issue view page URL that opens on
            // double-click.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=IssueManagement/UC_IL_IssueDetailsView&ID={0}')", this.gvList.DataKeys[e.Row.RowIndex].Value));
            
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Its return value is ignored. The ordering applied in BindGridView comes from the
        // parameterless GetSortingString.
        this.GetSortingString(e.SortExpression);
        this.BindGridView(this.GetCondition());

    }

    #endregion

    #region Button Event
    
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        this.BindGridView(this.GetCondition());
    }
    #endregion 

    protected string GetCondition()
    {
        // The " 1 = 1 " start lets every optional clause begin with " and ", and it matches all
        // rows when no search field is filled in.
        string strCondition = " 1 = 1 ";
        if (this.txtIssueName.Text.Trim().Length > 0)
        {
            strCondition += string.Format(" and IssueName like '%{0}%'", Sql.FilterSelectString(this.txtIssueName.Text.Trim()));
        }

        // A SelectedIndex of 0 means the first list entry is chosen, in which case no category
        // clause is added. Priority below works the same way.
        if (this.ddlIssueCategory.SelectedIndex > 0)
        {
            strCondition += string.Format(" and IssueCategory = '{0}'", this.ddlIssueCategory.SelectedValue);
        }

        if (this.ddlPriority.SelectedIndex > 0)
        {
            strCondition += string.Format(" and Priority = '{0}'", this.ddlPriority.SelectedValue);
        }

        if (this.txtApplicationName.Text.Trim().Length > 0)
        {
            strCondition += string.Format(" and ApplicationName like '%{0}%'", Sql.FilterSelectString(this.txtApplicationName.Text.Trim()));
        }
        if (this.txtDatabaseName.Text.Trim().Length > 0)
        {
            strCondition += string.Format(" and DatabaseName like '%{0}%'", Sql.FilterSelectString(this.txtDatabaseName.Text.Trim()));
        }
        if (this.txtServerName.Text.Trim().Length > 0)
        {
            strCondition += string.Format(" and ServerName like '%{0}%'", Sql.FilterSelectString(this.txtServerName.Text.Trim()));
        }
        return strCondition;
    }
    /// <summary>
    /// Returns the name of the IssueDetail member of GrantAccessType as a string.
    /// </summary>
    protected string GetGrantType()
    {
        return Raltatix.Web.PublicData.GrantAccessType.IssueDetail.ToString();
    }
}
