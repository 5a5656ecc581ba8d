using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Threading;
using Raltatix.Data;
using Raltatix.Service;
using Raltatix.Tool;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>
    /// The database as the pages reach it: Raltatix.Service over the SQL Server stand-in and the
    /// MariaDB schema (scripts/test loads 022_DatabaseInstall/DBAWallet.sql into DBAWallet_test).
    /// </summary>
    public class DatabaseTests
    {
        private readonly Service.Service svc = new Service.Service();
        private readonly int company = new Random().Next(1000, int.MaxValue);

        public DatabaseTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
        }

        [Fact]
        public void RoleProcedureRoundTrip()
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
