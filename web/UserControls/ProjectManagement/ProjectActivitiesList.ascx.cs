/*
 * Lists project activities in a paged, sortable, searchable grid, with add, double-click edit and
 * per-row delete. The list can be limited to one project, whose id is read from the request on
 * first load and kept in ViewState. OnInit runs the permission check before base initialisation;
 * the check receives cmdAdd and sets isDelete by ref. Later, RowDataBound uses isDelete to either
 * attach a delete confirmation or hide the delete column. Every rebind goes through BindGridView,
 * which puts the project restriction in the SQL and applies GetCondition's search filters as a
 * DataView RowFilter.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data;
using Raltatix.Web;
using Raltatix.Tool;

public class UserControls_ProjectManagement_ProjectActivitiesList : BasePage
{
    private const string currentPagePermissionName = "ProjectManagement/ProjectActivitiesList";
    protected System.Web.UI.WebControls.TextBox txtTaskName;
    protected System.Web.UI.WebControls.DropDownList ddlPriority;
    protected System.Web.UI.WebControls.DropDownList ddlStatus;
    protected System.Web.UI.WebControls.Button cmdSearch;
    protected System.Web.UI.WebControls.Button cmdAdd;
    protected System.Web.UI.WebControls.GridView gvList;
    private string tableName = "CO_ProjectActivities";
    /// <summary>
    /// Starts true, and IsPermissionToVisit may change it through its ref parameter.
    /// </summary>
    private bool isDelete = true;

    public int ProjectDetailID
    {
        // ViewState keeps the id across postbacks, because the request parameter is read only on
        // the first load. BindGridView and cmdAdd_Click treat values of 0 or less as "no project".
        get { return Format.GetIntByObject(ViewState["ProjectDetailID"]); }
        set { ViewState["ProjectDetailID"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        // Running this in OnInit sets isDelete before any grid row is bound.
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!IsPostBack)
        {
            if (Request.Params["ProjectDetailID"] != null)
            {
                ProjectDetailID = Format.GetIntByObject(Request.Params["ProjectDetailID"]);
            }

            this.SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = this.GetPageSize();
            gvList.PagerSettings.PageButtonCount = this.GetPageCount();
            BindGridView(this.GetCondition());
        }
    }
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;
            if (drv != null)
            {
                drv["Notes"] = this.GetPromptString(drv["Notes"], "Notes");
                drv["Description"] = this.GetPromptString(drv["Description"], "Description");
            }
        }
    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        this.BindGridView(this.GetCondition());
    }
    private void BindGridView(string condition)
    {
        // For ProjectDetailID 12 this appends " where act.ProjectDetailID = 12". For 0 no where
        // clause is added and all activities load.
        string query = string.Format(@"
select act.*, pro.ProjectName
from CO_ProjectActivities act left join CO_ProjectDetail pro on act.ProjectDetailID = pro.ID {0}
", ProjectDetailID > 0 ? " where act.ProjectDetailID = " + ProjectDetailID.ToString() : string.Empty);

        DataView dataview = this.GetDataViewFromDataSet(this.GetService.SelectByText(query));

        if (dataview != null)
        {
            dataview.RowFilter = condition;
            dataview.Sort = this.GetSortingString();

            gvList.DataSource = dataview;
            gvList.DataBind();
        }
    }
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // Passes the project id on to the edit page when one is set; an id of 0 is left out of the
        // URL.
        Response.Redirect(string.Format("~/Content.aspx?Page=ProjectManagement/ProjectActivitiesEdit{0}", ProjectDetailID > 0 ? "&ProjectDetailID=" + ProjectDetailID : ""));
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // DataKeys indexed by RowIndex supplies this row's key, which is placed in the edit
            // URL that opens on double-click.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=ProjectManagement/ProjectActivitiesEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            if (isDelete)
            {
                // Assumes the last column is the delete column. If the user cancels the confirm,
                // the handler returns false and the delete postback does not happen.
                // JavaScriptStringEncode escapes the task name so it fits inside the quoted script
                // string.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(((DataRowView)e.Row.DataItem)["TaskName"])) + "\"?')");
            }
            else
            {
                // Without delete permission the whole column is hidden. This runs again for each
                // data row with the same result.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The id comes from the grid's DataKeys, not from the cell text.
        int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);

        bool success = GetService.DeleteByParameters(
            tableName,
            string.Format("ID = {0}", id));

        // The grid rebinds only after a successful delete; on failure it keeps showing the old
        // rows.
        if (success)
        {
            BindGridView(this.GetCondition());
        }
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(this.GetCondition());
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        this.GetSortingString(e.SortExpression);
        BindGridView(this.GetCondition());
    }
    protected string GetCondition()
    {
        // Same filter construction as the user's activity list: an always-true start, then one "
        // and " term for each search field that is set.
        string condition = " 1 = 1 ";

        if (txtTaskName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and TaskName like '%{0}%'", Sql.FilterSelectString(txtTaskName.Text.Trim()));
        }

        // Index 0 of each drop-down counts as "no filter", so it adds no term.
        if (ddlPriority.SelectedIndex > 0)
        {
            condition += string.Format(" and Priority = '{0}'", ddlPriority.SelectedValue);
        }

        if (ddlStatus.SelectedIndex > 0)
        {
            condition += string.Format(" and Status = '{0}'", ddlStatus.SelectedValue);
        }

        return condition;
    }
    /// <summary>
    /// Returns the current application instance cast to the site's global.asax class.
    /// </summary>
    protected ASP.global_asax ApplicationInstance 
    { 
        get 
        { 
            return (ASP.global_asax)this.Context.ApplicationInstance; 
        } 
    }
}
