/*
 * Lists issue records joined with their database, server, application, product and
 * reporter/assignee names, and lets the user search, sort, page, open and delete them. The page
 * can be scoped by a DatabaseDetailID, ServerID or ApplicationID from the query string. These are
 * kept in ViewState so that every later rebind on a postback reuses them. Every action funnels
 * into BindGridView(GetCondition()). The scope IDs become SQL WHERE clauses, and the search boxes
 * become an in-memory DataView RowFilter. Deleting an issue removes its child rows and writes a
 * log copy before the issue row itself is deleted.
 */
using System;
using System.Data;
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

public partial class UserControls_IssueManagement_UC_IL_IssueDetailsList : Raltatix.Web.BasePage
{
    /// <summary>
    /// Table that the final delete in gvList_RowDeleting targets.
    /// </summary>
    const string tableName = "IL_IssueDetails";
    /// <summary>
    /// Format slots are filled in this order: {0} DatabaseDetailID, {1} ServerID, {2}
    /// ApplicationID. The current scope therefore carries over to the edit page.
    /// </summary>
    private readonly string addUrl = "~/Content.aspx?Page=IssueManagement/UC_IL_IssueDetailsEdit&DatabaseDetailID={0}&ServerID={1}&ApplicationID={2}";


    /// <summary>
    /// Permission key checked in OnInit, and also used to decide whether rows can be deleted.
    /// </summary>
    const string currentPagePermissionName = "IssueManagement/UC_IL_IssueDetailsList";
    /// <summary>
    /// Starts true and is passed by ref to IsPermissionToVisit, which may change it.
    /// gvList_RowDataBound reads it to either attach the delete confirmation or hide the last
    /// column.
    /// </summary>
    private bool isDelete = true;

    protected TextBox txtIssueName;
    protected TextBox txtApplicationName;
    protected DropDownList ddlPriority;
    protected TextBox txtDatabaseName;
    protected TextBox txtServerName;
    protected DropDownList ddlIssueCategory;
    protected Button cmdSearch;
    protected Button cmdAdd;
    protected GridView gvList;

    /// <summary>
    /// The permission check runs before base.OnInit. This lets cmdAdd and isDelete be adjusted
    /// before any load or binding code reads them.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);

