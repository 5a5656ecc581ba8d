using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Tool;
using Raltatix.Web;


/// <summary>
/// Lists countries with search, sort, paging and delete; the edit page opens on double-click or
/// from Add.
/// </summary>
public class UserControls_System_CO_CountryList : BasePage
{
    private const string currentPagePermissionName = "System/CO_CountryList";

    /// <summary>
    /// Cleared by the permission check in OnInit when the user may not delete; this hides the
    /// delete column.
    /// </summary>
    private bool isDelete = true;

    protected TextBox txtName;
    protected TextBox txtSymbol;
    protected TextBox txtDescription;
    protected Button cmdSearch;
    protected Button cmdAdd;
    protected GridView gvList;

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);

        base.OnInit(e);
    }

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Added on every request because handlers wired in code do not survive postbacks.
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);

        if (!IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();
            BindGridView(GetCondition());
        }
    }

    /// <summary>
    /// Handles the PageIndexChanging event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }
 

    /// <summary>
    /// Binds the GridView.
    /// </summary>
    private void BindGridView(string condition)
    {
        // Takes the first table without a null check; an empty result still binds an empty grid.
        DataView dv = GetService.CO_Country_GetAllData().Tables[0].DefaultView;
        // GetCondition never returns an empty string, so this branch always runs.
        if (condition.Trim().Length > 0)
        {
            dv.RowFilter = condition;
        }

        // Reads the sort expression stored by the last Sorting event.
        dv.Sort = base.GetSortingString();

        gvList.DataSource = dv;
        gvList.DataBind();
    }

    /// <summary>
    /// Handles the Click event of the cmdAdd control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // No ID is passed, so the edit page opens in insert mode.
        Response.Redirect(string.Format("~/Content.aspx?Page={0}", "System/CO_CountryEdit"));
    }

    /// <summary>
    /// Handles the RowDeleting event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewDeleteEventArgs"/> instance containing the event data.</param>
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int iDelete = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        if (GetService.CO_Country_DeleteByPK(iDelete))
        {
            BindGridView(GetCondition());
        }
    }

    /// <summary>
    /// Handles the RowDataBound event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page={0}&ID={1}')",
                "System/CO_CountryEdit", gvList.DataKeys[e.Row.RowIndex].Value));

            if (isDelete)
            {
                // The confirm shows the text of the second cell, which is expected to be the
                // country name.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick",
                    "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
            }
            else
            {
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    /// <summary>
    /// Handles the Click event of the cmdSearch control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }

    /// <summary>
    /// Handles the Sorting event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewSortEventArgs"/> instance containing the event data.</param>
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Must come before rebinding so the new sort takes effect.
        base.GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }

    /// <summary>
    /// Gets the search condition.
    /// </summary>
    protected string GetCondition()
    {
        // " 1 = 1 " lets each filled-in field add an " and " clause; with all fields empty every
        // country is shown.
        string condition = " 1 = 1 ";
        if (txtName.Text.Trim().Length > 0)
        {
            // Quotes are doubled to keep the text inside the RowFilter literal; the LIKE with % on
            // both sides matches anywhere in the value.
            condition += string.Format(" and Name like '%{0}%'", Sql.FilterLikeString(txtName.Text.Trim()));
        }

        if (txtSymbol.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Symbol like '%{0}%'", Sql.FilterLikeString(txtSymbol.Text.Trim()));
        }

        if (txtDescription.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Description like '%{0}%'", Sql.FilterLikeString(txtDescription.Text.Trim()));
        }

        return condition;
    }
}
