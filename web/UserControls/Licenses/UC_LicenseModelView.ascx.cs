/*
 * Shows one license model read-only. On the first request, the return button goes back to the
 * referring URL, or becomes "Close" and closes the window when there is no referrer.
 * LicenseModelID is read from the request into view state. When the id is positive, the record is
 * loaded and its fields are copied into labels. Postbacks change nothing.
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

public partial class UserControls_Licenses_UC_LicenseModelView : BasePage {
	#region Property

	/// <summary>
	/// Kept in view state so the id survives postbacks, and converted through Format.GetIntByObject
	/// on each read.
	/// </summary>
	private int LicenseModelID {
		get {
			return Format.GetIntByObject(ViewState["LicenseModelID"]);
		}
		set {
			ViewState["LicenseModelID"] = value;
		}
	}

	#endregion

	protected void Page_Load( object sender, EventArgs e ) {
		if ( !Page.IsPostBack ) {
			if ( null != Request.UrlReferrer ) {
				// The referrer goes through JavaScriptStringEncode so a quote in the URL cannot
				// end the single-quoted script literal.
				cmdReturn.Attributes.Add( "onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode( Format.GetStringByObject( Request.UrlReferrer ) ) + "';" );
			}
			else {
				cmdReturn.Value = "Close";
				cmdReturn.Attributes.Add( "onclick", "self.close();" );
			}

			if ( Request.Params[ "LicenseModelID" ] != null ) {
				LicenseModelID = Format.GetIntByObject( Request.Params[ "LicenseModelID" ] );
			}

			// A missing id, or one that converts to zero or less, leaves every label empty.
			if ( LicenseModelID > 0 ) {
				DataView dvView = GetDataViewFromDataSet( GetService.App_LicenseModels_GetPK( LicenseModelID ) );
				// Only the first returned row is displayed.
				if ( dvView != null && dvView.Count > 0 ) {
					txtLicenseID.Text = Format.GetStringByObject( dvView[ 0 ][ "LicenseModelID" ] );
					txtModelName.Text = Format.GetStringByObject( dvView[ 0 ][ "ModelName" ] );
					txtModelType.Text = Format.GetStringByObject( dvView[ 0 ][ "Type" ] );
					lblVendor.Text = Format.GetStringByObject( dvView[ 0 ][ "OrganizationName" ] );
					txtProduct.Text = Format.GetStringByObject( dvView[ 0 ][ "ProductName" ] );
					txtSoftwareEdition.Text = Format.GetStringByObject( dvView[ 0 ][ "SoftwareEdition" ] );
					txtVersion.Text = Format.GetStringByObject( dvView[ 0 ][ "Version" ] );
					txtModelDescription.Text = Format.GetStringByObject( dvView[ 0 ][ "ModelDescription" ] );
				}
			}
		}
	}
}
