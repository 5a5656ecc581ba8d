/*
 * Lists technical-support records in a paged, sortable grid that can be filtered by product and
 * vendor. OnInit checks permissions first, which decides whether the add button and delete column
 * are available. The first load reads ProductID from the query string, fills both dropdowns,
 * preselects the product and binds. BindGridView fetches every record through GetService and
 * applies GetCondition as a RowFilter. It then sorts the view and hands it to IsGrantToVisit
 * before binding. Paging, sorting, searching and successful deletes all rebind the same way. Five
 * stored columns are decrypted per row when the row is created.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_TechnicalSupportList : Raltatix.Web.BasePage
{
	private const string currentPagePermissionName = "Product/UC_TechnicalSupportList";

	private bool isDelete = true;

	/// <summary>
	/// Returns -1 when nothing is stored, so the ProductID &gt; 0 checks fail and the add link
	/// passes -1.
	/// </summary>
	public int ProductID
	{
		get
		{
			if (ViewState["ProductID"] != null)
			{
				return Convert.ToInt32(ViewState["ProductID"]);
			}
			return (-1);
		}
		set
		{
			ViewState["ProductID"] = value;
		}
	}

	protected override void OnInit(EventArgs e)
	{
		this.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
		// This call is required by the ASP.NET Web Form Designer.
		base.OnInit(e);
	}

	protected void Page_Load(object sender, EventArgs e)
	{
		gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
		gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

		if (!Page.IsPostBack)
		{
			SetGridViewWidth(gvList);
			gvList.AllowPaging = true;
			gvList.PageSize = this.GetPageSize();
			gvList.PagerSettings.PageButtonCount = this.GetPageCount();

			if (Request.Params["ProductID"] != null)
			{
				ProductID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ProductID"]);
			}

			//vendors
			Raltatix.Web.Web_COContactors.BindDropDownList(ddlVendor, 1);
			// This item is built from text only, so its value is also "--". GetCondition tests
			// SelectedIndex rather than the value, so that value never reaches the filter.
			ddlVendor.Items.Insert(0, new ListItem("--"));

			//products
			Raltatix.Web.Web_COProducts.BindDropDownList(ddlProduct);
			ddlProduct.Items.Insert(0, new ListItem("--"));

			if (ProductID > 0)
			{
				// Preselecting the product from the query string makes the first bind filter by it
				// through GetCondition.
				Raltatix.Tool.Format.InitDropDownList(ddlProduct, "", ProductID.ToString());
			}

			BindGridView(GetCondition());
		}
	}

	private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
	{
		if (e.Row.RowType == DataControlRowType.DataRow)
		{
			// DataItem is null for rows rebuilt from view state on postback, so decryption only
			// runs during data binding.
			System.Data.DataRowView drv = (e.Row.DataItem as System.Data.DataRowView);
			if (drv != null)
			{
				drv["Notes"] = GetPromptString(drv["Notes"], "Notes");
				drv["SupportDescription"] = GetPromptString(drv["SupportDescription"], "Support Description");

				// These five columns are decrypted with StringSecurity.DecryptString before the
				// row's cells bind, so the grid shows the decrypted text.
				drv["CustomerIdentificationNumber"] = Raltatix.Tool.StringSecurity.DecryptString(Format.GetStringByObject(drv["CustomerIdentificationNumber"]));
				drv["LoginID"] = Raltatix.Tool.StringSecurity.DecryptString(Format.GetStringByObject(drv["LoginID"]));
				drv["Password"] = Raltatix.Tool.StringSecurity.DecryptString(Format.GetStringByObject(drv["Password"]));
				drv["CompanyCode"] = Raltatix.Tool.StringSecurity.DecryptString(Format.GetStringByObject(drv["CompanyCode"]));
				drv["SupportCode"] = Raltatix.Tool.StringSecurity.DecryptString(Format.GetStringByObject(drv["SupportCode"]));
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
		DataView dv = GetDataViewFromDataSet(GetService.CO_TechnicalSupport_SelectAll());
		if (dv != null)
		{
			// Example: product 7 and vendor 3 give "1 = 1 and  1 = 1  and ProductID = '7' and
			// VendorID = '3'", with both values quoted as text.
			dv.RowFilter = "1 = 1";
			if (condition.Length > 0)
				dv.RowFilter = dv.RowFilter + " and " + condition;
			dv.Sort = this.GetSortingString();
			// Runs after filtering and sorting and just before binding. It gets the grant type
			// name plus the key column and the creator column, so whatever it does to the view is
			// what the grid shows.
			this.IsGrantToVisit(PublicData.GrantAccessType.TechnicalSupport.ToString(), dv, "TechnicalSupportID", "CreatedBy");
			gvList.DataSource = dv;
			gvList.DataBind();
		}
	}

	protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
	{
		int Id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
		// On success the grid is rebound through cmdSearch_Click, which ignores its null
		// arguments. A failed delete gives no message and no rebind.
		if (GetService.CO_TechnicalSupport_DeleteByPK(Id))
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
			e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=Product/UC_EditTechnicalSupport&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
			if (this.isDelete)
			{
				// The confirm prompt names the record by its TechnicalSupportID, read from the
				// row's data item.
				e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"ID(" + DataBinder.Eval(e.Row.DataItem, "TechnicalSupportID") + ")\"?');");
			}
			else
			{
				gvList.Columns[gvList.Columns.Count - 1].Visible = false;
			}
		}
	}

	protected void cmdAdd_Click(object sender, EventArgs e)
	{
		// With no ProductID in the query string, this passes ProductID=-1.
		Response.Redirect("~/Content.aspx?Page=Product/UC_EditTechnicalSupport&ProductID=" + ProductID);
	}

	protected void cmdSearch_Click(object sender, EventArgs e)
	{
		BindGridView(GetCondition());
	}

	protected string GetCondition()
	{
		string condition = " 1 = 1 ";
		if (ddlProduct.SelectedIndex > 0)
		{
			condition += String.Format(" and ProductID = '{0}'", ddlProduct.SelectedValue);
		}
		if (ddlVendor.SelectedIndex > 0)
		{
			condition += String.Format(" and VendorID = '{0}'", ddlVendor.SelectedValue);
		}

		return condition;
	}

	protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
	{
		GetSortingString(e.SortExpression);
		BindGridView(GetCondition());
	}

	/// <summary>
	/// Returns the same grant type name that BindGridView passes to IsGrantToVisit.
	/// </summary>
	protected string GetGrantType()
	{
		return PublicData.GrantAccessType.TechnicalSupport.ToString();
	}
}
