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

        [Fact]
        public void SnppKeepsSettingsAndRefusesToSend()
        {
            var pager = new Snpp();
            pager.RuntimeLicense = "YOUR_BRIBENEX_RUNTIME_LICENSE";
            pager.Firewall.Port = 1080; pager.Firewall.FirewallType = FirewallTypes.fwNone;
            pager.ServerName = "pager.example.org"; pager.CallerId = "c"; pager.PagerId = "42"; pager.Message = "m\n";
            Assert.Equal(1080, pager.Firewall.Port);
            Assert.Equal("pager.example.org", pager.ServerName);
            Assert.Equal("42", pager.PagerId);
            Assert.Equal(444, pager.ServerPort);
            Assert.Throws<BribeNexException>(() => pager.Send());
        }

        [Fact]
        public void SmppKeepsSettingsAndRefusesToConnect()
        {
            var sms = new Smpp();
            sms.SMPPServer = "smsc.example.org"; sms.SystemType = "t";
            sms.Recipients.Add(new SMPPRecipient("5550100", 0));
            sms.MessagePriority = SmppMessagePriorities.mpePriority0;
            Assert.Equal("smsc.example.org", sms.SMPPServer);
            Assert.Equal(1, sms.Recipients.Count);
            Assert.Throws<BribeNexException>(() => sms.Connect("u", "p"));
        }

        // The SMTP engine's own address parsing: display names are dropped, addresses kept.
        [Fact]
        public void SmtpRecipientListsKeepTheAddresses()
        {
            var mail = new Smtp();
            mail.SendTo = "Ops <ops@example.org>, dba@example.org";
            mail.Cc = "boss@example.org";
            Assert.Equal("ops@example.org, dba@example.org", mail.SendTo);
            Assert.Equal("boss@example.org", mail.Cc);
        }
    }
}
