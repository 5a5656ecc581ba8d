/*
 * Shows one license renewal. On the first request the renewal ID comes from the query string and
 * is kept in view state, and ShowInfo copies the matching row's fields into labels and text boxes.
 * The Return button goes back to the referring page, or closes the window when there is no
 * referrer. The license total is recomputed on the server from Unit and MultiplyingFactor rather
 * than read from the row.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Raltatix.Bll.Licenses;
using Raltatix.Tool;
using System.Data;


    public partial class UserControls_Licenses_UC_LicenseRenewalsView : Raltatix.Web.BasePage
    {
        const string DateTimeFormat = "yyyy-MM-dd";

        #region properties

        /// <summary>
        /// 0 or less means no renewal, and ShowInfo then fills nothing.
        /// </summary>
        private int RenewalID
        {
            set { ViewState["RenewalID"] = value; }
            get { return Format.GetIntByObject(ViewState["RenewalID"]); }
        }

        #endregion

        #region Methods
        private void ShowInfo()
        {
            if (RenewalID > 0)
            {
                // Only the first row of the result is shown; with no rows the controls keep their
                // markup values.
                DataView dv = GetDataViewFromDataSet(GetService.App_LicenseRenewals_GetByPK(RenewalID));
                if (dv != null && dv.Count > 0)
                {
                    txtRenewalID.Text = Format.GetStringByObject(dv[0]["RenewalID"]);
                    lblVendor.Text = Format.GetStringByObject(dv[0]["OrganizationName"]);
                    lblProduct.Text = Format.GetStringByObject(dv[0]["ProductName"]);
                    this.txtLicenseModelName.Text = Format.GetStringByObject(dv[0]["ModelName"]);
                    this.lblModelType.Text = Format.GetStringByObject(dv[0]["Type"]);
                    this.lblLicenseTerm.Text = Format.GetStringByObject(dv[0]["LicenseTerm"]);
                    this.lblRenewalType.Text = Format.GetStringByObject(dv[0]["RenewalType"]);
                    this.txtRenewedOn.Text = Format.GetStringByObject(dv[0]["RenewedOn"]);
                    this.lblAmount.Text = Format.GetStringByObject(dv[0]["Amount"]);
                    this.txtNextRenewalDate.Text = Format.GetStringByObject(dv[0]["NextRenewalDate"]);

                    // Both values are converted to decimal so the product is exact to two places;
                    // 3 and 1.5 show as "3.00", "1.50" and a total of "4.50".
                    decimal unit = Format.GetDecimalByObject(dv[0]["Unit"]);
                    decimal multi = Format.GetDecimalByObject(dv[0]["MultiplyingFactor"]);

                    txtUnit.Text = unit.ToString("f2");
                    txtMultiplyingFactor.Text = multi.ToString("f2");
                    decimal licenseTotal = unit * multi;
                    txtTotal.Text = licenseTotal.ToString("f2");
                    this.txtPONumber.Text = Format.GetStringByObject(dv[0]["PONumber"]);
                    this.txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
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
                    // The referrer URL is JavaScript-encoded because it sits inside a
                    // single-quoted string in the script.
                    cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
                }
                else
                {
                    // Without a referrer there is no page to go back to, so the button is
                    // relabelled Close and closes the window.
                    cmdReturn.Value = "Close";
                    cmdReturn.Attributes.Add("onclick", "self.close();");
                }

                // A missing or blank ID leaves RenewalID unset, so ShowInfo shows nothing.
                if (Request.Params["RenewalID"] != null && Request.Params["RenewalID"].Trim() != "")
                {
                    RenewalID = Format.GetIntByObject(Request.Params["RenewalID"]);
                }

                ShowInfo();

            }
        }
        #endregion
    }
