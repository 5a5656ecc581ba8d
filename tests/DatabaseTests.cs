using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Threading;
using Raltatix.Data;
using Raltatix.Model;
using Raltatix.Service;
using Raltatix.Tool;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>
    /// The database as the pages reach it: Raltatix.Service over the SQL Server stand-in and the
    /// MariaDB schema (scripts/test loads DatabaseInstall/DBAWallet.sql into DBAWallet_test).
    /// </summary>
    [Collection("Site")]
    public class DatabaseTests : SiteTest
    {
        private readonly int company = new Random().Next(1000, int.MaxValue);

        public DatabaseTests(SiteFixture site) : base(site)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        [Fact]
        public void ContactorProcedureRoundTrip()
        {
            CO_ContactorModel vendor = new CO_ContactorModel { ContactorTypeID = 1, OrganizationName = "Acme", Group = "Ops", Prequalified = true, PrequalifiedOn = new DateTime(2009, 3, 15) };
            int id = svc.COContactor_Insert(vendor);
            Assert.True(id > 0);
            vendor.Status = "Active";
            Assert.True(svc.COContactor_Update(vendor));
            DataRow row = svc.COContactor_GetSingle(id).Tables[0].Rows[0];
            Assert.Equal(new object[] { "Acme", "Ops", true, new DateTime(2009, 3, 15), "Active" },
                new[] { row["OrganizationName"], row["Group"], row["Prequalified"], row["PrequalifiedOn"], row["Status"] });
            Assert.True(svc.COContactor_DeleteByContactorID(id));
            Assert.Empty(svc.COContactor_GetSingle(id).Tables[0].Rows);
        }

        [Fact]
        public void RoleInsertIsIdempotentAndRoundTrips()
        {
            Sys_Roles role = new Sys_Roles { Name = "Auditor", Description = "first", CompanyID = company };
            int id = svc.Sys_Roles_Insert(role);
            Assert.True(id > 0);
            Assert.Equal(id, svc.Sys_Roles_Insert(new Sys_Roles { Name = "Auditor", CompanyID = company }));
            role.Description = "second";
            Assert.True(svc.Sys_Roles_Update(role));
            Assert.Equal("second", svc.Sys_Roles_GetByPK(role).Tables[0].Rows[0]["Description"]);
            Assert.True(svc.Sys_Roles_DeleteByPK(role));
            Assert.Empty(svc.Sys_Roles_GetByPK(role).Tables[0].Rows);
        }

        [Fact]
        public void SelectByParametersTakesBracketedFragments()
        {
            svc.Sys_Roles_Insert(new Sys_Roles { Name = "Reader", CompanyID = company });
            DataSet ds = svc.SelectByParameters("[ID], [Name]", "[Sys_Roles]", string.Format("[CompanyID] = {0} and [Name] = N'Reader'", company), "[ID]");
            Assert.Equal("Reader", ds.Tables[0].Rows[0]["Name"]);
            Assert.Single(svc.SelectByParameters("*", "Sys_Roles", "CompanyID = " + company).Tables[0].Rows);
        }

        [Fact]
        public void InsertByTextReturnsTheNewId()
        {
            Hashtable ht = new Hashtable();
            ht["Type"] = "Server";
            ht["Resource"] = 12;
            ht["IsAccess"] = true;
            ht["CompanyID"] = company;
            int id = svc.InsertByText(Sql.GetInsertSql("Sys_RoleAndResource", ht));
            Assert.True(id > 0);
            DataRow row = svc.SelectByText("select * from Sys_RoleAndResource where ID = " + id).Tables[0].Rows[0];
            Assert.Equal(true, row["IsAccess"]);
            Assert.Equal("12", row["Resource"]);
        }

        [Fact]
        public void StringConcatenationAndCultureDatesReachMariaDB()
        {
            DateTime due = new DateTime(2009, 3, 15, 14, 5, 0);
            Hashtable ht = new Hashtable { ["TaskName"] = "Backup", ["Status"] = "Open", ["TargetEndDate"] = due, ["Alert"] = true, ["ProjectDetailID"] = company };
            int id = svc.InsertByText(Sql.GetInsertSql("CO_ProjectActivities", ht));
            DataRow row = svc.SelectByText(string.Format("select TaskName + ' (' + Status + ')' Label, TargetEndDate, Alert from CO_ProjectActivities "
                + "where ID = {0} and TargetEndDate = N'{1}' and TargetEndDate >= '03-14-2009'", id, due)).Tables[0].Rows[0];
            Assert.Equal(new object[] { "Backup (Open)", due, true }, row.ItemArray);
        }

        [Fact]
        public void DeleteThenInsertBatchWithConvertRuns()
        {
            int app = svc.InsertByText(Sql.GetInsertSql("APP_Applications", new Hashtable { ["ApplicationName"] = "Payroll" }));
            string sql = string.Format("delete from CO_DatabaseDetailAndApplications where DatabaseDetailID = {0}\r\ninsert into CO_DatabaseDetailAndApplications(DatabaseDetailID, ApplicationID) "
                + "select {0}, APPID from APP_Applications where ',{1},' like '%,' + CONVERT(nvarchar(10), APPID) + ',%'", company, app);
            Assert.True(svc.UpdateByText(sql));
            Assert.True(svc.UpdateByText(sql));
            DataTable links = svc.SelectByText("select ApplicationID from CO_DatabaseDetailAndApplications where DatabaseDetailID = " + company).Tables[0];
            Assert.Equal(app, ((DataRow)Assert.Single(links.Rows))["ApplicationID"]);
        }

        [Fact]
        public void FirstUserCreateDateIsTheTrialStartLayout()
        {
            int id = svc.Sys_Users_Insert(new Sys_Users { LoginName = "trial" + company, CompanyID = company, IsActive = true });
            DataRow user = svc.Sys_Users_GetByPK(new Sys_Users { ID = id }).Tables[0].Rows[0];
            DateTime created = Format.GetDateTimeByObject((string)user["CreateDate"], "YYYYMMDDHHMMSS");
            Assert.InRange(created, DateTime.Now.AddMinutes(-2), DateTime.Now.AddMinutes(2));
        }

        [Fact]
        public void PagedRecordsComeFromUpGetRecordFromPage()
        {
            foreach (string name in new[] { "P1", "P2", "P3" })
                svc.Sys_Roles_Insert(new Sys_Roles { Name = name, CompanyID = company });
            PaginationBll paging = new PaginationBll();
            DataTable page = paging.GetDataByParameters("Sys_Roles", "Name", 2, 2, "CompanyID = " + company, false).Tables[0];
            Assert.Equal("P3", ((DataRow)Assert.Single(page.Rows))["Name"]);
            DataRow info = paging.GetPageInfo("Sys_Roles", 2, "CompanyID = " + company).Tables[0].Rows[0];
            Assert.Equal("3", info["totalRows"].ToString());
            Assert.Equal("2", info["totalPages"].ToString());
        }
    }
}
