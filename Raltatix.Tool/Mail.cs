namespace Raltatix.Tool
{
    using System.Net;
    using System.Net.Mail;

    /// <summary>
    /// Sends mail through an SMTP server. An empty host means the local server.
    /// </summary>
    public class Mail
    {
        private string host;
        private string userName;
        private string password;
        private int port;

        public Mail(string host, string userName, string password, int port)
        {
            this.host = host;
            this.userName = userName;
            this.password = password;
            this.port = port;
        }

        private string from = "";

        public string From
        {
            get { return from; }
            set { from = value ?? ""; }
        }

        /// <summary>
        /// Sends an HTML mail; the first element of the result is "0" when the server took it.
        /// </summary>
        public string[] Send(string from, string to, string subject, string body)
        {
            using (MailMessage message = new MailMessage())
            using (SmtpClient client = new SmtpClient(host.Length > 0 ? host : "localhost", port))
            {
                message.From = new MailAddress(from);
                message.To.Add(to);
                message.Subject = subject;
                message.Body = body;
                message.IsBodyHtml = true;
                if (!string.IsNullOrEmpty(userName))
                    client.Credentials = new NetworkCredential(userName, password);
                client.Send(message);
            }
            return new string[] { "0", "" };
        }
    }
}
