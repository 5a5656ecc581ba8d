/*
 * Shows document library entries, joined with their product and vendor details, in a paged and
 * sortable grid that the vendor, product and document-type dropdowns can narrow. The first load
 * sets up paging, keeps any ProductID from the request in ViewState, fills the dropdowns with a
 * "--" entry at index 0, preselects the product and binds. Every later event (page change, sort,
 * search, delete) rebuilds the filter with GetCondition and calls BindGridView, which queries
 * again and filters in memory. OnInit runs the permission check that decides whether the delete
 * column shows.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Bll;
using Raltatix.Model;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_Product_UC_CO_DocumentLibraryList : Raltatix.Web.BasePage
{
    /// <summary>
    /// Table passed to DeleteByParameters when a row is deleted.
    /// </summary>
    string tableName = "CO_DocumentLibrary";
    const string currentPagePermissionName = "Product/UC_CO_DocumentLibraryList";

    /// <summary>
    /// Starts true and is passed by ref to IsPermissionToVisit, which can change it; RowDataBound
    /// reads it to show or hide the delete column.
    /// </summary>
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        // Runs before base.OnInit, so isDelete is settled before any row binds.
        IsPermissionToVisit(currentPagePermissionName, this.cmdAdd, ref isDelete);
        base.OnInit(e);
    }
    public int ProductId
    {
        // Kept in ViewState so the product id from the first request is still known on postbacks,
        // for example when Add is clicked.
        get { return Format.GetIntByObject(ViewState["ProductId"]); }
        set { ViewState["ProductId"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers added in code are not persisted between requests, so they are attached on every
        // load, postbacks included.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            if (Request.Params["ProductID"] != null)
            {
                
                ProductId = Format.GetIntByObject(Request.Params["ProductID"]);
            }

            Web_COContactors.BindDropDownList(ddlVendor, 1);
            // Index 0 is the "--" entry with value "0"; GetCondition only filters when
            // SelectedIndex is above 0.
            ddlVendor.Items.Insert(0, new ListItem("--","0"));
            Web_COProducts.BindDropDownList(ddlProduct);
            ddlProduct.Items.Insert(0, new ListItem("--","0"));

            if (ProductId > 0)
            {
                // When a product id came in the request, it is selected here, so the first bind is
                // already filtered to that product.
                Format.InitDropDownList(ddlProduct, "", ProductId.ToString());
            }

            BindGridView(GetCondition());
        }
    }
    /// <summary>
    /// DataItem is set only while the grid is data-bound; when rows are rebuilt from ViewState on
    /// postback it is null, so the check skips them.
    /// </summary>
    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;

            if (drv != null)
            {

                drv["Description"] = GetPromptString(drv["Description"], "Description");
                drv["Notes"] = GetPromptString(drv["Notes"], "Notes");

            }
        }
    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;        
        BindGridView(GetCondition());
    }
    private void BindGridView(string condition)
    {
        // The query has no WHERE clause; all filtering is done afterwards through the DataView's
        // RowFilter.
        string strSQL = string.Format(@"
select doc.*, pro.ProductName,pro.VendorID, pro.ProductVersion, pro.ProductEdition, pro.ProductSuit, con.OrganizationName VendorName
from CO_DocumentLibrary doc
left join CO_Products pro
on doc.ProductId = pro.ProductID
left join CO_Contactor con
on pro.VendorID = con.ContactorID
                    ");
        DataView dv = GetDataViewFromDataSet(GetService.SelectByText(strSQL));
        if (dv != null)
        {
            // GetCondition always starts with " 1 = 1 ", so with the callers in this file the
            // filter is always set.
            if (condition.Length > 0)
            {
                dv.RowFilter = condition;
            }
            // Sort order comes from the parameterless GetSortingString; gvList_Sorting calls the
            // overload with the clicked expression before it rebinds.
            dv.Sort = GetSortingString();

            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // DataKeys is indexed by the row's position on the current page, which gives the key of
        // the row that was clicked.
        int intID = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // The grid is rebound only when the delete reports success; on failure it is left as it
        // was.
        if (GetService.DeleteByParameters(tableName,string.Format( "ID = {0}", intID)))
        {

            BindGridView(GetCondition());
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // A double-click opens the edit page with this row's key as ID.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=Product/UC_CO_DocumentLibraryEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete == true)
            {
                // The last column is taken to be the delete column; DocumentName is
                // JavaScript-encoded so quotes in a name cannot end the confirm string early.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(System.Web.UI.DataBinder.Eval(e.Row.DataItem, "DocumentName"))) + "\"?')");
            }
            else
            {
                // This branch runs only when isDelete is false, so the delete column is hidden.
                gvList.Columns[gvList.Columns.Count - 1].Visible = (bool)isDelete;
            }
        }
    }

    protected void Add_Click(object sender, EventArgs e)
    {
        // ProductId is always appended, as 0 when none was given, so the edit page can preselect
        // the product.
        Response.Redirect("~/Content.aspx?Page=Product/UC_CO_DocumentLibraryEdit&ProductID="+ProductId.ToString());
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }
    private string GetCondition()
    {
        // The " 1 = 1 " start lets every clause begin with " and "; e.g. vendor value 7 with no
        // other choice gives " 1 = 1  and VendorID = '7'".
        string strSQL = " 1 = 1 ";
        if (ddlVendor.SelectedIndex > 0)
        {
            strSQL += string.Format(" and VendorID = '{0}'", ddlVendor.SelectedValue);
        }
        if (ddlProduct.SelectedIndex > 0)
        {
            strSQL += string.Format(" and ProductId = '{0}'", ddlProduct.SelectedValue);
        }
        if (ddlDocument.SelectedIndex > 0)
        {
            strSQL += string.Format(" and DocumentType = '{0}'", ddlDocument.SelectedValue);
        }

        return strSQL;
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }
    protected string GetFoldType()
    {
        return "25";
    }
}
