using nsoftware.BribeNex;
using Xunit;
namespace Raltatix.Tests
{
    // The components the site's SMTP/SNPP/SMPP test page uses (Raltatix.Web.Protocol): they are
    // built and keep their settings, and every method refuses because no licence key is valid.
    public class NsoftwareTests
    {
        [Fact]
        public void SmtpKeepsSettingsAndRefusesToSend()
        {
            var mail = new Smtp();
            mail.From = "dba@example.org"; mail.SendTo = "ops@example.org"; mail.Subject = "s";
            mail.MessageText = "body"; mail.MailServer = "localhost"; mail.User = "u"; mail.Password = "p";
            Assert.Equal("dba@example.org", mail.From);
            Assert.Equal("ops@example.org", mail.SendTo);
            Assert.Equal("body", mail.MessageText);
            Assert.Equal("localhost", mail.MailServer);
            Assert.Equal("p", mail.Password);
            Assert.Contains("license", Assert.Throws<BribeNexException>(() => mail.Send()).Message);
        }
    }
}
