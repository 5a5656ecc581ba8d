/*
 * Registers the product or extends its trial period. On the first load, the return button is set
 * to go back to the referring page or to close the window. On submit, the credentials are checked
 * against a license service, and the single Sys_Register row is read or created. A non-empty
 * license key is then exchanged for a system license tied to this machine's CPU serial, and an
 * empty key refreshes the trial days instead. Every outcome is shown to the user as a client-side
 * alert registered through ScriptManager.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Data;
using Raltatix.Web;

public partial class Register : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The wiring is done only on the first request, because on a postback the referrer would
        // be this page itself rather than the page that linked here.
        if (!IsPostBack)
        {
            if (null != Request.UrlReferrer)
            {
                // The referrer is JavaScript-encoded because it is placed inside a single-quoted
                // script string, where a quote in the URL would break the handler.
                this.cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                // With no referrer to return to, the button is relabelled and closes the window
                // instead.
                this.cmdReturn.Value = "Close";
                this.cmdReturn.Attributes.Add("onclick", "self.close();");
            }
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // If any validator on the page fails, nothing is stored and no alert is shown.
        if (Page.IsValid)
        {
            ILicenseService service = LicenseServiceFactory.GetInstance(LicenseServiceFactory.LicenseServiceType.MyLicenseService);
            if (null == service)
            {
                // When no service is available, an alert is shown and the handler stops before
                // reading any input.
                ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), string.Format("alert(\"{0}\")", ProjectTextFactory.GetValueByTag("license_server_error")), true);
                return;
            }

            string registerID = txtRegisterID.Text.Trim();
            // The password is encrypted before login, and the same encrypted value is later stored
            // on the register row.
            string password = StringSecurity.EncryptString(txtPasword.Text);
            string companyName = "raltatix";
            // The key is trimmed and uppercased, so case and surrounding spaces do not matter; an
            // empty key selects the trial-extension branch.
            string license = txtLicense.Text.Trim().ToUpper();

            try
            {
                if (service.Login(registerID, password))
                {
                    Sys_Register model = new Sys_Register();
                    model.Password = password;
                    model.RegisterID = registerID;

                    // Only the first row is ever used. If the table is empty, a row is inserted
                    // with an encrypted 14-digit creation timestamp.
                    DataView dv = PublicData.GetService.Sys_Register_SelectAll().Tables[0].DefaultView;
                    if (null == dv || dv.Count <= 0)
                    {
                        model.CreatedDate = StringSecurity.EncryptString(DateTime.Now.ToString("yyyyMMddHHmmss"));
                        model.ID = PublicData.GetService.Sys_Register_Insert(model);//只有一条记录，单条记录没有接口
                    }
                    else
                    {
                        model.ID = Format.GetIntByObject(dv[0]["ID"]);
                        // For an existing row, its ID and its decrypted creation stamp are reused.
                        model.CreatedDate = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["CreatedDate"]));
                    }

                    if (license.Length > 0)
                    {
                        model.CompanyName = companyName;
                        model.LicenseNumber = license;
                        // The returned license depends on the product type, the fixed company
                        // name, the key, the uppercased CPU serial and the creation stamp; an
                        // empty result counts as a rejected registration.
                        model.SystemLicense = service.GetSystemLicense(PublicData.ProductType, companyName, license, SystemInfoGet.GetCPUSerialNumber().ToUpper(), model.CreatedDate);

                        if (model.SystemLicense.Length > 0)
                        {
                            // The licensed user count comes back as a string, is parsed here, and
                            // is stored encrypted.
                            int iUserNumber = Format.GetIntByString(service.GetUserNumber(license));

                            model.Users = StringSecurity.EncryptString(iUserNumber.ToString());
                            if (PublicData.GetService.Sys_Register_Update(model))
                            {
                                // Non-deleted users are counted. With 12 active users and 10
                                // licensed, the message asks to delete the remaining 2; if the
                                // counts are equal or fewer, nothing is added.
                                DataView dvc = PublicData.GetService.SelectByParameters("ID", "Sys_Users", "IsDelete = 0").Tables[0].DefaultView;

                                string s = string.Format("Congratulations!  DBA Wallet has been successfully registered for {0} licensed users. {1}Thanks!", 
                                    iUserNumber, dvc.Count <= iUserNumber ? string.Empty : string.Format("Please delete remaining {0} users before using the Product. ", dvc.Count - iUserNumber));

                                ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), string.Format("alert(\"{0}\")", s), true);
                            }
                            else
                            {
                                string s = ProjectTextFactory.GetValueByTag("Register_registerunsuccess");
                                ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), string.Format("alert(\"{0}\")", s), true);
                            }
                        }
                        else
                        {
                            string s = ProjectTextFactory.GetValueByTag("Register_registerunsuccess");
                            ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), string.Format("alert(\"{0}\")", s), true);
                        }
                    }
                    else
                    {
                        // The trial days value is stored as returned by the service and decrypted
                        // only to build the message.
                        model.Days = service.GetProbationDays();
                        if (PublicData.GetService.Sys_Register_Update(model))
                        {
                            string s = string.Format("Trial Period has been extended to {0} days.", StringSecurity.DecryptString(model.Days));
                            ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), string.Format("alert(\"{0}\")", s), true);
                        }
                        else
                        {
                            string s = "Extended Trial Period days failture.";
                            ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), string.Format("alert(\"{0}\")", s), true);
                        }
                    }
                }
                else
                {
                    // A failed login leaves the register row untouched.
                    string s = ProjectTextFactory.GetValueByTag("Register_accounterror");
                    ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), string.Format("alert(\"{0}\")", s), true);
                }
            }
            catch
            {
                // Any exception from the login, data or license calls ends here with a single
                // generic alert.
                string s = ProjectTextFactory.GetValueByTag("Register_servicenotresponse");
                ScriptManager.RegisterClientScriptBlock(this, GetType(), Guid.NewGuid().ToString(), string.Format("alert(\"{0}\")", s), true);
            }
        }
    }
}
