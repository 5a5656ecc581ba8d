/*
 * Lists all log entries recorded for one issue in a paged, sortable grid. The issue ID comes from
 * the query string on the first request and is kept in view state. BindGridView then runs the
 * joined log query filtered by that ID and binds the result with the current sort. Paging and
 * sorting postbacks rebind through the same method. While rows are built, RowCreated shortens
 * notes and sets a per-row link by system type, and RowDataBound wires the mouse handlers, with a
 * double-click opening the single-log view.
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

public partial class UserControls_IssueManagement_UC_IL_IssueDetailLogsList : Raltatix.Web.BasePage
{

    private const string tableName = "IL_IssueDetailsLog";

    /// <summary>
    /// Stored in view state so paging and sorting postbacks keep filtering by the same issue.
    /// </summary>
    public int IssueDetailID
    {
        set { this.ViewState["IssueDetailID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["IssueDetailID"]); }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every load, postbacks included, because handlers added in code are not kept
        // between requests.
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging); ;
        this.gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!this.IsPostBack)
        {
            if ((Request.Params["ID"] != null))
            {
                IssueDetailID = Format.GetIntByObject(Request.Params["ID"]);
            }

            this.SetGridViewWidth(this.gvList);
            
            this.gvList.AllowPaging = true;
            this.gvList.PageSize = this.GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = this.GetPageCount();

            this.BindGridView();
        }
    }

    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is only set while the grid is data-bound. When rows are rebuilt from view
            // state on a postback it is null, and the row is left as is.
            DataRowView drv = e.Row.DataItem as DataRowView;

            if (drv != null)
            {
                // The value is written back into the bound row, so the grid shows the
                // GetPromptString result instead of the full note.
                drv["Notes"] = this.GetPromptString(drv["Notes"], "Notes");

                Control con = e.Row.FindControl("hl");
                HyperLink hl = con as HyperLink;
                if (hl != null)
                {
                    hl.NavigateUrl = "javascript: void(0);";

                    string sys = Format.GetStringByObject(drv["SystemType"]);
                    string url = string.Empty;

                    // SystemType picks the target page and its key column. "Other" and any
                    // unlisted value leave url empty, so the click calls SystemType(''). An
                    // unlisted value also leaves the link text unset.
                    switch (sys)
                    {
                        case "Database":
                            url = string.Format("Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}", drv["DatabaseDetailID"]);
                            hl.Text = "Database";
                            break;
                        case "Application":
                            url = string.Format("Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}", drv["ApplicationID"]);
                            hl.Text = "Application";
                            break;
                        case "Server":
                            url = string.Format("Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}", drv["ServerID"]);
                            hl.Text = "Server";
                            break;
                        case "Other":
                            hl.Text = "Other";
                            break;
                    }
                    
                    hl.Attributes.Add("onclick",
                        string.Format("SystemType('{0}')", url));
                }
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // With a data source set in code, the grid does not rebind itself, so the new page index
        // needs an explicit rebind.
        gvList.PageIndex = e.NewPageIndex;

        this.BindGridView();
    }

    private void BindGridView()
    {
        // Without a positive issue ID the grid is not bound and stays empty.
        if (IssueDetailID > 0)
        {

            // Same query as the single-log view, but filtered by the parent IssueDetailID, so
            // every log row of that issue is returned.
            string sql = string.Format(@"
select iss.*, det.InstanceName, det.DatabaseName, typ.DBVendor,typ.DBMS,ser.ServerName DBServerName, app_pro.ProductName,[server].ServerName,
report.FirstName + ' ' + report.LastName ReportName,assign.FirstName + ' ' + assign.LastName AssignName
from IL_IssueDetailsLog iss left join DB_DatabaseDetail det on iss.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server [server] on [server].ServerID = iss.ServerID
left join APP_Applications app on app.APPID = iss.ApplicationID
left join CO_Products app_pro on app.ProductID = app_pro.ProductID
left join CL_ContactList report on report.ContactID = iss.ReportedByID
left join CL_ContactList assign on assign.ContactID = iss.AssignedToID
where iss.IssueDetailID = {0}
", IssueDetailID);

            DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByText(sql));

            if (dv != null)
            {
                // The sort is applied to the view before binding, so it holds across pages.
                dv.Sort = this.GetSortingString();
                this.gvList.DataSource = dv;
                this.gvList.DataBind();
            }
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataKeys is indexed by row position on the current page, so the double-click target
            // below is this row's log ID.
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // The attribute name ends in a space, as written.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=IssueManagement/UC_IL_IssueDetailLogView&ID={0}')", this.gvList.DataKeys[e.Row.RowIndex].Value));


        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The return value is not used here. BindGridView gets the sort string again through the
        // parameterless overload.
        this.GetSortingString(e.SortExpression);

        this.BindGridView();
    }
}
