using System;
using System.Collections;
using Raltatix.Tool;
using Xunit;

namespace Raltatix.Tests
{
    public class SqlTests
    {
        [Fact]
        public void InsertSqlBracketsFieldsQuotesValuesAndAsksForTheNewId()
        {
            Hashtable ht = new Hashtable();
            ht["Name"] = "O'Brien";
            string sql = Sql.GetInsertSql("CL_ContactList", ht);
            Assert.Equal(" insert into [CL_ContactList]([Name]) values(N'O''Brien') select scope_identity()", sql);
        }

        [Fact]
        public void UpdateSqlAddsWhereAndWritesNullForEmptyDates()
        {
            Hashtable ht = new Hashtable();
            ht["PatchedOn"] = DateTime.MinValue;
            Assert.Equal(" update [OS_Server] set [PatchedOn] = null  where ServerID = 3 ", Sql.GetUpdateSql("OS_Server", ht, "ServerID = 3"));
        }

        [Fact]
        public void SelectSqlDefaultsColumnsAndCondition()
        {
            Assert.Equal(" select * from [DB_DBMSType]  where 1 = 1   order by DBMS", Sql.GetSelectSql("DB_DBMSType", "", "", "DBMS"));
        }

        [Fact]
        public void FilterSelectStringStripsQuotesAndOperators()
        {
            Assert.Equal("a or 11", Sql.FilterSelectString("a' or '1'='1"));
        }
    }

    public class FormatTests
    {
        [Fact]
        public void TrialStartParsesFromTheStoredLayout()
        {
            Assert.Equal(new DateTime(2026, 12, 13, 13, 39, 20), Format.GetDateTimeByObject("20261213133920", "YYYYMMDDHHMMSS"));
        }

        [Fact]
        public void UnreadableTrialStartGivesMinValue()
        {
            Assert.Equal(DateTime.MinValue, Format.GetDateTimeByObject("garbage", "YYYYMMDDHHMMSS"));
        }

        [Fact]
        public void NumbersThatDoNotParseGiveZero()
        {
            Assert.Equal(0, Format.GetIntByString("12a"));
            Assert.False(Format.GetBoolByObject("1"));
        }
    }

    public class StringSecurityTests
    {
        [Fact]
        public void EncryptionIsDeterministicAndReversible()
        {
            string stored = StringSecurity.EncryptString("s3cret");
            Assert.NotEqual("s3cret", stored);
            Assert.Equal(stored, StringSecurity.EncryptString("s3cret"));
            Assert.Equal("s3cret", StringSecurity.DecryptString(stored));
        }

        [Fact]
        public void EmptyRegisterColumnsDecryptToEmpty()
        {
            Assert.Equal("", StringSecurity.DecryptString(""));
            Assert.Equal(0, Format.GetIntByString(StringSecurity.DecryptString(null)));
        }
    }
}
