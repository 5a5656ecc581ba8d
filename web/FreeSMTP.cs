/*
 * Sends one plain-text email from a sender to a single recipient through the FreeSMTP library's
 * EmailMessage and SMTP client; exceptions reach the caller.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Quiksoft.FreeSMTP;

/// <summary>
///FreeSMTP 的摘要说明
/// </summary>

namespace Raltatix.Web
{
    public class FreeSMTP
    {
        public static void send(string from, string to, string subject, string body, string server)
        {
            EmailMessage msg = new EmailMessage();
            msg.From.Email = from;
            msg.Recipients.Add(to);
            msg.Subject = subject;
            msg.BodyParts.Add(body, BodyPartFormat.Plain);

            // server must not be null; an empty string falls back to "localhost".
            SMTP client = new SMTP(server.Length > 0 ? server : "localhost");
            client.Send(msg);
        }
    }
}
