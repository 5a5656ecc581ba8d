/*
 * Handles a password-recovery request for the user whose email address matches the text entered.
 * On a valid postback it looks up that user, decrypts the stored password and emails the login
 * name and password to the entered address. The mail body comes from a template file named by the
 * ForgotPassword app setting, filled with the user's names and credentials. A one-line text is
 * used instead when no usable template exists. Each outcome is reported to the browser through a
 * client alert.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_ForgotPasswordByEmail : BasePage
{
    #region Protected Events
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void cmdJudge_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            string strEmail = txtEmail.Text.Trim();
            // The trimmed address goes through Sql.FilterSelectString before it is placed in the
            // quoted literal, and upper() on both sides makes the match ignore case.
            string strText = string.Format("select * from Sys_Users where upper(EmailAddress) = upper('{0}')", Sql.FilterSelectString(strEmail));
            DataView dv = GetDataViewFromDataSet(GetService.SelectByText(strText));
            // A null view and an empty result are treated the same way, and the handler stops
            // before any mail is built.
            if (dv == null || dv.Count <= 0)
            {
                GenerateClientAlerm(this.Page, "Error: This email address does not exist in DBA Wallet.", false);
                return;
            }

            MailClass myMail = new MailClass();
            string strFile = System.Configuration.ConfigurationManager.AppSettings["ForgotPassword"];
            string strPath = System.Web.HttpContext.Current.Server.MapPath(strFile);
            string strBody = string.Empty;
            string strLogin = Format.GetStringByObject(dv[0]["LoginName"]);
            // Passwords are stored encrypted, so the plain text is recovered here for the message;
            // only the first matching row is used if several share the address.
            string strPassword = StringSecurity.DecryptString(Format.GetStringByObject(dv[0]["LoginPassword"]));
            // The template is used only when the mapped path names an existing file; otherwise
            // strBody stays empty and the fallback below applies.
            if (strPath.Length > 0 && System.IO.File.Exists(strPath))
            {
                Hashtable hstVar = new Hashtable();
                hstVar["FirstName"] = Format.GetStringByObject(dv[0]["FirstName"]);
                hstVar["LastName"] = Format.GetStringByObject(dv[0]["LastName"]);
                hstVar["LoginName"] = strLogin;
                hstVar["LoginPassword"] = strPassword;

                StringReplace sr = new StringReplace(strPath);
                strBody = sr.GetNewString(hstVar);
            }
            // This also catches a template that produced an empty string.
            if (strBody.Length <= 0)
            {
                strBody = string.Format("Login Id: {0}; Password: {1}", strLogin, strPassword);
            }
            if (myMail.Send(strEmail, "DBA Wallet Login Id, Password", strBody))
            {
                GenerateClientAlerm(this.Page, "Success: Login Id and Password have been sent by email.");
            }
            else
            {
                // A failed send is logged with the target address, and the user sees only a
                // generic error.
                WriteLog(string.Format("Send password to {0} failture.", strEmail));
                GenerateClientAlerm(this.Page, "Error: Email sent unsuccessfully.");
            }
        }
    }
    #endregion
}
