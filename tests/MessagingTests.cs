using System.Collections.Generic;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>The messaging test page (test.aspx), which needs no login.</summary>
    [Collection("Site")]
    public class MessagingTests
    {
        private static SiteClient Send(string button, Dictionary<string, string> fields)
        {
            var browser = new SiteClient();
            browser.Get("test.aspx");
            browser.Post(button, fields);
            return browser;
        }

        [Theory]
        [InlineData("cmdSMTP", "txtTo", "ops@example.org")]
        [InlineData("cmdSNPP", "snppServerName", "127.0.0.1")]
        [InlineData("cmdSMPP", "smppServerName", "127.0.0.1")]
        public void TheLicensedComponentsReportTheLibrarysRefusal(string button, string field, string value)
        {
            Assert.Contains("alert('send False')", Send(button, new Dictionary<string, string> { { field, value } }).Html);
        }

        [Fact]
        public void FreeSmtpDeliversTheMail()
        {
            using (var smtp = new SmtpListener())
            {
                var browser = Send("cmdFreeSMTP", new Dictionary<string, string> {
                    { "txtFreeFrom", "dba@example.org" }, { "txtFreeTo", "ops@example.org" }, { "txtFreeSubject", "Free test" },
                    { "txtFreeBody", "Hello from the test page" }, { "txtFreeServer", "127.0.0.1:" + SmtpListener.Port } });
                Assert.Contains("alert('send True')", browser.Html);
                string mail = smtp.WaitFor("Hello from the test page");
                Assert.NotNull(mail);
                Assert.Contains("Subject: Free test", mail);
            }
        }

        [Fact]
        public void TheFaxButtonReportsThatNoModemSentIt()
        {
            Assert.Contains("alert('send False')", Send("cmdFax", new Dictionary<string, string> { { "txtFaxNumber", "5550100" } }).Html);
        }
    }
}
