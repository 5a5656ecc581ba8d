/*
 * Lists license models in a paged, sortable grid, filtered by a name substring and a model type.
 * Page_Load sets up paging and the initial sort and binds only on the first request. After that,
 * search, paging, sorting and a successful delete each call BindGridView again. BindGridView
 * reloads every model from the service, then filters and sorts them in memory through a DataView.
 * The permission check in OnInit sets isDelete, and RowDataBound reads it for each row to either
 * attach a delete confirmation or hide the last column.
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

public partial class UserControls_Licenses_UC_LicenseModelList : BasePage {
	/// <summary>
	/// Current Page Permission in Database
	/// </summary>
	private const string currentPagePermissionName = "Licenses/UC_LicenseModelList";
	/// <summary>
	/// Starts as true and is passed by ref to IsPermissionToVisit in OnInit, which may change it
	/// before any row is bound.
	/// </summary>
	private bool isDelete = true;

	#region Override

	protected override void OnInit( EventArgs e ) {
		// Runs in OnInit, ahead of Page_Load and all binding, so isDelete already holds the
		// permission outcome when RowDataBound reads it.
		IsPermissionToVisit( currentPagePermissionName, Add, ref isDelete );
		base.OnInit( e );
	}

	#endregion
	#region Helper

	private void BindGridView() {
		DataSet ds = GetService.App_LicenseModels_GetAllData();
		DataView dv = new DataView( ds.Tables[ 0 ] );
		// The always-true seed lets each optional clause start with "and" whichever filters are
		// set; name "abc" with type 3 gives " 1 = 1  and ModelName like '%abc%' and ModelTypeID =
		// 3".
		string filterString = " 1 = 1 ";
		if ( txtModelName.Text.Trim().Length > 0 ) {
			// The trimmed text passes through Sql.FilterLikeString before it is placed between the
			// % wildcards of the LIKE pattern.
			filterString += string.Format( " and ModelName like '%{0}%'", Sql.FilterLikeString(txtModelName.Text.Trim()) );
		}
		// Index 0 is the "--" placeholder added by BindDropDownList, so only a real type adds the
		// clause.
		if ( ddlModelType.SelectedIndex > 0 ) {
			filterString += string.Format( " and ModelTypeID = {0}", ddlModelType.SelectedValue );
		}
		dv.RowFilter = filterString;
		// The no-argument GetSortingString supplies the sort expression, which Page_Load and
		// gvList_Sorting first set through the one-argument overload.
		dv.Sort = GetSortingString();
		gvList.DataSource = dv;
		gvList.DataBind();
	}

	private void BindDropDownList() {
		// Types come back ordered by Type; if no DataView is returned, the list is left unbound
		// and has no placeholder.
		DataView dv = GetDataViewFromDataSet( GetService.SelectByParameters( "*", "App_LicenseModelType", "1 = 1", "Type" ) );
		if ( dv != null ) {
			ddlModelType.DataSource = dv;
			ddlModelType.DataTextField = "Type";
			ddlModelType.DataValueField = "TypeId";
			ddlModelType.DataBind();
			// Inserted after DataBind, because binding replaces the item list and would drop the
			// placeholder.
			ddlModelType.Items.Insert( 0, new ListItem( "--", "" ) );
		}
	}

	#endregion
	#region Init & Event

	protected void Page_Load( object sender, EventArgs e ) {
		// Handlers are attached on every request, postbacks included, because event wiring done in
		// code does not carry over between requests.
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

			// Filled only on the first request; on postbacks the items come back from view state.
			BindDropDownList();
			//Sorting by 
			GetSortingString( "ModelName" );

			BindGridView();
		}
	}

	private void gvList_RowCreated( object sender, GridViewRowEventArgs e ) {
		if ( e.Row.RowType == DataControlRowType.DataRow ) {
			DataRowView drvBinder = e.Row.DataItem as DataRowView;
			if ( drvBinder != null ) {
				// DataItem is a DataRowView only while the grid is data-bound, so rows rebuilt
				// from view state skip this. The description is rewritten in the bound row before
				// its cells bind.
				drvBinder[ "ModelDescription" ] = GetPromptString( drvBinder[ "ModelDescription" ], "Model Description" );
			}
		}
	}

	protected void gvList_PageIndexChanging( object sender, GridViewPageEventArgs e ) {
		gvList.PageIndex = e.NewPageIndex;
		// The grid takes its DataSource in code, so the new page index only shows after a rebind.
		BindGridView();
	}

	protected void Search_Click( object sender, EventArgs e ) {
		BindGridView();
	}

	protected void Add_Click( object sender, EventArgs e ) {
		Response.Redirect( "~/Content.aspx?Page=Licenses/UC_LicenseModelEdit" );
	}

	protected void gvList_RowDataBound( object sender, GridViewRowEventArgs e ) {
		if ( e.Row.RowType == DataControlRowType.DataRow ) {
			e.Row.Attributes.Add( "onclick", "RowClickByMouse(this)" );
			e.Row.Attributes.Add( "onmouseout", "RowOutByMouse(this)" );
			e.Row.Attributes.Add( "onmouseover", "RowOverByMouse(this)" );
			// DataKeys at this RowIndex supplies the model id for the edit page URL.
			e.Row.Attributes.Add( "ondblclick ", string.Format( "RowDBClickByMouse('Content.aspx?page=Licenses/UC_LicenseModelEdit&LicenseModelID={0}')", gvList.DataKeys[ e.Row.RowIndex ].Value ) );
			if ( isDelete ) {
				// The delete command is expected in the last column; the confirmation text names
				// the model from the row's ModelName.
				e.Row.Cells[ gvList.Columns.Count - 1 ].Attributes.Add( "onclick", "javascript:return confirm('Warning: Child Records Will Also Get Deleted.\\r\\nAre you sure to delete \"" + Format.GetStringByObject( ( (DataRowView)e.Row.DataItem )[ "ModelName" ] ) + "\"?')" );
			}
			else {
				// Hides the whole column, not just this cell, so no delete command is rendered.
				gvList.Columns[ gvList.Columns.Count - 1 ].Visible = false;
			}
		}
	}

	protected void gvList_RowDeleting( object sender, GridViewDeleteEventArgs e ) {
		// The grid is rebound only when the service reports the delete succeeded; otherwise it
		// keeps its current rows.
		int LicenseModelID = Format.GetIntByObject( gvList.DataKeys[ e.RowIndex ].Value );
		if ( GetService.App_LicenseModels_DeleteByPK( LicenseModelID ) ) {
			BindGridView();
		}
	}

	protected void gvList_Sorting( object sender, GridViewSortEventArgs e ) {
		// Stores the clicked column as the new sort before rebinding.
		GetSortingString( e.SortExpression );
		BindGridView();
	}
	#endregion

}
