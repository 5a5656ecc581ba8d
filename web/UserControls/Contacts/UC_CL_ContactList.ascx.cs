/*
 * Lists contacts in a paged, sortable grid with a search filter, a delete action and links to the
 * add and edit pages. Every bind loads all contacts through Web_CL_ContactList.GetAllData and
 * narrows them in memory with a DataView row filter that GetCondition builds from the three search
 * boxes. Paging, sorting, searching and deleting all rebind through that same path. The isDelete
 * flag, settled during OnInit, decides as each row binds whether the delete column gets a
 * confirmation prompt or is hidden.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Raltatix.Bll;
using Raltatix.Model;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_UC_CL_ContactList : BasePage
{
    private const string ViewUrl = "~/Content.aspx?Page=Contacts/UC_CL_ContactView&ID={0}";
    /// <summary>
    /// Has no ID, so the edit page opens empty for a new contact.
    /// </summary>
    private const string AddUrl = "~/Content.aspx?Page=Contacts/UC_CL_ContactEdit";
    private const string EditUrl = "~/Content.aspx?Page=Contacts/UC_CL_ContactEdit&ID={0}";

    private const string currentPagePermissionName = "Contacts/UC_CL_ContactList";
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        // isDelete starts true and is passed by reference, so the permission check can change it
        // before any row is bound.
        this.IsPermissionToVisit(currentPagePermissionName, this.BtAdd, ref isDelete);
        base.OnInit(e);
    }

    private void BindGridView(string condition)
    {
        DataView dv = Web_CL_ContactList.GetAllData();
        if (dv != null)
        {
            // The filter and sort are applied to the loaded view; a null result leaves the grid as
            // it was.
            dv.RowFilter = condition;
            dv.Sort = this.GetSortingString();
            this.gvList.DataSource = dv;
            this.gvList.DataBind();
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request, because event subscriptions made in code are not kept across
        // postbacks.
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(this.gvList_PageIndexChanging);

        if (!Page.IsPostBack)
        {
            this.SetGridViewWidth(this.gvList);
            this.gvList.AllowPaging = true;
            this.gvList.PageSize = this.GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = this.GetPageCount();
            this.BindGridView(GetCondition());
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.gvList.PageIndex = e.NewPageIndex;
        this.BindGridView(GetCondition());
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The row's data key holds the contact ID.
        int id = Format.GetIntByObject(this.gvList.DataKeys[e.RowIndex].Value);
       
        // The grid is rebound only after a successful delete; a false result is reported as the
        // contact still having child records.
        if (GetService.CL_ContactList_DeleteByID(id))
        {
            this.BindGridView(GetCondition());
        }
        else    //是否被关联不能删除
        {
            this.GenerateClientAlerm((Control)this.Page, "Error: Child Records Exist..", false);
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // A double-click opens the edit page for this row's key.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=Contacts/UC_CL_ContactEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            // The last column holds delete: with permission, clicking it asks for confirmation
            // naming the second cell's text; without permission, the whole column is hidden.
            if (isDelete)
            { e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')"); }
            else
            { gvList.Columns[gvList.Columns.Count - 1].Visible = false; }
        }
    }

    protected void BtAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format(AddUrl));
    }

    protected void btnSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The returned string is discarded; BindGridView then reads the sort back through the
        // parameterless GetSortingString.
        this.GetSortingString(e.SortExpression);
        this.BindGridView(GetCondition());
    }

    /// <summary>
    /// 生成查询条件
    /// </summary>
    /// <returns></returns>
    protected string GetCondition()
    {
        // Starting with 1 = 1 lets each added clause begin with "and", and blank boxes add
        // nothing. For example, with name Li and title Dr, and assuming Sql.FilterLikeString
        // leaves those letters unchanged, the result is 1 = 1 and (FirstName like '%Li%' or
        // LastName like '%Li%') and Title like '%Dr%'.
        string condition = " 1 = 1 ";

        if (this.txtName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and (FirstName like '%{0}%' or LastName like '%{0}%')", Sql.FilterLikeString(this.txtName.Text.Trim()));
        }

        if (this.txtContactType.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ContactType like '%{0}%'", Sql.FilterLikeString(this.txtContactType.Text.Trim()));
        }

        if (this.txtTitle.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Title like '%{0}%'", Sql.FilterLikeString(this.txtTitle.Text.Trim()));
        }

        return condition;
    }
}
