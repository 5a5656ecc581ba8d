using System;
using System.Data;
using Raltatix.Data;
using Raltatix.Tool;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>The site's start as a new install meets it: first run, log in, frame, menu, home, log out.</summary>
    [Collection("Site")]
    public class SiteStartTests : SiteTest
    {
        public SiteStartTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void AnEmptyDatabaseSendsTheFirstVisitorToRegisterTheAdministrator()
        {
            Assert.True(site.SentToRegisterUser);
            Assert.Contains("Success: Added.", site.RegisterPage);
            const string roles = "select r.Name from Sys_RoleAndUser ru, Sys_Roles r, Sys_Users u where r.ID = ru.RoleID and u.ID = ru.UserID and u.LoginName = ";
            Assert.Equal("EnterpriseDBA", Rows(roles + "'administrator'").Rows[0][0]);

            // A later visitor registers from the login page as a regular DBA.
            var visitor = new SiteClient();
            visitor.Get("Login.aspx");
            visitor.Post("UC_UserLogin1$cmdRegister");
            visitor.Post("cmdStore", F("txtLoginName", "reg" + tag, "txtLoginPassword", "p", "txtFirstName", "Reg"));
            Assert.Contains("alert('Success: Added.')", visitor.Html);
            Assert.Equal("RegularDBA", Rows(roles + "'reg" + tag + "'").Rows[0][0]);
        }

        [Fact]
        public void TheLoginPageShowsTheTrialDaysLeft()
        {
            var browser = new SiteClient();
            browser.Get("Login.aspx");
            Assert.Contains(browser.Alerts(), a => a.StartsWith("This is a trial copy of DBA Wallet: 3") && a.EndsWith(" days left."));
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            var browser = new SiteClient();
            Assert.False(browser.Login(SiteFixture.Admin, "wrong"));
            Assert.Contains("Error: Incorrect Login Id or Password.", browser.Alerts());
        }

        [Fact]
        public void TheRightPasswordOpensTheFrameWithTheMenuAndTheHomePage()
        {
            var browser = site.AdminBrowser();
            Assert.Contains("src=\"Left.aspx\"", browser.Html);
            Assert.Contains("Content.aspx?Page=Licenses/UC_LicenseModelList", browser.Get("Left.aspx"));
            Assert.Contains("Ada", browser.Html);
            Assert.Contains("My Databases", browser.Get("Content.aspx"));
        }

        [Fact]
        public void LogoutLeadsToTimeoutAndBackToLogin()
        {
            var browser = site.AdminBrowser();
            browser.Get("Logout.aspx");
            browser.Post("cmdLogout");
            Assert.EndsWith("/Timeout.aspx", browser.Url.AbsolutePath);
            Assert.Contains("href=\"Login.aspx\"", browser.Html);
            browser.Get("Content.aspx");
            Assert.EndsWith("/Timeout.aspx", browser.Url.AbsolutePath);
            // So does a file upload (a jpeg picture) sent without a session.
            var upload = new System.Net.Http.ByteArrayContent(new byte[] { 0xFF, 0xD8 });
            upload.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("image/pjpeg");
            Assert.EndsWith("/Timeout.aspx", new System.Net.Http.HttpClient().PostAsync(SiteClient.BaseUrl + "Content.aspx?Page=System/UC_PersonalProfileList", upload).Result.RequestMessage.RequestUri.AbsolutePath);
        }
    
        [Fact]
        public void TheWebServiceAnswersASignedInUser()
        {
            var browser = site.AdminBrowser();
            Assert.Contains(">Hello World</string>", browser.Get("Service.asmx/HelloWorld"));
        }

        [Fact]
        public void AnExpiredTrialClosesTheLogin()
        {
            DataRow row = svc.Sys_Register_SelectAll().Tables[0].Rows[0];
            var register = new Sys_Register
            {
                ID = (int)row["ID"],
                CreatedDate = StringSecurity.EncryptString(DateTime.Now.AddDays(-40).ToString("yyyyMMddHHmmss")),
                Days = (string)row["Days"]
            };
            string started = (string)row["CreatedDate"];
            Assert.True(svc.Sys_Register_Update(register));
            try
            {
                var browser = new SiteClient();
                browser.Get("Login.aspx");
                Assert.Contains("The trial period of DBA Wallet is over. Please register the product.", browser.Alerts());
                Assert.Matches("name=\"UC_UserLogin1\\$cmdStore\"[^>]*disabled", browser.Html);
            }
            finally
            {
                register.CreatedDate = started;
                svc.Sys_Register_Update(register);
            }
        }
    }
}
