/*
 * Shows one license record. On the first request the license ID from the query string is stored in
 * view state, and ShowInfo loads that license through the service and copies the first row's
 * purchase, term, maintenance and contract fields into the page controls. The Return button points
 * at the referring page, or becomes a Close button when there is none. The total shown is
 * recomputed from Unit and MultiplyingFactor.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Raltatix.Bll.Licenses;
using Raltatix.Tool;
using System.Data;


    public partial class UserControls_Licenses_UC_LicensesView : Raltatix.Web.BasePage
    {
        #region properties

        /// <summary>
        /// Held in view state; 0 or less makes ShowInfo skip the lookup.
        /// </summary>
        private int LicenseID
        {
            set { ViewState["LicenseID"] = value; }
            get { return Format.GetIntByObject(ViewState["LicenseID"]); }
        }

        #endregion

        #region Methods
        private void ShowInfo()
        {
            if (LicenseID > 0)
            {
                // With no row found the controls keep their markup values; dates and amounts are
                // shown as Format.GetStringByObject returns them, with no format string applied
                // here.
                DataView dv = GetDataViewFromDataSet(GetService.App_Licenses_GetByPK(LicenseID));
                if (dv != null && dv.Count > 0)
                {
                    txtLicenseID.Text = Format.GetStringByObject(dv[0]["LicenseID"]);
                    lblVendor.Text = Format.GetStringByObject(dv[0]["OrganizationName"]);
                    lblProduct.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                    this.txtLicenseModelName.Text = Format.GetStringByObject(dv[0]["ModelName"]);
                    this.lblModelType.Text = Format.GetStringByObject(dv[0]["Type"]);
                    this.lblLicenseTerm.Text = Format.GetStringByObject(dv[0]["LicenseTerm"]);
                    this.lblStatus.Text = Format.GetStringByObject(dv[0]["Status"]);
                    this.txtPurchaseType.Text = Format.GetStringByObject(dv[0]["PurchaseType"]);
                    this.txtPurchasedOn.Text = Format.GetStringByObject(dv[0]["PurchasedOn"]);
                    this.txtTerminatedOn.Text = Format.GetStringByObject(dv[0]["TerminatedOn"]);
                    this.lblPurchaseExpiresOn.Text = Format.GetStringByObject(dv[0]["PurchaseExpiresOn"]);
                    this.lblAmountPaid.Text = Format.GetStringByObject(dv[0]["AmountPaid"]);
                    this.lblNextPurchaseDate.Text = Format.GetStringByObject(dv[0]["NextPurchaseDate"]);
                    this.lblPlatform.Text = Format.GetStringByObject(dv[0]["Platform"]);
                    this.lblAgreement.Text = Format.GetStringByObject(dv[0]["MaintenanceSupportAgreement"]);
                    this.lblSupportCost.Text = Format.GetStringByObject(dv[0]["MaintenanceSupportCost"]);
                    this.lblRenewalDetail.Text = Format.GetStringByObject(dv[0]["MaintenanceRenewalDetail"]);

                    // For example, Unit 10 and factor 0.75 show as "10.00" and "0.75", with a
                    // total of "7.50"; "f2" rounds each value to two decimals.
                    decimal unit = Format.GetDecimalByObject(dv[0]["Unit"]);
                    decimal multi = Format.GetDecimalByObject(dv[0]["MultiplyingFactor"]);
                    txtUnit.Text = unit.ToString("f2");
                    txtMultiplyingFactor.Text = multi.ToString("f2");
                    decimal licenseTotal = unit * multi;
                    txtTotal.Text = licenseTotal.ToString("f2");
                    txtPONumber.Text = Format.GetStringByObject(dv[0]["PONumber"]);
                    this.lblNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    // The contract appears as its ContractID value, not a name.
                    this.txtContract.Text = Format.GetStringByObject(dv[0]["ContractID"]);
                }
            }
        }
        #endregion

        #region events

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                if (null != Request.UrlReferrer)
                {
                    // The referrer is JavaScript-encoded because it is embedded in a single-quoted
                    // script string.
                    cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
                }
                else
                {
                    // With no referrer the button is relabelled Close and closes the window
                    // instead of navigating.
                    cmdReturn.Value = "Close";
                    cmdReturn.Attributes.Add("onclick", "self.close();");
                }

                // The trimmed-length test rejects a blank ID, so LicenseID stays 0 and ShowInfo
                // shows nothing.
                if (Request.Params["LicenseID"] != null && Request.Params["LicenseID"].Trim().Length > 0)
                {
                    LicenseID = Format.GetIntByObject(Request.Params["LicenseID"]);
                }

                ShowInfo();

            }
        }
        #endregion
    }
