/*
 * Edits an existing user in Sys_Users or creates a new one, and copies the contact fields into a
 * matching CL_ContactList row. On first load an ID from the request is kept in view state as iID.
 * When iID is positive, the user row and its business-unit row are read into the form. On save, a
 * duplicate check runs first, and then the form is copied into a Sys_Users object and into a
 * hashtable of contact columns. A positive iID updates both tables; otherwise the login name is
 * checked within the company, an employee ID is generated, and the user is inserted, given a
 * default role and linked to a new contact row.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Data;
using Raltatix.Tool;
using Raltatix.Service;
using Raltatix.Web;

public partial class UserControls_UC_PersonalProfileEdit: BasePage
{
    /// <summary>
    /// Passed with cmdStore to IsPermissionToVisit in OnInit.
    /// </summary>
    private const string currentPagePermissionName = "";
    /// <summary>
    /// Used only by the duplicate-check query; inserts and updates go through the Sys_Users service
    /// methods instead.
    /// </summary>
    private string tableName = "Sys_Users";
    /// <summary>
    /// Record ID kept in view state so it survives postbacks; -1 when unset, so every "iID &gt; 0"
    /// test treats the form as a new user.
    /// </summary>
    public int iID
    {
        get
        {
            if (ViewState["iID"] == null)
            {
                return -1;
            }
            return int.Parse(ViewState["iID"].ToString().Trim());
        }
        set
        {
            ViewState["iID"] = value;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        // Runs before base initialisation and before Page_Load.
        IsPermissionToVisit(currentPagePermissionName, cmdStore);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // These fields are filled from the business-unit lookup and made read-only in the
            // browser, but their values still post back; txtUnitTypeID becomes BusinessUnitID on
            // save.
            txtUnitTypeID.Attributes.Add("ReadOnly", "true");
            txtDivision.Attributes.Add("ReadOnly", "true");
            txtDepartment.Attributes.Add("ReadOnly", "true");
            txtGroup.Attributes.Add("ReadOnly", "true");

            // The return button goes back to the referring URL, encoded for a JavaScript string
            // literal; with no referrer it is relabelled and closes the window instead.
            if (null != Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }
            // Read only on first load; later postbacks reuse the view-state copy.
            if ((Request.Params["ID"] != null))
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            
            if (iID > 0)
            {
                Sys_Users userInfo = new Sys_Users();
                userInfo.ID = iID;
                
                DataView dv = GetService.Sys_Users_GetByPK(userInfo).Tables[0].DefaultView;
                if (dv != null && dv.Count > 0)
                {
                    txtEmployeeId.Text = Format.GetStringByObject(dv[0]["EmployeeId"]);
                    txtLoginName.Text = Format.GetStringByObject(dv[0]["LoginName"]);
                    // A login named "administrator" in any letter case gets index 0, which is the
                    // active choice in the IsActive mapping below, and the dropdown is disabled so
                    // it cannot be changed here.
                    if (txtLoginName.Text.Equals("administrator", StringComparison.OrdinalIgnoreCase))
                    {
                        ddlIsActive.SelectedIndex = 0;
                        ddlIsActive.Enabled = false;
                       
                    }
                    // An existing user's login name is locked on the form.
                    txtLoginName.ReadOnly = true;
                    txtLoginName.CssClass = "noninput";
                    // The stored password is decrypted with StringSecurity to fill the field;
                    // cmdStore_Click re-encrypts whatever this field holds on save.
                    txtLoginPassword.Text = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["LoginPassword"]));
                    txtFirstName.Text = Format.GetStringByObject(dv[0]["FirstName"]);
                    txtLastName.Text = Format.GetStringByObject(dv[0]["LastName"]);
                    txtMiddleInitial.Text = Format.GetStringByObject(dv[0]["MiddleInitial"]);
                    txtTitle.Text = Format.GetStringByObject(dv[0]["Title"]);
                    txtPager.Text = Format.GetStringByObject(dv[0]["Pager"]);
                    txtCellPhone.Text = Format.GetStringByObject(dv[0]["CellPhone"]);
                    txtEmailAddress.Text = Format.GetStringByObject(dv[0]["EmailAddress"]);
                    txtPhoneOffice.Text = Format.GetStringByObject(dv[0]["PhoneOffice"]);
                    txtExt.Text = Format.GetStringByObject(dv[0]["Ext"]);
                    txtOfficeAddressLine1.Text = Format.GetStringByObject(dv[0]["OfficeAddressLine1"]);
                    txtOfficeAddressLine2.Text = Format.GetStringByObject(dv[0]["OfficeAddressLine2"]);
                    txtCity.Text = Format.GetStringByObject(dv[0]["City"]);
                    txtState.Text = Format.GetStringByObject(dv[0]["State"]);
                    txtZip.Text = Format.GetStringByObject(dv[0]["Zip"]);
                    txtCountry.Text = Format.GetStringByObject(dv[0]["Country"]);
                    txtMailStop.Text = Format.GetStringByObject(dv[0]["MailStop"]);
                    txtNotes.Text = Format.GetStringByObject(dv[0]["Notes"]);
                    txtSpecialty.Text = Format.GetStringByObject(dv[0]["Specialty"]);
                    // The stored value is upper-cased and compared with "TRUE", so a stored True
                    // gives index 0 and any other value, including empty, gives index 1.
                    ddlIsActive.SelectedIndex = Format.GetStringByObject(dv[0]["IsActive"]).ToUpper() == "TRUE" ? 0 : 1;
                    txtCurrentLocation.Text = Format.GetStringByObject(dv[0]["CurrentLocation"]);
                    txtPagerType.Text = Format.GetStringByObject(dv[0]["PagerType"]);
                    // The user's BusinessUnitID is matched against the UnitTypeID column of
                    // DB_BusinessUnits; for example BusinessUnitID 7 gives the filter "UnitTypeID
                    // = 7". Only the first matching row is used.
                    string filter = string.Format("UnitTypeID = {0}",dv[0]["BusinessUnitID"]);
                    
                    DataView dv2 = GetDataViewFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", filter));
                    if (dv2 != null && dv2.Count > 0)
                    {
                        txtUnitTypeID.Text = Format.GetStringByObject(dv2[0]["UnitTypeID"]);
                        txtDivision.Text = Format.GetStringByObject(dv2[0]["Division"]);
                        txtDepartment.Text = Format.GetStringByObject(dv2[0]["Department"]);
                        txtGroup.Text = Format.GetStringByObject(dv2[0]["Group"]);
                    }
                    
                }
            }
        }
    }

    /// <summary>
    /// Lets a hosting page remove the return button.
    /// </summary>
    public void HideReturnButton()
    {
        cmdReturn.Visible = false;
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Nothing is checked or saved unless all validators pass.
        if (Page.IsValid)
        {
            // A clash is the same first and last name, or the same login name, compared
            // case-insensitively; the parentheses are needed because "and" binds tighter than
            // "or". The ID clause leaves out the record being edited, so editing ID 12 gives "ID
            // <> 12 or ID <= 0", and a new user (iID -1) gives "ID <> -1 or ID <= 0".
            string filterCondition = "(upper(FirstName) = upper('{0}') and upper(LastName) = upper('{1}') or  upper(LoginName) = upper('{2}')) and (ID <> {3} or ID <= 0)";

            DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("1", tableName, string.Format(filterCondition, Sql.FilterInsertString(txtFirstName.Text.Trim()),
                                                                        Sql.FilterInsertString(txtLastName.Text.Trim()), Sql.FilterInsertString(txtLoginName.Text.Trim()), iID)));
            // Any matching row stops the save with an alert.
            if (dv != null && dv.Count > 0)
            {
                GenerateClientAlerm(Page, "Error: Data Already Exists.", false);
                return;
            }

            Sys_Users userInfo = new Sys_Users();
            userInfo.EmployeeId = txtEmployeeId.Text.Trim();
            // Login names are stored in lower case.
            userInfo.LoginName = txtLoginName.Text.Trim().ToLower();
            // An empty password field is stored as an empty string rather than being encrypted.
            if (txtLoginPassword.Text.Length > 0)
            {
                userInfo.LoginPassword = StringSecurity.EncryptString(txtLoginPassword.Text);
            }
            else
            {
                userInfo.LoginPassword = "";
            }
            userInfo.FirstName = txtFirstName.Text.Trim();
            userInfo.LastName = txtLastName.Text.Trim();
            userInfo.MiddleInitial = txtMiddleInitial.Text.Trim();
            userInfo.Title = txtTitle.Text.Trim();
            userInfo.Pager = txtPager.Text.Trim();
            userInfo.CellPhone = txtCellPhone.Text.Trim();
            userInfo.EmailAddress = txtEmailAddress.Text.Trim();
            userInfo.PhoneOffice = txtPhoneOffice.Text.Trim();
            userInfo.Ext = txtExt.Text.Trim();
            userInfo.OfficeAddressLine1 = txtOfficeAddressLine1.Text.Trim();
            userInfo.OfficeAddressLine2 = txtOfficeAddressLine2.Text.Trim();
            userInfo.City = txtCity.Text.Trim();
            userInfo.State = txtState.Text.Trim();
            userInfo.Zip = txtZip.Text.Trim();
            userInfo.Country = txtCountry.Text.Trim();
            userInfo.MailStop = txtMailStop.Text.Trim();
            userInfo.Notes = txtNotes.Text.Trim();
            userInfo.Specialty = txtSpecialty.Text.Trim();
            // Dropdown value "1" means active.
            userInfo.IsActive = ddlIsActive.SelectedValue == "1" ? true : false;
            userInfo.CurrentLocation = txtCurrentLocation.Text.Trim();
            userInfo.PagerType = txtPagerType.Text.Trim();
            
            userInfo.CreateUserID = UserID;
            userInfo.CompanyID = CompanyID;
            // Taken from the read-only unit-type field filled at load time.
            userInfo.BusinessUnitID = Format.GetIntByString(txtUnitTypeID.Text.Trim()) ;

            // Keys are CL_ContactList column names, turned into SQL by Sql.GetUpdateSql or
            // Sql.GetInsertSql. Some keys differ from the Sys_Users names: Location comes from
            // CurrentLocation and MobilePhone from CellPhone.
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht["FirstName"] = userInfo.FirstName;
            ht["LastName"] = userInfo.LastName;
            ht["Title"] = userInfo.Title;
            ht["Specialty"] = userInfo.Specialty;
            ht["Location"] = userInfo.CurrentLocation;
            ht["Pager"] = userInfo.Pager;
            ht["MobilePhone"] = userInfo.CellPhone;
            ht["EmailAddress"] = userInfo.EmailAddress;
            ht["PhoneOffice"] = userInfo.PhoneOffice;
            ht["Ext"] = userInfo.Ext;
            ht["OfficeAddressLine1"] = userInfo.OfficeAddressLine1;
            ht["OfficeAddressLine2"] = userInfo.OfficeAddressLine2;
            ht["City"] = userInfo.City;
            ht["State"] = userInfo.State;
            ht["Zip"] = userInfo.Zip;
            ht["Country"] = userInfo.Country;
            ht["MailStop"] = userInfo.MailStop;
            ht["Notes"] = userInfo.Notes;
            // The insert branch sets these audit values again just before it inserts.
            ht["CreatedBy"] = GetUserID();
            ht["CreatedDate"] = DateTime.Now;
            ht["BusinessUnitID"] = userInfo.BusinessUnitID;
            if (iID > 0)
            {
                userInfo.ID = iID;
                // The contact row is updated only when the user update returns true, and it is
                // found by its SystemUserID.
                if (GetService.Sys_Users_Update(userInfo))
                {
                    GenerateClientAlerm(ProjectTextFactory.GetValueByTag("save_successfully"));
                    ht["UpdatedBy"] = GetUserID();
                    ht["UpdatedDate"] = DateTime.Now;
                    GetService.UpdateByText(Sql.GetUpdateSql("CL_ContactList", ht,string.Format(" SystemUserID = {0}", iID)));                    
                }
                else
                {
                    GenerateClientAlerm(ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
                // When the signed-in user edits their own record, they are logged in again with
                // the new login name and userInfo.LoginPassword as built above (the encrypted
                // value or empty). This runs whether or not the update succeeded.
                if (iID == UserID)
                {
                    GetUser.Login(userInfo.LoginName, userInfo.LoginPassword, CompanyID);
                }
            }
            else
            {
                // New users only: the login name is looked up within the company, and the IsDelete
                // = 0 row filter means only rows not marked deleted block the name.
                DataView checkLoginName = GetService.Sys_Users_SelectByLoginNameAndCompanyID(userInfo).Tables[0].DefaultView;
                checkLoginName.RowFilter = "IsDelete = 0";
                if (checkLoginName.Count > 0)
                {
                    GenerateClientAlerm("Already have this Login Name!");
                    return;
                }

                // Any typed employee ID is replaced by GenerateUserID(CompanyID), and the new
                // value is shown back on the form.
                txtEmployeeId.Text = GenerateUserID(CompanyID);
                userInfo.EmployeeId = txtEmployeeId.Text;
                // The insert result becomes iID, so a later save on this page updates the new
                // record; a result of 0 or less means the insert failed.
                iID = GetService.Sys_Users_Insert(userInfo);
                if (iID > 0)
                {
                    // After a successful insert the user gets the RegularDBA default role, the
                    // login name is locked, and a contact row linked by SystemUserID is inserted.
                    Web_Sys_Users.SetRole(iID, PublicData.DefaultRoles.RegularDBA.ToString(), CompanyID);
                    txtLoginName.ReadOnly = true;
                    txtLoginName.CssClass = "noninput";
                    ht["CreatedBy"] = GetUserID();
                    ht["CreatedDate"] = DateTime.Now;
                    ht["SystemUserID"] = iID;
                    GetService.InsertByText(Sql.GetInsertSql("CL_ContactList", ht));
                    GenerateClientAlerm(ProjectTextFactory.GetValueByTag("save_successfully"));
                }
                else
                {
                    GenerateClientAlerm(ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
                }
            }
        }
    }
}
