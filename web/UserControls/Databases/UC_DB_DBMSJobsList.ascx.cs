/*
 * Lists DB_DBMSJobs rows with their database, DBMS type, server and host server in a paged,
 * sortable grid, optionally limited to one DatabaseDetailID from the query string. BindGridView
 * runs the joined query, then narrows the result in memory with a RowFilter built from the search
 * controls and applies the current sort. Paging, sorting, searching and deleting each rebind
 * through it. Rows open the edit control on double-click, and the add button passes the current
 * DatabaseDetailID on.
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

public partial class UserControls_Databases_UC_DB_DBMSJobsList : BasePage
{
    protected override void OnInit(EventArgs e)
    {
        // The add button and isDelete are handed to the permission check; isDelete then decides in
        // gvList_RowDataBound whether the delete column is shown.
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }
    public int DatabaseDetailID
    {
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set { ViewState["DatabaseDetailID"] = value; }
    }
    private void BindGridView()
    {
        // Starts with 1 = 1 so each optional condition can be appended with "and", e.g. choosing
        // importance A gives " 1 = 1  and Importance = 'A'"; index 0 in a drop-down adds no
        // condition.
        string sFilter = " 1 = 1 ";
        if (ddlImportance.SelectedIndex > 0)
            sFilter += string.Format(" and Importance = '{0}'", ddlImportance.SelectedValue);
        if (ddlJobType.SelectedIndex > 0)
            sFilter += string.Format(" and JobType = '{0}'", ddlJobType.SelectedValue);
        if (txtTitle.Text.Trim().Length > 0)
            sFilter += string.Format(" and Title like '%{0}%'", Sql.FilterSelectString(txtTitle.Text.Trim()));
        if (txtDatabaseName.Text.Trim().Length > 0)
            sFilter += string.Format(" and DatabaseName like '%{0}%'", Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        // Only the DatabaseDetailID limit is part of the SQL; the search conditions are applied
        // afterwards to the DataView.
        string strSql = string.Format(@"
select 
job.*,det.InstanceName, det.DatabaseName,typ.DBVendor,typ.DBMS,ser.ServerName,ser.ServerID,host.ServerName HostServer
from 
DB_DBMSJobs job left join DB_DatabaseDetail det on job.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server host on host.ServerID = job.HostServerID
{0}
", DatabaseDetailID > 0 ? " where job.DatabaseDetailID = " + DatabaseDetailID : string.Empty);

        DataView dv = base.GetDataViewFromDataSet(base.GetService.SelectByText(strSql));
        if (dv != null)
        {
            dv.RowFilter = sFilter;
            dv.Sort = base.GetSortingString();
            this.gvList.DataSource = dv;
            this.gvList.DataBind();
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers are attached on every request, postbacks included, because event wiring is not
        // kept between requests.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            base.SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();
            if (Request.Params["DatabaseDetailID"] !=null && Request.Params["DatabaseDetailID"] !="")
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);            
            BindGridView();
        }
    }
    void gvList_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is set only while the grid is being bound, so the null check skips rows
            // rebuilt from view state on postback.
            DataRowView drView = e.Row.DataItem as DataRowView;
            if (drView != null)
            {
                drView["Notes"] = base.GetPromptString(drView["Notes"], "Notes");
                drView["Description"] = base.GetPromptString(drView["Description"], "Description");
            }
        }
    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format(addUrl,DatabaseDetailID));
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // Double-click opens the edit control for this row's key ID.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=Databases/UC_DB_DBMSJobsEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete)
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1).ToString() + "?')");
            else
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
        }

    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // Deletes by the row's data key and rebinds only when the service reports success.
        int did = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        bool bResult = base.GetService.DeleteByParameters(tableName, string.Format("ID = {0}", did));
        if (bResult)
            this.BindGridView();
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Hands the clicked expression to the base class before rebinding; BindGridView reads the
        // sort back through GetSortingString().
        base.GetSortingString(e.SortExpression);
        this.BindGridView();
    }
    protected string GetFoldType()
    {
        return ((int)PublicData.FoldType.DatabaseJobs).ToString();
    }
    /// <summary>
    /// DatabaseDetailID fills {0}, so a job added from a filtered list starts under the same
    /// database.
    /// </summary>
    private string addUrl = "~/Content.aspx?Page=Databases/UC_DB_DBMSJobsEdit&DatabaseDetailID={0}";
    private string tableName = "DB_DBMSJobs";
    private bool isDelete = true;   
    private const string currentPagePermissionName = "Databases/UC_DB_DBMSJobsList";
}
