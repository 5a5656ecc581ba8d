using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>The reports as a user meets them: parameter page, report, exports, print, the home page charts.</summary>
    [Collection("Site")]
    public class ReportsTests : SiteTest
    {
        /// <summary>The tag of the rows that <see cref="Seed"/> makes once for all the tests of the class.</summary>
        private static readonly string Tag = NewTag();
        private static readonly Lazy<Dictionary<string, int>> Ids = new Lazy<Dictionary<string, int>>(Seed);

        public ReportsTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>Inventory and licences of one product, each with an empty twin, as the other areas' pages write them.</summary>
        private static Dictionary<string, int> Seed()
        {
            var d = new Dictionary<string, int>();
            int admin = Id("select ID from Sys_Users where LoginName = 'administrator'");
            d["vendor"] = Insert("CO_Contactor", "ContactorTypeID", 1, "OrganizationName", "Vendor " + Tag);
            d["product"] = Insert("CO_Products", "VendorID", d["vendor"], "ProductName", "Product " + Tag);
            d["product0"] = Insert("CO_Products", "VendorID", d["vendor"], "ProductName", "Product0 " + Tag);
            d["unit"] = Insert("DB_BusinessUnits", "Division", "Div " + Tag, "Department", "Dept", "Group", "Grp");
            d["unit0"] = Insert("DB_BusinessUnits", "Division", "Empty " + Tag, "Department", "Dept", "Group", "Grp");
            d["server"] = Insert("OS_Server", "ServerName", "srv-" + Tag, "OS", "OS " + Tag, "ServerArchitecture", "64-bit", "StorageType", "SAN", "BusinessUnitID", d["unit"]);
            d["server0"] = Insert("OS_Server", "ServerName", "srv0-" + Tag);
            d["dbms"] = Insert("DB_DBMSType", "DBVendor", "Vendor " + Tag, "DBMS", "DBMS " + Tag);
            d["dbms0"] = Insert("DB_DBMSType", "DBVendor", "Vendor " + Tag, "DBMS", "DBMS0 " + Tag);
            d["app"] = Insert("APP_Applications", "ApplicationName", "App " + Tag, "ProductID", d["product"], "BusinessUnitID", d["unit"]);
            d["app0"] = Insert("APP_Applications", "ApplicationName", "App0 " + Tag);
            int owner = Insert("CL_ContactList", "SystemUserID", admin, "FirstName", "Ada");
            d["db1"] = Insert("DB_DatabaseDetail", "DBMSTypeID", d["dbms"], "DatabaseName", "proddb-" + Tag, "ServerNameID", d["server"], "DatabaseSize", 50m,
                "DatabaseCategory", "Production", "Priority", "High", "Status", "Active", "ITOwnerID", owner);
            d["db2"] = Insert("DB_DatabaseDetail", "DBMSTypeID", d["dbms"], "DatabaseName", "testdb-" + Tag, "ServerNameID", d["server"], "DatabaseSize", 5m,
                "DatabaseCategory", "Cat " + Tag, "Priority", "Pri " + Tag, "Status", "Active", "ITOwnerID", owner, "ParentDatabase", d["db1"]);
            Insert("CO_DatabaseDetailAndApplications", "DatabaseDetailID", d["db1"], "ApplicationID", d["app"]);
            Insert("CO_DatabaseDetailAndApplications", "DatabaseDetailID", d["db2"], "ApplicationID", d["app"]);
            Insert("FZ_DataGrowthTracking", "DatabaseDetailID", d["db1"], "Date", "2009-03-15", "Time", "2009-03-15 10:30:00", "DatabaseTotalAllocatedSpace", 60m);
            int model = Insert("App_LicenseModels", "ModelName", "Model " + Tag, "ProductID", d["product"]);
            Insert("APP_Licenses", "LicenseModelID", model, "Status", "Active", "Unit", 4, "MultiplyingFactor", 2.5m, "AmountPaid", 1200m, "MaintenanceSupportCost", 300m);
            Insert("APP_LicenseRenewals", "LicenseModelID", model, "RenewedOn", "2009-03-15", "Amount", 400m);
            Insert("APP_LicenseUsage", "LicenseModelID", model, "ServerID", d["server"], "BusinessUnitID", d["unit"], "Status", "Active", "TotalLicenses", 3m, "InstallationType", "Production");
            return d;
        }

        /// <summary>
        /// Sets the parameter page's fields ("ddlX={id}&amp;txtY=..") and opens the report as its button does
        /// (OpenReport in js/common.js); a chosen list value must be one the page offers.
        /// </summary>
        private static string Run(SiteClient b, string name, string values)
        {
            var set = values.Split('&').Select(kv => kv.Split('=')).ToDictionary(kv => kv[0], kv => Regex.Replace(kv[1], @"\{(\w+)\}", m => m.Groups[1].Value == "tag" ? Tag : Ids.Value[m.Groups[1].Value].ToString()));
            b.Open("Report/" + name + "Parameter");
            if (set.ContainsKey("ddlVendor"))
                b.Post(null, F("__EVENTTARGET", P + "ddlVendor", P + "ddlVendor", set["ddlVendor"]));
            Match open = Regex.Match(WebUtility.HtmlDecode(b.Html), @"OpenReport\('([^']*)', '([^']*)'\)");
            Dictionary<string, string> form = SiteClient.FormFields(b.Html);
            string url = "WebReport.aspx?page=" + open.Groups[1].Value + "&name=" + name + "Report";
            foreach (string[] kv in open.Groups[2].Value.Split('&').Select(kv => kv.Split('=')))
            {
                string value = set.ContainsKey(kv[1]) ? set[kv[1]] : form[form.ContainsKey(P + kv[1]) ? P + kv[1] : kv[1]];
                if (kv[1].StartsWith("ddl"))
                    Assert.Matches("<option[^>]*value=\"" + Regex.Escape(value) + "\"", b.Html);
                url += "&" + kv[0] + "=" + Uri.EscapeDataString(value);
            }
            return Text(b.Get(url));
        }

        [Theory]
        [InlineData("ApplicationsUnit", "ddlGroup={unit}", "ddlGroup={unit0}", "App {tag}")]
        [InlineData("DatabasesUnit", "ddlGroup={unit}", "ddlGroup={unit0}", "testdb-{tag}")]
        [InlineData("ServersUnit", "ddlGroup={unit}", "ddlGroup={unit0}", "srv-{tag}")]
        [InlineData("DatabaseApplication", "ddlApplication={app}", "ddlApplication={app0}", "testdb-{tag}")]
        [InlineData("DatabaseCategory", "ddlCategory=Production", "ddlCategory=Peer", "proddb-{tag}")]
        [InlineData("DatabaseGrowthTracking", "ddlDBVendor={dbms}", "ddlDBVendor={dbms0}", "03-15-2009 10:30:00")]
        [InlineData("DatabasePriority", "ddlPriority=High", "ddlPriority=None", "proddb-{tag}")]
        [InlineData("DatabaseProduction", "hidDatabaseDetailID={db1}", "hidDatabaseDetailID={db2}", "testdb-{tag}")]
        [InlineData("DatabaseServerArchitecture", "ddlArchitecture=64-bit&txtOS=OS {tag}", "ddlArchitecture=32-bit&txtOS=OS {tag}", "testdb-{tag}")]
        [InlineData("DatabaseServer", "ddlServer={server}", "ddlServer={server0}", "proddb-{tag}")]
        [InlineData("DatabaseSize", "txtFrom=40&txtTo=60", "txtFrom=100000000&txtTo=", "proddb-{tag}")]
        [InlineData("DatabaseStatus", "ddlStatus=Active", "ddlStatus=Archived", "proddb-{tag}")]
        [InlineData("DatabaseStorageType", "ddlStorageType=SAN", "ddlStorageType=CIM", "proddb-{tag}")]
        [InlineData("DatabaseVendor", "ddlDBVendor={dbms}", "ddlDBVendor={dbms0}", "proddb-{tag}")]
        [InlineData("LicenseInstallation", "ddlVendor={vendor}&ddlProduct={product}&ddlInstallation=Production", "ddlVendor={vendor}&ddlProduct={product0}&ddlInstallation=Production", "Total Cost: 1500.00")]
        [InlineData("LicenseRenewal", "ddlVendor={vendor}&ddlProduct={product}&txtFrom=03-01-2009&txtTo=03-31-2009", "ddlVendor={vendor}&ddlProduct={product}&txtFrom=04-01-2009&txtTo=04-30-2009", "Amount Paid to Renew Licenses: 400.00")]
        [InlineData("LicenseServer", "ddlVendor={vendor}&ddlProduct={product}&ddlServer={server}", "ddlVendor={vendor}&ddlProduct={product}&ddlServer={server0}", "srv-{tag}")]
        [InlineData("LicenseUnit", "ddlVendor={vendor}&ddlProduct={product}&ddlGroup={unit}", "ddlVendor={vendor}&ddlProduct={product}&ddlGroup={unit0}", "Div {tag}")]
        [InlineData("LicenseVendor", "ddlVendor={vendor}&ddlProduct={product}", "ddlVendor={vendor}&ddlProduct={product0}", "Licenses Used: 3.00")]
        public void EachReportOpensFromItsParameterPageWithRowsOrNone(string name, string rows, string none, string expected)
        {
            var b = site.AdminBrowser();
            expected = expected.Replace("{tag}", Tag);
            Assert.Contains(expected, Run(b, name, rows));
            string text = Run(b, name, none);
            Assert.Contains("No Data Found.", text);
            Assert.DoesNotContain(expected, text);
        }

        [Fact]
        public void AReportIsExportedToExcelHtmlAndWordAndPrinted()
        {
            var b = site.AdminBrowser();
            Run(b, "DatabaseVendor", "ddlDBVendor={dbms}");
            string report = b.Html;
            foreach (string[] export in new[] { new[] { "Excel", "application/vnd.ms-excel", ".xls" }, new[] { "HTML", "text/html", ".htm" }, new[] { "Word", "application/msword", ".doc" } })
            {
                string href = WebUtility.HtmlDecode(Regex.Match(report, "href=\"([^\"]*)\">" + export[0] + "<").Groups[1].Value);
                Assert.Contains("<td>proddb-" + Tag + "</td>", b.Get(href));
                Assert.StartsWith(export[1], string.Join(";", b.Response.Content.Headers.GetValues("Content-Type")));
                Assert.Matches("attachment; ?filename=Report_DatabaseVendorReport_\\d{14}\\" + export[2], string.Join(";", b.Response.Content.Headers.GetValues("Content-Disposition")));
            }
            string print = WebUtility.HtmlDecode(Regex.Match(report, "href=\"([^\"]*)\"[^>]*>Print<").Groups[1].Value);
            Assert.Contains("<td>proddb-" + Tag + "</td>", b.Get(print));
            Assert.Contains("window.print()", b.Html);
        }

        [Fact]
        public void LicenceReportsWithoutAProductGoToTheErrorPage()
        {
            var b = site.AdminBrowser();
            b.Get("WebReport.aspx?page=Report/LicenseVendorReport&name=LicenseVendorReport&ProductID=");
            Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
            Assert.Contains("Query string has error.", Text(b.Html));
        }

        [Fact]
        public void TheHomePageChartsMyDatabasesByCategoryAndPriority()
        {
            Assert.True(Ids.Value.Count > 0);
            string home = site.AdminBrowser().Open("UC_Homepage");
            Assert.Contains("<td>Cat " + Tag + "</td><td>1</td>", home);
            Assert.Contains("<td>Pri " + Tag + "</td><td>1</td>", home);
        }
    }
}
