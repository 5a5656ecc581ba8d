/*
 * Builds a Mail helper from the system.net/mailSettings section of the application's web.config
 * and sends messages through it. A Send result counts as success only when the helper reports the
 * code "0", and exceptions are logged through PublicData.WriteLog and turned into false. The
 * three-argument Send reuses the sender that the constructor resolved.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Tool;
using System.Net.Configuration;

/// <summary>
///Mail 的摘要说明
/// </summary>

namespace Raltatix.Web
{
    public class MailClass
    {
        public Mail mail;
        public MailClass()
        {
            // "~/" opens the configuration at the application root.
            System.Configuration.Configuration configs = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~/");
            MailSettingsSectionGroup mailSetting =(MailSettingsSectionGroup) configs.GetSectionGroup("system.net/mailSettings");
            // When the mailSettings group is absent, mail stays null.
            if (mailSetting != null)
            {
                // A host of "localhost", in any letter case, gets empty host and credentials and
                // port 25; any other host passes the configured host, user name, password and
                // port.
                if (!mailSetting.Smtp.Network.Host.ToLower().Equals("localhost"))
                {
                    mail = new Mail(mailSetting.Smtp.Network.Host, mailSetting.Smtp.Network.UserName, mailSetting.Smtp.Network.Password, mailSetting.Smtp.Network.Port);
                }
                else {
                    mail = new Mail("", "", "",25);
                }
                mail.From = mailSetting.Smtp.From;
                // When the config gives no sender, the raltatix-from-email app setting is used; if
                // both are empty the sender stays empty.
                if (mail.From.Length <= 0)
                {
                    mail.From = Format.GetStringByObject(ConfigurationManager.AppSettings["raltatix-from-email"]);
                }
            }
        }

        public bool Send(string from, string to, string subject, string body)
        {
            bool _result = false;
            try
            {
                string[] result = mail.Send(from, to, subject, body);
                // The first element of the returned array is a status code, and only "0" counts as
                // sent.
                if (result[0].Equals("0"))
                {
                    _result = true;
                }
            }
            catch (Exception exp)
            {
                PublicData.WriteLog(exp);
            }

            return _result;
        }

        public bool Send(string to, string subject, string body)
        {
            // Uses the sender resolved in the constructor, which may be the raltatix-from-email
            // setting or empty.
            return Send(mail.From, to, subject, body);
        }
    }
}
