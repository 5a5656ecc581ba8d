/*
 * Lists the follow-up activities assigned to the contact linked to the current system user, with
 * search by issue and activity title, paging and sorting. Page_Load wires the paging and
 * row-created handlers on every request, and sizes and binds the grid only on first load. Every
 * later rebind (search, page change, sort) goes through BindGridView, which runs one query for all
 * of the user's activities and then narrows and orders them in memory, using GetCondition's filter
 * text and GetSortingString.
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

public partial class UserControls_IssueManagement_MyFollowUpActivities : Raltatix.Web.BasePage
{
   
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers added in code are not kept across postbacks, so they are attached on every
        // request; without them a page click after a postback would not rebind the grid.
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(this.gvList_PageIndexChanging);
        this.gvList.RowCreated += new GridViewRowEventHandler(this.gvList_RowCreated);

        // On postbacks the grid restores itself from view state, and the search, paging and
        // sorting handlers rebind it as needed.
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
    /// <summary>
    /// Handles the RowCreated event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is only set while data binding is under way; rows rebuilt from view state
            // on a postback have no DataItem, so the null check skips them.
            DataRowView rv = e.Row.DataItem as DataRowView;
            if (rv != null)
            {
                // The values are written back into the row before its cells bind, so the grid
                // shows what GetPromptString returns for each field in place of the stored text.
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
        // The inner join on SystemUserID keeps only activities assigned to the current user's
        // contact. The left join keeps activities with no linked issue, which then have a null
        // IssueName. The subquery supplies the completer's full name.
        string strSQL = string.Format(@"
SELECT 
act.*,
issue.IssueName,
(select FirstName + ' ' +  LastName from CL_ContactList c where c.ContactID = act.CompletedByID) CompletedUserName
FROM IL_FollowUpActivities act
left join IL_IssueDetails issue on act.IssueDetailID = issue.ID
join CL_ContactList con on act.AssignedToID = con.ContactID and con.SystemUserID = {0}
", GetUserID());
        DataView dv = GetDataViewFromDataSet(this.GetService.SelectByText(strSQL));
        if (dv != null)
        {
            // The condition is DataView filter syntax, not SQL, so it can only name columns that
            // the query returns, such as IssueName and ActivityTitle.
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
            // The row's key from DataKeys becomes the ID parameter of the view page that opens on
            // double-click.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=IssueManagement/UC_FollowUpActivitiesView&ID={0}')", this.gvList.DataKeys[e.Row.RowIndex].Value));
        }
    }
    #endregion

    #region Button Event
   
   
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        this.BindGridView(this.GetCondition());
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The value returned here is discarded. BindGridView then orders the rows by what the
        // parameterless GetSortingString returns.
        this.GetSortingString(e.SortExpression);
        this.BindGridView(this.GetCondition());

    }
    #endregion

    protected string GetCondition()
    {
        // The " 1 = 1 " base lets each clause start with " and ". With both boxes empty every row
        // matches, and a title of "disk" gives " 1 = 1  and IssueName like '%disk%'".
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
