/*
 * Runs the login screen and the licensing check before it. When no users exist, the request is
 * sent to user registration. In one app-setting mode the administrator's credentials are filled in
 * read-only. Otherwise the first Sys_Register row decides whether the install is registered,
 * checked against a machine-bound license string, or in a trial that lasts a number of days from a
 * creation date. The result enables or disables the login, user-registration, product-registration
 * and delete-users buttons. With no register row, one is created that starts a 31-day trial.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using Raltatix.Data;
using Raltatix.Web;
using Raltatix.Tool;
using System.Security.Cryptography;

public partial class UserControls_UC_UserLogin : BasePage
{
    #region Protected Events
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs on every request, postbacks included; Redirect with true ends the response, so
        // nothing below runs when there are no users.
        DataView dv = GetDataViewFromDataSet(GetService.Sys_Users_GetAllData());
        if (dv == null || dv.Count <= 0)
        {
            Session["NewUserOfAdmin"] = true;
            Response.Redirect("~/RegisterUser.aspx", true);
        }
        if (!IsPostBack)
        {
            DataView dvAdmin = GetDataViewFromDataSet(GetService.SelectByParameters("*", "Sys_Users", "upper(LoginName) = upper('administrator')"));
            // When type-of-software is true, the administrator's decrypted password is shown in
            // plain text in a read-only field and the method returns before any license check.
            bool b = Format.GetBoolByString(ConfigurationManager.AppSettings["type-of-software"]);
            if (b)
            {
                if (dvAdmin != null && dvAdmin.Count > 0)
                {
                    txtLoginName.Text = "administrator";
                    txtLoginName.ReadOnly = true;
                    txtLoginPassword.Text = StringSecurity.DecryptString(Format.GetStringByObject(dvAdmin[0]["LoginPassword"]));
                    txtLoginPassword.TextMode = TextBoxMode.SingleLine;
                    txtLoginPassword.ReadOnly = true;

                    cmdRegisterProduct.Enabled = false;
                }
                return;
            }
            else
            {

                // The license data lives in the first row of the register table; its date,
                // day-count and user-count fields are stored encrypted.
                DataView dvRegister = GetService.Sys_Register_SelectAll().Tables[0].DefaultView;

                if (dvRegister != null && dvRegister.Count > 0)
                {
                    string strCreatedDate = StringSecurity.DecryptString(Format.GetStringByObject(dvRegister[0]["CreatedDate"]));
                    DateTime dtCreatedDate = Format.GetDateTimeByObject(strCreatedDate, "YYYYMMDDHHMMSS");

                    string strCompany = Format.GetStringByObject(dvRegister[0]["CompanyName"]);
                    string strLicenseNumber = Format.GetStringByObject(dvRegister[0]["LicenseNumber"]);
                    string strSystemLicense = Format.GetStringByObject(dvRegister[0]["SystemLicense"]);
                    int iDays = Format.GetIntByString(StringSecurity.DecryptString(Format.GetStringByObject(dvRegister[0]["Days"])));
                    // A day count that reads as 0, whether missing or unreadable, falls back to a
                    // 31-day trial.
                    iDays = iDays == 0 ? 31 : iDays;
                    int iUsers = Format.GetIntByObject(StringSecurity.DecryptString(Format.GetStringByObject(dvRegister[0]["Users"])));

                    bool bIsRegister = false;
                    // The install counts as registered only when the stored license equals the
                    // encryption of product type, company, created date, license number and the
                    // upper-cased GetCPUSerialNumber result concatenated, so it is tied to this
                    // machine.
                    if (strSystemLicense.Equals(StringSecurity.EncryptString(PublicData.ProductType + strCompany + strCreatedDate + strLicenseNumber + SystemInfoGet.GetCPUSerialNumber().ToUpper())))
                    {
                        //has registered
                        bIsRegister = true;
                        if (dv != null)
                        {
                            // From here dv counts only users not marked deleted.
                            dv.RowFilter = "IsDelete = 0";
                        }

                        // Over the licensed number, login is disabled until users are deleted:
                        // with 5 licensed and 7 active users, the message asks for 2 deletions.
                        if (dv != null && dv.Count > iUsers)
                        {
                            cmdStore.Enabled = false;
                            cmdDeleteUsers.Visible = true;

                            string strMsg = string.Format(@"DBA Wallet has been successfully registered for {0} licensed users. Please delete remaining {1} users before using the Product. Thanks!", iUsers, dv.Count - iUsers);

                            GenerateClientAlerm(this.Page, strMsg);
                        }
                        // At or above the limit no further users may be registered, so the
                        // register button is hidden.
                        if (dv != null && dv.Count >= iUsers)
                        {
                            cmdRegister.Visible = false;

                        }
                        cmdRegisterProduct.Visible = false;
                    }
                    if (!bIsRegister)
                    {
                        DateTime dtNow = DateTime.Now;
                        // ts is the time since the trial ended: created 40 days ago with a 31-day
                        // trial gives ts.Days = 9, so the trial is over; created 10 days ago gives
                        // about −21.
                        TimeSpan ts = dtNow.Subtract(dtCreatedDate.AddDays(iDays));
                        if (ts.Days >= 0)
                        {
                            GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("login_probationover"));
                            cmdStore.Enabled = false;
                            cmdRegister.Enabled = false;
                            cmdRegisterProduct.Visible = true;
                        }
                        else
                        {
                            cmdStore.Enabled = true;
                            cmdRegister.Enabled = true;
                            cmdRegisterProduct.Visible = true;
                            // The alert reports the whole days left in the trial, about 21 in the
                            // 10-day example above.
                            GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("login_register", dtCreatedDate.AddDays(iDays).Subtract(DateTime.Now).Days));
                        }
                    }
                }
                else
                {
                    // This branch reads dvAdmin[0] without checking the view, so it assumes an
                    // administrator row exists.
                    txtLoginName.Text = "administrator";
                    txtLoginName.ReadOnly = true;
                    txtLoginPassword.Text = StringSecurity.DecryptString(Format.GetStringByObject(dvAdmin[0]["LoginPassword"]));
                    txtLoginPassword.TextMode = TextBoxMode.SingleLine;
                    txtLoginPassword.ReadOnly = true;

                    //add a zero register record
                    Sys_Register myRegister = new Sys_Register();

                    if (dv != null)
                    {
                        // The trial start is taken from the administrator's CreateDate when that
                        // user exists, otherwise from the current time in yyyyMMddHHmmss form.
                        dv.RowFilter = "LoginName='administrator'";
                    }
                    if (dv != null && dv.Count > 0)
                    {
                        myRegister.CreatedDate = StringSecurity.EncryptString(Format.GetStringByObject(dv[0]["CreateDate"]));
                    }
                    else
                    {
                        myRegister.CreatedDate = StringSecurity.EncryptString(DateTime.Now.ToString("yyyyMMddHHmmss"));
                    }
                    // Only the date and the 31-day count are set, so no license string exists and
                    // later loads take the trial path.
                    myRegister.Days = StringSecurity.EncryptString("31");
                    GetService.Sys_Register_Insert(myRegister);
                    string strShow = ProjectTextFactory.GetValueByTag("login_register", 31);
                    GenerateClientAlerm(this.Page, strShow);

                }
            }
        }
    }
    protected void cmdRegister_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format("~/RegisterUser.aspx"));

    }
    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // The name is lowercased and the password encrypted before User.Login compares them;
        // language id 1 is passed for every login.
        string strLoginName = txtLoginName.Text.Trim().ToLower();
        string strLoginPassword = StringSecurity.EncryptString(txtLoginPassword.Text);

        Raltatix.Web.User myUser = new Raltatix.Web.User();
        int iSystemLanguageID = 1;
        bool result = myUser.Login(strLoginName, strLoginPassword, iSystemLanguageID);
        if (result)
        {
            Response.Redirect("~/Default.aspx");
        }
        else
        {
            GenerateClientAlerm(this.Page, "Error: Incorrect Login Id or Password.", false);
        }
    }
    protected void cmdRegisterProduct_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format("~/Register.aspx"));
    }
    protected void cmdDeleteUsers_Click(object sender, EventArgs e)
    {
        // Server.Transfer with preserveForm false hands the request to the delete page without
        // this form's posted values.
        Server.Transfer(string.Format("~/DeleteUsers.aspx?isdelete=true"), false);
    }
    #endregion


}
