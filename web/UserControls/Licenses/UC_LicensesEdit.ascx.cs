/*
 * Edits or creates one license inventory record. On the first request, the LicenseModelID and
 * LicenseID from the request go into view state, and the model, vendor and product boxes are
 * marked read-only in the browser. LoadData then fills the form when LicenseID is positive.
 * cmdStore_Click builds an App_LicensesModel from the form, updating when LicenseID is positive
 * and otherwise adding. A successful add stores the new id, so a later save on the same page
 * updates that record instead of inserting again. The documents link appears only once a record id
 * exists.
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
using Raltatix.Web;
using Raltatix.Tool;
public partial class UserControls_Licenses_UC_LicensesEdit : BasePage {
	/// <summary>
	/// Current Page Permission in Database
	/// </summary>
	private const string currentPagePermissionName = "Licenses/UC_LicensesList";
    private bool isDelete=true;

	protected override void OnInit( EventArgs e ) {
		// The permission is checked under the list page's name, with the store button passed
		// along.
		IsPermissionToVisit( currentPagePermissionName, cmdStore, ref isDelete );
		base.OnInit( e );
	}

	public int LicenseModelID {
		get {
			return Format.GetIntByObject( ViewState[ "LicenseModelID" ] );
		}
		set {
			ViewState[ "LicenseModelID" ] = value;
		}
	}
	/// <summary>
	/// Zero or less means a new record; cmdStore_Click sets it from the service after a successful
	/// add.
	/// </summary>
	public int LicenseID {
		get {
			return Format.GetIntByObject( ViewState[ "LicenseID" ] );
		}
		set {
			ViewState[ "LicenseID" ] = value;
		}
	}

	/// <summary>
	/// Does nothing when LicenseID is not positive or when no row comes back, which leaves the form
	/// blank.
	/// </summary>
	private void LoadData() {
		if ( LicenseID > 0 ) {
			DataView dvView = GetDataViewFromDataSet( GetService.App_Licenses_GetByPK( LicenseID ) );
			if ( dvView != null && dvView.Count > 0 ) {
				// The stored LicenseTerm is passed to Format.InitDropDownList; PurchaseType is
				// handled the same way below.
				Format.InitDropDownList( ddlLicenseTerm, "", Format.GetStringByObject( dvView[ 0 ][ "LicenseTerm" ] ) );
				txtLicenseModelID.Text = Format.GetStringByObject( dvView[ 0 ][ "LicenseModelID" ] );
				txtVendor.Text = Format.GetStringByObject( dvView[ 0 ][ "OrganizationName" ] );
				txtLicenseModelName.Text = Format.GetStringByObject( dvView[ 0 ][ "ModelName" ] );
				txtProduct.Text = Format.GetStringByObject( dvView[ 0 ][ "ProductName" ] );
				// "Active" in any letter case selects index 0, while anything else, including
				// empty, selects index 1, so this depends on the list's item order.
				ddlStatus.SelectedIndex = Format.GetStringByObject( dvView[ 0 ][ "Status" ] ).Equals( "Active", StringComparison.OrdinalIgnoreCase ) ? 0 : 1;
				Format.InitDropDownList( ddlPurchaseType, "", Format.GetStringByObject( dvView[ 0 ][ "PurchaseType" ] ) );
				// Dates use PublicData.CommonFormatDatetimeString, the same format cmdStore_Click
				// parses them back with.
				dtbPurchasedOn.Text = Format.GetStringByObject( dvView[ 0 ][ "PurchasedOn" ], PublicData.CommonFormatDatetimeString );
				dtbTerminatedOn.Text = Format.GetStringByObject( dvView[ 0 ][ "TerminatedOn" ], PublicData.CommonFormatDatetimeString );
				dataPurchaseExpiresOn.Text = Format.GetStringByObject( dvView[ 0 ][ "PurchaseExpiresOn" ], PublicData.CommonFormatDatetimeString );
				// "f2" shows two decimals, so 1234.5 displays as "1234.50".
				txtAmountPaid.Text = Format.GetDecimalByObject( dvView[ 0 ][ "AmountPaid" ] ).ToString( "f2" );
				dataNextPurchaseDate.Text = Format.GetStringByObject( dvView[ 0 ][ "NextPurchaseDate" ], PublicData.CommonFormatDatetimeString );
				txtPlatform.Text = Format.GetStringByObject( dvView[ 0 ][ "Platform" ] );
				// True selects index 0. The save path treats SelectedValue "1" as an agreement, so
				// item 0 is expected to carry value "1".
				ddlSupportAgreement.SelectedIndex = Format.GetBoolByObject( dvView[ 0 ][ "MaintenanceSupportAgreement" ] ) ? 0 : 1;
				txtSupportCost.Text = Format.GetDecimalByObject( dvView[ 0 ][ "MaintenanceSupportCost" ] ).ToString( "f2" );
				txtMaintenanceRenewalDetail.Text = Format.GetStringByObject( dvView[ 0 ][ "MaintenanceRenewalDetail" ] );
				// "f0" shows no decimals, matching the integer parse of Unit on save.
				txtUnit.Text = Format.GetDecimalByObject( dvView[ 0 ][ "Unit" ] ).ToString( "f0" );
				txtMultiplyingFactor.Text = Format.GetDecimalByObject( dvView[ 0 ][ "MultiplyingFactor" ] ).ToString( "f2" );
				txtPONumber.Text = Format.GetStringByObject( dvView[ 0 ][ "PONumber" ] );
				txtContractID.Text = Format.GetStringByObject( dvView[ 0 ][ "ContractID" ] );
				txtNotes.Text = Format.GetStringByObject( dvView[ 0 ][ "Notes" ] );

				hlDocuments.NavigateUrl = "javascript: void(0);";
				// The link opens document management for this license, using the record id and the
				// LicenseInventory fold type as an int.
				hlDocuments.Attributes.Add( "onclick", string.Format( "OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", LicenseID, (int)PublicData.FoldType.LicenseInventory, "Manage License Inventory Documentations" ) );
				hlDocuments.Visible = true;
			}
		}
	}

	protected void Page_Load( object sender, EventArgs e ) {
		if ( !IsPostBack ) {

			if ( null != Request.UrlReferrer ) {
				cmdReturn.Attributes.Add( "onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode( Format.GetStringByObject( Request.UrlReferrer ) ) + "';" );
			}
			else {
				cmdReturn.Value = "Close";
				cmdReturn.Attributes.Add( "onclick", "self.close();" );
			}

			// Status changes also run the client-side ChangeStatus function.
			ddlStatus.Attributes.Add( "onchange", "ChangeStatus()" );

			// Blank or whitespace-only values are skipped, and int.Parse needs numeric text.
			if ( Request.Params[ "LicenseModelID" ] != null && Request.Params[ "LicenseModelID" ].Trim() != "" ) {
				LicenseModelID = int.Parse( Request.Params[ "LicenseModelID" ] );
			}

			if ( Request.Params[ "LicenseID" ] != null && Request.Params[ "LicenseID" ].Trim() != "" ) {
				LicenseID = int.Parse( Request.Params[ "LicenseID" ] );
			}
			// These are plain HTML attributes rather than TextBox.ReadOnly, so the browser blocks
			// typing but the posted value is still read back. cmdStore_Click depends on this for
			// txtLicenseModelID.
			txtLicenseModelID.Attributes.Add( "ReadOnly", "true" );
			txtLicenseModelName.Attributes.Add( "ReadOnly", "true" );
			txtVendor.Attributes.Add( "ReadOnly", "true" );
			txtProduct.Attributes.Add( "ReadOnly", "true" );
			
			// Runs after both ids are read, because it loads by LicenseID.
			LoadData();
		}
	}
	protected void cmdStore_Click( object sender, EventArgs e ) {
		// Nothing is saved unless every validator on the page passes.
		if ( Page.IsValid ) {
			App_LicensesModel model = new App_LicensesModel();
			model.AmountPaid = Format.GetDecimalByObject( txtAmountPaid.Text.Trim() );
			// The parsed amount is written back, so "12.3" redisplays as "12.30"; the same happens
			// for support cost and multiplying factor.
			txtAmountPaid.Text = model.AmountPaid.ToString( "f2" );
			model.LicenseModelID = Format.GetIntByObject( txtLicenseModelID.Text.Trim() );
			// The model id comes from the read-only box; zero or less triggers an alert and
			// returns before any save.
			if ( model.LicenseModelID <= 0 ) {
				GenerateClientAlerm( Page, "\"Query String has some error.\"" );
				return;
			}
			model.ContractID = Format.GetIntByObject( txtContractID.Text.Trim() );
			// Both user fields get the current user; which one the update or add uses is up to the
			// service.
			model.CreatedBy = GetUserID();
			model.UpdatedBy = GetUserID();

			// Carries the current id, which is 0 for a new record.
			model.LicenseID = LicenseID;
				model.LicenseTerm = ddlLicenseTerm.SelectedValue;
				// Status and PurchaseType store the item text, while LicenseTerm stores the item
				// value.
				model.Status = ddlStatus.SelectedItem.Text;
				model.PurchaseType = ddlPurchaseType.SelectedItem.Text;
				model.PurchasedOn = Format.GetDateTimeByObject( dtbPurchasedOn.Text.Trim(), PublicData.CommonFormatDatetimeString );
				model.TerminatedOn = Format.GetDateTimeByObject( dtbTerminatedOn.Text.Trim(), PublicData.CommonFormatDatetimeString );
				model.PurchaseExpiresOn = Format.GetDateTimeByObject( dataPurchaseExpiresOn.Text.Trim(), PublicData.CommonFormatDatetimeString );
				model.NextPurchaseDate = Format.GetDateTimeByObject( dataNextPurchaseDate.Text.Trim(), PublicData.CommonFormatDatetimeString );
				model.Platform = txtPlatform.Text.Trim();
				// Only a selected value of "1" counts as having an agreement.
				model.MaintenanceSupportAgreement = ddlSupportAgreement.SelectedValue.Equals( "1" );
				if ( model.MaintenanceSupportAgreement ) {
					model.MaintenanceSupportCost = Format.GetDecimalByObject( txtSupportCost.Text.Trim() );
					txtSupportCost.Text = model.MaintenanceSupportCost.ToString( "f2" );
				}
				else {
					// Without an agreement, the cost is forced to 0 whatever was typed.
					txtSupportCost.Text = "0";
					model.MaintenanceSupportCost = 0;
				}
				model.MaintenanceRenewalDetail = txtMaintenanceRenewalDetail.Text.Trim();
				model.Unit = Format.GetIntByObject( txtUnit.Text.Trim() );
				model.MultiplyingFactor = Format.GetDecimalByObject( txtMultiplyingFactor.Text.Trim() );
				txtMultiplyingFactor.Text = model.MultiplyingFactor.ToString( "f2" );
				model.PONumber = txtPONumber.Text.Trim();
				model.Notes = txtNotes.Text.Trim();

				// A positive id means the record exists, so it is updated instead of added.
				if ( LicenseID > 0 ) {
					bool updateB = GetService.App_Licenses_Update( model );
					if ( updateB ) {
						GenerateClientAlerm( Page, ProjectTextFactory.GetValueByTag( "save_successfully" ) );
					}
					else {
						GenerateClientAlerm( Page, ProjectTextFactory.GetValueByTag( "save_unsuccessfully" ) );
					}
				}
				else {
					// The id returned by the add goes into view state, so the next click updates
					// this record.
					LicenseID = GetService.App_Licenses_Add( model );
					if ( LicenseID > 0 ) {
						GenerateClientAlerm( Page, ProjectTextFactory.GetValueByTag( "save_successfully" ) );
						
						// The documents link is enabled only now that a new record id exists.
						hlDocuments.NavigateUrl = "javascript: void(0);";
						hlDocuments.Attributes.Add( "onclick", string.Format( "OpenUrl('Content.aspx?Page=UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title={2}', 800, 600)", LicenseID, (int)PublicData.FoldType.LicenseInventory, "Manage License Inventory Documentations" ) );
						hlDocuments.Visible = true;
					}
					else {
						GenerateClientAlerm( Page, ProjectTextFactory.GetValueByTag( "save_unsuccessfully" ) );
					}
				}

		}
	}
}
