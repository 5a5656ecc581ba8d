/*
 * Lists license usage records, optionally limited to one license model, with Department and
 * Division text filters, paging, sorting and delete. BindGridView runs a SQL query that joins each
 * usage to its model, product, vendor, type, server, business unit and IT owner. The model limit
 * goes into the SQL WHERE clause, while the text filters apply afterwards on the DataView.
 * LicenseModelID is read once from the request into view state and is used both by the query and
 * by the Add redirect. The OnInit permission check decides whether rows get a delete confirmation
 * or the delete column is hidden.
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

public partial class UserControls_Licenses_UC_LicenseUsageList : BasePage {
	/// <summary>
	/// Current Page Permission in Database
	/// </summary>
	private const string tableName = "APP_LicenseUsage";
	private const string currentPagePermissionName = "Licenses/UC_LicenseUsageList";
	/// <summary>
	/// Starts as true; IsPermissionToVisit may clear it in OnInit before RowDataBound reads it.
	/// </summary>
	private bool isDelete = true;

	#region Override

	protected override void OnInit( EventArgs e ) {
		IsPermissionToVisit( currentPagePermissionName, Add, ref isDelete );
		base.OnInit( e );
	}
	#endregion

	#region Property
	/// <summary>
	/// Held in view state across postbacks. A value of zero or less removes the model restriction
	/// from the query.
	/// </summary>
	public int LicenseModelID {
		get {
			return Format.GetIntByObject( ViewState[ "LicenseModelID" ] );
		}
		set {
			ViewState[ "LicenseModelID" ] = value;
		}
	}
	#endregion

	#region Helper

	private void BindGridView() {
		// The {0} slot receives " where li.LicenseModelID = 7" for id 7, or nothing for 0, which
		// lists every usage. The aliases VendorName, TypeName and ITOwner name the joined columns.
		string sqlText = string.Format( @"
select li.*,model.ModelName,pro.ProductName, con.OrganizationName VendorName,
typ.Type TypeName, ser.ServerName, uni.Division, uni.Department, uni.[Group],
tac.FirstName + ' ' + tac.LastName ITOwner
from APP_LicenseUsage li
left join App_LicenseModels model on li.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
left join CO_Contactor con on model.ContactorID = con.ContactorID
left join App_LicenseModelType typ on model.ModelTypeID = typ.TypeId
left join OS_Server ser on li.ServerID = ser.ServerID
left join DB_BusinessUnits uni on uni.UnitTypeID = li.BusinessUnitID
left join CL_ContactList tac on tac.ContactID = li.ITOwnerID
{0}
", LicenseModelID > 0 ? " where li.LicenseModelID = " + LicenseModelID : string.Empty );
		// Same always-true seed as the model list, so each text filter can be appended with "and".
		string filterString = " 1 = 1 ";
		if ( txtDepartment.Text.Trim().Length > 0 ) {
			filterString += string.Format( " and Department like '%{0}%'", Sql.FilterLikeString(txtDepartment.Text.Trim()) );
		}
		if ( txtDivision.Text.Trim().Length > 0 ) {
			filterString += string.Format( " and Division like '%{0}%'", Sql.FilterLikeString(txtDivision.Text.Trim()) );
		}
		// If no DataView comes back, the grid is not rebound and keeps whatever it showed before.
		DataView dv = GetDataViewFromDataSet( GetService.SelectByText( sqlText ) );
		if ( dv != null ) {
			// The filter runs in memory over rows the SQL already returned, so Department and
			// Division must match the query's output column names.
			dv.RowFilter = filterString;
			dv.Sort = GetSortingString();
			gvList.DataSource = dv;
			gvList.DataBind();
		}
	}

	#endregion

	#region Init & Event

	protected void Page_Load( object sender, EventArgs e ) {
		gvList.PageIndexChanging += new GridViewPageEventHandler( gvList_PageIndexChanging );
		gvList.RowCreated += new GridViewRowEventHandler( gvList_RowCreated );

		if ( !Page.IsPostBack ) {
			// GridView width.
			SetGridViewWidth( this.gvList );
			// Whether to allow paging 
			gvList.AllowPaging = true;
			// How much data each page shows
			gvList.PageSize = GetPageSize();
			// Display how many hyperlinks at maximum in paper number column
			gvList.PagerSettings.PageButtonCount = GetPageCount();

			// Read only on the first request; afterwards the value comes from view state.
			if ( Request.Params[ "LicenseModelID" ] != null ) {
				LicenseModelID = Format.GetIntByObject( Request.Params[ "LicenseModelID" ] );
			}

			BindGridView();
		}
	}

	private void gvList_RowCreated( object sender, GridViewRowEventArgs e ) {
		if ( e.Row.RowType == DataControlRowType.DataRow ) {
			DataRowView drvBinder = e.Row.DataItem as DataRowView;
			if ( drvBinder != null ) {
				// Notes in the bound row are replaced through GetPromptString before the cells
				// bind. Rows rebuilt from view state have no DataItem and are skipped.
				drvBinder[ "Notes" ] = GetPromptString( drvBinder[ "Notes" ], "Notes" );
			}
		}
	}

	protected void gvList_PageIndexChanging( object sender, GridViewPageEventArgs e ) {
		gvList.PageIndex = e.NewPageIndex;
		BindGridView();
	}

	protected void Search_Click( object sender, EventArgs e ) {
		BindGridView();
	}

	protected void Add_Click( object sender, EventArgs e ) {
		// The current LicenseModelID goes to the edit page, and it is 0 when the list is
		// unrestricted.
		Response.Redirect( string.Format("~/Content.aspx?Page=Licenses/UC_LicenseUsageEdit&LicenseModelID={0}", LicenseModelID ) );
	}

	protected void gvList_RowDataBound( object sender, GridViewRowEventArgs e ) {
		if ( e.Row.RowType == DataControlRowType.DataRow ) {
			e.Row.Attributes.Add( "onclick", "RowClickByMouse(this)" );
			e.Row.Attributes.Add( "onmouseout", "RowOutByMouse(this)" );
			e.Row.Attributes.Add( "onmouseover", "RowOverByMouse(this)" );
			// The row's DataKeys value is passed to the edit page as UsageID.
			e.Row.Attributes.Add( "ondblclick ", string.Format( "RowDBClickByMouse('Content.aspx?page=Licenses/UC_LicenseUsageEdit&UsageID={0}')", gvList.DataKeys[ e.Row.RowIndex ].Value ) );
			if ( isDelete ) {
				// The confirmation quotes the rendered text of the second cell, so the prompt
				// changes if the column order changes.
				e.Row.Cells[ gvList.Columns.Count - 1 ].Attributes.Add( "onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[ 1 ].Text + "\"?')" );
			}
			else {
				gvList.Columns[ gvList.Columns.Count - 1 ].Visible = false;
			}
		}
	}

	protected void gvList_RowDeleting( object sender, GridViewDeleteEventArgs e ) {
		// Deletes from APP_LicenseUsage using a condition built from the integer key, and rebinds
		// only when the service reports success.
		int ID = Format.GetIntByObject( gvList.DataKeys[ e.RowIndex ].Value );
		if ( GetService.DeleteByParameters( tableName, string.Format( "UsageID = {0}", ID ) ) ) {
			BindGridView();
		}
	}

	protected void gvList_Sorting( object sender, GridViewSortEventArgs e ) {
		// Stores the new sort expression before rebinding.
		GetSortingString( e.SortExpression );
		BindGridView();
	}
	#endregion
}
