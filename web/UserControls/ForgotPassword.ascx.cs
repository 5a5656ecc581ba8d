/*
 * Runs a two-step password recovery: the first button looks up the typed login name in Sys_Users,
 * and the second checks the typed email and mails the login id and password. The lookup keeps the
 * user's names and email in view state, so they are still there on the next postback, and it
 * switches the MultiView to its second view. The recovered password is held only in a plain field,
 * so the email step loads it again before sending. cmdGetPs_Click must succeed before
 * cmdJudge_Click can match an email, because UserEmail is empty until then.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_ForgotPassword : Raltatix.Web.BasePage
{
    #region 属性

    /// <summary>
    /// Stored in view state so the value written during the lookup postback is still readable
    /// during the email-check postback.
    /// </summary>
    private string FirstName
    {
        get
        {
            return Raltatix.Tool.Format.GetStringByObject(this.ViewState["FirstName"]);
        }
        set
        {
            this.ViewState["FirstName"] = value;
        }
    }

    private string LastName
    {
        get
        {
            return Raltatix.Tool.Format.GetStringByObject(this.ViewState["LastName"]);
        }
        set
        {
            this.ViewState["LastName"] = value;
        }
    }

    private string UserEmail
    {
        get
        {
            return Raltatix.Tool.Format.GetStringByObject(this.ViewState["UserEmail"]);
        }
        set
        {
            this.ViewState["UserEmail"] = value;
        }
    }

    /// <summary>
    /// A plain field rather than view state, so it starts empty on every request.
    /// </summary>
    private string password = string.Empty;

    /// <summary>
    /// A null value is stored as empty, so the Length checks in the click handlers never meet null.
    /// </summary>
    private string Password
    {
        get
        {
            return this.password;
        }
        set
        {
            this.password = value ?? string.Empty;
        }
    }

    #endregion

    /// <summary>
    /// Matches the login name without regard to case, using the first matching row. Returns empty
    /// when no row is found, otherwise the decrypted LoginPassword column.
    /// </summary>
    private string LoadPassword(string account)
    {
        string tempSql = string.Format("select * from Sys_Users where upper(LoginName) = upper('{0}')", Sql.FilterSelectString(account));
        DataView tempDataView = this.GetDataViewFromDataSet(base.GetService.SelectByText(tempSql));

        if (tempDataView == null || tempDataView.Count <= 0)
        {
            return string.Empty;
        }

        return StringSecurity.DecryptString(Raltatix.Tool.Format.GetStringByObject(tempDataView[0]["LoginPassword"]));
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            // The first request shows view 0, where the login id is entered.
            MultiView1.ActiveViewIndex = 0;            
        }
    }

    protected void cmdGetPs_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            string tempAccount = txtLoginID.Text.Trim();

            // The label shows the id in lower case, for example "JSmith" becomes "jsmith".
            lblLoginId.Text = tempAccount.ToLower();

            string tempSql = string.Format("select * from Sys_Users where upper(LoginName) = upper('{0}')", Sql.FilterSelectString(tempAccount));
            DataView tempDataView = this.GetDataViewFromDataSet(base.GetService.SelectByText(tempSql));

            if (tempDataView == null || tempDataView.Count <= 0)
            {
                this.GenerateClientAlerm(this.Page, "Error: Invalid Login Id.", false);
                return;
            }

            this.FirstName = Raltatix.Tool.Format.GetStringByObject(tempDataView[0]["FirstName"]);
            this.LastName = Raltatix.Tool.Format.GetStringByObject(tempDataView[0]["LastName"]);
            this.UserEmail = Raltatix.Tool.Format.GetStringByObject(tempDataView[0]["EmailAddress"]);
            this.Password = StringSecurity.DecryptString(Raltatix.Tool.Format.GetStringByObject(tempDataView[0]["LoginPassword"]));

            // A user with no email, or whose password decrypts to empty, stays on the first view
            // with an alert.
            if (this.UserEmail.Length <= 0 || this.Password.Length <= 0)
            {
                this.GenerateClientAlerm(this.Page, "Error: User information have error.", false);
                return;
            }

            // Reached only when a row was found and both email and password are non-empty.
            MultiView1.ActiveViewIndex = 1;
        }
    }

    protected void cmdJudge_Click(object sender, EventArgs e)
    {
        if (this.Page.IsValid)
        {
            string inputMail = txtEmail.Text.Trim();

            if (this.UserEmail.Equals(inputMail, StringComparison.OrdinalIgnoreCase))
            {
                // Needed because Password was set on an earlier request and the field is empty
                // again on this one.
                this.Password = this.LoadPassword(txtLoginID.Text.Trim());

                MailClass mc = new MailClass();

                string tempBodyTemplate = System.Configuration.ConfigurationManager.AppSettings["ForgotPassword"];
                // The ForgotPassword app setting is treated as a virtual path and mapped to a file
                // on the server.
                string tempPathOfTemplate = Context.Server.MapPath(tempBodyTemplate);
                string tempMessageBody = string.Empty;

                if (tempPathOfTemplate.Length > 0 && File.Exists(tempPathOfTemplate))
                {
                    // These keys name the values handed to StringReplace for filling the template
                    // file.
                    Hashtable ht = new Hashtable();

                    ht["FirstName"] = this.FirstName;
                    ht["LastName"] = this.LastName;
                    ht["LoginName"] = txtLoginID.Text.Trim().ToLower();
                    ht["LoginPassword"] = this.Password;

                    StringReplace sr = new StringReplace(tempPathOfTemplate);
                    tempMessageBody = sr.GetNewString(ht);
                }

                // Used when the template file is missing or produced no text.
                if (tempMessageBody.Length <= 0)
                {
                    tempMessageBody = String.Format("Login Id: {0}; Password: {1}", txtLoginID.Text.Trim().ToLower(), Password);
                }

                // Mail goes to the address the user typed, which has just matched the stored one
                // apart from case.
                if (mc.Send(inputMail, "DBA Wallet Login Id, Password", tempMessageBody))
                {
                    this.GenerateClientAlerm(this.Page, "Success: Login Id and Password have been sent by email.");
                }
                else
                {
                    // Only the lower-cased login id is logged, not the address or the password.
                    this.WriteLog(String.Format("Login Id({0}) send password failture.", txtLoginID.Text.Trim().ToLower()));
                    this.GenerateClientAlerm(this.Page, "Error: Email sent unsuccessfully.");
                }
            }
            else
            {
                this.GenerateClientAlerm(this.Page, "Error: Please enter right email address.", false);
            }
        }
    }
}
