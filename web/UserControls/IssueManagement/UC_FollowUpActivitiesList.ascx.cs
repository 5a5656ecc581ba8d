/*
 * Lists follow-up activities, either all of them or those of one issue given by the IssueDetailID
 * query parameter, with add, delete, search, paging and sorting. OnInit runs the permission check
 * first, which receives cmdAdd and sets isDelete by reference before any binding happens. The
 * issue ID is read from the query string on first load and kept in ViewState, so BindGridView, the
 * add redirect and later postbacks all use the same scope. Each rebind fetches rows, builds a
 * filter, sorts, calls IsGrantToVisit on the view and binds the result.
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
using Raltatix.Web;
using System.Data.SqlClient;

public partial class UserControls_IssueManagement_UC_FollowUpActivitiesList : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "IssueManagement/UC_FollowUpActivitiesList";
    /// <summary>
    /// Starts as true and is passed by reference to IsPermissionToVisit in OnInit. Its value
    /// decides whether rows get a delete confirmation or the delete column is hidden.
    /// </summary>
    private bool isDelete = true;
    public int IssueDetailID
    {
        // BindGridView and cmdAdd_Click treat any value of zero or below as "no issue selected".
        get { return Format.GetIntByObject(ViewState["IssueDetailID"]); }
        set { ViewState["IssueDetailID"] = value; }
    }

    /// <summary>
    /// init the page
    /// </summary>
    /// <param name="e">EventArgs</param>
    protected override void OnInit(EventArgs e)
    {
        // This runs in OnInit so that isDelete is set before Page_Load binds the grid and
        // RowDataBound reads it.
        IsPermissionToVisit(currentPagePermissionName, this.cmdAdd, ref this.isDelete);
        base.OnInit(e);

    }
   
    protected void Page_Load(object sender, EventArgs e)
    {
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(this.gvList_PageIndexChanging);
        this.gvList.RowCreated += new GridViewRowEventHandler(this.gvList_RowCreated);

        if (this.IsPostBack == false)
        {
            // When the parameter is absent, IssueDetailID keeps whatever ViewState holds, and the
            // list shows all activities.
            if (this.Request.Params["IssueDetailID"]!=null)
            {
                this.IssueDetailID = Raltatix.Tool.Format.GetIntByObject(this.Request.Params["IssueDetailID"]);
            }

            this.SetGridViewWidth(this.gvList);
            this.gvList.AllowPaging = true;
            this.gvList.PageSize = this.GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = this.GetPageCount();
            this.BindGridView(this.GetCondition());
        }
    }

    #region GridView Event
    /// <summary>
    /// Handles the RowCreated event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView rv = e.Row.DataItem as DataRowView;
            if (rv != null)
            {
                rv["Description"] = GetPromptString(rv["Description"], "Description");
                rv["Notes"] = GetPromptString(rv["Notes"], "Notes");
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
        DataView dv;
        // With an issue selected, only that issue's activities are fetched; otherwise every
        // activity is fetched.
        if (this.IssueDetailID > 0)
        {
            dv = Format.GetFromDataSet(this.GetService.IL_FollowUpActivities_GetByIssueDetailID(this.IssueDetailID));
        }
        else
        {
            dv = Format.GetFromDataSet(this.GetService.IL_FollowUpActivities_GetAllData());
        }
        if (dv != null)
        {
            // The filter is rebuilt on every bind. With IssueDetailID 12 and a title search "x",
            // it becomes "1 = 1 and IssueDetailID = 12 and  1 = 1  and ActivityTitle like '%x%'".
            dv.RowFilter = "1 = 1";
            if (this.IssueDetailID>0)
            {
                dv.RowFilter += string.Format(" and IssueDetailID = {0}", this.IssueDetailID);   
            }

            // GetCondition always returns text that starts with " 1 = 1 ", so in the shown calls
            // its clauses are always appended.
            if (condition.Length > 0)
                dv.RowFilter += " and " + condition;
            dv.Sort = GetSortingString();

            // This is called after filtering and sorting and before DataSource is set, so the grid
            // binds the view as IsGrantToVisit leaves it. The IssueDetailID and CreatedBy column
            // names are passed in with the view.
            this.IsGrantToVisit(Raltatix.Web.PublicData.GrantAccessType.IssueDetail.ToString(), dv, "IssueDetailID", "CreatedBy");
            
            

            this.gvList.DataSource = dv;
           
            this.gvList.DataBind();
        }


    } 

    #endregion

    #region Button Event
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // The issue ID is appended only when it is positive, so the edit page gets no
        // IssueDetailID when the list is unscoped.
        this.Response.Redirect(string.Format("~/Content.aspx?Page=IssueManagement/UC_FollowUpActivitiesEdit{0}", (this.IssueDetailID <= 0 ? "" : "&IssueDetailID=" + this.IssueDetailID)));
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");            
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=IssueManagement/UC_FollowUpActivitiesEdit&ID={0}')", this.gvList.DataKeys[e.Row.RowIndex].Value));          

            // The last column is treated as the delete column. When deletion is allowed, it asks
            // for confirmation and names the row by the text of cell 1. When it is not allowed,
            // the whole column is hidden.
            if (isDelete)
                e.Row.Cells[this.gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
            else
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
           
        }
    }
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // e.RowIndex selects the key of the clicked row. The grid is rebound only when the service
        // reports that the delete succeeded, so a failed delete leaves the displayed list
        // unchanged.
        int id = Format.GetIntByObject(this.gvList.DataKeys[e.RowIndex].Value);
        if (this.GetService.IL_FollowUpActivities_DeleteByPK(id))
            this.BindGridView(this.GetCondition());
    }
    
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        this.BindGridView(this.GetCondition());
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        this.GetSortingString(e.SortExpression);
        this.BindGridView(this.GetCondition());

    }
    #endregion

    protected string GetCondition()
    {
        string strCondition = " 1 = 1 ";
        if (this.txtIssueTitle.Text.Trim().Length > 0)
        {
            strCondition += string.Format(" and IssueName like '%{0}%'", Sql.FilterLikeString(this.txtIssueTitle.Text.Trim()));
        }
        if (this.txtActivityTitle.Text.Trim().Length > 0)
        {
            strCondition += string.Format(" and ActivityTitle like '%{0}%'", Sql.FilterLikeString(this.txtActivityTitle.Text.Trim()));
        }
        return strCondition;
    }
}
