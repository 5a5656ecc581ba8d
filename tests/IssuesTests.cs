using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Raltatix.Tool;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>What the issue log, project and alert tests share: forms, rows made as the site writes them.</summary>
    public abstract class IssueAreaTest : SiteTest
    {
        protected IssueAreaTest(SiteFixture site) : base(site)
        {
        }

        protected static string Today
        {
            get { return DateTime.Today.ToString("MM-dd-yyyy"); }
        }

        /// <summary>Adds an issue through the list's Add button with the given list arguments; its id.</summary>
        protected int AddIssue(SiteClient b, string name, string listArgs = "", params object[] fields)
        {
            b.Open("IssueManagement/UC_IL_IssueDetailsList" + listArgs);
            b.Post(P + "cmdAdd");
            var f = F(fields);
            f[P + "txtIssueName"] = name;
            b.Post(P + "cmdStore", f);
            Assert.Contains("Success: Saved.", b.Alerts());
            return (int)Row("IL_IssueDetails", "IssueName = '" + name + "'")["ID"];
        }
    }

    /// <summary>The issue log as a user meets it: issues and their history, follow-ups, resolutions, lessons.</summary>
    [Collection("Site")]
    public class IssuesTests : IssueAreaTest
    {
        public IssuesTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void IssuesOnADatabaseAreAddedSearchedEditedViewedAndTheirChangesLogged()
        {
            var b = site.AdminBrowser();
            int server = Insert("OS_Server", "ServerName", "srv-" + tag);
            int dbms = Insert("DB_DBMSType", "DBVendor", "Oracle", "DBMS", "Oracle 19c");
            int db = Insert("DB_DatabaseDetail", "DBMSTypeID", dbms, "InstanceName", "ORCL", "DatabaseName", "HR" + tag, "ServerNameID", server);
            int contact = Insert("CL_ContactList", "FirstName", "Rita", "LastName", "Reporter" + tag);
            int id = AddIssue(b, "Slow " + tag, "", P + "ddlSystemType", "Database", P + "txtID", db, P + "ddlReportedByID", contact,
                P + "ddlStatus", "Open", P + "dtbDateReported", "12-01-2025", P + "txtIssueDescription", "reports crawl");
            b.Open("IssueManagement/UC_IL_IssueDetailsEdit");
            b.Post(P + "cmdStore", F(P + "txtIssueName", "SLOW " + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("IssueManagement/UC_IL_IssueDetailsList");
            b.Post(P + "cmdSearch", F(P + "txtDatabaseName", "HR" + tag));
            Assert.Contains("Database Slow " + tag + " Performance Critical High Open 12-01-2025 Rita Reporter" + tag, Text(b));
            Assert.Contains("UC_IL_IssueDetailsEdit&amp;ID=" + id + "&#39;", b.Html);
            Assert.Contains("SystemType(&#39;Content.aspx?Page=DatabaseManagement/DatabaseDetailView&amp;ID=" + db + "&#39;)", b.Html);

            b.Get("Content.aspx?Page=IssueManagement/UC_IL_IssueDetailsEdit&ID=" + id);
            Assert.Equal("HR" + tag, SiteClient.FormFields(b.Html)[P + "txtDatabaseName"]);
            b.Post(P + "cmdStore", F(P + "ddlStatus", "In Progress", P + "txtNotes", "tuning"));
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal("In Progress", Row("IL_IssueDetails", id)["Status"]);

            b.Open("IssueManagement/UC_IL_IssueDetailsView&ID=" + id);
            Assert.Contains("Database Name HR" + tag + " Database Server srv-" + tag, Text(b));
            Assert.Contains("Reported By Rita Reporter" + tag + " Status In Progress", Text(b));

            b.Open("IssueManagement/UC_IL_IssueDetailLogsList&ID=" + id);
            int log = int.Parse(Regex.Match(b.Html, @"UC_IL_IssueDetailLogView&amp;ID=(\d+)").Groups[1].Value);
            Assert.Contains("Slow " + tag + " Critical High Open", Text(b));
            b.Open("IssueManagement/UC_IL_IssueDetailLogView&ID=" + log);
            Assert.Contains("Issue ID " + id + " Related To Database", Text(b));
            Assert.Contains("Status Open", Text(b));
        }

        [Fact]
        public void IssuesAreAddedOnAServerOrAnApplicationAndListedUnderIt()
        {
            var b = site.AdminBrowser();
            int server = Insert("OS_Server", "ServerName", "srv-" + tag);
            int product = Insert("CO_Products", "ProductName", "Suite " + tag);
            int app = Insert("APP_Applications", "ApplicationName", "App " + tag, "ProductID", product);
            int onServer = AddIssue(b, "Disk " + tag, "&ServerID=" + server);
            int onApp = AddIssue(b, "Crash " + tag, "&ApplicationID=" + app);
            Assert.Equal(new object[] { "Server", server, 0 }, new[] { "SystemType", "ServerID", "ApplicationID" }.Select(c => Row("IL_IssueDetails", onServer)[c]));
            Assert.Equal(new object[] { "Application", 0, app }, new[] { "SystemType", "ServerID", "ApplicationID" }.Select(c => Row("IL_IssueDetails", onApp)[c]));

            b.Open("IssueManagement/UC_IL_IssueDetailsList&ServerID=" + server);
            Assert.Contains("Server Disk " + tag, Text(b));
            Assert.DoesNotContain("Crash " + tag, Text(b));
            b.Open("IssueManagement/UC_IL_IssueDetailsList");
            b.Post(P + "cmdSearch", F(P + "txtApplicationName", "App " + tag));
            Assert.Contains("Application Crash " + tag, Text(b));
            Assert.DoesNotContain("Disk " + tag, Text(b));
            b.Open("IssueManagement/UC_IL_IssueDetailsView&ID=" + onApp);
            Assert.Contains("Application Suite " + tag, Text(b));
        }

        [Fact]
        public void TheIssuePickerFindsIssuesByTheirServerDatabaseOrApplication()
        {
            var b = site.AdminBrowser();
            int server = Insert("OS_Server", "ServerName", "srv-" + tag);
            int id = AddIssue(b, "Picked " + tag, "&ServerID=" + server);
            b.Open("IssueManagement/UC_IL_IssueDetailsSelect");
            b.Post(P + "cmdSearch", F(P + "txtServerName", "srv-" + tag));
            Assert.Contains("strID=\"" + id + "\" IssueName=\"Picked " + tag + "\"", b.Html);
            Assert.Contains("1 records", Text(b));
            b.Post(P + "cmdSearch", F(P + "txtServerName", "", P + "txtDatabaseName", "db-" + tag));
            Assert.DoesNotContain("Picked " + tag, b.Html);
        }

        [Fact]
        public void DeletingAnIssueDeletesItsFollowUpsResolutionsAndLessonsAndLogsIt()
        {
            var b = site.AdminBrowser();
            int id = AddIssue(b, "Gone " + tag);
            Insert("IL_FollowUpActivities", "IssueDetailID", id, "ActivityTitle", "F" + tag);
            Insert("IL_IssueResolution", "IssueDetailID", id, "Summary", "R" + tag);
            Insert("IL_LessonsLearned", "IssueDetailID", id, "Summary", "L" + tag);
            b.Open("IssueManagement/UC_IL_IssueDetailsList");
            b.Post(P + "cmdSearch", F(P + "txtIssueName", "Gone " + tag));
            Assert.Contains("Warning: Child Records Will Also Get Deleted.", WebUtility.HtmlDecode(b.Html));
            DeleteRow(b);
            Assert.DoesNotContain("Gone " + tag, Text(b));
            foreach (string table in new[] { "IL_IssueDetails", "IL_FollowUpActivities", "IL_IssueResolution", "IL_LessonsLearned" })
                Assert.Empty(Rows("*", table, (table == "IL_IssueDetails" ? "ID = " : "IssueDetailID = ") + id).Rows);
            DataRow log = Row("IL_IssueDetailsLog", "IssueDetailID = " + id);
            Assert.Equal("Gone " + tag, log["IssueName"]);
            Assert.NotEqual(DBNull.Value, log["DeletedLogDate"]);
        }

        [Fact]
        public void AnIssueIsResolvedOnlyOnceItsFollowUpsAreComplete()
        {
            var b = site.AdminBrowser();
            int id = AddIssue(b, "Open " + tag);
            int follow = Insert("IL_FollowUpActivities", "IssueDetailID", id, "ActivityTitle", "F" + tag, "ActivityStatus", "In Progress");
            b.Get("Content.aspx?Page=IssueManagement/UC_IL_IssueDetailsEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "ddlStatus", "Resolved"));
            Assert.Contains("Error: One or more activities associated to this issue are not completed.", b.Alerts());
            Assert.Equal("Open", Row("IL_IssueDetails", id)["Status"]);
            svc.UpdateByText(Sql.GetUpdateSql("IL_FollowUpActivities", new Hashtable { { "ActivityStatus", "Complete" } }, "ID = " + follow));
            b.Post(P + "cmdStore", F(P + "ddlStatus", "Resolved"));
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal("Resolved", Row("IL_IssueDetails", id)["Status"]);
        }

        [Fact]
        public void AnotherUserSeesTheIssuesTheyMadeAndThoseGrantedToTheirRole()
        {
            var admin = site.AdminBrowser();
            int granted = AddIssue(admin, "Admins " + tag);
            Insert("IL_FollowUpActivities", "IssueDetailID", granted, "ActivityTitle", "Admin follow " + tag, "CreatedBy", Row("Sys_Users", "LoginName = 'administrator'")["ID"]);
            int user = Insert("Sys_Users", "LoginName", "dba" + tag, "LoginPassword", StringSecurity.EncryptString("Pw-" + tag), "FirstName", "Dee",
                "LastName", "Bee", "IsActive", true, "IsDelete", false, "CompanyID", 1);
            int role = Insert("Sys_Roles", "Name", "Role " + tag, "CompanyID", 1);
            Insert("Sys_RoleAndUser", "RoleID", role, "UserID", user, "CompanyID", 1);
            var b = new SiteClient();
            Assert.True(b.Login("dba" + tag, "Pw-" + tag));
            AddIssue(b, "Users " + tag);
            b.Open("IssueManagement/UC_IL_IssueDetailsList");
            Assert.Contains("Users " + tag, Text(b));
            Assert.DoesNotContain("Admins " + tag, Text(b));
            b.Open("IssueManagement/UC_FollowUpActivitiesList");
            Assert.DoesNotContain("Admin follow " + tag, Text(b));

            Insert("Sys_RoleAndResource", "Type", "IssueDetail", "Resource", granted.ToString(), "RoleID", role, "CompanyID", 1);
            b.Open("IssueManagement/UC_IL_IssueDetailsList");
            Assert.Contains("Admins " + tag, Text(b));
            Assert.Contains("type=IssueDetail", b.Html);
            b.Open("IssueManagement/UC_FollowUpActivitiesList");
            Assert.Contains("Admin follow " + tag, Text(b));
        }

        [Fact]
        public void TheIssueFormRefusesADatabaseIssueWithNoDatabasePickedOrATargetDateNotInMMddyyyy()
        {
            int dbms = Insert("DB_DBMSType", "DBVendor", "Oracle", "DBMS", "Pick " + tag);
            int db = Insert("DB_DatabaseDetail", "DBMSTypeID", dbms, "DatabaseName", "Db" + tag, "ServerNameID", Insert("OS_Server", "ServerName", "srv-" + tag));
            using (var browser = new Browser())
            {
                browser.Open("IssueManagement/UC_IL_IssueDetailsEdit");
                browser.Choose("ctl03_ddlSystemType", "Database");
                browser.Type("ctl03_txtIssueName", "Dated " + tag);
                browser.Click("ctl03_cmdStore");
                Assert.True(browser.Shown("ctl03_CustomValidator1"));
                browser.PickDatabase(dbms, "Db" + tag);
                browser.Type("ctl03_dtbTargetDate", "13-45-2026");
                browser.Click("ctl03_cmdStore");
                Assert.Equal(new[] { false, true }, new[] { browser.Shown("ctl03_CustomValidator1"), browser.Shown("ctl03_CustomValidator2") });
                Assert.Empty(Rows("*", "IL_IssueDetails", "IssueName = 'Dated " + tag + "'").Rows);
                browser.Type("ctl03_dtbTargetDate", "12-31-2026");
                browser.Click("ctl03_cmdStore");
                Assert.Equal("Success: Saved.", browser.Alert());
            }
            DataRow row = Row("IL_IssueDetails", "IssueName = 'Dated " + tag + "'");
            Assert.Equal(new object[] { db, new DateTime(2026, 12, 31) }, new[] { row["DatabaseDetailID"], row["TargetDate"] });
        }

        [Fact]
        public void FollowUpActivitiesOfAnIssueAreAddedListedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int issue = AddIssue(b, "Follow " + tag);
            int contact = Insert("CL_ContactList", "FirstName", "Al", "LastName", "Assignee" + tag);
            b.Open("IssueManagement/UC_FollowUpActivitiesList&IssueDetailID=" + issue);
            b.Post(P + "cmdAdd");
            Assert.Equal("Follow " + tag, SiteClient.FormFields(b.Html)[P + "txtIssueName"]);
            b.Post(P + "cmdStore", F(P + "txtActivityTitle", "Check " + tag, P + "ddlAssignedTo", contact, P + "dtbPlannedEndDate", "12-15-2026"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("IssueManagement/UC_FollowUpActivitiesEdit");
            b.Post(P + "cmdStore", F(P + "txtActivityTitle", "CHECK " + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());
            int id = (int)Row("IL_FollowUpActivities", "IssueDetailID = " + issue)["ID"];

            b.Open("IssueManagement/UC_FollowUpActivitiesList&IssueDetailID=" + issue);
            Assert.Contains("Follow " + tag + " Check " + tag + " Not Started High 12-15-2026", Text(b));
            b.Get("Content.aspx?Page=IssueManagement/UC_FollowUpActivitiesEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "ddlActivityStatus", "Complete", P + "ddlCompletedBy", contact));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("IssueManagement/UC_FollowUpActivitiesList&IssueDetailID=" + issue);
            FollowView(b, "IssueManagement/UC_FollowUpActivitiesView&ID=" + id);
            Assert.Contains("Issue Follow " + tag + " Activity Title Check " + tag + " Status Complete", Text(b));
            Assert.Contains("Assigned By Ada Admin Assigned To Al Assignee" + tag + " Completed By Al Assignee" + tag, Text(b));

            b.Open("IssueManagement/UC_FollowUpActivitiesList");
            b.Post(P + "cmdSearch", F(P + "txtIssueTitle", "Follow " + tag));
            DeleteRow(b);
            Assert.Empty(Rows("*", "IL_FollowUpActivities", "ID = " + id).Rows);
        }

        [Fact]
        public void ResolutionsOfAnIssueAreAddedListedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int issue = AddIssue(b, "Fixed " + tag);
            b.Open("IssueManagement/UC_IL_IssueResolutionList&IssueDetailID=" + issue);
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + "txtSummary", "Index " + tag, P + "dtbDateResolved", "12-10-2026"));
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = (int)Row("IL_IssueResolution", "IssueDetailID = " + issue)["ID"];

            b.Open("IssueManagement/UC_IL_IssueResolutionList&IssueDetailID=" + issue);
            Assert.Contains("Fixed " + tag + " Index " + tag + " 12-10-2026", Text(b));
            b.Get("Content.aspx?Page=IssueManagement/UC_IL_IssueResolutionEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "txtDescription", "added an index on orders"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("IssueManagement/UC_IL_IssueResolutionView&ID=" + id);
            Assert.Contains("Issue Fixed " + tag + " Summary Index " + tag + " Description added an index on orders", Text(b));

            b.Open("IssueManagement/UC_IL_IssueResolutionList&IssueDetailID=" + issue);
            DeleteRow(b);
            Assert.DoesNotContain("Index " + tag, Text(b));
            Assert.Empty(Rows("*", "IL_IssueResolution", "ID = " + id).Rows);
        }

        [Fact]
        public void LessonsLearnedOfAnIssueAreAddedSearchedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int issue = AddIssue(b, "Lesson " + tag);
            b.Open("IssueManagement/UC_IL_LessonsLearnedList&IssueDetailID=" + issue);
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + "txtSummary", "Plans " + tag, P + "txtRecommendations", "review weekly"));
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = (int)Row("IL_LessonsLearned", "IssueDetailID = " + issue)["ID"];

            b.Open("IssueManagement/UC_IL_LessonsLearnedList");
            b.Post(P + "cmdSearch", F(P + "txtSummary", "Plans " + tag));
            Assert.Contains("Lesson " + tag + " Plans " + tag + " review weekly", Text(b));
            b.Get("Content.aspx?Page=IssueManagement/UC_IL_LessonsLearnedEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "txtRecommendations", "review daily"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("IssueManagement/UC_IL_LessonsLearnedList&IssueDetailID=" + issue);
            FollowView(b, "IssueManagement/UC_IL_LessonsLearnedView&ID=" + id);
            Assert.Contains("Issue Lesson " + tag + " Summary Plans " + tag + " Recommendations review daily", Text(b));

            b.Open("IssueManagement/UC_IL_LessonsLearnedList&IssueDetailID=" + issue);
            DeleteRow(b);
            Assert.Empty(Rows("*", "IL_LessonsLearned", "ID = " + id).Rows);
        }
    }

    /// <summary>Projects and their activities.</summary>
    [Collection("Site")]
    public class ProjectsTests : IssueAreaTest
    {
        public ProjectsTests(SiteFixture site) : base(site)
        {
        }

        private int AddProject(SiteClient b, string name, params object[] fields)
        {
            b.Open("ProjectManagement/ProjectDetailList");
            b.Post(P + "cmdAdd");
            var f = F(fields);
            f[P + "txtProjectName"] = name;
            b.Post(P + "cmdStore", f);
            Assert.Contains("Success: Saved.", b.Alerts());
            return (int)Row("CO_ProjectDetail", "ProjectName = '" + name + "'")["ID"];
        }

        [Fact]
        public void ProjectsAreAddedSearchedEditedViewedAndDeletedWithTheirActivities()
        {
            var b = site.AdminBrowser();
            int product = Insert("CO_Products", "ProductName", "Suite " + tag);
            int app = Insert("APP_Applications", "ApplicationName", "Payroll " + tag, "ProductID", product);
            int id = AddProject(b, "Upgrade " + tag, P + "ddlSystemType", "Application", P + "ddlApplicationID", app, P + "ddlStatus", "Active",
                P + "dtbPlannedFinishDate", "12-20-2026");
            b.Open("ProjectManagement/ProjectDetailEdit");
            b.Post(P + "cmdStore", F(P + "txtProjectName", "Upgrade " + tag));
            Assert.Contains("Error: Project Already Exists.", b.Alerts());

            b.Open("ProjectManagement/ProjectDetailList");
            b.Post(P + "cmdSearch", F(P + "txtApplicationName", "Payroll " + tag));
            Assert.Contains("Application Upgrade " + tag + " Upgrade High Active 12-20-2026", Text(b));
            Assert.Contains("ProjectDetailEdit&amp;ID=" + id + "&#39;", b.Html);
            b.Get("Content.aspx?Page=ProjectManagement/ProjectDetailEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "txtNotes", "phase one"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("ProjectManagement/ProjectDetailView&ID=" + id);
            Assert.Contains("Application Suite " + tag, Text(b));
            Assert.Contains("Project Name Upgrade " + tag, Text(b));
            Assert.Contains("Project Owner Ada Admin Status Active", Text(b));
            Assert.Contains("Notes phase one", Text(b));

            Insert("CO_ProjectActivities", "ProjectDetailID", id, "TaskName", "T" + tag);
            b.Open("ProjectManagement/ProjectDetailList");
            b.Post(P + "cmdSearch", F(P + "txtProjectName", "Upgrade " + tag));
            DeleteRow(b);
            Assert.DoesNotContain("Upgrade " + tag, Text(b));
            Assert.Empty(Rows("*", "CO_ProjectActivities", "ProjectDetailID = " + id).Rows);
        }

        [Fact]
        public void TheProjectPickerFindsProjectsByTheirApplication()
        {
            var b = site.AdminBrowser();
            int product = Insert("CO_Products", "ProductName", "Suite " + tag);
            int app = Insert("APP_Applications", "ApplicationName", "Payroll " + tag, "ProductID", product);
            int id = AddProject(b, "Picked " + tag, P + "ddlSystemType", "Application", P + "ddlApplicationID", app);
            b.Open("ProjectManagement/ProjectDetailSelect");
            b.Post(P + "cmdSearch", F(P + "txtApplicationName", "Suite " + tag));
            Assert.Contains("strID=\"" + id + "\" ProjectName=\"Picked " + tag + "\"", b.Html);
            b.Post(P + "cmdSearch", F(P + "txtApplicationName", "Other " + tag));
            Assert.DoesNotContain("Picked " + tag, b.Html);
        }

        [Fact]
        public void AProjectIsCompleteOnlyOnceItsTasksAreComplete()
        {
            var b = site.AdminBrowser();
            int id = AddProject(b, "Finish " + tag);
            int task = Insert("CO_ProjectActivities", "ProjectDetailID", id, "TaskName", "T" + tag, "Status", "In Progress");
            b.Get("Content.aspx?Page=ProjectManagement/ProjectDetailEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "ddlStatus", "Complete"));
            Assert.Contains("Error: At least one of the Project Tasks is not complete.", b.Alerts());
            svc.UpdateByText(Sql.GetUpdateSql("CO_ProjectActivities", new Hashtable { { "Status", "Complete" } }, "ID = " + task));
            b.Post(P + "cmdStore", F(P + "ddlStatus", "Complete"));
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal("Complete", Row("CO_ProjectDetail", id)["Status"]);
        }

        [Fact]
        public void ProjectActivitiesAreAddedListedEditedAndDeleted()
        {
            var b = site.AdminBrowser();
            int project = AddProject(b, "Move " + tag);
            b.Open("ProjectManagement/ProjectActivitiesList&ProjectDetailID=" + project);
            b.Post(P + "cmdAdd");
            Assert.Equal("Move " + tag, SiteClient.FormFields(b.Html)[P + "txtProjectName"]);
            var task = F(P + "txtTaskName", "Copy " + tag, P + "txtProgress", "40", P + "dtbTargetEndDate", "12-18-2026", P + "ddlAlert", "1");
            b.Post(P + "cmdStore", task);
            Assert.Contains("Alert Message must enter value.", b.Alerts());
            task[P + "txtAlertMessage"] = "copy the files";
            b.Post(P + "cmdStore", task);
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("ProjectManagement/ProjectActivitiesEdit");
            b.Post(P + "cmdStore", task);
            Assert.Contains("Error: Task Already Exists.", b.Alerts());
            DataRow row = Row("CO_ProjectActivities", "ProjectDetailID = " + project);
            Assert.Equal(true, row["IsSystemSend"]);

            b.Open("ProjectManagement/ProjectActivitiesList&ProjectDetailID=" + project);
            Assert.Contains("Move " + tag + " Copy " + tag + " High 40 Not Started 12-18-2026", Text(b));
            b.Get("Content.aspx?Page=ProjectManagement/ProjectActivitiesEdit&ID=" + row["ID"]);
            Assert.Equal("40", SiteClient.FormFields(b.Html)[P + "txtProgress"]);
            b.Post(P + "cmdStore", F(P + "ddlStatus", "In Progress", P + "txtProgress", "60"));
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal("In Progress", Row("CO_ProjectActivities", "ID = " + row["ID"])["Status"]);

            b.Open("ProjectManagement/ProjectActivitiesList&ProjectDetailID=" + project);
            DeleteRow(b);
            Assert.Empty(Rows("*", "CO_ProjectActivities", "ProjectDetailID = " + project).Rows);
        }
    }

    /// <summary>The home page's counters and its 'my' pop-ups.</summary>
    [Collection("Site")]
    public class MyViewsTests : IssueAreaTest
    {
        public MyViewsTests(SiteFixture site) : base(site)
        {
        }

        private static int[] Counters(SiteClient b)
        {
            b.Get("Content.aspx");
            return new[] { "lblProjectActive", "lblProjectDueThisWeek", "lblProjectOverDue", "lblMyActivities", "lblActivitiesDueThisWeek",
                "lblActivitiesOverDue", "lblMyIssues", "lblIssueDueThisWeek", "lblIssueOverdue", "lblIssueActivities",
                "lblIssueActivitiesDueThisWeek", "lblIssueActivitiesOverdue" }
                .Select(id => int.Parse(Regex.Match(b.Html, "id=\"ctl03_" + id + "\">(\\d+)<").Groups[1].Value)).ToArray();
        }

        [Fact]
        public void TheHomeCountersAndMyPopUpsShowWhatIsAssignedToMe()
        {
            var b = site.AdminBrowser();
            int me = AdminContact(), other = Insert("CL_ContactList", "FirstName", "Not", "LastName", "Me");
            int admin = (int)Row("Sys_Users", "LoginName = 'administrator'")["ID"];
            int[] before = Counters(b);
            // The code's week runs from the Monday after the last Sunday: tomorrow is always in it, the day before it is overdue.
            string tomorrow = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"), late = DateTime.Now.AddDays(-(int)DateTime.Now.DayOfWeek).ToString("yyyy-MM-dd");
            int project = Insert("CO_ProjectDetail", "ProjectName", "Mine " + tag, "ProjectOwnerID", admin, "Status", "Active", "PlannedFinishDate", tomorrow);
            Insert("CO_ProjectDetail", "ProjectName", "Late " + tag, "ProjectOwnerID", admin, "Status", "On Hold", "PlannedFinishDate", late);
            Insert("CO_ProjectDetail", "ProjectName", "Done " + tag, "ProjectOwnerID", admin, "Status", "Complete", "PlannedFinishDate", late);
            Insert("CO_ProjectActivities", "ProjectDetailID", project, "TaskName", "Task " + tag, "AssignedToID", me, "Status", "In Progress", "TargetEndDate", late);
            Insert("CO_ProjectActivities", "ProjectDetailID", project, "TaskName", "Done " + tag, "AssignedToID", me, "Status", "Complete", "TargetEndDate", late);
            Insert("CO_ProjectActivities", "ProjectDetailID", project, "TaskName", "Theirs " + tag, "AssignedToID", other, "Status", "In Progress");
            int issue = Insert("IL_IssueDetails", "IssueName", "Issue " + tag, "AssignedToID", me, "Status", "Open", "TargetDate", tomorrow, "SystemType", "Other");
            Insert("IL_IssueDetails", "IssueName", "Closed " + tag, "AssignedToID", me, "Status", "Resolved", "TargetDate", late);
            Insert("IL_FollowUpActivities", "IssueDetailID", issue, "ActivityTitle", "Follow " + tag, "AssignedToID", me, "ActivityStatus", "Not Started", "PlannedEndDate", tomorrow);
            Insert("IL_FollowUpActivities", "IssueDetailID", issue, "ActivityTitle", "Other " + tag, "AssignedToID", other, "ActivityStatus", "Not Started");

            int[] after = Counters(b);
            Assert.Equal(new[] { 1, 1, 1, 1, 0, 1, 1, 1, 0, 1, 1, 0 }, after.Zip(before, (x, y) => x - y).ToArray());
            Assert.Contains("OpenUrl(&#39;Content.aspx?Page=IssueManagement/MyIssueDetail&#39;, 800, 600)", b.Html);

            b.Open("ProjectManagement/MyProjects");
            Assert.Contains("Mine " + tag, Text(b));
            Assert.Contains("Late " + tag, Text(b));
            b.Post(P + "cmdSearch", F(P + "txtProjectName", "Mine " + tag));
            Assert.DoesNotContain("Late " + tag, Text(b));
            Assert.Contains("ProjectDetailView&amp;ID=" + project + "&#39;", b.Html);
            b.Open("ProjectManagement/MyActivities");
            Assert.Contains("Mine " + tag + " Task " + tag, Text(b));
            Assert.DoesNotContain("Theirs " + tag, Text(b));
            b.Open("IssueManagement/MyIssueDetail");
            Assert.Contains("Other Issue " + tag, Text(b));
            b.Post(P + "cmdSearch", F(P + "txtIssueName", "Closed " + tag));
            Assert.DoesNotContain("Issue " + tag, Text(b));
            b.Open("IssueManagement/MyFollowUpActivities");
            b.Post(P + "cmdSearch", F(P + "txtIssueTitle", "Issue " + tag));
            Assert.Contains("Issue " + tag + " Follow " + tag + " Not Started", Text(b));
            Assert.DoesNotContain("Other " + tag, Text(b));
        }
    }

    /// <summary>The alert thread that Application_Start starts: due follow-ups and project activities by mail.</summary>
    [Collection("Site")]
    public class AlertsTests : IssueAreaTest
    {
        public AlertsTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>Restarts the site's application, as a new deployment does: its start runs the alert thread's first pass.</summary>
        private static void RestartSite()
        {
            File.SetLastWriteTimeUtc(Path.Combine(Web, "Web.config"), DateTime.UtcNow);
            Thread.Sleep(2000);
            new SiteClient().Get("Timeout.aspx");
        }

        /// <summary>A follow-up and a project activity alerting today, added through their forms.</summary>
        private void AddDueActivities(SiteClient b, string notifyTo)
        {
            int issue = AddIssue(b, "Alert " + tag);
            b.Open("IssueManagement/UC_FollowUpActivitiesEdit&IssueDetailID=" + issue);
            b.Post(P + "cmdStore", F(P + "txtActivityTitle", "Follow " + tag, P + "ddlAlert", "1", P + "dtbAlertDate", Today,
                P + "txtNotifyTo", notifyTo, P + "txtAlertMessage", "follow message " + tag));
            Assert.Contains("Success: Saved.", b.Alerts());
            int project = Insert("CO_ProjectDetail", "ProjectName", "Alert " + tag);
            b.Open("ProjectManagement/ProjectActivitiesEdit&ProjectDetailID=" + project);
            b.Post(P + "cmdStore", F(P + "txtTaskName", "Task " + tag, P + "ddlAlert", "1", P + "dtbAlertDate", Today,
                P + "txtNotifyTo", notifyTo, P + "txtAlertMessage", "task message " + tag));
            Assert.Contains("Success: Saved.", b.Alerts());
        }

        [Fact]
        public void AFollowUpAndAProjectActivityDueTodayAreMailedOnceByTheAlertThread()
        {
            var b = site.AdminBrowser();
            AddDueActivities(b, "ops" + tag + "@example.com");
            using (var smtp = new SmtpListener())
            {
                RestartSite();
                string follow = smtp.WaitFor("follow message " + tag), task = smtp.WaitFor("task message " + tag);
                Assert.NotNull(follow);
                Assert.Contains("Subject: Issue Management - Follow Up Activity", follow);
                Assert.Contains("<p>Issue: Alert " + tag + "</p>", follow);
                Assert.Contains("To: ops" + tag + "@example.com", follow);
                Assert.NotNull(task);
                Assert.Contains("Subject: Project Management - Project Activity", task);
                Assert.Contains("<p>Task: Task " + tag + "</p>", task);
                // A second start passes over them again; a new task due today shows when that pass is done.
                Insert("CO_ProjectActivities", "TaskName", "Marker " + tag, "Alert", true, "AlertDate", DateTime.Today.ToString("yyyy-MM-dd"),
                    "IsSystemSend", true, "NotifyTo", "ops" + tag + "@example.com", "AlertMessage", "marker " + tag);
                RestartSite();
                Assert.NotNull(smtp.WaitFor("marker " + tag));
            }
            foreach (DataRow row in new[] { Row("IL_FollowUpActivities", "ActivityTitle = 'Follow " + tag + "'"), Row("CO_ProjectActivities", "TaskName = 'Task " + tag + "'") })
            {
                Assert.Equal(1, row["AlertSendTime"]);
                Assert.Equal(false, row["IsSystemSend"]);
            }
        }

        [Fact]
        public void AMailFailureOnTheAlertThreadIsLoggedAndTheSiteStaysUp()
        {
            var b = site.AdminBrowser();
            AddDueActivities(b, "nobody" + tag + "@example.com");
            RestartSite();
            string log = Path.Combine(Web, "App_Data/Log/exception.log");
            string line = "Project Activities (ID: " + Row("CO_ProjectActivities", "TaskName = 'Task " + tag + "'")["ID"] + ") auto send email to nobody" + tag + "@example.com unsuccessfully.";
            for (int i = 0; i < 30 && !File.ReadAllText(log).Contains(line); i++) Thread.Sleep(1000);
            Assert.Contains(line, File.ReadAllText(log));
            Assert.Contains("System.Net.Mail.SmtpException", File.ReadAllText(log));
            Assert.Contains("My Databases", site.AdminBrowser().Get("Content.aspx"));
            Assert.Equal(true, Row("IL_FollowUpActivities", "ActivityTitle = 'Follow " + tag + "'")["IsSystemSend"]);
            svc.DeleteByParameters("IL_FollowUpActivities", "ActivityTitle = 'Follow " + tag + "'");
            svc.DeleteByParameters("CO_ProjectActivities", "TaskName = 'Task " + tag + "'");
        }
    }
}
