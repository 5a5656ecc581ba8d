using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>
    /// Data capture: each page runs from the menu to the host it needs (Windows' text/Excel drivers,
    /// the SQL Browser, WMI) and shows the code's error there; then what the code does without that host.
    /// </summary>
    [Collection("Site")]
    public class DataCaptureTests : SiteTest
    {
        public DataCaptureTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void ImportDataSavesTheFileThenFailsAtTheTextDriverAndClearDeletesIt()
        {
            var browser = site.AdminBrowser();
            Assert.Contains("Content.aspx?Page=DataCapture/ImportData", browser.Get("Left.aspx"));
            string html = browser.Open("DataCapture/ImportData");
            Assert.Matches("<input[^>]*type=\"submit\"[^>]*cmdImport\"[^>]*disabled", html);

            // The browser sends the chosen file at once (FileUpload in common.js): a multipart post.
            string name = "capture" + Guid.NewGuid().ToString("N") + ".csv";
            html = browser.PostFile(FieldName(browser, "fileData"), name, Encoding.ASCII.GetBytes("DBMS,Server Name,Instance Name,Database Name\r\nMySQL,srv1,Default,sales\r\n"));
            Assert.Contains("Error: Can not upload the file, please try later or contact support@vendor.example.", html);
            string saved = Path.Combine(Web, "UploadFile/ImportData", name);
            Assert.True(File.Exists(saved), "the uploaded file was not saved before the driver was asked");

            browser.Post(FieldName(browser, "cmdClear"));
            Assert.False(File.Exists(saved));
        }

        [Fact]
        public void DatabaseDiscoveryFailsAtTheSqlBrowserAndUploadsNothing()
        {
            var browser = site.AdminBrowser();
            string html = browser.Open("DataCapture/DatabaseInformation");
            html = browser.Post(FieldName(browser, "cmdGet"), new Dictionary<string, string> { { FieldName(browser, "txtLogin"), "sa" }, { FieldName(browser, "txtPassword"), "pw" } });
            Assert.Matches("class=\"error\">Error: The method or operation is not implemented.<", html);
            browser.Post(FieldName(browser, "cmdUpload"));
            Assert.Contains("Error: Not saved.", browser.Alerts());
        }

        [Fact]
        public void SystemInformationAsksForTheWindowsLoginThenFailsAtWmi()
        {
            // Mono's FastCGI server names the local visitor "localhost", not 127.0.0.1, so the code asks for a login.
            var browser = site.AdminBrowser();
            string html = browser.Open("DataCapture/SystemInformation");
            Assert.Contains(">localhost</span>", html);
            html = browser.Post(FieldName(browser, "cmdGet"));
            Assert.Matches("RequiredFieldValidator1\"[^>]*>\\*<", html);
            // Mono's System.Management throws at the first option the code sets, before its own try.
            var error = Assert.Throws<Exception>(() => browser.Post(FieldName(browser, "cmdGet"), new Dictionary<string, string> {
                { FieldName(browser, "txtUserName"), "administrator" }, { FieldName(browser, "txtPassword"), "pw" } }));
            Assert.Contains("System.NotImplementedException", error.Message);
            Assert.Contains("UserControls_DataCapture_SystemInformation.cmdGet_Click", error.Message);
        }

        [Fact]
        public void SystemInformationUploadAddsTheServerThenUpdatesItByName()
        {
            string name = "cap-" + tag;
            foreach (string os in new[] { "Windows Server 2003", "Windows Server 2008" })
            {
                var browser = site.AdminBrowser();
                string html = browser.Open("DataCapture/SystemInformation");
                browser.Post(FieldName(browser, "cmdUpload"), new Dictionary<string, string> {
                    { FieldName(browser, "txtServerName"), os.EndsWith("3") ? name : " " + name.ToUpper() + " " }, { FieldName(browser, "txtIPAddress"), "10.0.0.7" },
                    { FieldName(browser, "txtOS"), os }, { FieldName(browser, "txtNumberofCPUs"), "4" }, { FieldName(browser, "txtPhysicalMemory"), "7.5" } });
                Assert.Contains("Success: Saved.", browser.Alerts());
            }
            DataTable rows = Rows("ServerName, OS, NumberofCPUs, PhysicalMemory, IPAddress, UpdatedBy", "OS_Server", string.Format("upper(ServerName) = upper('{0}')", name));
            Assert.Equal(1, rows.Rows.Count);
            Assert.Equal(name.ToUpper(), rows.Rows[0]["ServerName"]);
            Assert.Equal("Windows Server 2008", rows.Rows[0]["OS"]);
            Assert.Equal(4, Convert.ToInt32(rows.Rows[0]["NumberofCPUs"]));
            Assert.Equal(7.5m, Convert.ToDecimal(rows.Rows[0]["PhysicalMemory"]));
            Assert.NotEqual(DBNull.Value, rows.Rows[0]["UpdatedBy"]);

            // Another name uploaded from the same page adds a second server instead of renaming the first.
            var page = site.AdminBrowser();
            page.Open("DataCapture/SystemInformation");
            foreach (string server in new[] { name + "a", name + "b" })
                page.Post(FieldName(page, "cmdUpload"), new Dictionary<string, string> { { FieldName(page, "txtServerName"), server } });
            Assert.Equal(2, Rows("ServerName", "OS_Server", string.Format("ServerName in ('{0}a', '{0}b')", name)).Rows.Count);
        }

        /// <summary>The import page's own row rules, called directly (their data comes only through the drivers).</summary>
        private class ImportRules : UserControls_DataCapture_ImportData
        {
            public string Check(string dbms, string server, string instance, string database, out bool upload)
            {
                return CheckRecords(dbms, server, instance, database, out upload);
            }
            public string Field(string header) { return FilterForField(header); }
            public string Architecture(string value) { return JudgeServerArchitecture(value); }
        }

        [Fact]
        public void ImportRowsNeedTheFourKeysAndHeadersAndArchitecturesAreNormalised()
        {
            var rules = new ImportRules();
            bool upload;
            Assert.Equal("Pending", rules.Check("MySQL", "srv1", "Default", "sales", out upload));
            Assert.True(upload);
            Assert.Equal("Check Field(s):<br/>DBMS Not Null<br/>Database Name Not Null<br/>", rules.Check("", "srv1", "Default", "", out upload));
            Assert.False(upload);
            Assert.Equal("serverosversion", rules.Field("server o/s version"));
            Assert.Equal("servercpuconfiguration", rules.Field("server cpu configuration (ghz)"));
            Assert.Equal("64-bit", rules.Architecture("64-BIT"));
            Assert.Equal("--", rules.Architecture("x86"));
        }
    }
}
