using System.Collections.Generic;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>
    /// The running site, shared by the tests that drive it. scripts/test starts it on an empty
    /// database, so the first visit finds no user: the fixture registers the administrator the
    /// way a new install does and keeps what it saw.
    /// </summary>
    public class SiteFixture
    {
        public const string Admin = "administrator";
        public const string AdminPassword = "Adm1n-pass";

        public bool SentToRegisterUser { get; private set; }
        public string RegisterPage { get; private set; }

        public SiteFixture()
        {
            var browser = new SiteClient();
            browser.Get("Login.aspx");
            if (browser.Url.AbsolutePath.EndsWith("/RegisterUser.aspx"))
            {
                SentToRegisterUser = true;
                browser.Post("cmdStore", new Dictionary<string, string> {
                    { "txtLoginName", Admin }, { "txtLoginPassword", AdminPassword },
                    { "txtFirstName", "Ada" }, { "txtLastName", "Admin" }, { "txtEmailAddress", "admin@example.com" } });
                RegisterPage = browser.Html;
            }
        }

        /// <summary>A browser signed in as the administrator.</summary>
        public SiteClient AdminBrowser()
        {
            var browser = new SiteClient();
            Assert.True(browser.Login(Admin, AdminPassword), "the administrator could not log in");
            return browser;
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<SiteFixture>
    {
    }
}
