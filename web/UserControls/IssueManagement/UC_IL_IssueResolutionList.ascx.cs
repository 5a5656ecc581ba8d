/*
 * Lists issue resolutions, optionally for one issue, with a summary search, paging, row deletion
 * and an add button. OnInit checks the page permission before the base class initialises, and that
 * check also decides whether deletion is offered. Every bind loads all resolutions, narrows them
 * in memory with a row filter built from the issue ID and the search condition, sorts them, and
 * passes the view to IsGrantToVisit before binding. Search, paging and deletion all rebind through
 * GetCondition, so the current search text is kept.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Model;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_IssueManagement_UC_IL_IssueResolutionList : BasePage
{
    private const string currentPagePermissionName = "IssueManagement/UC_IL_IssueResolutionList";

    /// <summary>
    /// Starts true and is passed by reference to the permission check, which can turn it off.
    /// RowDataBound then hides the delete column.
    /// </summary>
    private bool isDelete = true;

    public int IssueDetailID
    {
        get { return Format.GetIntByObject(this.ViewState["IssueDetailID"]); }
        set { this.ViewState["IssueDetailID"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        // Runs before base.OnInit, so the add button and isDelete are settled before later page
        // events use them.
        this.IsPermissionToVisit(currentPagePermissionName, this.cmdAdd, ref isDelete);

        base.OnInit(e);
    }


    protected void Page_Load(object sender, EventArgs e)
    {
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        this.gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!this.IsPostBack)
        {
            if ((Request.Params["IssueDetailID"] != null))
            {
                this.IssueDetailID = Format.GetIntByObject(Request.Params["IssueDetailID"]);
            }

            this.SetGridViewWidth(this.gvList);
            this.gvList.AllowPaging = true;
            this.gvList.PageSize = this.GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = this.GetPageCount();

            this.BindGridView(GetCondition());
        }
    }

    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;

            if (drv != null)
            {
                drv["Summary"] = this.GetPromptString(drv["Summary"], "Summary");
                drv["Notes"] = this.GetPromptString(drv["Notes"], "Notes");
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;

        this.BindGridView(GetCondition());
    }

    private void BindGridView(string condition)
    {
        DataView dv = Web_IL_IssueResolution.GetAllData();

        if (dv != null)
        {
            // Starting with an always-true clause lets each later part begin with " and ". With
            // issue 7 and the search "disk", the filter becomes " 1 = 1  and IssueDetailID = 7 and
            // 1 = 1  and Summary like '%disk%'".
            dv.RowFilter = " 1 = 1 ";

            if (IssueDetailID > 0)
            {
                dv.RowFilter += string.Format(" and IssueDetailID = {0}",IssueDetailID);
            }

            // GetCondition always begins with " 1 = 1 ", so this branch is taken on every call
            // made from this file.
            if (condition.Length > 0)
            {
                dv.RowFilter = dv.RowFilter + " and " + condition;
            }

            dv.Sort = this.GetSortingString();

            // Called after filtering and sorting, just before binding, with the names of the issue
            // key column and the creator column.
            this.IsGrantToVisit(PublicData.GrantAccessType.IssueDetail.ToString(), dv, "IssueDetailID", "CreatedBy");

            this.gvList.DataSource = dv;
            this.gvList.DataBind();
        }
    }

    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // The issue ID is appended only when it is positive, so 7 gives "&IssueDetailID=7" and
        // zero adds nothing.
        this.Response.Redirect(string.Format("~/Content.aspx?Page=IssueManagement/UC_IL_IssueResolutionEdit{0}",IssueDetailID > 0 ? "&IssueDetailID=" + IssueDetailID:""));
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int iID = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);

        // On failure nothing is rebound. On success, rebinding through cmdSearch_Click keeps the
        // search text.
        if (Web_IL_IssueResolution.DeleteByPK(iID))
        {
            cmdSearch_Click(null, null);
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=IssueManagement/UC_IL_IssueResolutionEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));


            if (isDelete)
            {
                // Assumes the last column is the delete column and the second cell holds the name
                // shown in the prompt. Returning false from confirm cancels the click.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
            }
            else
            {
                // Hides the whole column, not just this row's cell.
                this.gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        this.BindGridView(this.GetCondition());
    }
    protected string GetCondition()
    {
        string condition = " 1 = 1 ";

        if (this.txtSummary.Text.Trim().Length > 0)
        {
            // The trimmed text goes through Sql.FilterLikeString before it is placed between the %
            // wildcards.
            condition += string.Format(" and Summary like '%{0}%'", Sql.FilterLikeString(this.txtSummary.Text.Trim()));
        }

        return condition;
    }

    protected string GetFoldType()
    {
        // Enum GetHashCode gives the underlying integer, so this returns the IssueResolution fold
        // type number as text.
        return PublicData.FoldType.IssueResolution.GetHashCode().ToString();
    }
}
