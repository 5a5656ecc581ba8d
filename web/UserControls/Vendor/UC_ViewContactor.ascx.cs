/*
 * Shows a single contactor read-only. On first load the ID from the query string is kept in view
 * state, and BindForm copies the record's columns into text controls. The type and prequalified
 * flags are turned into words the same way the list page does. The return button goes back to the
 * referring page or closes the window.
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
using Raltatix.Bll;
using Raltatix.Tool;

public partial class UserControls_UC_ViewContactor : BasePage
{
    /// <summary>
    /// Kept in ViewState across postbacks; BindForm loads data only when it is positive.
    /// </summary>
    public int ContactorID
    {
        get { return Format.GetIntByObject(this.ViewState["ContactorID"]); }
        set { this.ViewState["ContactorID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            // Only a missing ID is skipped here; a blank one still goes through GetIntByObject.
            if (Request.Params["ID"] != null)
            {
                this.ContactorID = Format.GetIntByObject(Request.Params["ID"]);
            }
            this.BindForm();
        }
    }
    private void BindForm()
    {
        if (ContactorID > 0)
        {
            // When no row matches, the controls keep what the markup gives them.
            DataView dataView = Web_COContactors.GetDataByPK(ContactorID);
            if (dataView != null && dataView.Count > 0)
            {
                this.txtContactorID.Text = Format.GetStringByObject(dataView[0]["ContactorID"]);
                this.txtOrganizationName.Text = Format.GetStringByObject(dataView[0]["OrganizationName"]);
                // "2" shows as Client and any other type value as Vendor, as on the list page.
                this.txtContactorType.Text = Format.GetStringByObject(dataView[0]["ContactorTypeID"]).Equals("2", StringComparison.OrdinalIgnoreCase) ? "Client" : "Vendor";

                // Shows the service type's name from the ServiceTypeName column, whereas the edit
                // page reads the ServiceType ID.
                this.txtServiceType.Text = Format.GetStringByObject(dataView[0]["ServiceTypeName"]);
                this.txtPrequalified.Text = Format.GetStringByObject(dataView[0]["Prequalified"]).Equals("true", StringComparison.OrdinalIgnoreCase) ? "Yes" : "No";
                this.txtPrequalifiedOn.Text = Format.GetStringByObject(dataView[0]["PrequalifiedOn"]);
                this.txtNextReviewDate.Text = Format.GetStringByObject(dataView[0]["NextReviewDate"]);

                this.txtStatus.Text = Format.GetStringByObject(dataView[0]["Status"]);
                // An empty stored status date is shown as the current server time via
                // DateTime.Now.ToString(), which uses the current culture's format rather than the
                // edit page's MM-dd-yyyy.
                string dataString = Format.GetStringByObject(dataView[0]["StatusDate"]);
                if (dataString != "")
                {
                    this.txtStatusDate.Text = Format.GetStringByObject(dataView[0]["StatusDate"]);
                }
                else
                {
                    this.txtStatusDate.Text = System.DateTime.Now.ToString();
                }
                this.txtRating.Text = Format.GetStringByObject(dataView[0]["Rating"]);

                this.txtAddressLine1.Text = Format.GetStringByObject(dataView[0]["AddressLine1"]);
                this.txtAddressLine2.Text = Format.GetStringByObject(dataView[0]["AddressLine2"]);
                this.txtCity.Text = Format.GetStringByObject(dataView[0]["City"]);
                this.txtCountry.Text = Format.GetStringByObject(dataView[0]["Country"]);
                this.txtDivision.Text = Format.GetStringByObject(dataView[0]["Division"]);
                this.txtEmail.Text = Format.GetStringByObject(dataView[0]["Email"]);
                this.txtGroup.Text = Format.GetStringByObject(dataView[0]["Group"]);
                this.txtNotes.Text = Format.GetStringByObject(dataView[0]["Notes"]);
                this.txtPager.Text = Format.GetStringByObject(dataView[0]["Pager"]);
                this.txtState.Text = Format.GetStringByObject(dataView[0]["State"]);
                this.txtUrl.Text = Format.GetStringByObject(dataView[0]["Url"]);
                this.txtZip.Text = Format.GetStringByObject(dataView[0]["Zip"]);
                this.txtPhone1.Text = Format.GetStringByObject(dataView[0]["Phone1"]);
                this.txtExt1.Text =Format.GetStringByObject( dataView[0]["Ext1"]);
                this.txtPhone2.Text = Format.GetStringByObject(dataView[0]["Phone2"]);
                this.txtExt2.Text = Format.GetStringByObject(dataView[0]["Ext2"]);
                this.txtLicense.Text = Format.GetStringByObject(dataView[0]["License"]);
                this.txtTIN.Text = Format.GetStringByObject(dataView[0]["TIN"]);
            }
        }
    }
}
