using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Raltatix.Model;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>The data lifecycle and compliance area: acquisition, archive, purging, retention, audits and their findings.</summary>
    [Collection("Site")]
    public class DataLifecycleTests : SiteTest
    {
        public DataLifecycleTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>A database on its own DBMS type and server, as the database pages write it; its id.</summary>
        private int Database()
        {
            int type = Insert("DB_DBMSType", "DBVendor", "Oracle", "DBMS", "19c " + tag);
            int server = Insert("OS_Server", "ServerName", "srv-" + tag);
            return Insert("DB_DatabaseDetail", "DBMSTypeID", type, "InstanceName", "inst-" + tag, "DatabaseName", "db-" + tag, "ServerNameID", server);
        }

        private int Vendor()
        {
            return svc.COContactor_Insert(new CO_ContactorModel { ContactorTypeID = 1, OrganizationName = "Vendor " + tag });
        }

        /// <summary>
        /// One kind of record kept for a new database, as a user keeps it: Add from the list (first
        /// without the required field, when the form has one), save with the database the picker
        /// would fill in, list it per database and by a database name search, open it from its row,
        /// see every field as saved, edit, and delete it from the list. Returns the record's id.
        /// </summary>
        private int RecordsPerDatabase(string kind, string link, int fold, string required, Dictionary<string, string> fields,
            string listed, string field, string edited, Action<SiteClient, int> onEditForm = null)
        {
            var b = site.AdminBrowser();
            int db = Database();
            string list = "APP_Database_Server/UC_" + kind + "List", edit = "APP_Database_Server/UC_" + kind + "Edit";
            b.Open(list);
            b.Post(P + "cmdAdd");
            Assert.EndsWith(edit, b.Url.Query);
            Assert.False(Regex.IsMatch(b.Html, "id=\"ctl03_" + link + "\""));
            if (required != null)
            {
                b.Post(P + "cmdStore", F(P + "txtID", db));
                Assert.Contains(required, b.Html);
                Assert.Empty(b.Alerts());
            }
            fields[P + "txtID"] = db.ToString();
            b.Post(P + "cmdStore", fields);
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = Documents(b, fold, link);

            b.Open(list + "&DatabaseDetailID=" + db);
            Assert.Contains(id + " db-" + tag + " inst-" + tag + " srv-" + tag + " " + listed, Text(b));
            string row = edit + "&amp;ID=" + id + "&#39;";
            Assert.Contains(row, b.Html);
            b.Open(list + "&DatabaseDetailID=" + (db + 1));
            Assert.DoesNotContain(row, b.Html);
            b.Open(list);
            b.Post(P + "cmdSearch", F(P + "txtDatabaseName", "DB-" + tag));
            Assert.Contains(row, b.Html);
            b.Post(P + "cmdSearch", F(P + "txtDatabaseName", "db-" + tag + "x"));
            Assert.DoesNotContain(row, b.Html);

            b.Get("Content.aspx?page=" + edit + "&ID=" + id);
            var form = SiteClient.FormFields(b.Html);
            Assert.Contains("value=\"Oracle -> 19c " + tag + "\" name=\"ctl03$txtDBMS\"", b.Html);
            Assert.Equal("srv-" + tag, form[P + "txtServerName"]);
            foreach (var f in fields) Assert.Equal(f.Value, form[f.Key]);
            Assert.Equal(id, Documents(b, fold, link));
            onEditForm?.Invoke(b, id);
            b.Get("Content.aspx?page=" + edit + "&ID=" + id);
            b.Post(P + "cmdStore", F(P + field, edited));
            Assert.Contains("Success: Saved.", b.Alerts());

            b.Open(list + "&DatabaseDetailID=" + db);
            Assert.Contains(edited, Text(b));
            DeleteRow(b);
            Assert.DoesNotContain(row, b.Html);
            Assert.Equal(0, Rows("ID", "FZ_" + kind, "ID = " + id).Rows.Count);
            return id;
        }

        [Fact]
        public void DataAcquisitionRecordsAreKeptPerDatabase()
        {
            RecordsPerDatabase("DataAcquisition", "hlDocuments", 15, "Enter the data source name.",
                F(P + "txtDataSourceName", "Feed " + tag, P + "ddlAcquistionMethod", "Replication", P + "ddlFrequency", "Weekly",
                  P + "txtDataAcquistionEvent", "nightly load", P + "dtbAcquisitionStartDate", "02-01-2025", P + "dtbAcquisitionEndDate", "03-01-2025"),
                "Feed " + tag + " Replication Weekly nightly load 02-01-2025 03-01-2025", "ddlFrequency", "Quarterly");
        }

        [Fact]
        public void DataArchiveRecordsAreKeptPerDatabaseWithTheirVendorsAndMedia()
        {
            int vendor = Vendor(), media = svc.COContactor_Insert(new CO_ContactorModel { ContactorTypeID = 2, OrganizationName = "Media " + tag });
            int product = Insert("CO_Products", "VendorID", vendor, "ProductName", "Archiver " + tag);
            RecordsPerDatabase("DataArchive", "hlDocuments", 16, "Enter the archive method.",
                F(P + "txtArchiveMethod", "Export " + tag, P + "ddlVendorNameID", vendor, P + "ddlProductNameID", product, P + "ddlReasonToArchive", "Storage",
                  P + "dtbArchiveStartDate", "04-05-2025", P + "txtArchiveStartTime", "22:15:00", P + "txtArchiveEndTime", "23:45:30",
                  P + "txtDataArchived", "12.50", P + "ddlArchiveMedia", "Tape", P + "ddlArchiveMediaVendorID", media, P + "ddlOnlineAvailability", "N"),
                "Export " + tag + " Vendor " + tag + " Archiver " + tag + " Storage Daily 12.50 Tape Media " + tag, "ddlArchiveFrequency", "Monthly");
        }

        [Fact]
        public void DataPurgingRecordsAreKeptPerDatabaseWithTheirDocumentsInThePurgingFolder()
        {
            int vendor = Vendor();
            int product = Insert("CO_Products", "VendorID", vendor, "ProductName", "Purger " + tag);
            RecordsPerDatabase("DataPurging", "hlDocuments", 17, "Enter the purge job title.",
                F(P + "txtPurgeJobTitle", "Purge " + tag, P + "ddlPurgeMethod", "Truncate", P + "ddlVendorNameID", vendor, P + "ddlProductNameID", product,
                  P + "dtbNextPurgeDueDate", "12-31-2025", P + "txtPurgeStartTime", "01:00:00", P + "txtDataPurged", "3.25", P + "ddlPurgeMedia", "Disk"),
                "Purge " + tag + " Truncate Vendor " + tag + " Purger " + tag + " Compliance Daily 12-31-2025 3.25 Disk", "txtDataPurged", "4.75");
        }

        [Fact]
        public void DataRetentionRecordsAreKeptPerDatabaseUnderAComplianceRegulation()
        {
            int compliance = Insert("CO_Compliance", "Compliance", "SOX " + tag);
            RecordsPerDatabase("DataRetention", "hlPolicyDocument", 19, null,
                F(P + "txtDataRetentionCategory", "Ledger " + tag, P + "ddlComplianceID", compliance, P + "txtDataRetentionPeriod", "7",
                  P + "ddlDataRetentionPeriodUnit", "Years", P + "dtbDataTobeRetainedBy", "01-31-2032"),
                "Ledger " + tag + " SOX " + tag + " 7 Years 01-31-2032", "txtDataRetentionPeriod", "10", (b, id) =>
                {
                    // The list's Policy link opens the folder that the edit page's Policy Document link shows.
                    b.Open("APP_Database_Server/UC_DataRetentionList");
                    b.Post(P + "cmdSearch", F(P + "txtDatabaseName", "db-" + tag));
                    Assert.Contains("RelatedID=" + id + "&FoldTypeID=19&title=Manage Data Retention Policy", b.Html);
                });
        }

        [Fact]
        public void ComplianceAuditsAreKeptPerDatabaseWithTheirAuditorsFindings()
        {
            int compliance = Insert("CO_Compliance", "Compliance", "HIPAA " + tag), other = Insert("CO_Compliance", "Compliance", "PCI " + tag);
            int product = Insert("CO_Products", "VendorID", Vendor(), "ProductName", "Auditor " + tag);
            RecordsPerDatabase("RegulatoryCompliance", "hlDocuments", 20, null,
                F(P + "ddlComplianceID", compliance, P + "txtRegulatedBy", "HHS", P + "ddlAuditType", "External", P + "txtAuditorName", "Ann " + tag,
                  P + "dtbAuditDate", "06-30-2025", P + "ddlProductUsedForComplianceID", product),
                "HIPAA " + tag + " HHS External Ann " + tag + " 06-30-2025 Auditor " + tag, "txtAuditorOrganization", "Audit Co " + tag,
                (b, audit) =>
                {
                    b.Open("APP_Database_Server/UC_RegulatoryComplianceList");
                    string row = "UC_RegulatoryComplianceEdit&amp;ID=" + audit + "&#39;";
                    b.Post(P + "cmdSearch", F(P + "ddlComplianceID", compliance));
                    Assert.Contains(row, b.Html);
                    b.Post(P + "cmdSearch", F(P + "ddlComplianceID", other));
                    Assert.DoesNotContain(row, b.Html);

                    b.Get("Content.aspx?page=APP_Database_Server/UC_RegulatoryComplianceEdit&ID=" + audit);
                    Assert.Contains("id=\"ctl03_hlAuditorFindings\" onclick=\"OpenUrl('Content.aspx?Page=DatabaseManagement/FindingList&ComplianceID=" + audit + "', 800, 600)", WebUtility.HtmlDecode(b.Html));
                    Insert("FZ_Finding", "ComplianceID", audit + 100000, "Findings", "Elsewhere " + tag);
                    b.Open("DatabaseManagement/FindingList&ComplianceID=" + audit);
                    b.Post(P + "cmdAdd");
                    Assert.EndsWith("FindingEdit&ComplianceID=" + audit, b.Url.Query);
                    b.Post(P + "cmdStore", F(P + "txtFindings", "", P + "txtRecommendations", "", P + "txtResolution", ""));
                    Assert.Contains("Enter the findings.", b.Html);
                    Assert.Empty(b.Alerts());
                    b.Post(P + "cmdStore", F(P + "txtFindings", "Weak passwords " + tag, P + "txtRecommendations", "Rotate them",
                        P + "txtResolution", "Rotating", P + "ddlResolutionStatus", "In Progress"));
                    Assert.Contains("Success: Saved.", b.Alerts());

                    b.Open("DatabaseManagement/FindingList&ComplianceID=" + audit);
                    Assert.DoesNotContain("Elsewhere " + tag, b.Html);
                    int finding = ListedIds(b, "FindingEdit").First();
                    Assert.Contains(finding + " Weak passwords " + tag + " Rotate them Rotating In Progress", Text(b));
                    b.Post(P + "cmdSearch", F(P + "ddlResolutionStatus", "In Progress", P + "txtFindings", "passwords"));
                    Assert.Contains("Weak passwords " + tag, b.Html);
                    b.Post(P + "cmdSearch", F(P + "ddlResolutionStatus", "Resolved"));
                    Assert.DoesNotContain("Weak passwords " + tag, b.Html);

                    b.Get("Content.aspx?page=DatabaseManagement/FindingEdit&ID=" + finding);
                    Assert.Equal("Rotating", SiteClient.FormFields(b.Html)[P + "txtResolution"].Trim());
                    b.Post(P + "cmdStore", F(P + "txtResolution", "Rotated", P + "ddlResolutionStatus", "Resolved"));
                    Assert.Contains("Success: Saved.", b.Alerts());
                    b.Open("DatabaseManagement/FindingList&ComplianceID=" + audit);
                    Assert.Contains("Rotated Resolved", Text(b));
                    DeleteRow(b);
                    Assert.DoesNotContain("Weak passwords " + tag, b.Html);

                    b.Open("DatabaseManagement/FindingList&ComplianceID=-1");
                    Assert.Contains("The query have error.", b.Html);
                });
        }

        [Fact]
        public void EachRecordKindRefusesASecondRecordOfTheSameNameWhateverItsCase()
        {
            var b = site.AdminBrowser();
            foreach (var form in new[] { new[] { "DataAcquisition", "txtDataSourceName" }, new[] { "DataArchive", "txtArchiveMethod" },
                new[] { "DataPurging", "txtPurgeJobTitle" }, new[] { "DataRetention", "txtDataRetentionCategory" } })
            {
                foreach (string name in new[] { "Name " + tag, "NAME " + tag })
                {
                    b.Open("APP_Database_Server/UC_" + form[0] + "Edit");
                    b.Post(P + "cmdStore", F(P + "txtID", "1", P + form[1], name));
                }
                Assert.Contains("Error: Data Already Exists.", b.Alerts());
            }
        }
    }
}
