/*
 * Shows the installation's license state and drives one button whose action depends on it.
 * InitPage reads the first Sys_Register row and decrypts its created date, day count and user
 * count. It then recomputes the expected SystemLicense value. A match marks the install as
 * registered and offers Reinstall; anything else offers Register and shows the days left.
 * IsRegister carries that outcome across the postback to cmd_Click, which either sends the user to
 * Register.aspx or calls Reinstall. Reinstall logs the registration out at the license service and
 * resets the local record to a fresh 30-day period.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlTypes;
using Raltatix.Tool;
using Raltatix.Web;
using Raltatix.Model;
using Raltatix.Data;

public class UserControls_System_UC_ReinstallLicense : BasePage
{
    private const string currentPagePermissionName = "System/UC_ReinstallLicense";

    protected Label lbl;
    protected Button cmd;

    /// <summary>
    /// Set by InitPage on first load and by Reinstall on success; cmd_Click reads it on postback to
    /// pick the action.
    /// </summary>
    public bool IsRegister
    {
        get { return Format.GetBoolByObject(ViewState["IsRegister"]); }
        set { ViewState["IsRegister"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);
        IsTrialToVisit(cmd);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitPage();
        }
    }

    protected void InitPage()
    {
        Sys_Register register = new Sys_Register();
        DataView dv = base.GetService.Sys_Register_SelectAll().Tables[0].DefaultView;
        // When there is no register row, IsRegister is left unset here.
        if (dv.Count <= 0)
        {
            lbl.Text = "You have not registered yet. Please Register!";
            cmd.Text = "Register";
            return;
        }

        string createdDate = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["CreatedDate"]));
        int days = Format.GetIntByString(StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["Days"])));
        int users = Format.GetIntByString(StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["Users"])));

        // A zero day count falls back to a 30-day period.
        days = (days == 0) ? 30 : days;
        DateTime customerDate = Format.GetDateTimeByObject(createdDate, "YYYYMMDDHHMMSS");
        string customerName = Format.GetStringByObject(dv[0]["CompanyName"]);
        string sn = Format.GetStringByObject(dv[0]["LicenseNumber"]);
        string systemInfo = Format.GetStringByObject(dv[0]["SystemLicense"]);

        DataView dvSysUsers = base.GetDataViewFromDataSet(base.GetService.SelectByParameters("1", "Sys_Users",
            string.Format("IsDelete = 0")));
        // The stored value must equal the encryption of product type, company name, decrypted
        // created date, serial and upper-cased CPU serial, joined in that order. Changing any of
        // them, or running on a machine with a different CPU serial, leads to the Register branch.
        if (systemInfo.Equals(StringSecurity.EncryptString(PublicData.ProductType.ToString()
            + customerName + createdDate + sn + SystemInfoGet.GetCPUSerialNumber().ToUpper())))
        {
            IsRegister = true;
            cmd.Text = "Reinstall";
            lbl.Text = string.Format("Your license is : {0}; The max number of users is : {1}; The number of current users is : {2}",
                sn, users, (dvSysUsers == null ? 0 : dvSysUsers.Count));
        }
        else
        {
            IsRegister = false;
            cmd.Text = "Register";
            // Days left is (created date + days) minus now, truncated to whole days. For example,
            // created 10 days and 2 hours ago with 30 days gives 19 days 22 hours, shown as 19.
            // The value goes negative after expiry.
            lbl.Text = string.Format("Please Register, Only {0} days left before the license expires.",
                (customerDate.AddDays(days).Subtract(DateTime.Now)).Days);
        }
    }

    protected void cmd_Click(object sender, EventArgs e)
    {
        if (IsRegister)
        {
            Reinstall();
        }
        else
        {
            Resiger();
        }
    }

    /// <summary>
    /// Resigers this instance.
    /// </summary>
    protected void Resiger()
    {
        Response.Redirect("~/Register.aspx", true);
    }

    /// <summary>
    /// Reinstalls this instance.
    /// </summary>
    protected void Reinstall()
    {
        ILicenseService license = LicenseServiceFactory.GetInstance(LicenseServiceFactory.LicenseServiceType.MyLicenseService);
        if (license == null)
        {
            lbl.Text = ProjectTextFactory.GetValueByTag("license_server_error");
            return;
        }

        // When the register table is empty, nothing happens and no message is shown.
        DataView dvDataSource = base.GetService.Sys_Register_SelectAll().Tables[0].DefaultView;
        Raltatix.Data.Sys_Register dsSysRegister = new Raltatix.Data.Sys_Register();
        if (dvDataSource != null && dvDataSource.Count > 0)
        {
            string registerId = Format.GetStringByObject(dvDataSource[0]["RegisterID"]);
            string password = Format.GetStringByObject(dvDataSource[0]["Password"]);
            string customer = Format.GetStringByObject(dvDataSource[0]["CompanyName"]);
            string serialNumber = Format.GetStringByObject(dvDataSource[0]["LicenseNumber"]);

            dsSysRegister.CreatedDate = StringSecurity.DecryptString(Format.GetStringByObject(dvDataSource[0]["CreatedDate"]));
            dsSysRegister.ID = Format.GetIntByObject(dvDataSource[0]["ID"]);

            // The new created date uses the same yyyyMMddHHmmss layout that InitPage parses. With
            // Days set to "30", the next check starts a full 30-day period.
            dsSysRegister.CreatedDate = StringSecurity.EncryptString(DateTime.Now.ToString("yyyyMMddHHmmss"));
            dsSysRegister.Days = StringSecurity.EncryptString("30");

            if (license.Login(registerId, password))
            {
                // Because of the &&, the local record is updated only after the server logout
                // succeeds; either step failing gives the same alert.
                if (license.LogoutRegister(PublicData.ProductType, customer, serialNumber)
                    && base.GetService.Sys_Register_Update(dsSysRegister))
                {
                    // Switching back to the unregistered state makes the next click go to Resiger.
                    IsRegister = false;

                    lbl.Text = "You have not register yet. Please Register!";
                    cmd.Text = "Register";
                }
                else
                {
                    GenerateClientAlerm(this.Page, "Reinstalled License unsuccessfully.");
                }
            }
            else
            {
                GenerateClientAlerm(this.Page, "Login License Server unsuccessfully.");
            }
        }
    }
}
