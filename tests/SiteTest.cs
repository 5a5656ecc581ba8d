using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Raltatix.Tool;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>
    /// What the tests of the running site share: the site, the database, a tag that keeps each test's
    /// names its own, and the steps that fill and read the pages and the tables behind them.
    /// </summary>
    public abstract class SiteTest
    {
        /// <summary>The prefix of the rendered names of the fields of a control opened in Content.aspx.</summary>
        protected const string P = "ctl03$";

        /// <summary>The site's folder (web/), as scripts/test builds the tests beside it.</summary>
        protected static readonly string Web = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../web"));

        protected static readonly Service.Service svc = new Service.Service();
        protected readonly SiteFixture site;
        protected readonly string tag = NewTag();

        protected SiteTest(SiteFixture site)
        {
            this.site = site;
        }

        protected static string NewTag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>Form fields from name, value pairs.</summary>
        protected static Dictionary<string, string> F(params object[] namesAndValues)
        {
            return Fields("", namesAndValues);
        }

        /// <summary>Form fields of the control in Content.aspx from id, value pairs: each name is <see cref="P"/> + id.</summary>
        protected static Dictionary<string, string> ControlFields(params object[] idsAndValues)
        {
            return Fields(P, idsAndValues);
        }

        private static Dictionary<string, string> Fields(string prefix, object[] namesAndValues)
        {
            var d = new Dictionary<string, string>();
            for (int i = 0; i < namesAndValues.Length; i += 2) d[prefix + (string)namesAndValues[i]] = namesAndValues[i + 1].ToString();
            return d;
        }

        /// <summary>The rendered name of the field whose id is <paramref name="id"/>.</summary>
        protected static string FieldName(SiteClient b, string id)
        {
            Match m = Regex.Match(b.Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            Assert.True(m.Success, "no field " + id + " on " + b.Url);
            return m.Groups[1].Value;
        }

        /// <summary>The page's text, tags dropped and white space folded.</summary>
        protected static string Text(string html)
        {
            return Regex.Replace(WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", " ")), @"\s+", " ");
        }

        protected static string Text(SiteClient b)
        {
            return Text(b.Html);
        }

        /// <summary>The ids a list's rows open in their edit form (the double-click link).</summary>
        protected static List<int> ListedIds(SiteClient b, string edit, string key = "ID")
        {
            return Regex.Matches(b.Html, edit + "&amp;" + key + @"=(\d+)&#39;").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
        }

        /// <summary>Follows the listed row's View link to <paramref name="view"/> (page and key, e.g. "Product/UC_ViewProduct&amp;ProductID=7").</summary>
        protected static void FollowView(SiteClient b, string view)
        {
            Match m = Regex.Match(b.Html, "<a href=\"([^\"]*Page=" + Regex.Escape(view.Replace("&", "&amp;")) + ")\">View</a>");
            Assert.True(m.Success, "no View link to " + view + " on " + b.Url);
            b.Get(new Uri(b.Url, WebUtility.HtmlDecode(m.Groups[1].Value)).AbsoluteUri);
            Assert.Equal(HttpStatusCode.OK, b.Response.StatusCode);
        }

        /// <summary>Deletes a row of the list (gvList) on the page, as its Delete link does.</summary>
        protected static void DeleteRow(SiteClient b, int row = 0)
        {
            b.Post(null, F("__EVENTTARGET", P + "gvList", "__EVENTARGUMENT", "Delete$" + row));
        }

        /// <summary>The id the page's documents link (<paramref name="link"/>) hands to the documents pop-up, after checking its folder.</summary>
        protected static int Documents(SiteClient b, int foldType, string link = "hlDocuments")
        {
            Match m = Regex.Match(WebUtility.HtmlDecode(b.Html), "id=\"ctl03_" + link + @""" onclick=""OpenUrl\('Content.aspx\?Page=UC_DocumentationManageList&RelatedID=(\d+)&FoldTypeID=(\d+)&title=");
            Assert.True(m.Success, "no documents link");
            Assert.Equal(foldType.ToString(), m.Groups[2].Value);
            return int.Parse(m.Groups[1].Value);
        }

        /// <summary>Writes a row from column, value pairs as the site's code does (Sql.GetInsertSql); its id.</summary>
        protected static int Insert(string table, params object[] columnsAndValues)
        {
            var row = new Hashtable();
            for (int i = 0; i < columnsAndValues.Length; i += 2) row[columnsAndValues[i]] = columnsAndValues[i + 1];
            return svc.InsertByText(Sql.GetInsertSql(table, row));
        }

        protected static DataTable Rows(string sql)
        {
            return svc.SelectByText(sql).Tables[0];
        }

        /// <summary>The first value the query returns, as an int.</summary>
        protected static int Id(string sql)
        {
            return Convert.ToInt32(Rows(sql).Rows[0][0]);
        }

        protected static DataTable Rows(string columns, string table, string condition)
        {
            return svc.SelectByParameters(columns, table, condition).Tables[0];
        }

        /// <summary>The ID of the first row of the table that meets the condition.</summary>
        protected static int Id(string table, string condition)
        {
            return Convert.ToInt32(Rows("ID", table, condition).Rows[0][0]);
        }

        /// <summary>The one row of the table that meets the condition (it fails when there is none or more).</summary>
        protected static DataRow Row(string table, string condition)
        {
            return Rows("*", table, condition).Rows.Cast<DataRow>().Single();
        }

        protected static DataRow Row(string table, int id)
        {
            return Row(table, "ID = " + id);
        }

        /// <summary>A contact of the administrator's (RegisterUser makes the first).</summary>
        protected static int AdminContact()
        {
            return (int)Rows("ContactID", "CL_ContactList", "SystemUserID = (select ID from Sys_Users where LoginName = 'administrator')").Rows[0][0];
        }
    }
}
