/*
 * Lists service-type records in a paged, sortable grid that can be narrowed by a name search, with
 * an add button, edit on double-click and a per-row delete. Every refresh goes through
 * BindGridView with the filter from GetCondition, so paging, sorting, searching and deleting all
 * rebind the same way. OnInit runs the permission check first and may change isDelete.
 * RowDataBound then reads isDelete to either attach a delete confirmation or hide the last column.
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
using Raltatix.Bll;
using Raltatix.Model;

public partial class UserControls_UC_CO_ServiceTypes : Raltatix.Web.BasePage
{
    #region Constant
    /// <summary>
    /// Permission key passed to IsPermissionToVisit in OnInit.
    /// </summary>
    private const string currentPagePermissionName = "Vendor/UC_CO_ServiceTypes";

    #endregion

    #region UrlVariant
    private string EditUrl = "~/Content.aspx?Page=Vendor/UC_CO_ServiceTypesEdit&ServiceTypeID={0}";
    private string AddUrl = "~/Content.aspx?Page=Vendor/UC_CO_ServiceTypesEdit";
    private string ViewUrl = "~/Content.aspx?Page=Vendor/UC_CO_ServiceTypesView&ServiceTypeID={0}";

    #endregion
    private string tableName = "CO_ServiceTypes";
    /// <summary>
    /// Starts true and is handed by ref to IsPermissionToVisit before any row is bound, so its
    /// final value decides how the delete column is treated in RowDataBound.
    /// </summary>
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        // The add button and isDelete go to the permission check before base.OnInit runs.
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // A handler added in code is not kept between requests, so it is attached on every
        // request, postbacks included.
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        // Grid setup and the first bind happen only on the initial request; later rebinds come
        // from the paging, sorting, search and delete handlers.
        if (!IsPostBack)
        {
            this.SetGridViewWidth(this.gvList);
            gvList.AllowPaging = true;
            this.gvList.PageSize = this.GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = this.GetPageCount();
            this.BindGridView(this.GetCondition());
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.gvList.PageIndex = e.NewPageIndex;
        this.BindGridView(this.GetCondition());
    }

    /// <summary>
    /// Fetches every service type as a DataView and applies the condition as a RowFilter, which
    /// uses DataView expression syntax rather than SQL. It then applies the current sort and binds;
    /// the GridView pages over the whole filtered view.
    /// </summary>
    protected void BindGridView(string condition)
    {
        DataView dv = Raltatix.Web.Web_CO_ServiceTypes.GetAllData();
        if (condition.Length > 0)
        {
            dv.RowFilter = condition;
        }
        dv.Sort = this.GetSortingString();
        this.gvList.DataSource = dv;
        this.gvList.DataBind();
    }

    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(this.AddUrl);
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // DataKeys is indexed by the row's position on the current page and yields that row's
        // primary key.
        int keyValue = Convert.ToInt32(this.gvList.DataKeys[e.RowIndex].Value);
        // A false result is reported as existing child records, and the grid is not rebound.
        if (Raltatix.Web.Web_CO_ServiceTypes.DeleteByPK(keyValue))
        {             
            this.BindGridView(this.GetCondition());
        }
        else
        {
            GenerateClientAlerm(Page, "Error: Child Records Exist..", false);
        }

    }

    /// <summary>
    /// Set Style when mouse moving
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=Vendor/UC_CO_ServiceTypesEdit&ServiceTypeID={0}')", this.gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete)
            {
                // The last column is taken to be the delete column; the prompt shows the row's
                // ServiceTypeName, JavaScript-encoded so quotes in the name stay inside the
                // string, and a false return from confirm cancels the delete postback.
                e.Row.Cells[this.gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(((System.Data.DataRowView)e.Row.DataItem)["ServiceTypeName"])) + "\"?')");
            }
            else
            {
                // Without delete rights the whole column is hidden; this runs again for each data
                // row.
                this.gvList.Columns[this.gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        this.BindGridView(this.GetCondition());
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The clicked expression goes to GetSortingString first, so the parameterless call inside
        // BindGridView picks up the new sort.
        this.GetSortingString(e.SortExpression);
        this.BindGridView(this.GetCondition());
    }

    protected string GetCondition()
    {
        // The " 1 = 1 " base lets each clause start with " and "; for example, the text "Pipe"
        // yields " 1 = 1  and ServiceTypeName like '%Pipe%'".
        string result = " 1 = 1 ";
        if (this.txtServiceTypeName.Text.Trim().Length > 0)
        {
            result += string.Format(" and ServiceTypeName like '%{0}%'", Sql.FilterLikeString(this.txtServiceTypeName.Text.Trim()));
        }

        return result;
    }

    protected void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is set only while rows are created during DataBind; rows rebuilt from view
            // state on a postback have none, hence the null check.
            DataRowView drv = e.Row.DataItem as DataRowView;
            if (drv != null)
            {
                // Description is replaced in the underlying row by the GetPromptString result
                // before the row's cells are bound.
                drv["Description"] = this.GetPromptString(drv["Description"], "Description");
            }
        }
    }

   
}