        base.OnInit(e);
    }

    /// <summary>
    /// The three scope IDs live in ViewState rather than fields. They are read from the query
    /// string only on the first load, and must survive postbacks for paging, sorting and deleting.
    /// </summary>
    public int DatabaseDetailID
    {
        get
        {
            return Format.GetIntByObject(ViewState["DatabaseDetailID"]);
        }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }
    public int ServerID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ServerID"]);
        }
        set
        {
            ViewState["ServerID"] = value;
        }
    }

    public int ApplicationID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ApplicationID"]);
        }
        set
        {
            ViewState["ApplicationID"] = value;
        }
    }



    protected void Page_Load(object sender, EventArgs e)
    {
        // These handlers are attached in code on every request, not only the first. Without that,
        // postback events such as paging would have no handler.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!this.IsPostBack)
        {
            base.SetGridViewWidth(gvList);

            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();

            // Each ID is copied only when its parameter is present. An absent parameter leaves the
            // property unset, and BindGridView then adds no clause for it.
            if (Request.Params["DatabaseDetailID"] != null)
            {
                DatabaseDetailID = Raltatix.Tool.Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            if (Request.Params["ServerID"] != null)
            {
                ServerID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ServerID"]);
            }
            if (Request.Params["ApplicationID"] != null)
            {
                ApplicationID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ApplicationID"]);
            }


            BindGridView(GetCondition());
        }
    }



    /// <summary>
    /// Runs as each row is created. DataItem is only non-null while data is being bound, so rows
    /// rebuilt from ViewState skip this block.
    /// </summary>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView row = e.Row.DataItem as DataRowView;
            if (row != null)
            {
                // Overwrites the bound values in the underlying row with GetPromptString output
                // before the row's fields bind.
                row["Notes"] = GetPromptString(row["Notes"], "Notes");
                row["IssueDescription"] = GetPromptString(row["IssueDescription"], "Issue Description");
                row["ImpactAssessment"] = GetPromptString(row["ImpactAssessment"], "Impact Assessment");


                Control myControl = e.Row.FindControl("hl");

                if (myControl is HyperLink)
                {
                    HyperLink hl = (HyperLink)myControl;
                    // The link never navigates itself; the client-side SystemType function
                    // receives the target URL through onclick instead.
                    hl.NavigateUrl = "javascript: void(0);";

                    string SystemType = Format.GetStringByObject(row["SystemType"]);

                    string addu = string.Empty;

                    // Each known SystemType picks the view page for the matching ID column. For
                    // "Other", or any unlisted value, addu stays empty, so SystemType('') is still
                    // attached. For an unlisted value, hl.Text is also left as it was.
                    switch (SystemType)
                    {
                        case "Database":

                            addu = string.Format("Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}", row["DatabaseDetailID"]);
                            hl.Text = SystemType;
                            break;
                        case "Application":
                            addu = string.Format("Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}", row["ApplicationID"]);
                            hl.Text = SystemType;
                            break;
                        case "Server":
                            addu = string.Format("Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}", row["ServerID"]);
                            hl.Text = SystemType;
                            break;
                        case "Other":
                            hl.Text = SystemType;
                            break;

                    }
                    hl.Attributes.Add("onclick", string.Format("SystemType('{0}')", addu));
                }
            }
        }
    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }


    /// <summary>
    /// Bind the values to the Gridview
    /// </summary>
    /// <param name="condition"></param>
    private void BindGridView(string condition)
    {
        // DBServerName is the server of the linked database, while ServerName (alias [server]) is
        // the server attached directly to the issue. GetCondition's ServerName filter matches the
        // latter.
        string sql = @"
select iss.*, det.InstanceName, det.DatabaseName, typ.DBVendor,typ.DBMS,ser.ServerName DBServerName, app.ApplicationName, app_pro.ProductName,[server].ServerName,
report.FirstName + ' ' + report.LastName ReportName,assign.FirstName + ' ' + assign.LastName AssignName
from IL_IssueDetails iss left join DB_DatabaseDetail det on iss.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server [server] on [server].ServerID = iss.ServerID
left join APP_Applications app on app.APPID = iss.ApplicationID
left join CO_Products app_pro on app.ProductID = app_pro.ProductID
left join CL_ContactList report on report.ContactID = iss.ReportedByID
left join CL_ContactList assign on assign.ContactID = iss.AssignedToID
";

        // Starts with a true predicate so each optional clause can begin with "and". For example,
        // with DatabaseDetailID 5 and ServerID 0 the text is " where 1 = 1  and
        // iss.DatabaseDetailID = 5".
        string where = " where 1 = 1 ";

        // Only positive IDs narrow the query; zero or negative means no restriction on that
        // column.
        if (DatabaseDetailID > 0)
        {
            where += string.Format(" and iss.DatabaseDetailID = {0}", DatabaseDetailID);
        }

        if (ServerID > 0)
        {
            where += string.Format(" and iss.ServerID = {0}", ServerID);

        }

        if (ApplicationID > 0)
        {
            where += string.Format(" and iss.ApplicationID = {0}", ApplicationID);
        }




        // The scope filter runs in SQL. The search condition is applied afterwards to the returned
        // DataView.
        DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByText(sql + where));


        // When no view comes back, the grid is not rebound and keeps what it last showed.
        if (dv != null)
        {
            // The search filter and the sort stored by the base class are applied first. The view
            // is then passed to IsGrantToVisit, with ID as the key column and CreatedBy as the
            // owner column, before it becomes the data source.
            dv.RowFilter = condition;
            dv.Sort = base.GetSortingString();

            base.IsGrantToVisit(PublicData.GrantAccessType.IssueDetail.ToString(),
                dv, "ID", "CreatedBy");
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // All three scope IDs are passed even when they are zero.
        Response.Redirect(string.Format(addUrl, DatabaseDetailID, ServerID, ApplicationID));
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The key comes from the grid's DataKeys for the clicked row, not from the bound data.
        int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);


        // Child rows in the three related tables are removed first, all matched by IssueDetailID.
        base.GetService.DeleteByParameters("IL_FollowUpActivities", string.Format("IssueDetailID = {0}", id));
        base.GetService.DeleteByParameters("IL_IssueResolution", string.Format("IssueDetailID = {0}", id));
        base.GetService.DeleteByParameters("IL_LessonsLearned", string.Format("IssueDetailID = {0}", id));


        // The log row is copied from IL_IssueDetails, with DeletedLogDate set to the server time
        // and LogBy set to the current user. It must run before the issue is deleted, because it
        // selects the row by ID.
        string log = string.Format(@"
insert into [IL_IssueDetailsLog](
[IssueDetailID] ,[DeletedLogDate] ,[UpdatedLogDate] ,[LogBy] ,[SystemType] ,[DatabaseDetailID] ,[ServerID] ,[ApplicationID] ,[IssueName] ,[IssueDescription] ,[IssueCategory] ,[Severity] ,[Priority] ,[DateReported] ,[ReportedByID] ,[Status] ,[AssignedToID] ,[DateResolved] ,[TargetDate] ,[Notes] ,[ImpactAssessment] ,[CreatedDate] ,[CreatedBy] ,[UpdatedDate] ,[UpdatedBy]) 
select 
           [ID] , getdate()       , null            , {0}    ,[SystemType] ,[DatabaseDetailID] ,[ServerID] ,[ApplicationID] ,[IssueName] ,[IssueDescription] ,[IssueCategory] ,[Severity] ,[Priority] ,[DateReported] ,[ReportedByID] ,[Status] ,[AssignedToID] ,[DateResolved] ,[TargetDate] ,[Notes] ,[ImpactAssessment] ,[CreatedDate] ,[CreatedBy] ,[UpdatedDate] ,[UpdatedBy]
from IL_IssueDetails
where ID = {1}
", GetUserID(), id);

        base.GetService.InsertByText(log);


        // The grid is refreshed only if the issue row delete reports success. The child deletes
        // and the log insert are not undone if it fails.
        if (base.GetService.DeleteByParameters(tableName, string.Format("ID = {0}", id)))
        {
            BindGridView(GetCondition());
        }
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // Double-clicking a row opens the edit page for that row's DataKey value.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=IssueManagement/UC_IL_IssueDetailsEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            // Assumes the last grid column holds the delete button. The issue name is
            // JavaScript-encoded inside the confirm text. Without delete permission, that whole
            // column is hidden.
            if (isDelete)
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add(
                    "onclick", "javascript:return confirm('" +
                    "Warning: Child Records Will Also Get Deleted.\\r\\n" +
                    "Are you sure to delete \"" + HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(((DataRowView)e.Row.DataItem)["IssueName"])) + "\"?')");
            else
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
        }
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The new sort expression is passed to the base class before rebinding. BindGridView then
        // reads the order back with the parameterless GetSortingString.
        GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }



    /// <summary>
    /// Builds a DataView RowFilter expression, not SQL, from the search controls. Text boxes are
    /// trimmed and passed through Sql.FilterSelectString, and dropdown index 0 counts as "any". For
    /// example, IssueName "disk" with a priority value P gives " 1 = 1  and IssueName like '%disk%'
    /// and Priority = 'P'".
    /// </summary>
    protected string GetCondition()
    {
        string cond = " 1 = 1 ";

        if (txtIssueName.Text.Trim().Length > 0)
        {
            cond += string.Format(" and IssueName like '%{0}%'", Sql.FilterSelectString(txtIssueName.Text.Trim()));
        }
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
            cond += string.Format(" and ApplicationName like '%{0}%'", Sql.FilterSelectString(txtApplicationName.Text.Trim()));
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
    /// Returns the same grant type name that BindGridView passes to IsGrantToVisit.
    /// </summary>
    protected string GetGrantType()
    {
        return PublicData.GrantAccessType.IssueDetail.ToString();
    }
}
