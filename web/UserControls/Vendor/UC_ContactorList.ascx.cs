/*
 * Lists contactor records, shown as Client or Vendor, in a paged, sortable grid with an
 * organization-name and status search. A positive ContactorTypeID kept in view state restricts the
 * list to that type. BindGridView builds the row filter from that type and GetCondition and fills
 * two computed display columns for the visible rows before binding. As on the service-type list,
 * the permission check in OnInit settles isDelete, which decides between a delete confirmation and
 * a hidden delete column. The add button opens the edit page with the current type, and a
 * double-click opens it with the row's ID.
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
using Raltatix.Bll;
using Raltatix.Tool;
using Raltatix.Model;

public partial class UserControls_COContactorManagement : BasePage
{
    #region UrlColumnView
    /// <summary>
    /// {0} receives ContactorTypeID, which the edit page reads as its "type" parameter.
    /// </summary>
    private const string UrlPageEdit = "~/Content.aspx?Page=Vendor/UC_EditContactor&type={0}";

    #endregion
    private const string currentPagePermissionName = "Vendor/UC_ContactorList";
    private string tableName = "CO_Contactor";
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    /// <summary>
    /// Kept in ViewState so it survives postbacks; when positive, BindGridView shows only
    /// contactors of that type.
    /// </summary>
    public int ContactorTypeID
    {
        get { return Format.GetIntByObject(this.ViewState["contactorTypeID"]); }
        set { this.ViewState["contactorTypeID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        // Both grid handlers are attached in code on every request because such wiring is not
        // persisted.
        this.gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            this.SetGridViewWidth(this.gvList);
            gvList.AllowPaging = true;
            this.gvList.PageSize = this.GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = this.GetPageCount();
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
                // Notes is swapped for the GetPromptString result before binding; DataItem is null
                // on rows rebuilt from view state.
                drv["Notes"] = this.GetPromptString(drv["Notes"], "Notes");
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
        DataView table = Web_COContactors.GetAllData();
        if (table != null)
        {
            // Adds two display columns to the underlying DataTable. Columns.Add throws when a name
            // already exists, so each call needs a table without these columns.
            table.Table.Columns.Add("ContactorTypeName");
            table.Table.Columns.Add("PrequalifiedName");
            // For ContactorTypeID 3 the filter is " 1 = 1  and ContactorTypeID = 3"; at zero or
            // below it stays " 1 = 1 ".
            table.RowFilter = string.Format(" 1 = 1 {0}", this.ContactorTypeID > 0 ? " and ContactorTypeID = " + this.ContactorTypeID : string.Empty);
            if (condition.Length > 0)
            {
                // The condition itself starts with " 1 = 1 ", so the joined expression reads like
                // " 1 = 1  and  1 = 1  and OrganizationName like ..." and stays valid.
                table.RowFilter += " and " + condition;
            }
            table.Sort = this.GetSortingString();

            // Indexing the DataView walks only rows that pass the filter, in sorted order, so the
            // new columns are filled just for rows that can be shown.
            for (int i = 0; i < table.Count; i++)
            {
                // A ContactorTypeID of "2" shows as Client and any other value as Vendor;
                // Prequalified text equal to "true" in any case shows as Yes, otherwise No.
                table[i]["ContactorTypeName"] = Raltatix.Tool.Format.GetStringByObject(table[i]["ContactorTypeID"]).Equals("2", StringComparison.OrdinalIgnoreCase) ? "Client" : "Vendor";
                table[i]["PrequalifiedName"] = Raltatix.Tool.Format.GetStringByObject(table[i]["Prequalified"]).Equals("true", StringComparison.OrdinalIgnoreCase) ? "Yes" : "No";
            }

            this.gvList.DataSource = table;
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
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=Vendor/UC_EditContactor&ID={0}')", this.gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete)
            {
                // The confirmation names the row by the rendered text of cell 3, so it depends on
                // the grid's column order.
                e.Row.Cells[this.gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + HttpUtility.JavaScriptStringEncode(e.Row.Cells[3].Text) + "\"?')");
            }
            else
            {
                this.gvList.Columns[this.gvList.Columns.Count - 1].Visible = false;
            }            
        }
    }
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

        // On success the grid is refreshed through cmdSearch_Click, which keeps the current search
        // filter.
        if (Raltatix.Web.Web_COContactors.DeleteByPK(Format.GetIntByObject(this.gvList.DataKeys[e.RowIndex].Value)))
        {
            this.cmdSearch_Click(null, null);
        }
        else
        {
            GenerateClientAlerm(Page, "Error: Child Records Exist..", false);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // The edit page uses this type to preselect and lock its type dropdown.
        Response.Redirect(string.Format(UrlPageEdit, ContactorTypeID));
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        this.GetSortingString(e.SortExpression);
        this.BindGridView(this.GetCondition());
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        this.BindGridView(this.GetCondition());
    }

    protected string GetCondition()
    {
        string result = " 1 = 1 ";
        if (this.txtOrganizationName.Text.Trim().Length > 0)
        {
            result += string.Format(" and OrganizationName like '%{0}%'",Sql.FilterLikeString(this.txtOrganizationName.Text.Trim()) );
        }
        // Index 0 of the status list means no status filter.
        if (this.ddlStatus.SelectedIndex > 0)
        {
            result += string.Format(" and Status = '{0}'", this.ddlStatus.SelectedValue);
        }        
        return result;
    }
}
