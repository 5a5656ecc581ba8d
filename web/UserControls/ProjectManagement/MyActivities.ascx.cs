/*
 * Shows the project activities assigned to the signed-in user in a paged, sortable grid that can
 * be narrowed by task name, priority and status. Page_Load attaches the paging and row-creation
 * handlers on every request, and only on the first load sets the grid's width and paging before
 * the first bind. Every path that rebinds (first load, page change, search, sort) calls
 * BindGridView with the filter text from GetCondition. The SQL query decides which user's rows are
 * loaded, while the search filters are applied in memory as a DataView RowFilter.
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
using System.Web.Security;
using Raltatix.Bll.Contract;

public class UserControls_ProjectManagement_MyActivities : BasePage
{
    protected System.Web.UI.WebControls.TextBox txtTaskName;
    protected System.Web.UI.WebControls.DropDownList ddlPriority;
    protected System.Web.UI.WebControls.DropDownList ddlStatus;
    protected System.Web.UI.WebControls.Button cmdSearch;
    private string tableName = "CO_ProjectActivities";
    protected System.Web.UI.WebControls.GridView gvList;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers are attached on every request, postbacks included, because event wiring does
        // not survive between requests.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!IsPostBack)
        {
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
                // Replaces the bound row's Notes and Description values with the result of
                // GetPromptString before the cells render, passing the column name along.
                drv["Notes"] = this.GetPromptString(drv["Notes"], "Notes");
                drv["Description"] = this.GetPromptString(drv["Description"], "Description");
            }
        }
    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index must be set before rebinding, or the grid would bind and show the old
        // page.
        gvList.PageIndex = e.NewPageIndex;
        this.BindGridView(this.GetCondition());
    }
    private void BindGridView(string condition)
    {
        // The inner join keeps only activities whose AssignedToID matches a contact linked to the
        // current system user. The left join keeps activities with no project, whose ProjectName
        // is then null.
        string query = string.Format(@"
select 
act.*, 
pro.ProjectName
from CO_ProjectActivities act 
left join CO_ProjectDetail pro on act.ProjectDetailID = pro.ID 
join CL_ContactList con on con.ContactID = act.AssignedToID and con.SystemUserID = {0}"
, this.GetUserID());

        DataView dataview = this.GetDataViewFromDataSet(this.GetService.SelectByText(query));

        if (dataview != null)
        {
            // The condition uses DataView expression syntax and filters rows already loaded, so
            // the database query does not change with the search fields.
            dataview.RowFilter = condition;
            dataview.Sort = this.GetSortingString();

            gvList.DataSource = dataview;
            gvList.DataBind();
        }
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
        }
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(this.GetCondition());
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The overload that takes the sort expression runs first. BindGridView then reads the sort
        // order through the parameterless overload.
        this.GetSortingString(e.SortExpression);
        BindGridView(this.GetCondition());
    }
    protected string GetCondition()
    {
        // Starting from an always-true term lets each filter be appended with " and ". When no
        // filter is set, every loaded row is shown.
        string condition = " 1 = 1 ";

        if (txtTaskName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and TaskName like '%{0}%'", Sql.FilterSelectString(txtTaskName.Text.Trim()));
        }

        // Index 0 counts as "no filter", so with a value of "High" selected at index 2 the
        // condition gets " and Priority = 'High'".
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
