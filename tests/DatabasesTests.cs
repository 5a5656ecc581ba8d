using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Raltatix.Data;
using Raltatix.Tool;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>Shared steps of the databases area: its own DBMS type, servers, products and databases.</summary>
    public abstract class DatabasesArea : SiteTest
    {
        protected DatabasesArea(SiteFixture site) : base(site)
        {
        }

        /// <summary>A database of a new DBMS type on a new server, added through the database form; its id.</summary>
        protected int AddDatabase(SiteClient b, out int dbms, params object[] fields)
        {
            dbms = Insert("DB_DBMSType", "DBVendor", "Vendor " + tag, "DBMS", "DBMS " + tag);
            int server = Insert("OS_Server", "ServerName", "srv-" + tag);
            b.Open("DatabaseManagement/DatabaseDetailList");
            b.Post(P + "cmdAdd");
            var form = F(P + "ddlDBMSTypeID", dbms, P + "txtInstanceName", "INST" + tag, P + "txtDatabaseName", "DB" + tag, P + "ddlServerNameID", server, P + "txtDatabaseSize", "120.5");
            foreach (var f in F(fields)) form[f.Key] = f.Value;
            b.Post(P + "cmdStore", form);
            Assert.Contains("Success: Saved.", b.Alerts());
            return Documents(b, 21);
        }

        protected int AddDatabase(SiteClient b)
        {
            int dbms;
            return AddDatabase(b, out dbms);
        }

        /// <summary>Opens a list of one database's records, adds one through its edit form and returns the form.</summary>
        protected void AddRecord(SiteClient b, string list, int database, params object[] fields)
        {
            b.Open(list + "&DatabaseDetailID=" + database);
            b.Post(P + "cmdAdd");
            Assert.Equal(database.ToString(), SiteClient.FormFields(b.Html)[P + "txtID"]);
            b.Post(P + "cmdStore", F(fields));
        }
    }

    /// <summary>The database inventory: DBMS types, databases, the picker, my databases.</summary>
    [Collection("Site")]
    public class DatabasesTests : DatabasesArea
    {
        public DatabasesTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void DbmsTypesAreAddedListedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            b.Open("DatabaseManagement/DBMSList");
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + "txtDBMS", "DBMS " + tag, P + "txtDBVendor", "Vendor " + tag, P + "txtNotes", "first"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Post(P + "cmdNew");
            b.Post(P + "cmdStore", F(P + "txtDBMS", "dbms " + tag.ToUpper()));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("DatabaseManagement/DBMSList");
            b.Post(P + "cmdSearch", F(P + "txtDBVendor", tag));
            int id = ListedIds(b, "DBMSEdit").First();
            Assert.Contains("Vendor " + tag + " DBMS " + tag + " first", Text(b));
            b.Get("Content.aspx?page=DatabaseManagement/DBMSEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "txtNotes", "second"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("DatabaseManagement/DBMSList");
            b.Post(P + "cmdSearch", F(P + "txtDBVendor", tag));
            FollowView(b, "DatabaseManagement/DBMSView&ID=" + id);
            Assert.Contains("DBMS DBMS " + tag + " Vendor Vendor " + tag + " Notes second", Text(b));

            b.Open("DatabaseManagement/DBMSList");
            b.Post(P + "cmdSearch", F(P + "txtDBVendor", tag));
            DeleteRow(b);
            Assert.DoesNotContain("DBMS " + tag, b.Html);
        }

        [Fact]
        public void DatabasesAreAddedSearchedEditedViewedAndDeletedWithTheirRecords()
        {
            var b = site.AdminBrowser();
            int owner = Insert("CL_ContactList", "FirstName", "Owner", "LastName", tag);
            int dbms;
            int id = AddDatabase(b, out dbms, P + "ddlITOwnerID", owner, P + "ddlCluster", "Y", P + "dtbPatchedOn", "03-15-2024", P + "ddlPriority", "High");
            DataRow row = Row("DB_DatabaseDetail", id);
            Assert.Equal(new object[] { true, new DateTime(2024, 3, 15), 120.5m, owner }, new[] { row["Cluster"], row["PatchedOn"], row["DatabaseSize"], row["ITOwnerID"] });
            Assert.Contains("DatabaseDetailAndApplications&amp;DatabaseDetailID=" + id + "&#39;", b.Html);
            b.Open("DatabaseManagement/DatabaseDetailEdit");
            b.Post(P + "cmdStore", F(P + "ddlDBMSTypeID", dbms, P + "txtInstanceName", "INST" + tag, P + "txtDatabaseName", "DB" + tag, P + "ddlServerNameID", row["ServerNameID"]));
            Assert.Contains("Error: Database Already Exists.", b.Alerts());

            b.Open("DatabaseManagement/DatabaseDetailList");
            b.Post(P + "cmdSearch", F(P + "ddlDBMSTypeID", dbms, P + "ddlPriority", "High"));
            Assert.Contains("DBMS " + tag + " INST" + tag + " DB" + tag + " srv-" + tag + " Production OLTP High Yes", Text(b));
            b.Post(P + "cmdSearch", F(P + "ddlDBMSTypeID", dbms, P + "ddlPriority", "Low"));
            Assert.DoesNotContain("DB" + tag, b.Html);

            b.Get("Content.aspx?page=DatabaseManagement/DatabaseDetailEdit&ID=" + id);
            Assert.Equal("03-15-2024", SiteClient.FormFields(b.Html)[P + "dtbPatchedOn"]);
            b.Post(P + "cmdStore", F(P + "txtDatabaseVersion", "19.3"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("DatabaseManagement/DatabaseDetailView&ID=" + id);
            Assert.Contains("Vendor Vendor " + tag + " DBMS DBMS " + tag + " Instance Name INST" + tag, Text(b));
            Assert.Contains("Cluster Y", Text(b));
            Assert.Contains("Version 19.3", Text(b));
            Assert.Contains("UC_CL_ContactView&amp;ID=" + owner + "&#39;", b.Html);

            int job = Insert("DB_DBMSJobs", "DatabaseDetailID", id, "Title", "job " + tag);
            b.Open("DatabaseManagement/DatabaseDetailList");
            b.Post(P + "cmdSearch", F(P + "ddlDBMSTypeID", dbms));
            DeleteRow(b);
            Assert.DoesNotContain("DB" + tag, b.Html);
            Assert.Empty(Rows("*", "DB_DBMSJobs", "ID = " + job).Rows);
        }

        /// <summary>A database saved as Mission Critical in its form shows in that section of Databases by Priority (the report with "--" chosen).</summary>
        [Fact]
        public void AMissionCriticalDatabaseIsReportedUnderItsPriority()
        {
            var b = site.AdminBrowser();
            int dbms;
            AddDatabase(b, out dbms, P + "ddlPriority", "Mission Critical");
            Assert.Equal("Mission Critical", SiteClient.FormFields(b.Html)[P + "ddlPriority"]);
            string report = Text(b.Get("WebReport.aspx?page=Report/DatabasePriorityReport&name=DatabasePriorityReport&Priority="));
            Assert.Matches("Database Priority: Mission Critical \\. ((?!Database Priority:).)* DB" + tag + " ", report);
        }

        [Fact]
        public void ThePickerHandsAProductionDatabaseToTheFormThatOpenedIt()
        {
            var b = site.AdminBrowser();
            int production = AddDatabase(b);
            int dbms = (int)Row("DB_DatabaseDetail", production)["DBMSTypeID"];
            b.Open("DatabaseManagement/DatabaseDetailSelect&DatabaseCategory=Development");
            Assert.DoesNotContain("DB" + tag, b.Html);
            b.Open("DatabaseManagement/DatabaseDetailSelect&DatabaseCategory=Production");
            Assert.Contains(string.Format("ReturnToParent('{0}','Vendor {1}','DBMS {1}','INST{1}','DB{1}','srv-{1}','120.50')", production, tag), WebUtility.HtmlDecode(b.Html));

            b.Open("DatabaseManagement/DatabaseDetailEdit");
            Assert.Contains("SelectDatabase('ctl03_txtPID', 'Production')", b.Html);
            b.Post(P + "cmdStore", F(P + "ddlDBMSTypeID", dbms, P + "txtInstanceName", "INST" + tag, P + "txtDatabaseName", "DEV" + tag,
                P + "ddlDatabaseCategory", "Development", P + "txtPID", production));
            Assert.Contains("Success: Saved.", b.Alerts());
            int development = Documents(b, 21);
            b.Get("Content.aspx?page=DatabaseManagement/DatabaseDetailEdit&ID=" + development);
            Assert.Equal("DB" + tag, SiteClient.FormFields(b.Html)[P + "txtPDatabaseName"]);
            b.Open("DatabaseManagement/DatabaseDetailView&ID=" + development);
            Assert.Contains("DatabaseDetailView&amp;ID=" + production + "&#39;", b.Html);
        }

        [Fact]
        public void ApplicationsAreLinkedToADatabaseThroughTheMultiSelect()
        {
            var b = site.AdminBrowser();
            int db = AddDatabase(b);
            int[] apps = new[] { "Payroll", "Billing", "HR" }.Select(n => Insert("APP_Applications", "ApplicationName", n + " " + tag)).ToArray();
            string ids = P + "SelectMoreApplication1$hidApplicationIds";
            Func<string> linked = () => string.Join(",", svc.SelectByParameters("ApplicationID", "CO_DatabaseDetailAndApplications", "DatabaseDetailID = " + db, "ApplicationID").Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));

            b.Open("DatabaseManagement/DatabaseDetailAndApplications&DatabaseDetailID=" + db);
            Assert.Contains("Database Name: DB" + tag + " ; Server Name: srv-" + tag, Text(b));
            b.Post(P + "cmdStore", F(ids, "," + apps[0] + "," + apps[2] + ","));
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal(apps[0] + "," + apps[2], linked());
            b.Open("DatabaseManagement/DatabaseDetailAndApplications&DatabaseDetailID=" + db);
            Assert.Equal("," + apps[0] + "," + apps[2] + ",", SiteClient.FormFields(b.Html)[ids]);
            Assert.Contains("Application Name: HR " + tag, Text(b));
            b.Post(P + "cmdStore", F(ids, "," + apps[1] + ","));
            Assert.Equal(apps[1].ToString(), linked());
            Assert.DoesNotContain("Payroll " + tag, b.Html);

            b.Open("DatabaseManagement/DatabaseDetailAndApplications&DatabaseDetailID=0");
            Assert.EndsWith("/Error.aspx", b.Url.AbsolutePath);
        }

        [Fact]
        public void MyDatabasesListsTheDatabasesWhereIAmADba()
        {
            var b = site.AdminBrowser();
            int me = AdminContact();
            int other = Insert("CL_ContactList", "FirstName", "Other", "LastName", tag);
            int dbms;
            AddDatabase(b, out dbms, P + "txtDatabaseName", "MINE" + tag, P + "ddlSecondaryDBAID", me);
            b.Open("DatabaseManagement/DatabaseDetailEdit");
            b.Post(P + "cmdStore", F(P + "ddlDBMSTypeID", dbms, P + "txtDatabaseName", "THEIRS" + tag, P + "ddlSecondaryDBAID", other));
            Assert.Contains("Success: Saved.", b.Alerts());

            b.Open("DatabaseManagement/MyDatabaseDetail");
            Assert.Contains("MINE" + tag, b.Html);
            Assert.DoesNotContain("THEIRS" + tag, b.Html);
            b.Post(P + "cmdSearch", F(P + "ddlDBARole", "Primary DBA"));
            Assert.DoesNotContain("MINE" + tag, b.Html);
            b.Post(P + "cmdSearch", F(P + "ddlDBARole", "Secondary DBA", P + "ddlDBMSTypeID", dbms));
            Assert.Contains("DBMS " + tag + " INST" + tag + " MINE" + tag, Text(b));

            b.Get("Content.aspx");
            Assert.Contains("OpenUrl(&#39;Content.aspx?Page=DatabaseManagement/MyDatabaseDetail&#39;", b.Html);
            int secondary = int.Parse(Regex.Match(b.Html, @"lblSecondaryNumber"">(\d+)<").Groups[1].Value);
            Assert.True(secondary >= 1);
        }
    }

    /// <summary>Per database: growth, disaster recovery, MTTR, backups and jobs.</summary>
    [Collection("Site")]
    public class DatabaseRecordsTests : DatabasesArea
    {
        public DatabaseRecordsTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void GrowthIsTrackedWithTotalsAndUsageSearchedByUsedSpaceEditedAndDeleted()
        {
            var b = site.AdminBrowser();
            int db = AddDatabase(b);
            const string list = "DatabaseManagement/DataGrowthTrackingList";
            AddRecord(b, list, db, P + "txtTime", "10:30:00", P + "txtDatabaseAllocatedMemory", "8", P + "txtDatabaseActualMemoryUsage", "6",
                P + "txtDatabaseAllocatedIndexSize", "100", P + "txtDatabaseActualIndexSize", "50", P + "txtDatabaseAllocatedLogSize", "100",
                P + "txtDatabaseActualLogSize", "20", P + "txtDatabaseAllocatedDataFiles", "1000", P + "txtDatabaseActualDataFiles", "abc");
            Assert.Contains("style=\"color:Red;\">Number<", b.Html);
            Assert.Empty(b.Alerts());
            b.Post(P + "cmdStore", F(P + "txtDatabaseActualDataFiles", "230"));
            Assert.Contains("Success: Saved.", b.Alerts());
            var form = SiteClient.FormFields(b.Html);
            Assert.Equal(new[] { "1200", "300", "25.00", "75.00" }, new[] { form[P + "txtDatabaseTotalAllocatedSpace"], form[P + "txtDatabaseActualUsedSpace"],
                form[P + "txtDatabaseActualUsedSpace1"], form[P + "txtDatabaseMemoryUsage"] });

            b.Open(list + "&DatabaseDetailID=" + db);
            Assert.Contains("DB" + tag + " srv-" + tag + " " + DateTime.Now.ToString("MM-dd-yyyy") + " 1200 300 25.00 75.00", Text(b));
            int id = ListedIds(b, "DataGrowthTrackingEdit").First();
            b.Post(P + "cmdSearch", F(P + "txtSpace1", "301"));
            Assert.DoesNotContain("DB" + tag, b.Html);
            b.Post(P + "cmdSearch", F(P + "txtSpace1", "300", P + "txtSpace2", "300"));
            Assert.Contains("DB" + tag, b.Html);

            b.Get("Content.aspx?page=DatabaseManagement/DataGrowthTrackingEdit&ID=" + id);
            Assert.Equal("10:30:00", SiteClient.FormFields(b.Html)[P + "txtTime"]);
            b.Post(P + "cmdStore", F(P + "txtDatabaseActualDataFiles", "530"));
            Assert.Equal(600m, Row("FZ_DataGrowthTracking", id)["DatabaseActualUsedSpace"]);
            b.Open(list + "&DatabaseDetailID=" + db);
            DeleteRow(b);
            Assert.Empty(Rows("*", "FZ_DataGrowthTracking", "ID = " + id).Rows);
        }

        [Fact]
        public void DisasterRecoveryPlansNameTheirToolsAndTargetServerAndAreEditedAndDeleted()
        {
            var b = site.AdminBrowser();
            int db = AddDatabase(b);
            int tool = Insert("CO_Products", "ProductName", "DataGuard " + tag);
            int target = Insert("OS_Server", "ServerName", "dr-" + tag);
            const string list = "DatabaseManagement/DisasterRecoveryPlanList";
            AddRecord(b, list, db, P + "ddlDRCategory", "Replication", P + "ddlTargetServerID", target, P + "ddlDatabaseToolID", tool,
                P + "txtDRLocation", "Site B", P + "dtbRecoveryBeginDate", "03-01-2024", P + "txtRecoveryBeginTime", "22:00:00");
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = Documents(b, 22);

            b.Open(list + "&DatabaseDetailID=" + db);
            Assert.Contains("DB" + tag + " srv-" + tag + " Replication 1 Hour No Data Loss dr-" + tag + " DataGuard " + tag, Text(b));
            b.Post(P + "cmdSearch", F(P + "ddlDRCategory", "Cluster Failover"));
            Assert.DoesNotContain("DB" + tag, b.Html);

            b.Get("Content.aspx?page=DatabaseManagement/DisasterRecoveryPlanEdit&ID=" + id);
            var form = SiteClient.FormFields(b.Html);
            Assert.Equal(new[] { db.ToString(), tool.ToString(), "03-01-2024", "22:00:00" },
                new[] { form[P + "txtID"], form[P + "ddlDatabaseToolID"], form[P + "dtbRecoveryBeginDate"], form[P + "txtRecoveryBeginTime"] });
            b.Post(P + "cmdStore", F(P + "txtDRLocation", "Site C"));
            Assert.Equal("Site C", Row("DB_DisasterRecoveryPlan", id)["DRLocation"]);
            b.Open(list + "&DatabaseDetailID=" + db);
            DeleteRow(b);
            Assert.Empty(Rows("*", "DB_DisasterRecoveryPlan", "ID = " + id).Rows);
        }

        [Fact]
        public void MttrActivitiesCountTheHoursFromRecoveryBeginToEndAndAreFilteredEditedAndDeleted()
        {
            var b = site.AdminBrowser();
            int db = AddDatabase(b);
            const string list = "DatabaseManagement/MttrActivityList";
            AddRecord(b, list, db, P + "ddlActivityType", "Failover Test", P + "dtbRecoveryBeginDate", "03-01-2024", P + "txtRecoveryBeginTime", "22:00:00",
                P + "dtbRecoveryEndDate", "03-02-2024", P + "txtRecoveryEndTime", "01:30:00");
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal("3.50", SiteClient.FormFields(b.Html)[P + "txtMTTR"]);
            int id = Documents(b, 12);
            Assert.Equal(120.5m, Row("DB_MTTRActivity", id)["DatabaseSize"]);

            b.Open(list + "&DatabaseDetailID=" + db);
            Assert.Contains("DB" + tag + " srv-" + tag + " Failover Test Monthly", Text(b));
            b.Post(P + "cmdSearch", F(P + "ddlActivityType", "Restore Test"));
            Assert.DoesNotContain("DB" + tag, b.Html);

            b.Get("Content.aspx?page=DatabaseManagement/MttrActivityEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "txtRecoveryEndTime", "23:00:00", P + "dtbRecoveryEndDate", "03-01-2024"));
            Assert.Equal("1.00", Row("DB_MTTRActivity", id)["MTTR"]);
            b.Open(list + "&DatabaseDetailID=" + db);
            DeleteRow(b);
            Assert.Empty(Rows("*", "DB_MTTRActivity", "ID = " + id).Rows);
        }

        [Fact]
        public void BackupsTakeAUniqueMethodTimeTheirDurationAndAreSearchedEditedAndDeleted()
        {
            var b = site.AdminBrowser();
            int db = AddDatabase(b);
            int software = Insert("CO_Products", "ProductName", "RMAN " + tag);
            const string list = "Databases/UC_DB_DBMSBackupsList";
            AddRecord(b, list, db, P + "txtBackupMethod", "Nightly " + tag, P + "ddlBackupSoftwareID", software, P + "ddlBackupType", "Incremental",
                P + "dtbStartDate", "03-01-2024", P + "txtStartTime", "22:00:00", P + "dtbEndDate", "03-02-2024", P + "txtBackupRetentionPeriod", "30");
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal("2.00", SiteClient.FormFields(b.Html)[P + "txtBackupDuration"]);
            int id = Documents(b, 13);
            b.Open("Databases/UC_DB_DBMSBackupsEdit");
            b.Post(P + "cmdStore", F(P + "txtBackupMethod", "NIGHTLY " + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open(list);
            b.Post(P + "cmdSearch", F(P + "txtBackupMethod", tag, P + "ddlBackupType", "Incremental"));
            Assert.Contains("DB" + tag + " srv-" + tag + " Nightly " + tag + " Incremental Daily Disk RMAN " + tag, Text(b));
            b.Post(P + "cmdSearch", F(P + "txtBackupMethod", tag, P + "ddlBackupType", "Full"));
            Assert.DoesNotContain("Nightly " + tag, b.Html);

            b.Get("Content.aspx?page=Databases/UC_DB_DBMSBackupsEdit&ID=" + id);
            Assert.Equal(software.ToString(), SiteClient.FormFields(b.Html)[P + "ddlBackupSoftwareID"]);
            b.Post(P + "cmdStore", F(P + "txtEndTime", "06:00:00"));
            Assert.Equal("8.00", Row("DB_DBMSBackups", id)["BackupDuration"]);
            b.Open(list + "&DatabaseDetailID=" + db);
            DeleteRow(b);
            Assert.Empty(Rows("*", "DB_DBMSBackups", "ID = " + id).Rows);
            b.Get("Content.aspx?page=Databases/UC_DB_DBMSBackupsEdit&ID=" + Insert("DB_DBMSBackups", "DatabaseDetailID", db, "BackupMethod", "None " + tag, "BackupSoftwareID", 0));
            Assert.Equal("0", SiteClient.FormFields(b.Html)[P + "ddlBackupSoftwareID"]);
        }

        [Fact]
        public void JobsTakeAUniqueTitleTimeTheirNetHoursAndAreSearchedEditedAndDeleted()
        {
            var b = site.AdminBrowser();
            int db = AddDatabase(b);
            int host = Insert("OS_Server", "ServerName", "host-" + tag);
            const string list = "Databases/UC_DB_DBMSJobsList";
            AddRecord(b, list, db, P + "txtTitle", "Stats " + tag, P + "ddlHostServerID", host, P + "ddlJobType", "Statistics",
                P + "dtbStartDate", "03-01-2024", P + "txtStartTime", "08:00:00", P + "dtbEndDate", "03-01-2024", P + "txtEndTime", "17:30:00");
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal("9.50", SiteClient.FormFields(b.Html)[P + "txtNetTime"]);
            int id = Documents(b, 14);
            b.Open("Databases/UC_DB_DBMSJobsEdit");
            b.Post(P + "cmdStore", F(P + "txtTitle", "STATS " + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open(list);
            b.Post(P + "cmdSearch", F(P + "txtTitle", tag, P + "ddlJobType", "Statistics"));
            Assert.Contains("Stats " + tag + " DBMS " + tag + " INST" + tag + " DB" + tag + " High Statistics host-" + tag + " Daily 9.5", Text(b));
            b.Post(P + "cmdSearch", F(P + "txtTitle", tag, P + "ddlJobType", "Backup"));
            Assert.DoesNotContain("Stats " + tag, b.Html);

            b.Get("Content.aspx?page=Databases/UC_DB_DBMSJobsEdit&ID=" + id);
            b.Post(P + "cmdStore", F(P + "txtStartTime", "", P + "txtEndTime", "", P + "dtbEndDate", "03-03-2024"));
            Assert.Equal("48", Row("DB_DBMSJobs", id)["NetTime"]);
            b.Open(list + "&DatabaseDetailID=" + db);
            DeleteRow(b);
            Assert.Empty(Rows("*", "DB_DBMSJobs", "ID = " + id).Rows);
        }
    }

    /// <summary>The DBA safe: credentials and secure elements, stored encrypted.</summary>
    [Collection("Site")]
    public class DbaSafeTests : DatabasesArea
    {
        public DbaSafeTests(SiteFixture site) : base(site)
        {
        }

        private int SafeEntry(string loginId)
        {
            return (int)Rows("ID", "FZ_DBASafe", "LoginID = '" + StringSecurity.EncryptString(loginId) + "'").Rows[0][0];
        }

        [Fact]
        public void CredentialsAreStoredEncryptedShownDecryptedEditedAndDeleted()
        {
            var b = site.AdminBrowser();
            int db = AddDatabase(b);
            b.Open("DBASafe/DBASafeList");
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + "ddlSystemType", "Database", P + "txtID", db, P + "txtLoginID", "sys" + tag, P + "txtPassword", ""));
            Assert.Contains("style=\"color:Red;\">Required<", b.Html);
            b.Post(P + "cmdStore", F(P + "ddlSystemType", "Database", P + "txtID", db, P + "txtLoginID", "sys" + tag, P + "txtPassword", "S3cret " + tag,
                P + "txtSystemSubType", "Sub " + tag, P + "txtNotes", "kept in the safe"));
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = SafeEntry("sys" + tag);
            DataRow row = Row("FZ_DBASafe", id);
            Assert.Equal("S3cret " + tag, StringSecurity.DecryptString((string)row["Password"]));
            Assert.DoesNotContain(tag, (string)row["Password"]);
            Assert.Equal(db, row["DatabaseDetailID"]);

            b.Open("DBASafe/DBASafeList");
            b.Post(P + "cmdSearch", F(P + "ddlSystemType", "Database", P + "txtSystemSubType", tag));
            Assert.Contains("Database Sub " + tag + " Administrator DBMS " + tag + " INST" + tag + " DB" + tag + " kept in the safe Grant", Text(b));
            Assert.Contains("SystemType(&#39;Content.aspx?Page=DatabaseManagement/DatabaseDetailView&amp;ID=" + db + "&#39;)", b.Html);
            Assert.Contains("Common/GrantAccess&amp;ID=" + id + "&amp;type=PasswordManagement", b.Html);

            b.Get("Content.aspx?page=DBASafe/DBASafeEdit&ID=" + id);
            Assert.Equal("S3cret " + tag, SiteClient.FormFields(b.Html)[P + "txtPassword"]);
            b.Post(P + "cmdStore", F(P + "txtPassword", "N3w " + tag));
            Assert.Contains("Success: Saved.", b.Alerts());
            Assert.Equal("N3w " + tag, StringSecurity.DecryptString((string)Row("FZ_DBASafe", id)["Password"]));

            b.Open("DBASafe/DBASafeList");
            b.Post(P + "cmdSearch", F(P + "txtSystemSubType", tag));
            DeleteRow(b);
            Assert.Empty(Rows("*", "FZ_DBASafe", "ID = " + id).Rows);
        }

        [Fact]
        public void ADatabaseEntryIsRefusedUntilItsDatabaseIsPicked()
        {
            int dbms = Insert("DB_DBMSType", "DBVendor", "Oracle", "DBMS", "Pick " + tag);
            int db = Insert("DB_DatabaseDetail", "DBMSTypeID", dbms, "DatabaseName", "Db" + tag, "ServerNameID", Insert("OS_Server", "ServerName", "srv-" + tag));
            using (var browser = new Browser())
            {
                browser.Open("DBASafe/DBASafeEdit");
                browser.Choose("ctl03_ddlSystemType", "Database");
                browser.Type("ctl03_txtLoginID", "nodb" + tag);
                browser.Type("ctl03_txtPassword", "pw");
                browser.Click("ctl03_cmdStore");
                Assert.True(browser.Shown("ctl03_CustomValidator1"));
                Assert.Empty(Rows("ID", "FZ_DBASafe", "LoginID = '" + StringSecurity.EncryptString("nodb" + tag) + "'").Rows);
                browser.PickDatabase(dbms, "Db" + tag);
                browser.Click("ctl03_cmdStore");
                Assert.Equal("Success: Saved.", browser.Alert());
            }
            Assert.Equal(db, Row("FZ_DBASafe", SafeEntry("nodb" + tag))["DatabaseDetailID"]);
        }

        [Fact]
        public void AnotherUserSeesOnlyTheCredentialsGrantedToTheirRole()
        {
            var b = site.AdminBrowser();
            int server = Insert("OS_Server", "ServerName", "srv-" + tag);
            b.Open("DBASafe/DBASafeEdit");
            b.Post(P + "cmdStore", F(P + "ddlSystemType", "Server", P + "ddlServerID", server, P + "txtLoginID", "root" + tag, P + "txtPassword", "pw", P + "txtSystemSubType", tag));
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = SafeEntry("root" + tag);
            Assert.Equal(new object[] { server, 0 }, new[] { Row("FZ_DBASafe", id)["ServerID"], Row("FZ_DBASafe", id)["DatabaseDetailID"] });

            int role = svc.Sys_Roles_Insert(new Sys_Roles { Name = "Role " + tag, CompanyID = 1 });
            int user = svc.Sys_Users_Insert(new Sys_Users { LoginName = "dba" + tag, LoginPassword = StringSecurity.EncryptString("pw" + tag), FirstName = "Reg", LastName = tag, IsActive = true, CompanyID = 1 });
            Assert.True(svc.Sys_RoleAndUser_InsertByRoleName(new Sys_RoleAndUser { UserID = user, CompanyID = 1 }, "Role " + tag));
            var other = new SiteClient();
            Assert.True(other.Login("dba" + tag, "pw" + tag));
            other.Open("DBASafe/DBASafeList");
            other.Post(P + "cmdSearch", F(P + "txtSystemSubType", tag));
            Assert.DoesNotContain("srv-" + tag, other.Html);

            b.Open("Common/GrantAccess&ID=" + id + "&type=PasswordManagement");
            string row = SiteClient.FormFields(b.Html).Single(f => f.Key.EndsWith("$hid") && f.Value == role.ToString()).Key;
            b.Post(P + "cmdStore", F(row.Replace("$hid", "$cb"), "on"));
            Assert.Contains("Success: Saved.", b.Alerts());
            other.Post(P + "cmdSearch", F(P + "txtSystemSubType", tag));
            Assert.Contains("Server " + tag + " Administrator srv-" + tag, Text(other));
        }

        [Fact]
        public void SecureElementsAreStoredEncryptedListedDecryptedEditedAndDeleted()
        {
            var b = site.AdminBrowser();
            int app = Insert("APP_Applications", "ApplicationName", "App " + tag);
            b.Open("DBASafe/SecureElementsList");
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + "ddlSystemType", "Application", P + "ddlApplicationID", app, P + "txtDescription1", "API key",
                P + "txtSecureElement01", "key-" + tag, P + "txtSecureElement10", "last-" + tag));
            Assert.Contains("Success: Saved.", b.Alerts());
            DataRow row = Rows("*", "FZ_SecureElements", "ApplicationID = " + app).Rows[0];
            int id = (int)row["ID"];
            Assert.Equal(new[] { "API key", "key-" + tag }, new[] { StringSecurity.DecryptString((string)row["Description1"]), StringSecurity.DecryptString((string)row["SecureElement01"]) });
            Assert.DoesNotContain(tag, (string)row["SecureElement01"]);

            b.Open("DBASafe/SecureElementsList");
            b.Post(P + "cmdSearch", F(P + "ddlSystemType", "Application"));
            Assert.Contains("Application App " + tag + " key-" + tag, Text(b));
            Assert.Contains("UC_ApplicationView&amp;ID=" + app + "&#39;)", b.Html);

            b.Get("Content.aspx?page=DBASafe/SecureElementsEdit&ID=" + id);
            Assert.Equal("last-" + tag, SiteClient.FormFields(b.Html)[P + "txtSecureElement10"]);
            b.Post(P + "cmdStore", F(P + "txtSecureElement02", "second-" + tag));
            Assert.Equal("second-" + tag, StringSecurity.DecryptString((string)Row("FZ_SecureElements", id)["SecureElement02"]));

            b.Open("DBASafe/SecureElementsList");
            b.Post(P + "cmdSearch", F(P + "ddlSystemType", "Application"));
            DeleteRow(b, ListedIds(b, "SecureElementsEdit").IndexOf(id));
            Assert.Empty(Rows("*", "FZ_SecureElements", "ID = " + id).Rows);
        }
    }
}
