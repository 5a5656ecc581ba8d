/*
 * Loads one contact into an edit form and saves it back as an insert or an update. The record key
 * comes from the ID query string on first load and is kept in view state. InitForm fills the
 * controls from that key, and cmdStore_Click reads them back into a CL_ContactListModel. A save is
 * first rejected if another contact already has the same first and last name; it then updates when
 * the key is positive and inserts otherwise. After an insert the new key is kept, so later saves
 * from the same page update that row.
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

public partial class UserControls_UC_CL_ContactEdit : BasePage
{
    public const string DateFormat = "yyyy-MM-dd";
    /// <summary>
    /// Key of the contact being edited, kept in view state so it survives postbacks; a value of 0
    /// or less is treated as a new contact throughout the page.
    /// </summary>
    protected int RID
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
    private const string currentPagePermissionName = "Contacts/UC_CL_ContactList";
    private bool isDelete = true;
    private string tableName = "CL_ContactList";

    protected override void OnInit(EventArgs e)
    {
        // Checks access under the contact list's permission name rather than a name of its own, so
        // the list and edit pages share one permission; the store button is handed to the check
        // with it.
        this.IsPermissionToVisit(currentPagePermissionName, this.cmdStore, ref isDelete);
        base.OnInit(e);
    }

    /// <summary>
    /// 填充数据
    /// </summary>
    private void InitForm()
    {
        // Without a positive key the form stays empty, ready for a new contact.
        if (this.RID > 0)
        {
            // Only the first row of the returned view is used.
            DataView dv = Web_CL_ContactList.GetDataByPK(this.RID);
            if (dv != null && dv.Count > 0)
            {
                Format.InitDropDownList(DDContactType, Format.GetStringByObject(dv[0]["ContactType"]), "");
                this.txtContactSubType.Text = Format.GetStringByObject(dv[0]["ContactSubType"]);
                this.txtFirstName.Text = Format.GetStringByObject(dv[0]["FirstName"]);
                this.txtLastName.Text = Format.GetStringByObject(dv[0]["LastName"]);
                this.txtTitle.Text = Format.GetStringByObject(dv[0]["Title"]);
                this.txtSpecialty.Text = Format.GetStringByObject(dv[0]["Specialty"]);
                // Unit type, division, department and group go into boxes that Page_Load marks
                // read-only; of these, only the unit type is read back on save.
                this.txtUnitTypeID.Text = Format.GetStringByObject(dv[0]["UnitTypeID"]);

                this.txtDivision.Text = Format.GetStringByObject(dv[0]["BDivision"]);
                this.txtDepartment.Text = Format.GetStringByObject(dv[0]["BDepartment"]);
                this.txtGroup.Text = Format.GetStringByObject(dv[0]["BGroup"]);
                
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
        // Setup runs only on the first request; on postbacks the controls keep their values
        // through view state, and reloading here would overwrite the user's edits before
        // cmdStore_Click reads them.
        if (!Page.IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // Return goes back to the referring page; the URL is JavaScript-escaped because it
                // is placed inside a single-quoted script string.
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer the button is relabelled Close and calls the page's CloseSelf
                // script instead.
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "CloseSelf();");
            }

            //自定义属性
            txtUnitTypeID.Attributes.Add("ReadOnly", "true");
            txtDivision.Attributes.Add("ReadOnly", "true");
            txtDepartment.Attributes.Add("ReadOnly", "true");
            txtGroup.Attributes.Add("ReadOnly", "true");
            
            #region Request Params

            // A missing or blank ID leaves RID at its default, which opens the form for a new
            // contact.
            if (Request.Params["ID"] != null && Request.Params["ID"].Trim() != "")
            {
                RID = Format.GetIntByObject(Request.Params["ID"]);
            }

            #endregion
            // InitForm must follow the RID assignment, since it reads the key back from view
            // state.
            InitForm();
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            #region == [Store] ==
            //数据是否已经存在
            DataView dv = this.GetDataViewFromDataSet(this.GetService.SelectByParameters("1", this.tableName, string.Format("upper(FirstName) = upper('{0}') and upper(LastName) = upper('{1}') and (ContactID <> {2} or ContactID <= 0)", Sql.FilterInsertString(this.txtFirstName.Text.Trim()), Sql.FilterInsertString(this.txtLastName.Text.Trim()), RID)));
            if (dv != null && dv.Count > 0)
            {
                // A clash stops the save before any model is built.
                this.GenerateClientAlerm((Control)this.Page, "Error: Data Already Exists.", false);
                return;
            }

            //保存信息
            CL_ContactListModel m = new CL_ContactListModel();
            m.ContactID = RID;
            m.ContactType = DDContactType.SelectedValue;
            m.ContactSubType = txtContactSubType.Text.Trim();
            m.FirstName = txtFirstName.Text.Trim();
            m.LastName = txtLastName.Text.Trim();
            m.Title = txtTitle.Text.Trim();
            m.Specialty = txtSpecialty.Text.Trim();
            // The read-only unit type box is parsed to an integer and stored as BusinessUnitID.
            m.BusinessUnitID = Format.GetIntByString(txtUnitTypeID.Text.Trim());
            m.Location = txtLocation.Text.Trim();
            m.Pager = txtPager.Text.Trim();
            m.MobilePhone = txtMobilePhone.Text.Trim();
            m.Fax = txtFax.Text.Trim();
            m.CompanyName = txtCompanyName.Text.Trim();
            m.EmailAddress = txtEmailAddress.Text.Trim();
            m.PhoneOffice = txtPhoneOffice.Text.Trim();
            m.Ext = txtExt.Text.Trim();
            m.OfficeAddressLine1 = txtOfficeAddressLine1.Text.Trim();
            m.OfficeAddressLine2 = txtOfficeAddressLine2.Text.Trim();
            m.City = txtCity.Text.Trim();
            m.State = txtState.Text.Trim();
            m.Zip = txtZip.Text.Trim();
            m.Country = txtCountry.Text.Trim();
            m.MailStop = txtMailStop.Text.Trim();
            m.URL = txtURL.Text.Trim();
            // Both the created and the updated stamps are set to the current user and time on
            // every save, whether editing or adding.
            m.CreatedBy = GetUserID();
            m.CreatedDate = System.DateTime.Now;

            m.UpdatedBy = GetUserID();
            m.UpdatedDate = System.DateTime.Now;
            m.Notes = txtNotes.Text.Trim();

            // A positive key means an existing contact, which is updated in place.
            if (RID > 0)
            {
                bool isOk = Web_CL_ContactList.Update(m);
                if (isOk)
                {
                    this.GenerateClientAlerm((Control)this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    this.GenerateClientAlerm((Control)this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
                }
            }
            else
            {
                // Insert's result replaces RID, and RID lives in view state, so a second Store
                // click on this page takes the Update branch for the row just added instead of
                // inserting again. A result of 0 or less is reported as a failed save.
                RID = Web_CL_ContactList.Insert(m);
                if (RID > 0)
                {
                    this.GenerateClientAlerm((Control)this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    this.GenerateClientAlerm((Control)this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"), false);
                }
            }
            #endregion
        }
    }


}
