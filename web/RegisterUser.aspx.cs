/*
 * Saves a user record for the current company from the form fields, then reports the outcome
 * through a client-side alert. The iID value in ViewState picks the path: when it is not positive
 * the click inserts a new user, and when it is positive the click updates that user. A new user
 * first has its login name checked against live users of the company. It then gets a generated
 * employee number, a role and a matching contact list row. After that its ID is kept in ViewState,
 * so later clicks on the same page update the record instead of inserting it again.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Data;
using Raltatix.Tool;
using Raltatix.Web;

public partial class RegisterUser : System.Web.UI.Page
{
    /// <summary>
    /// 系统用户ID
    /// </summary>
    public int iID
    {
        get
        {
            // An unset ViewState entry reads as -1, which cmdStore_Click treats as a new user that
            // has not been inserted yet.
            if (ViewState["iID"] == null)
                return -1;
            return int.Parse(ViewState["iID"].ToString().Trim());
        }
        set
        {
            ViewState["iID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            txtEmployeeId.Attributes.Add("ReadOnly", "true");
            
            // The session flag is removed once it is used, so only the first load after it is set
            // fills in and locks the administrator login name.
            if (Session["NewUserOfAdmin"] != null && (bool)Session["NewUserOfAdmin"])
            {
                txtLoginName.Text = "administrator";
                txtLoginName.ReadOnly = true;
                txtLoginName.ForeColor = System.Drawing.Color.Blue;
                Session.Remove("NewUserOfAdmin");
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        if (Page.IsValid)
        {
            Sys_Users user = new Sys_Users();
            user.LoginName = txtLoginName.Text.Trim().ToLower();
            // Only a new user gets an encrypted password; an update sends an empty password string
            // with the record.
            if (iID <= 0)
                user.LoginPassword = StringSecurity.EncryptString(txtLoginPassword.Text);
            else
                user.LoginPassword = "";
            user.FirstName = txtFirstName.Text.Trim();
            user.LastName = txtLastName.Text.Trim();
            user.MiddleInitial = txtMiddleInitial.Text.Trim();
            user.Title = txtTitle.Text.Trim();
            user.Pager = txtPager.Text.Trim();
            user.CellPhone = txtCellPhone.Text.Trim();
            user.EmailAddress = txtEmailAddress.Text.Trim();
            user.PhoneOffice = txtPhoneOffice.Text.Trim();
            user.Ext = txtExt.Text.Trim();
            user.OfficeAddressLine1 = txtOfficeAddressLine1.Text.Trim();
            user.OfficeAddressLine2 = txtOfficeAddressLine2.Text.Trim();
            user.City = txtCity.Text.Trim();
            user.State = txtState.Text.Trim();
            user.Zip = txtZip.Text.Trim();
            user.Country = txtCountry.Text.Trim();
            user.MailStop = txtMailStop.Text.Trim();
            user.Notes = txtNotes.Text.Trim();
            user.Specialty = txtSpecialty.Text.Trim();
            user.IsActive = true;
            user.Department = txtDepartment.Text.Trim();
            user.CurrentLocation = txtCurrentLocation.Text.Trim();
            user.PagerType = txtPagerType.Text.Trim();
            user.Division = txtDivision.Text.Trim();
            user.CreateUserID = 0;
            // CreateUserID is fixed at 0 and the company comes from PublicData for both the insert
            // and the update paths.
            user.CompanyID = PublicData.companyID;

            if (iID > 0)
            {
                user.ID = iID;
                string s = string.Empty;
                if (PublicData.GetService.Sys_Users_Update(user))
                {
                    s = string.Format("alert('{0}')", ProjectTextFactory.GetValueByTag("update_successfully"));
                }
                else
                {
                    s = string.Format("alert('{0}')", ProjectTextFactory.GetValueByTag("update_unsuccessfully"));
                }
                // A fresh GUID key is used for each alert, so no alert is skipped as a repeat of
                // an earlier script block with the same key.
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), Guid.NewGuid().ToString(), s, true);
            }
            else
            {
                string s = string.Empty;
                DataView dv = PublicData.GetService.Sys_Users_SelectByLoginNameAndCompanyID(user).Tables[0].DefaultView;
                // The filter keeps only rows that are not deleted and belong to this company, so a
                // deleted user with the same login name does not block registration.
                dv.RowFilter = string.Format("IsDelete = 0 and CompanyID = {0}", PublicData.companyID);
                if (dv != null && dv.Count > 0)
                {
                    s = string.Format("alert('Already have this login name.')");
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), Guid.NewGuid().ToString(), s, true);

                    return;
                }

                // The generated number is shown in the read-only employee ID box and stored on the
                // user before the insert.
                txtEmployeeId.Text = GenerateUserID(PublicData.companyID);
                user.EmployeeId = txtEmployeeId.Text;
                // The insert result becomes the new iID. A positive ID sends later clicks down the
                // update path, while 0 or a negative value leaves the page in insert mode.
                iID = PublicData.GetService.Sys_Users_Insert(user);
                if (iID > 0)
                {
                    //设置用户角色
                    // Only the administrator asked for on an empty database is an enterprise DBA; other users register as regular DBAs.
                    Web_Sys_Users.SetRole(iID, (user.LoginName == "administrator" ? PublicData.DefaultRoles.EnterpriseDBA : PublicData.DefaultRoles.RegularDBA).ToString(), PublicData.companyID);
                    {
                        // Once the user exists, the login name is locked and the two
                        // required-field validators and cvPassword are turned off, because updates
                        // neither change nor send the password.
                        txtLoginName.ReadOnly = true;
                        txtLoginName.CssClass = "noninput";
                        RequiredFieldValidator1.Enabled = false;
                        RequiredFieldValidator2.Enabled = false;
                        cvPassword.Enabled = false;
                    }

                    #region 自动生成个人通讯簿
                    // Copies the new user's details into a contact row keyed by column name.
                    // CellPhone is stored as MobilePhone, CurrentLocation as Location, and
                    // SystemUserID links the row to the new user.
                    Hashtable contactHash = new Hashtable();
                    contactHash["FirstName"] = user.FirstName;
                    contactHash["LastName"] = user.LastName;
                    contactHash["Title"] = user.Title;
                    contactHash["Specialty"] = user.Specialty;
                    contactHash["Division"] = user.Division;
                    contactHash["Department"] = user.Department;
                    contactHash["Location"] = user.CurrentLocation;
                    contactHash["Pager"] = user.Pager;
                    contactHash["MobilePhone"] = user.CellPhone;
                    contactHash["EmailAddress"] = user.EmailAddress;
                    contactHash["PhoneOffice"] = user.PhoneOffice;
                    contactHash["Ext"] = user.Ext;
                    contactHash["OfficeAddressLine1"] = user.OfficeAddressLine1;
                    contactHash["OfficeAddressLine2"] = user.OfficeAddressLine2;
                    contactHash["City"] = user.City;
                    contactHash["State"] = user.State;
                    contactHash["Zip"] = user.Zip;
                    contactHash["Country"] = user.Country;
                    contactHash["MailStop"] = user.MailStop;
                    contactHash["Notes"] = user.Notes;
                    contactHash["CreatedBy"] = 0;
                    contactHash["CreatedDate"] = DateTime.Now;
                    contactHash["SystemUserID"] = iID;

                    Raltatix.Service.Service mySrv = new Raltatix.Service.Service();
                    mySrv.InsertByText(Sql.GetInsertSql("CL_ContactList", contactHash));
                    #endregion
                    s = string.Format("alert('{0}')", ProjectTextFactory.GetValueByTag("insert_successfully"));
                }
                else
                {
                    // A failed insert still registers an alert, and iID stays not positive, so the
                    // next click tries the insert again.
                    s = string.Format("alert('{0}')", ProjectTextFactory.GetValueByTag("insert_unsuccessfully"));
                }
                ScriptManager.RegisterClientScriptBlock(this.Page, this.Page.GetType(), Guid.NewGuid().ToString(), s, true);
            }
        }






    }

    /// <summary>
    /// Asks the service for the next number of type 0 and length 7, scoped by PublicData.companyID
    /// rather than the companyID argument.
    /// </summary>
    protected string GenerateUserID(int companyID)
    {
        Sys_IncreaseNumbers increaseNumbers = new Sys_IncreaseNumbers();
        increaseNumbers.Type = 0;
        increaseNumbers.Length = 7;
        increaseNumbers.CompanyID = PublicData.companyID;
        return PublicData.GetService.Sys_IncreaseNumbers_GetNew(increaseNumbers);
    }

    protected void cmdReturn_Click(object sender, EventArgs e)
    {
        // Passes the trimmed, lower-cased login name to the login page as the userid query value.
        Server.Transfer(string.Format("~/Login.aspx?userid={0}", txtLoginName.Text.Trim().ToLower()));
    }
}
