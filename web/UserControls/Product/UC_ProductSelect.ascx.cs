/*
 * Lets the user pick a product from a paged, sortable grid, filtered by part of a product name and
 * by vendor. A single click on a row calls the client function ReturnToParent with the product's
 * fields and then highlights the row, while a double-click opens the product view page. Page
 * changes, sorting and search each rebuild the filter with GetCondition and rebind through
 * BindGridView.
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

public partial class UserControls_Product_UC_ProductSelect : Raltatix.Web.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers added in code must be attached again on every request, postbacks included.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            Web_COContactors.BindDropDownList(ddlVendor);
            // The "--" entry has an empty value; GetCondition skips index 0 so it never adds a
            // vendor clause.
            ddlVendor.Items.Insert(0, new ListItem("--", ""));
            BindGridView(GetCondition());
            
        }
    }
    /// <summary>
    /// DataItem is null when rows are rebuilt on postback; only bound rows get the prompt text.
    /// </summary>
    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;

            if (drv != null)
            {
                drv["Notes"] = GetPromptString(drv["Notes"], "Notes");
                drv["ProductDescription"] = GetPromptString(drv["ProductDescription"], "Product Description");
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
        // Web_COProducts returns a DataView directly, and filtering and sorting are done on it in
        // memory.
        DataView dv = Web_COProducts.GetAllData();
        if (dv != null)
        {
            // The condition already starts with " 1 = 1 ", so the result reads like "1 = 1 and  1
            // = 1  and VendorID = 3".
            string where = "1 = 1";
            if (condition.Length > 0)
            {
                where = where + " and " + condition;                
            }
            dv.RowFilter = where;
            dv.Sort = GetSortingString();

            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=Product/UC_ViewProduct&ProductID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            // During RowDataBound the DataItem is the bound row, so the direct cast is used here.
            DataRowView dv = (DataRowView)e.Row.DataItem;
            string ProductID = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dv["ProductID"]));
            string ProductSuit = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dv["ProductSuit"]));
            string ProductName = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dv["ProductName"]));
            string ProductVersion = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dv["ProductVersion"]));
            string ProductEdition = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dv["ProductEdition"]));
            string ProductPatchLevel = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dv["ProductPatchLevel"]));
            // The release date uses the common date format so the client receives it in the form
            // used elsewhere in the pages.
            string ProductReleaseDate = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dv["ProductReleaseDate"], PublicData.CommonFormatDatetimeString));

            // ReturnToParent runs before RowClickByMouse and receives seven values in this order;
            // each is encoded so quotes stay inside their single-quoted literals.
            e.Row.Attributes.Add("onclick", "ReturnToParent('" + ProductID + "','" + ProductSuit + "','" + ProductName
                + "','" + ProductVersion + "','"
                + ProductEdition + "','" + ProductPatchLevel + "','"
                + ProductReleaseDate + "');RowClickByMouse(this);");
        }
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }

    protected string GetCondition()
    {
        string strResult = " 1 = 1 ";
        if (txProductName.Text.Trim().Length > 0)
        {
            // The typed text goes through Sql.FilterLikeString and is wrapped in % so the product
            // name matches if it contains the text anywhere.
            strResult += string.Format(" and ProductName like '%{0}%'", Sql.FilterLikeString(txProductName.Text.Trim()));
        }
        if (ddlVendor.SelectedIndex > 0)
        {
            // Unlike the name clause, the vendor id is written without quotes, as a number.
            strResult += string.Format(" and VendorID = {0}", ddlVendor.SelectedValue);
        }
        return strResult;
    }
}
