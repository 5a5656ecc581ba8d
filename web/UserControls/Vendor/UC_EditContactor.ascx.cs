/*
 * Serves as the create and update form for a single contactor. On first load the "type" and "ID"
 * query values go into view-state properties, the dropdowns are filled, and BindForm loads the
 * record when the ID is positive. Submit rejects an organization name already used by another
 * record, compared case-insensitively. It then builds a CO_ContactorModel from the controls and
 * inserts when ContactorID is zero or less, or updates otherwise. The state list follows the
 * selected country, rebinding on country change and after a record's country is restored. The
 * return button goes back to the referring page or closes the window.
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
using Raltatix.Model;

public partial class UserControls_UC_EditContactor : BasePage
{
    #region Constants
    /// <summary>
    /// Format of the default status date filled on first load.
    /// </summary>
    private const string DateFormatString = "MM-dd-yyyy";
    /// <summary>
    /// Uses the list page's permission key, so the same rights govern both pages.
    /// </summary>
    private const string currentPagePermissionName = "Vendor/UC_ContactorList";
    #endregion

    #region Privates and Overrides
    private string tableName = "CO_Contactor";
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        // Here the submit button, not an add button, is handed to the permission check.
        base.IsPermissionToVisit(currentPagePermissionName, btnSubmit, ref isDelete);
        base.OnInit(e);
    }
    public int ContactorTypeID
    {
        get { return Format.GetIntByObject(this.ViewState["ContactorTypeID"]); }
        set { this.ViewState["ContactorTypeID"] = value; }
    }

    /// <summary>
    /// A positive value means an existing record is being edited; after a successful insert it
    /// holds the new ID.
    /// </summary>
    public int ContactorID
    {
        get { return Format.GetIntByObject(this.ViewState["ContactorID"]); }
        set { this.ViewState["ContactorID"] = value; }
    }
    #endregion

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer URL is JavaScript-encoded into the inline script so the button
                // returns to the page that opened the form.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer the button is relabelled Close and closes the window instead.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            if (Request.Params["type"] != null && Request.Params["type"].Trim() != string.Empty)
            {
                this.ContactorTypeID = Format.GetIntByObject(Request.Params["type"]);
            }
            if (this.ContactorTypeID > 0)
            {
                // Type IDs are mapped to list positions starting at 1, so type 2 selects index 1;
                // the list is then locked so a type passed in from the list page is kept.
                ddlType.SelectedIndex = ContactorTypeID - 1;
                ddlType.Enabled = false;
            }
            if (Request.Params["ID"] != null && Request.Params["ID"].Trim() != string.Empty)
            {
                this.ContactorID = Format.GetIntByObject(Request.Params["ID"]);
            }
            // Lists are filled before BindForm so the record's values can be selected in them.
            Web_CO_ServiceTypes.BindDropDownList(this.ddlServiceType);
            Web_CO_Country.BindDropDownList(ddlCountry);
            // Defaults the country by display text; FindByText returns null when no item has that
            // text, and setting Selected would then throw.
            ddlCountry.Items.FindByText(PublicData.americaName).Selected = true;
            if (this.ContactorID <= 0)
            {
                // For a new record the state list is filled for the default country here; for an
                // existing one BindForm fills it after restoring the record's country.
                Web_CO_State.BindDropDownList(ddlState, Format.GetIntByString(ddlCountry.SelectedValue), true);
            }
            // Default status date of today in MM-dd-yyyy; BindForm overwrites it with the stored
            // value for existing records.
            DTStatusDate.Text = DateTime.Now.ToString(DateFormatString);
            BindForm();
        }
    }
    private void BindForm()
    {
        if (this.ContactorID > 0)
        {
            // When no row is found, the controls keep their defaults, but the state list is still
            // bound below.
            DataView table = Web_COContactors.GetDataByPK(ContactorID);
            if (table != null && table.Count > 0)
            {
                this.txtOrganizationName.Text = Format.GetStringByObject(table[0]["OrganizationName"]);
                Format.SetDropDownListIndexByValue(ddlType, Format.GetStringByObject(table[0]["ContactorTypeID"]));

                Format.SetDropDownListIndexByValue(ddlServiceType, Format.GetStringByObject(table[0]["ServiceType"]));
                // Any casing of "true" maps to "1", anything else to "0", matching the values
                // submit turns back into the boolean.
                Format.SetDropDownListIndexByValue(ddlPrequalified, Format.GetStringByObject(table[0]["Prequalified"]).ToUpper() == "TRUE" ? "1" : "0");
                Format.SetDropDownListIndexByValue(ddlStatus, Format.GetStringByObject(table[0]["Status"]));
                Format.SetDropDownListIndexByValue(ddlRating, Format.GetStringByObject(table[0]["Rating"]));

                this.DTPrequaOn.Text = Format.GetStringByObject(table[0]["PrequalifiedOn"]);

                this.DTStatusDate.Text = Format.GetStringByObject(table[0]["StatusDate"]);
                DTNextReviewDate.Text = Format.GetStringByObject(table[0]["NextReviewDate"]);
                this.txtAddressLine1.Text = Format.GetStringByObject(table[0]["AddressLine1"]);
                this.txtAddressLine2.Text = Format.GetStringByObject(table[0]["AddressLine2"]);
                this.txtCity.Text = Format.GetStringByObject(table[0]["City"]);

                // Country is restored by its stored text, since submit saves SelectedItem.Text
                // rather than the value.
                Format.InitDropDownList(ddlCountry, Format.GetStringByObject(table[0]["Country"]), "");
                this.txtDivision.Text = Format.GetStringByObject(table[0]["Division"]);
                this.txtEmail.Text = Format.GetStringByObject(table[0]["Email"]);
                this.txtGroup.Text = Format.GetStringByObject(table[0]["Group"]);
                this.txtNotes.Text = Format.GetStringByObject(table[0]["Notes"]);
                this.txtPager.Text = Format.GetStringByObject(table[0]["Pager"]);

                this.txtUrl.Text = Format.GetStringByObject(table[0]["Url"]);
                this.txtZip.Text = Format.GetStringByObject(table[0]["Zip"]);
                this.txtPhone1.Text = Format.GetStringByObject(table[0]["Phone1"]);
                this.txtExt1.Text = Format.GetStringByObject(table[0]["Ext1"]);
                this.txtPhone2.Text = Format.GetStringByObject(table[0]["Phone2"]);
                this.txtExt2.Text = Format.GetStringByObject(table[0]["Ext2"]);
                this.txtLicense.Text = Format.GetStringByObject(table[0]["License"]);
                this.txtTIN.Text = Format.GetStringByObject(table[0]["TIN"]);
            }
            // The state list is rebuilt for the country just restored, and only then is the stored
            // state text selected in it.
            Web_CO_State.BindDropDownList(ddlState, Format.GetIntByString(ddlCountry.SelectedValue), true);
            if (table != null && table.Count > 0) Format.InitDropDownList(ddlState, Format.GetStringByObject(table[0]["State"]), "");
        }
    }
    #endregion    
    protected void btnSubmit_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            // Looks for another row whose upper-cased name matches. When editing ID 5, a row with
            // ID 7 named "acme" blocks saving "Acme". When inserting, ContactorID is 0, so
            // "ContactorID <> 0 or ContactorID <= 0" matches every row and any existing name
            // blocks the save.
            DataView dataView = this.GetDataViewFromDataSet(this.GetService.SelectByParameters("1", tableName, string.Format("upper(OrganizationName) = upper('{0}') and (ContactorID <> {1} or ContactorID <= 0)", Sql.FilterInsertString(this.txtOrganizationName.Text.Trim()), this.ContactorID)));
            if (dataView != null && dataView.Count > 0)
            {
                this.GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);
                return;
            }
            CO_ContactorModel model = new CO_ContactorModel();
            model.ContactorID = this.ContactorID;
            model.ContactorTypeID = Format.GetIntByObject(ddlType.SelectedValue);
            model.AddressLine1 = this.txtAddressLine1.Text.Trim();
            model.AddressLine2 = this.txtAddressLine2.Text.Trim();
            model.City = this.txtCity.Text.Trim();
            // Country and State are saved as display text, which BindForm depends on when
            // reselecting them.
            model.Country = this.ddlCountry.SelectedItem.Text;
            model.Division = this.txtDivision.Text.Trim();
            model.Email = this.txtEmail.Text.Trim();
            model.Group = this.txtGroup.Text.Trim();
            model.Notes = this.txtNotes.Text.Trim();
            model.OrganizationName = this.txtOrganizationName.Text.Trim();
            model.Pager = this.txtPager.Text.Trim();
            // PhoneOfficeAndExtension receives the same text as Phone1.
            model.PhoneOfficeAndExtension = this.txtPhone1.Text.Trim();

            model.State = this.ddlState.SelectedItem.Text;

            model.URL = this.txtUrl.Text.Trim();
            model.Zip = this.txtZip.Text.Trim();

            model.Phone1 = this.txtPhone1.Text.Trim();
            model.Ext1 = this.txtExt1.Text.Trim();
            model.Phone2 = this.txtPhone2.Text.Trim();
            model.Ext2 = this.txtExt2.Text.Trim();
            model.ServiceType = Format.GetIntByString(ddlServiceType.SelectedValue);
            model.Prequalified = ddlPrequalified.SelectedValue == "1" ? true : false;

            // Each date is set only when its box is not blank; Convert.ToDateTime parses with the
            // current culture and throws FormatException on text it cannot read.
            if (this.DTPrequaOn.Text.Trim().Length > 0)
            {
                model.PrequalifiedOn = Convert.ToDateTime(this.DTPrequaOn.Text);
            }
            if (this.DTNextReviewDate.Text.Trim().Length > 0)
            {
                model.NextReviewDate = Convert.ToDateTime(this.DTNextReviewDate.Text);
            }
            model.Status = this.ddlStatus.SelectedValue;
            if (this.DTStatusDate.Text.Trim().Length > 0)
            {
                model.StatusDate = Convert.ToDateTime(this.DTStatusDate.Text);
            }

            model.License = this.txtLicense.Text.Trim();
            model.TIN = this.txtTIN.Text.Trim();
            model.Rating = this.ddlRating.SelectedValue;
            // Created and modified date and user are both filled with now and the current user on
            // inserts and updates alike.
            model.CreatedDate = System.DateTime.Now;
            model.ModifiedDate = System.DateTime.Now;
            model.CreatedBy = this.GetUserID();
            model.ModifiedBy = this.GetUserID();
            if (this.ContactorID <= 0)
            {
                // Insert returns the new ID, and keeping it in view state makes a second submit on
                // the same page an update; a value of zero or less is reported as an unsuccessful
                // save.
                this.ContactorID = Web_COContactors.Insert(model);
                if (this.ContactorID > 0)
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
            else
            {
                bool result = Web_COContactors.Update(model);
                if (result)
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    this.GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
    protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Rebinds the state list for the newly chosen country, so the states offered match it.
        Web_CO_State.BindDropDownList(ddlState, Format.GetIntByString(ddlCountry.SelectedValue), true);
    }
}
