/*
 * Shows one contact read-only, using the same flow as the edit page: the ID comes from the query
 * string and is kept in view state. On first load it builds the return button, stores the ID in
 * RID and lets InitForm copy the row's fields into text boxes and labels. Postbacks change nothing
 * here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Raltatix.Bll;
using Raltatix.Tool;
using Raltatix.Model;
using Raltatix.Web;

public partial class UserControls_UC_CL_ContactView : BasePage
{
    private const string DateFormat = "yyyy-MM-dd";

    /// <summary>
    /// Key of the contact shown, kept in view state; a value of 0 or less leaves the form blank.
    /// </summary>
    private int RID
    {
        get
        {
            return Format.GetIntByObject(ViewState["RID"]);
        }
        set
        {
            ViewState["RID"] = value;
        }
    }

    /// <summary>
    /// 填充数据
    /// </summary>
    private void InitForm()
    {
        if (this.RID > 0)
        {
            DataView dv = Web_CL_ContactList.GetDataByPK(this.RID);
            if (dv != null && dv.Count > 0)
            {
                // Unlike the edit form, the contact's own ID is displayed.
                this.txtContactID.Text = Format.GetStringByObject(dv[0]["ContactID"]);
                // Contact type and the business unit fields go to labels rather than inputs.
                this.lblContactType.Text = Format.GetStringByObject(dv[0]["ContactType"]);
                this.txtContactSubType.Text = Format.GetStringByObject(dv[0]["ContactSubType"]);
                this.txtFirstName.Text = Format.GetStringByObject(dv[0]["FirstName"]);
                this.txtLastName.Text = Format.GetStringByObject(dv[0]["LastName"]);
                this.txtTitle.Text = Format.GetStringByObject(dv[0]["Title"]);
                this.txtSpecialty.Text = Format.GetStringByObject(dv[0]["Specialty"]);
                this.lblUnitTypeID.Text = Format.GetStringByObject(dv[0]["UnitTypeID"]);

                this.lblDivision.Text = Format.GetStringByObject(dv[0]["BDivision"]);
                this.lblDepartment.Text = Format.GetStringByObject(dv[0]["BDepartment"]);
                this.lblGroup.Text = Format.GetStringByObject(dv[0]["BGroup"]);
                
                this.txtLocation.Text = Format.GetStringByObject(dv[0]["Location"]);
                this.txtPager.Text = Format.GetStringByObject(dv[0]["Pager"]);
                this.txtMobilePhone.Text = Format.GetStringByObject(dv[0]["MobilePhone"]);
                this.txtFax.Text = Format.GetStringByObject(dv[0]["Fax"]);
                this.txtCompanyName.Text = Format.GetStringByObject(dv[0]["CompanyName"]);
                this.txtEmailAddress.Text = Format.GetStringByObject(dv[0]["EmailAddress"]);
                this.txtPhoneOffice.Text = Format.GetStringByObject(dv[0]["PhoneOffice"]);
                this.txtExt.Text = Format.GetStringByObject(dv[0]["Ext"]);
                this.txtOfficeAddressLine1.Text = Format.GetStringByObject(dv[0]["OfficeAddressLine1"]);
                this.txtOfficeAddressLine2.Text = Format.GetStringByObject(dv[0]["OfficeAddressLine2"]);
                this.txtCity.Text = Format.GetStringByObject(dv[0]["City"]);
                this.txtState.Text = Format.GetStringByObject(dv[0]["State"]);
                this.txtZip.Text = Format.GetStringByObject(dv[0]["Zip"]);
                this.txtCountry.Text = Format.GetStringByObject(dv[0]["Country"]);
                this.txtMailStop.Text = Format.GetStringByObject(dv[0]["MailStop"]);
                this.txtURL.Text = Format.GetStringByObject(dv[0]["URL"]);

                this.txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
            }
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer URL is JavaScript-escaped because it sits inside a single-quoted
                // script string.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // Without a referrer, the button is relabelled Close and closes the window
                // directly through self.close().
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

            #region Request Params

            // A missing or blank ID leaves RID at its default, and InitForm then shows nothing.
            if (Request.Params["ID"] != null && Request.Params["ID"].Trim() != "")
            {
                RID = Format.GetIntByObject(Request.Params["ID"]);
            }

            #endregion

            // Runs after RID is set, since InitForm reads the key back from view state.
            InitForm();
        }
    }
}
