/*
 * Lists products in a paged, sortable grid that can be filtered by vendor and by product name.
 * OnInit checks permissions first, which decides whether the add button and the delete column are
 * available. First load, paging, sorting, searching and deleting all rebind through BindGridView.
 * BindGridView builds a RowFilter from the stored VendorID plus GetCondition and applies it to the
 * DataView returned by Web_COProducts.GetAllData. VendorID is kept in ViewState; the query string
 * sets it first, and each search replaces it.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_UC_ProductList : Raltatix.Web.BasePage
{
	private const string currentPagePermissionName = "Product/UC_ProductList";

	/// <summary>
	/// Starts true and is passed by ref to the permission check, which may change it. RowDataBound
	/// reads it to show or hide the delete column.
	/// </summary>
	private bool isDelete = true;

    public int VendorID
    {
        get
        {
            return Format.GetIntByObject(ViewState["VendorID"]);
        }
        set
        {
            ViewState["VendorID"] = value;
        }
    }

	protected override void OnInit(EventArgs e)
	{
		// Runs before Page_Load, so isDelete is settled before any binding happens.
		this.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
		// This call is required by the ASP.NET Web Form Designer.
		base.OnInit(e);
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		// Attached on every request, including postbacks, because handlers added in code are not
		// kept between requests.
		gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
		gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

		if (!this.IsPostBack)
		{
			SetGridViewWidth(gvList);
			gvList.AllowPaging = true;
			gvList.PageSize = this.GetPageSize();
			gvList.PagerSettings.PageButtonCount = this.GetPageCount();

            Raltatix.Web.Web_COContactors.BindDropDownList(ddlVendor);
            // The "--" entry at index 0 has an empty value, and GetCondition treats index 0 as "no
            // vendor".
            ddlVendor.Items.Insert(0, new ListItem("--", ""));

            if (Request.Params["VendorID"] != null)
            {
                VendorID = Raltatix.Tool.Format.GetIntByObject(Request.Params["VendorID"]);
            }

            if (VendorID > 0)
            {
                // Preselects the vendor from the query string so that GetCondition also filters by
                // it.
                Format.InitDropDownList(ddlVendor, "", VendorID.ToString());
            }

			BindGridView(GetCondition());
		}
	}

	private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
	{
		if (e.Row.RowType == DataControlRowType.DataRow)
		{
			// DataItem is only present while data binding; rows rebuilt from view state on
			// postback have none, so the null check skips them.
			System.Data.DataRowView drv = (e.Row.DataItem as System.Data.DataRowView);
			if (drv != null)
			{
				// The text is passed through GetPromptString before the row's cells bind, so the
				// grid shows the result instead of the raw column.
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
        DataView dv = Web_COProducts.GetAllData();
        if (dv != null)
        {
            // GetCondition always returns at least " 1 = 1 ", so the " and " join always happens.
            // Example: VendorID 5 and name "abc" with the dropdown on vendor 5 give "1 = 1 and
            // VendorID=5 and  1 = 1  and ProductName like '%abc%' and VendorID = 5".
            string countryMode = "1 = 1";
            if (VendorID > 0)
            {
                countryMode += " and VendorID=" + VendorID.ToString();
            }
            if (condition.Length > 0)
            {
                countryMode += " and " + condition;
            }
            dv.RowFilter = countryMode;
            dv.Sort = GetSortingString();
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

	protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
	{
		if (e.Row.RowType == DataControlRowType.DataRow)
		{
			e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
			e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
			e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // The data key of the row's index on the current page is the product ID, which the
            // double-click passes to the edit page.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=Product/UC_EditProduct&ProductID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
			if (this.isDelete)
			{
                // The last column is taken to be the delete button, and cell 1's text is used as
                // the product name in the prompt.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Warning: Child Records Will Also Get Deleted.\\r\\nAre you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
			}
			else
			{
				gvList.Columns[gvList.Columns.Count - 1].Visible = false;
			}
		}
	}

	protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
	{
        // The grid is only rebound when the delete succeeds. A false result shows an alert and
        // leaves the grid unchanged.
        if (Raltatix.Web.Web_COProducts.DeleteByPK(Raltatix.Tool.Format.GetIntByString(gvList.DataKeys[e.RowIndex].Value.ToString())))
        {
            BindGridView(GetCondition());
        }
        else
        {
            GenerateClientAlerm(Page, "Error: Child Records Exist..", false);
        }
	}

	protected void cmdAdd_Click(object sender, EventArgs e)
	{
		Response.Redirect("~/Content.aspx?Page=Product/UC_EditProduct");
	}

	protected void cmdSearch_Click(object sender, EventArgs e)
	{
		// Saving the dropdown value into VendorID keeps the same vendor filter for later paging
		// and sorting postbacks.
		VendorID = Format.GetIntByObject(ddlVendor.SelectedValue);
		BindGridView(GetCondition());
	}

	protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
	{
		// Called only for its side effect; its return value is discarded before rebinding.
		GetSortingString(e.SortExpression);
		BindGridView(GetCondition());
	}

	protected string GetCondition()
	{
		string condition = " 1 = 1 ";
		if (txProductName.Text.Trim().Length > 0)
		{
            // The trimmed search text goes through Sql.FilterLikeString before it is placed inside
            // the LIKE pattern.
            condition += String.Format(" and ProductName like '%{0}%'", Sql.FilterLikeString(txProductName.Text.Trim()));
		}
        if (ddlVendor.SelectedIndex > 0)
        {
            condition += String.Format(" and VendorID = {0}", ddlVendor.SelectedValue);
        }
		return condition;
	}
}
