using System;
using System.Linq;
using System.Threading;
using OpenQA.Selenium;
using OpenQA.Selenium.Chrome;

namespace Raltatix.Tests
{
    /// <summary>
    /// A real browser for what the pages do in their own script (client validation): Debian's headless
    /// chromium through its chromedriver, signed in as the administrator.
    /// </summary>
    public sealed class Browser : IDisposable
    {
        private readonly ChromeDriver driver;

        public Browser()
        {
            var options = new ChromeOptions { BinaryLocation = "/usr/bin/chromium", UnhandledPromptBehavior = UnhandledPromptBehavior.Ignore };
            options.AddArguments("--headless", "--no-sandbox", "--disable-gpu", "--disable-background-networking", "--no-first-run");
            driver = new ChromeDriver(ChromeDriverService.CreateDefaultService("/usr/bin", "chromedriver"), options);
            driver.Navigate().GoToUrl(SiteClient.BaseUrl + "Login.aspx");
            Alert();
            Type("UC_UserLogin1_txtLoginName", SiteFixture.Admin);
            Type("UC_UserLogin1_txtLoginPassword", SiteFixture.AdminPassword);
            driver.FindElement(By.Id("UC_UserLogin1_cmdStore")).Click();
        }

        /// <summary>Opens a user control in the content frame, as the menu does.</summary>
        public void Open(string page)
        {
            driver.Navigate().GoToUrl(SiteClient.BaseUrl + "Content.aspx?Page=" + page);
        }

        /// <summary>Types into the box of that id (a control in Content.aspx renders as ctl03_id).</summary>
        public void Type(string id, string text)
        {
            IWebElement box = driver.FindElement(By.Id(id));
            box.Clear();
            box.SendKeys(text);
        }

        public void Choose(string id, string value)
        {
            driver.FindElement(By.CssSelector("#" + id + " option[value='" + value + "']")).Click();
        }

        public void Click(string id)
        {
            driver.FindElement(By.Id(id)).Click();
        }

        public bool Shown(string id)
        {
            return driver.FindElement(By.Id(id)).Displayed;
        }

        /// <summary>
        /// Picks a database as the user does: the form's Select link opens the picker, which is searched
        /// by DBMS, and a click on the row hands it back to the form.
        /// </summary>
        public void PickDatabase(int dbms, string name)
        {
            string form = driver.CurrentWindowHandle;
            driver.FindElement(By.LinkText("Select")).Click();
            for (int i = 0; i < 50 && driver.WindowHandles.Count < 2; i++) Thread.Sleep(100);
            driver.SwitchTo().Window(driver.WindowHandles.First(h => h != form));
            Choose("ctl03_ddlDBMSTypeID", dbms.ToString());
            Click("ctl03_cmdSearch");
            driver.FindElement(By.XPath("//td[text()='" + name + "']")).Click();
            driver.Close();
            driver.SwitchTo().Window(form);
        }

        /// <summary>The message of the alert the page raises within a few seconds, accepted; null if none.</summary>
        public string Alert()
        {
            for (int i = 0; i < 30; i++)
            {
                try
                {
                    IAlert alert = driver.SwitchTo().Alert();
                    string text = alert.Text;
                    alert.Accept();
                    return text;
                }
                catch (NoAlertPresentException)
                {
                    Thread.Sleep(100);
                }
            }
            return null;
        }

        public void Dispose()
        {
            driver.Quit();
        }
    }
}
