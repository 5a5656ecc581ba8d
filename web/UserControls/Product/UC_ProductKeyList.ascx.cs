/*
 * Lists product keys in a paged, sortable grid, filtered by product and vendor and then narrowed
 * by a per-record access check. The first load sets paging, reads ProductID from the request,
 * fills both dropdowns with a "--" entry at index 0, preselects the product and binds. Each event
 * rebuilds the filter with GetCondition and calls BindData, which loads every key, filters and
 * sorts in memory, applies IsGrantToVisit and binds. Key and code values are stored encrypted and
 * are decrypted row by row as the grid is built.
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
using Raltatix.Bll;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_UC_ProductKeyList : Raltatix.Web.BasePage
{
    /// <summary>
    /// Base URL of the edit page; cmdAdd_Click appends the product id to it.
    /// </summary>
    const string UrlAdd = "Content.aspx?Page=Product/UC_ProductKeyEdit";
    const string currentPagePermissionName = "Product/UC_ProductKeyList";
    /// <summary>
    /// Starts true and may be changed by IsPermissionToVisit in OnInit; RowDataBound uses it for
    /// the delete column.
    /// </summary>
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, this.cmdAdd, ref isDelete);
        base.OnInit(e);
    }
    /// <summary>
    /// Returns -1 when no id was ever stored, so the ProductID &gt; 0 checks skip the preselect and
    /// leave the Add URL without a product.
    /// </summary>
    public int ProductID
    {
        get
        {
            if (ViewState["ProductID"] != null)
            {
                return Format.GetIntByObject(ViewState["ProductID"]);
            }
            else
            {
                return -1;
            }
        }
        set { ViewState["ProductID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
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
                ProductID = Format.GetIntByObject(Request.Params["ProductID"]);
            }

            Web_COContactors.BindDropDownList(ddlVendor, 1);
            // This entry's text and value are both "--"; GetCondition skips index 0, so the value
            // is never used as a filter.
            ddlVendor.Items.Insert(0, new ListItem("--"));
            Web_COProducts.BindDropDownList(ddlProductName);
            ddlProductName.Items.Insert(0, new ListItem("--"));

            if (ProductID > 0)
            {
                Format.InitDropDownList(ddlProductName, "", ProductID.ToString());
            }
            BindData(GetCondition());
        }
    }
    /// <summary>
    /// DataItem is null when rows are rebuilt on postback, so values are only rewritten while the
    /// grid is being bound.
    /// </summary>
    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;

            if (drv != null)
            {
                drv["Notes"] = GetPromptString(drv["Notes"], "Notes");
                drv["Description"] = GetPromptString(drv["Description"], "Description");
                // The decrypted values replace the encrypted ones in the in-memory row before the
                // row's cells are bound, so the grid shows plain text.
                drv["ProductKey"] = StringSecurity.DecryptString(Format.GetStringByObject(drv["ProductKey"]));
                drv["ProductCode"] = StringSecurity.DecryptString(Format.GetStringByObject(drv["ProductCode"]));
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;        
        BindData(GetCondition());
    }
    protected void BindData(string condition)
    {
        DataView dv = GetDataViewFromDataSet(GetService.COProductKeys_GetAllData());
        if (dv != null)
        {
            // GetCondition already starts with " 1 = 1 ", so the filter ends up as, e.g., "1 = 1
            // and  1 = 1  and ProductID = '5'".
            dv.RowFilter = "1 = 1 ";
            if (condition.Length > 0)
            {
                dv.RowFilter = dv.RowFilter + " and " + condition;
            }
            dv.Sort = GetSortingString();

            // Called after filtering and sorting and before binding, with the grant type, the
            // view, the key column and the creator column.
            IsGrantToVisit(PublicData.GrantAccessType.ProductKeys.ToString(), dv, "ProductKeyID", "CreatedBy");

            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // int.Parse throws if the stored key is not a whole number.
        int intID = int.Parse(gvList.DataKeys[e.RowIndex].Value.ToString());
        if (GetService.COProductKeys_DeleteByPK(intID))
        {
            BindData(GetCondition());
        }
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=Product/UC_ProductKeyEdit&ProductKeyID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete == true)
            {
                // The confirm text is taken from the second cell's rendered text and
                // JavaScript-encoded for the single-quoted prompt.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + HttpUtility.JavaScriptStringEncode(e.Row.Cells[1].Text) + "\"?')");
            }
            else
            {
                // Reached only when isDelete is false, so the delete column is hidden.
                gvList.Columns[gvList.Columns.Count - 1].Visible = (bool)isDelete;
            }
        }
    }

    protected void BtSearch_Click(object sender, EventArgs e)
    {
        BindData(GetCondition());
    }
    protected string GetCondition()
    {
        string strRtn = " 1 = 1 ";
        if (ddlProductName.SelectedIndex > 0)
        {
            strRtn += string.Format(" and ProductID = '{0}'", ddlProductName.SelectedValue);
        }
        if (ddlVendor.SelectedIndex > 0)
        {
            strRtn += string.Format(" and VendorID = '{0}'", ddlVendor.SelectedValue);
        }

        return strRtn;
    }
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // E.g. ProductID 12 redirects to
        // "Content.aspx?Page=Product/UC_ProductKeyEdit&ProductID=12"; at -1 or 0 the base URL is
        // used.
        string urlString = UrlAdd;
        if (ProductID > 0)
        {
            urlString = urlString + "&ProductID=" + ProductID.ToString();
        }
        Response.Redirect(urlString);
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        GetSortingString(e.SortExpression);
        BindData(GetCondition());
    }
    /// <summary>
    /// Returns the same grant type string that BindData passes to IsGrantToVisit.
    /// </summary>
    protected string GetGrantType()
    {
        return PublicData.GrantAccessType.ProductKeys.ToString();
    }    
}
