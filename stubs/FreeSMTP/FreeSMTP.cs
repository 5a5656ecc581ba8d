// Stand-in for the FreeSMTP mail component (a third-party library that cannot be had here): the
// members Raltatix.Web.FreeSMTP calls, sending through System.Net.Mail. The server may be given
// as "host" or "host:port" (port 25 when none is given).
using System.Collections.Generic;
using System.Net.Mail;

namespace Quiksoft.FreeSMTP
{
    public enum BodyPartFormat
    {
        Plain
    }

    public class EmailAddress
    {
        public string Email { get; set; }
    }

    public class Recipients : List<string>
    {
    }

    /// <summary>The plain-text parts of the body, sent one after the other.</summary>
    public class BodyParts : List<string>
    {
        public void Add(string body, BodyPartFormat format)
        {
            Add(body);
        }
    }

    public class EmailMessage
    {
        public EmailMessage()
        {
            From = new EmailAddress();
            Recipients = new Recipients();
            BodyParts = new BodyParts();
        }

        public EmailAddress From { get; private set; }
        public Recipients Recipients { get; private set; }
        public string Subject { get; set; }
        public BodyParts BodyParts { get; private set; }
    }

    public class SMTP
    {
        private readonly string host;
        private readonly int port = 25;

        public SMTP(string server)
        {
            int colon = server.LastIndexOf(':');
            host = colon < 0 ? server : server.Substring(0, colon);
            if (colon >= 0)
                port = int.Parse(server.Substring(colon + 1));
        }

        public void Send(EmailMessage message)
        {
            using (MailMessage mail = new MailMessage())
            using (SmtpClient client = new SmtpClient(host, port))
            {
                mail.From = new MailAddress(message.From.Email);
                foreach (string to in message.Recipients)
                    mail.To.Add(to);
                mail.Subject = message.Subject;
                mail.Body = string.Concat(message.BodyParts);
                client.Send(mail);
            }
        }
    }
}
