using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Raltatix.Model;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>What the contact, application and server tests share: a business unit for their forms to pick, written through Service.Insert.</summary>
    public abstract class ContactsArea : SiteTest
    {
        protected ContactsArea(SiteFixture site) : base(site)
        {
        }

        protected static int AddUnit(string division, string department, string group)
        {
            return svc.Insert("DB_BusinessUnits", "Division, Department, [Group]", string.Format("'{0}', '{1}', '{2}'", division, department, group));
        }
    }

    /// <summary>Contacts: list, search, add, edit, view, delete.</summary>
    [Collection("Site")]
    public class ContactsTests : ContactsArea
    {
        public ContactsTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void ContactsAreAddedSearchedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int unit = AddUnit("Div" + tag, "Ops", "DBA");
            b.Open("Contacts/UC_CL_ContactList");
            b.Post(P + "BtAdd");
            Assert.EndsWith("Page=Contacts/UC_CL_ContactEdit", b.Url.Query);
            b.Post(P + "cmdStore", F(P + "txtFirstName", "Grace", P + "txtLastName", "Hopper" + tag, P + "DDContactType", "External",
                P + "txtTitle", "Admiral", P + "txtEmailAddress", "grace@example.com", P + "txtUnitTypeID", unit));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Contacts/UC_CL_ContactEdit");
            b.Post(P + "cmdStore", F(P + "txtFirstName", "GRACE", P + "txtLastName", "hopper" + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("Contacts/UC_CL_ContactList");
            b.Post(P + "btnSearch", F(P + "txtName", "hopper" + tag, P + "txtContactType", "extern"));
            int id = ListedIds(b, "UC_CL_ContactEdit").Single();
            Assert.Contains(id + " Grace Hopper" + tag + " External Admiral", Text(b));
            b.Post(P + "btnSearch", F(P + "txtTitle", "General"));
            Assert.Empty(ListedIds(b, "UC_CL_ContactEdit"));

            b.Get("Content.aspx?page=Contacts/UC_CL_ContactEdit&ID=" + id);
            Assert.Equal(unit.ToString(), SiteClient.FormFields(b.Html)[P + "txtUnitTypeID"]);
            b.Post(P + "cmdStore", F(P + "txtTitle", "Rear Admiral"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Contacts/UC_CL_ContactView&ID=" + id);
            Assert.Contains("Title Rear Admiral Business Unit ID " + unit + " Division Div" + tag + " Department Ops Group DBA", Text(b));

            b.Open("Contacts/UC_CL_ContactList");
            b.Post(P + "btnSearch", F(P + "txtName", "hopper" + tag));
            DeleteRow(b);
            Assert.DoesNotContain("Hopper" + tag, b.Html);
            Assert.Equal(0, svc.CL_ContactList_GetByID(id).Tables[0].Rows.Count);
        }

        [Fact]
        public void AContactThatADatabaseNamesIsNotDeletedAndAnUnusedOneIs()
        {
            var b = site.AdminBrowser();
            int used = Insert("CL_ContactList", "FirstName", "Dana", "LastName", "Used" + tag);
            int free = Insert("CL_ContactList", "FirstName", "Evan", "LastName", "Free" + tag);
            Insert("DB_DatabaseDetail", "DatabaseName", "DB" + tag, "PrimaryDBAID", used);
            b.Open("Contacts/UC_CL_ContactList");
            b.Post(P + "btnSearch", F(P + "txtName", "used" + tag));
            DeleteRow(b);
            Assert.Contains("Error: Child Records Exist..", b.Alerts());
            Assert.Equal(1, svc.CL_ContactList_GetByID(used).Tables[0].Rows.Count);
            b.Post(P + "btnSearch", F(P + "txtName", "free" + tag));
            DeleteRow(b);
            Assert.Empty(b.Alerts());
            Assert.Equal(0, svc.CL_ContactList_GetByID(free).Tables[0].Rows.Count);
        }
    }

    /// <summary>The paged pickers of contacts and applications.</summary>
    [Collection("Site")]
    public class PickersTests : SiteTest
    {
        public PickersTests(SiteFixture site) : base(site)
        {
        }

        private static List<string> Picked(SiteClient b, string attribute)
        {
            return Regex.Matches(b.Html, "<input[^>]*strID=[^>]*>").Cast<Match>().Select(m => SiteClient.Attr(m.Value, attribute)).ToList();
        }

        [Fact]
        public void TheContactPickerFindsContactsByNameAndEmailAndRunsNoConditionTheSiteDidNotWrite()
        {
            var b = site.AdminBrowser();
            int grace = svc.CL_ContactList_Insert(new CL_ContactListModel { FirstName = "Grace", LastName = "H" + tag, ContactType = "Vendor", EmailAddress = "grace@" + tag });
            int alan = svc.CL_ContactList_Insert(new CL_ContactListModel { FirstName = "Alan", LastName = "T" + tag, ContactType = "Internal", EmailAddress = "alan@" + tag });
            b.Open("Contacts/UC_SelectContact&selecttype=true");
            b.Post(P + "cmdSearch", F(P + "txtUserName", "grace h" + tag));
            Assert.Equal(new[] { grace.ToString() }, Picked(b, "strID"));
            Assert.Equal("grace@" + tag, Picked(b, "EmailAddress").Single());
            Assert.Contains("type=\"checkbox\"", b.Html);
            b.Post(P + "cmdSearch", F(P + "txtUserName", "", P + "txtEmailAddress", "@" + tag));
            Assert.Equal(new[] { grace.ToString(), alan.ToString() }, Picked(b, "strID"));

            b.Open("Contacts/UC_SelectContact");
            b.Post(P + "cmdSearch", F(P + "txtUserName", "alan t" + tag));
            Assert.Equal(new[] { "Alan" }, Picked(b, "FirstName"));
            Assert.Contains("type=\"radio\"", b.Html);
            // The extra filter a page hands a picker is signed by the site; a plain one is refused.
            Assert.Throws<Exception>(() => b.Open("Contacts/UC_SelectContact&condition=" + WebUtility.UrlEncode("ContactType = 'Internal'")));
        }

        [Fact]
        public void TheApplicationPickerFindsApplicationsByNameProductPriorityAndStatus()
        {
            var b = site.AdminBrowser();
            int product = Insert("CO_Products", "ProductName", "Product " + tag);
            Func<string, string, string, int> add = (name, priority, status) => Insert("APP_Applications",
                "ApplicationName", name + tag, "ProductID", product, "PatchLevel", "1.0", "Priority", priority, "Status", status);
            int payroll = add("Payroll", "High", "Active"), crm = add("CRM", "Low", "Active"), old = add("Old", "High", "Decommissioned");
            b.Open("APP_Database_Server/Application/SelectApplicationByPage&selecttype=true");
            b.Post(P + "cmdSearch", F(P + "ddlProduct", product));
            Assert.Equal(new[] { payroll.ToString(), crm.ToString(), old.ToString() }, Picked(b, "strID"));
            Assert.Equal(new[] { "Payroll" + tag, "CRM" + tag, "Old" + tag }, Picked(b, "ApplicationName"));
            b.Post(P + "cmdSearch", F(P + "ddlPriority", "Low"));
            Assert.Equal(new[] { crm.ToString() }, Picked(b, "strID"));

            b.Open("APP_Database_Server/Application/SelectApplicationByPage");
            b.Post(P + "cmdSearch", F(P + "txtApplicationName", "old" + tag, P + "ddlStatus", "Decommissioned"));
            Assert.Equal(new[] { old.ToString() }, Picked(b, "strID"));
            Assert.Equal(product.ToString(), Picked(b, "ProductID").Single());
        }
    }

    /// <summary>Applications and application architecture: list, search, add, edit, view, delete.</summary>
    [Collection("Site")]
    public class ApplicationsTests : ContactsArea
    {
        public ApplicationsTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void ApplicationsAreAddedSearchedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int vendor = svc.COContactor_Insert(new CO_ContactorModel { ContactorTypeID = 1, OrganizationName = "Vendor " + tag });
            int product = Insert("CO_Products", "VendorID", vendor, "ProductName", "App " + tag);
            int unit = AddUnit("Div" + tag, "Finance", "Ledger");
            int owner = svc.CL_ContactList_Insert(new CL_ContactListModel { FirstName = "Owen", LastName = "Owner" + tag });
            b.Open("APP_Database_Server/Application/UC_ApplicationsList");
            b.Post(P + "cmdAdd");
            var app = F(P + "hidProductID", product, P + "txtProductName", "App " + tag, P + "txtApplicationName", "App " + tag,
                P + "txtPatchLevel", "12.2", P + "dtbGoLiveDate", "01-02-2020", P + "DDPriority", "High", P + "ddlStatus", "Active",
                P + "txtBusinessUnitID", unit, P + "ddlITOwnerID", owner);
            b.Post(P + "cmdStore", app);
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Contains("FoldTypeID=9&amp;", b.Html);
            b.Open("APP_Database_Server/Application/UC_ApplicationEdit");
            b.Post(P + "cmdStore", app);
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("APP_Database_Server/Application/UC_ApplicationsList");
            b.Post(P + "cmdSearch", F(P + "txtDvision", "div" + tag, P + "txtVendor", "vendor " + tag, P + "ddlPriority", "High"));
            int id = ListedIds(b, "UC_ApplicationEdit").Single();
            Assert.Contains(id + " App " + tag + " Vendor " + tag + " 12.2 Div" + tag + " High Active", Text(b));
            b.Post(P + "cmdSearch", F(P + "txtDvision", "Sales" + tag));
            Assert.Empty(ListedIds(b, "UC_ApplicationEdit"));

            b.Get("Content.aspx?page=APP_Database_Server/Application/UC_ApplicationEdit&ID=" + id);
            Assert.Equal(owner.ToString(), SiteClient.FormFields(b.Html)[P + "ddlITOwnerID"]);
            b.Post(P + "cmdStore", F(P + "ddlStatus", "Decommissioned", P + "dtbDecommissionedOn", "06-30-2024"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("APP_Database_Server/Application/UC_ApplicationView&ID=" + id);
            Assert.Contains("Product App " + tag + " Patch Level 12.2", Text(b));
            Assert.Contains("Status Decommissioned Business Unit ID " + unit + " Division Div" + tag + " Department Finance Group Ledger", Text(b));
            Assert.Contains("IT Owner Owen Owner" + tag, Text(b));
            Assert.Contains("UC_CL_ContactView&amp;ID=" + owner + "&#39;", b.Html);
            Assert.Contains("Decommissioned On 06-30-2024", Text(b));

            b.Open("APP_Database_Server/Application/UC_ApplicationsList");
            b.Post(P + "cmdSearch", F(P + "txtApplicationName", tag));
            DeleteRow(b);
            Assert.Empty(ListedIds(b, "UC_ApplicationEdit"));
            Assert.Equal(0, svc.APP_Application_SelectByPK(id).Tables[0].Rows.Count);
        }

        [Fact]
        public void AnApplicationThatAnIssueNamesIsNotDeletedAndKeepsItsDatabaseLinks()
        {
            var b = site.AdminBrowser();
            int app = Insert("APP_Applications", "ApplicationName", "App " + tag);
            Insert("CO_DatabaseDetailAndApplications", "DatabaseDetailID", Insert("DB_DatabaseDetail", "DatabaseName", "DB" + tag), "ApplicationID", app);
            Insert("IL_IssueDetails", "SystemType", "Application", "ApplicationID", app, "IssueName", "Issue " + tag);
            b.Open("APP_Database_Server/Application/UC_ApplicationsList");
            b.Post(P + "cmdSearch", F(P + "txtApplicationName", tag));
            DeleteRow(b);
            Assert.Contains("Error: Child Records Exist..", b.Alerts());
            Assert.Equal(1, svc.APP_Application_SelectByPK(app).Tables[0].Rows.Count);
            Assert.Equal(1, Rows("*", "CO_DatabaseDetailAndApplications", "ApplicationID = " + app).Rows.Count);
        }

        [Fact]
        public void ArchitecturesAreAddedListedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            b.Open("APP_Database_Server/Application/UC_APPArchitectureList");
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + "ddlType", "Mainframe", P + "txtSubType", "Batch " + tag, P + "txtPlatform", "COBOL", P + "txtDetail", "JCL"));
            Assert.Contains("Success: Updated.", b.Alerts());
            Assert.Contains("FoldTypeID=10&amp;", b.Html);
            b.Open("APP_Database_Server/Application/UC_APPArchitectureEdit");
            b.Post(P + "cmdStore", F(P + "ddlType", "Mainframe", P + "txtSubType", "BATCH " + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("APP_Database_Server/Application/UC_APPArchitectureList");
            b.Post(P + "cmdSearch", F(P + "ddlType", "Mainframe"));
            int id = ListedIds(b, "UC_APPArchitectureEdit").Max();
            Assert.Contains(id + " Mainframe Batch " + tag + " COBOL", Text(b));
            b.Post(P + "cmdSearch", F(P + "ddlType", "Desktop"));
            Assert.DoesNotContain(id, ListedIds(b, "UC_APPArchitectureEdit"));

            b.Get("Content.aspx?page=APP_Database_Server/Application/UC_APPArchitectureEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "txtSDK", "z/OS SDK"));
            Assert.Contains("Success: Updated.", b.Alerts());
            b.Open("APP_Database_Server/Application/UC_APPArchitectureView&ID=" + id);
            Assert.Contains("Sub Type Batch " + tag + " Development Platform COBOL Platform Version SDK z/OS SDK Detail JCL", Text(b));
            Assert.Contains("onclick=\"self.close();\"", b.Html);

            b.Open("APP_Database_Server/Application/UC_APPArchitectureList");
            b.Post(P + "cmdSearch", F(P + "ddlType", "Mainframe"));
            DeleteRow(b, ListedIds(b, "UC_APPArchitectureEdit").IndexOf(id));
            Assert.DoesNotContain(id, ListedIds(b, "UC_APPArchitectureEdit"));
        }
    }

    /// <summary>Servers: list, search, add, edit, view, delete.</summary>
    [Collection("Site")]
    public class ServersTests : ContactsArea
    {
        public ServersTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void ServersAreAddedSearchedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int vendor = svc.COContactor_Insert(new CO_ContactorModel { ContactorTypeID = 1, OrganizationName = "Vendor " + tag });
            int unit = AddUnit("Div" + tag, "IT", "Hosting");
            int admin = svc.CL_ContactList_Insert(new CL_ContactListModel { FirstName = "Sam", LastName = "Sysadmin" + tag });
            b.Open("APP_Database_Server/Servers/UC_OSServerList");
            b.Post(P + "btAdd");
            var server = F(P + "txtServerName", "db-" + tag, P + "ddlVendorID", vendor, P + "txtOS", "Linux", P + "txtNumberofCPUs", "8",
                P + "txtPhysicalMemory", "64.5", P + "ddlPriority", "Low", P + "dtbCommissionedOn", "02-01-2021", P + "txtBusinessUnitID", unit, P + "ddlPrimarySystemAdmin", admin);
            b.Post(P + "cmdStore", server);
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Contains("FoldTypeID=11&amp;", b.Html);
            b.Open("APP_Database_Server/Servers/UC_OSServerEdit");
            b.Post(P + "cmdStore", F(P + "txtServerName", "DB-" + tag));
            Assert.Contains("Error: Server Already Exists.", b.Alerts());
            b.Post(P + "cmdStore", F(P + "txtServerName", "", P + "txtNumberofCPUs", "eight"));
            Assert.Empty(b.Alerts());

            b.Open("APP_Database_Server/Servers/UC_OSServerList");
            b.Post(P + "cmdSearch", F(P + "txtVendor", "vendor " + tag, P + "txtDivision", "div" + tag, P + "txtOS", "lin", P + "ddlPriority", "Low"));
            int id = ListedIds(b, "UC_OSServerEdit", "ServerID").Single();
            Assert.Contains(id + " db-" + tag + " Linux Vendor " + tag + " Div" + tag + " Low Active", Text(b));
            b.Post(P + "cmdSearch", F(P + "txtOS", "Windows"));
            Assert.Empty(ListedIds(b, "UC_OSServerEdit", "ServerID"));

            b.Get("Content.aspx?page=APP_Database_Server/Servers/UC_OSServerEdit&ServerID=" + id);
            Assert.Equal(vendor.ToString(), SiteClient.FormFields(b.Html)[P + "ddlVendorID"]);
            b.Post(P + "cmdStore", F(P + "txtAlias", "primary-" + tag));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("APP_Database_Server/Servers/UC_OSServerView&ServerID=" + id);
            Assert.Contains("Server Name db-" + tag + " Alias primary-" + tag + " Vendor Vendor " + tag, Text(b));
            Assert.Contains("Number of CPUs 8", Text(b));
            Assert.Contains("Commissioned On 02-01-2021", Text(b));
            Assert.Contains("Division Div" + tag + " Department IT Group Hosting", Text(b));
            Assert.Contains("Primary System Admin Sam Sysadmin" + tag, Text(b));

            b.Open("APP_Database_Server/Servers/UC_OSServerList");
            b.Post(P + "cmdSearch", F(P + "txtServerName", tag));
            DeleteRow(b);
            Assert.Empty(ListedIds(b, "UC_OSServerEdit", "ServerID"));
        }
    }

    /// <summary>Business units, business categories and compliance regulations.</summary>
    [Collection("Site")]
    public class BusinessUnitsTests : SiteTest
    {
        public BusinessUnitsTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void BusinessUnitsAreAddedSearchedEditedViewedPickedAndDeleted()
        {
            var b = site.AdminBrowser();
            b.Open("APP_Database_Server/UC_BusinessUnitList");
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + "txtDivision", "Div" + tag, P + "txtDepartment", "Finance", P + "txtGroup", "Payables", P + "txtNotes", "AP"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("APP_Database_Server/UC_BusinessUnitEdit");
            b.Post(P + "cmdStore", F(P + "txtDivision", "DIV" + tag, P + "txtDepartment", "finance", P + "txtGroup", "payables"));
            const string unique = "Division, Department, Group must be unique and no two rows with the same values can exist.";
            Assert.Contains(unique, b.Alerts());
            b.Post(P + "cmdStore", F(P + "txtDivision", "Div" + tag, P + "txtDepartment", "Treasury"));
            Assert.Contains("Success: Saved.", b.Alerts());

            b.Open("APP_Database_Server/UC_BusinessUnitList");
            b.Post(P + "cmdSearch", F(P + "txtDivision", "div" + tag, P + "txtGroup", "pay"));
            List<int> ids = ListedIds(b, "UC_BusinessUnitEdit");
            Assert.Equal(2, ids.Count);
            b.Get("Content.aspx?Page=APP_Database_Server/UC_BusinessUnitEdit&ID=" + ids.Max());
            b.Post(P + "cmdStore", F(P + "txtDepartment", "Finance"));
            Assert.Contains(unique, b.Alerts());
            b.Post(P + "cmdStore", F(P + "txtDepartment", "Treasury", P + "txtGroup", "Cash"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("APP_Database_Server/UC_businessUnitView&ID=" + ids.Max());
            Assert.Contains("Division Div" + tag + " Department Treasury Group Cash", Text(b));

            b.Open("APP_Database_Server/UC_BusinessUnitSelect");
            b.Post(P + "Search", F(P + "txtDivision", "div" + tag, P + "txtDepartment", "treas"));
            Assert.Contains("ReturnToParent('" + ids.Max() + "','Div" + tag + "','Treasury','Cash')", WebUtility.HtmlDecode(b.Html));
            Assert.DoesNotContain("'Payables'", WebUtility.HtmlDecode(b.Html));

            b.Open("APP_Database_Server/UC_BusinessUnitList");
            b.Post(P + "cmdSearch", F(P + "txtDivision", "div" + tag, P + "txtGroup", "cash"));
            DeleteRow(b);
            Assert.Empty(ListedIds(b, "UC_BusinessUnitEdit"));
        }

        [Fact]
        public void ABusinessUnitThatAServerNamesIsNotDeleted()
        {
            var b = site.AdminBrowser();
            int unit = svc.Insert("DB_BusinessUnits", "Division", "'Div" + tag + "'");
            Insert("OS_Server", "ServerName", "srv-" + tag, "BusinessUnitID", unit);
            b.Open("APP_Database_Server/UC_BusinessUnitList");
            b.Post(P + "cmdSearch", F(P + "txtDivision", "div" + tag));
            DeleteRow(b);
            Assert.Contains("Error: Child Records Exist..", b.Alerts());
            Assert.Equal(1, Rows("*", "DB_BusinessUnits", "UnitTypeID = " + unit).Rows.Count);
        }

        [Theory]
        [InlineData("UC_Category", "txtCategory", "txtNotes", "Notes")]
        [InlineData("UC_ComplianceRegulations", "txtCompliance", "txtDescription", "Description")]
        public void CategoriesAndRegulationsAreAddedEditedViewedAndDeleted(string page, string name, string note, string noteLabel)
        {
            var b = site.AdminBrowser();
            string list = "APP_Database_Server/" + page + "List", edit = "APP_Database_Server/" + page + "Edit";
            b.Open(list);
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + name, "Name " + tag, P + note, "first"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open(edit);
            b.Post(P + "cmdStore", F(P + name, "NAME " + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());
            b.Post(P + "cmdStore", F(P + name, ""));
            Assert.Empty(b.Alerts());

            b.Open(list);
            b.Post(P + "cmdSearch", F(P + name, tag));
            int id = ListedIds(b, page + "Edit").Single();
            b.Get("Content.aspx?Page=" + edit + "&ID=" + id);
            b.Post(P + "cmdStore", F(P + note, "second"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("APP_Database_Server/" + page + "View&ID=" + id);
            Assert.Contains("Name " + tag + " " + noteLabel + " second", Text(b));

            b.Open(list);
            b.Post(P + "cmdSearch", F(P + name, tag));
            DeleteRow(b);
            Assert.Empty(ListedIds(b, page + "Edit"));
        }
    }
}
