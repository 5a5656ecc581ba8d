/*
 * Lists applications in a paged, sortable grid. The list is filtered in memory by vendor, product,
 * priority, division, status and application name entered in the search fields. OnInit's
 * permission check sets isDelete, which RowDataBound uses to attach a delete confirmation or hide
 * the delete column. BindGridView fetches all applications, adds two display columns, applies the
 * filter and sort, and binds. RowCreated then fills those display columns for each row. Paging,
 * sorting, searching and a successful delete all rebind the same way.
 */
using System;
using System.Data;
using System.Web;
using System.Security.Cryptography;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Tool;
using Raltatix.Web;
using System.Security;

public partial class UserControls_APP_Database_Server_Application_UC_ApplicationsList : BasePage
{
    #region Init & Properties
    const string currentPagePermissionName = "APP_Database_Server/Application/UC_ApplicationsList";
    const string addUrl = "~/Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationEdit";
    private readonly int noteLength = 50;
    /// <summary>
    /// Starts true; the permission check in OnInit takes it by reference and decides whether rows
    /// keep a delete column.
    /// </summary>
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        this.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }
    #endregion

    #region Private Methods
    private void BindGridView()
    {
        // Text boxes add "like" clauses matching anywhere in the field, passed through
        // Sql.FilterSelectString; drop-downs add exact matches, with index 0 meaning no filter.
        // Vendor "Acme" plus priority High yields " 1 = 1 and VendorName like '%Acme%' and
        // Priority = 'High'".
        string condition = " 1 = 1";
        if (txtVendor.Text.Trim().Length > 0)
        {
            condition += string.Format(" and VendorName like '%{0}%'", Sql.FilterSelectString(txtVendor.Text.Trim()));
        }
        if (txtProductName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ProductName like '%{0}%'", Sql.FilterSelectString(txtProductName.Text.Trim()));
        }
        if (ddlPriority.SelectedIndex > 0)
        {
            condition += string.Format(" and Priority = '{0}'", ddlPriority.SelectedValue);
        }
        if (txtDvision.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Division like '%{0}%'", Sql.FilterSelectString(txtDvision.Text.Trim()));
        }
        if (ddlStatus.SelectedIndex > 0)
        {
            condition += string.Format(" and Status = '{0}'", ddlStatus.SelectedValue);
        }
        if (ddlStatus.SelectedIndex > 0)
        {
            condition += string.Format(" and Status = '{0}'", ddlStatus.SelectedValue);
        }
        if (txtApplicationName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ApplicationName like '%{0}%'", Sql.FilterSelectString(txtApplicationName.Text.Trim()));
        }

        DataView dv = GetDataViewFromDataSet(this.GetService.APP_Application_SelectAll());
        if (dv != null)
        {
            // The filter is applied to the DataView in memory, not sent with the service query.
            dv.RowFilter = condition;
            dv.Sort = GetSortingString();
            // HtmlDescription and HtmlNotes start empty on the freshly fetched table and are
            // filled row by row in gvList_RowCreated.
            dv.Table.Columns.Add("HtmlDescription");
            dv.Table.Columns.Add("HtmlNotes");
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers are attached on every request because event wiring is not carried between
        // requests.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            BindGridView();
        }
    }

    /// <summary>
    /// Fires before each row binds its fields, so the prompt strings written into the added columns
    /// are what the grid shows; the source Description and Notes values are left unchanged.
    /// </summary>
    protected void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView row = e.Row.DataItem as DataRowView;
            if (row != null)
            {
                row["HtmlDescription"] = GetPromptString(row["Description"], "Description");
                row["HtmlNotes"] = GetPromptString(row["Notes"], "Notes");
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format(addUrl));
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // A double-click opens the edit form for the row's data key, which UC_ApplicationEdit
            // reads as its ID parameter.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=APP_Database_Server/Application/UC_ApplicationEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete)
            {
                // Expects the delete control in the last grid column and the application's display
                // text in the second cell.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
            }
            else
            {
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

        int RID = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // A failed delete is reported to the user as existing child records, and the grid is not
        // rebound.
        if (GetService.APP_Application_DeleteByPK(RID))
        {
            BindGridView();
        }
        else
        {
            GenerateClientAlerm(Page, "Error: Child Records Exist..", false);
        }
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The returned string is not used here; BindGridView reads the ordering back through the
        // parameterless overload.
        GetSortingString(e.SortExpression);
        BindGridView();
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }

    protected string GetFoldType()
    {
        // Gives the integer value of the Application fold type as text, the same value the edit
        // form passes when opening its document manager.
        return ((int)PublicData.FoldType.Application).ToString();
    }
}
