using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>What the tests of users, roles, countries and states share: their pages' fields by id, users and roles.</summary>
    public abstract class UsersArea : SiteTest
    {
        protected UsersArea(SiteFixture site) : base(site)
        {
        }

        /// <summary>Posts the page's form with the named fields (ids) set, pressing <paramref name="button"/> (an id).</summary>
        protected static string Press(SiteClient b, string button, params string[] idsAndValues)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < idsAndValues.Length; i += 2)
                fields[FieldName(b, idsAndValues[i])] = idsAndValues[i + 1];
            return b.Post(button == null ? null : FieldName(b, button), fields);
        }

        /// <summary>Clicks the grid's Delete link of row <paramref name="row"/>, the grid's name read from the link (so also outside Content.aspx, on DeleteUsers.aspx).</summary>
        protected static string ClickDeleteLink(SiteClient b, int row)
        {
            string grid = Regex.Match(b.Html, "__doPostBack\\(&#39;([^&]*gvList)&#39;,&#39;Delete\\$").Groups[1].Value;
            return b.Post(null, F("__EVENTTARGET", grid, "__EVENTARGUMENT", "Delete$" + row));
        }

        /// <summary>Ticks the check box "cb" of the grid rows whose hidden "hid" holds one of the ids.</summary>
        protected static Dictionary<string, string> Tick(SiteClient b, params int[] ids)
        {
            return Regex.Matches(b.Html, "name=\"([^\"]*\\$)cb\"[^>]*/><input[^>]*value=\"(\\d+)\"").Cast<Match>()
                .Where(m => ids.Contains(int.Parse(m.Groups[2].Value))).ToDictionary(m => m.Groups[1].Value + "cb", m => "on");
        }

        protected static bool Ticked(SiteClient b, int id)
        {
            return Regex.IsMatch(b.Html, "\\$cb\" checked=\"checked\" /><input[^>]*value=\"" + id + "\"");
        }

        /// <summary>Adds a user through the user edit page; the new user's id.</summary>
        protected static int AddUser(SiteClient admin, string login, string password, string first, string last, string email)
        {
            admin.Open("System/UC_PersonalProfileEdit");
            Press(admin, "cmdStore", "txtLoginName", login, "txtLoginPassword", password, "txtFirstName", first, "txtLastName", last, "txtEmailAddress", email);
            Assert.Contains("Success: Saved.", admin.Alerts());
            return Id("Sys_Users", "LoginName = '" + login + "' and IsDelete = 0");
        }

        /// <summary>Adds a role through the role edit page; the new role's id.</summary>
        protected static int AddRole(SiteClient admin, string name)
        {
            admin.Open("System/UC_RoleEdit");
            Press(admin, "cmdStore", "txtName", name, "txtDescription", name + " role");
            Assert.Contains("Success: Added.", admin.Alerts());
            return Id("Sys_Roles", "Name = '" + name + "'");
        }

        /// <summary>Sets a role's permissions the way the page's Save button sends them ("pmsId|YNY;").</summary>
        protected static void SetPermissions(SiteClient admin, int roleId, string pmsIds)
        {
            admin.Open("System/UC_SetPermissionToRole&ID=" + roleId);
            Press(admin, "cmdSave", "hidPmsIds", pmsIds);
        }

        /// <summary>Gives a user these roles as well as the ones he has, on Roles of Users.</summary>
        protected static void AddRoles(SiteClient admin, int userId, params int[] roleIds)
        {
            admin.Open("System/UC_SetRoleToUser&ID=" + userId);
            admin.Post(FieldName(admin, "cmdStore"), Tick(admin, roleIds));
            Assert.Contains("Success: Added.", admin.Alerts());
        }
    }

    /// <summary>Users: list, add, edit, view, delete, the delete-surplus mode, my profile, the pickers.</summary>
    [Collection("Site")]
    public class UsersTests : UsersArea
    {
        public UsersTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void AnAddedUserIsListedCanLogInAndIsARegularDba()
        {
            var admin = site.AdminBrowser();
            int id = AddUser(admin, "una5", "una-pass", "Una", "Added", "una5@example.com");
            admin.Open("System/UC_PersonalProfileList");
            Press(admin, "cmdSearch", "txtLoginName", "una5");
            Assert.Contains("una5@example.com", admin.Html);
            Assert.True(new SiteClient().Login("una5", "una-pass"));
            Assert.Equal("RegularDBA", Rows("r.Name", "Sys_RoleAndUser ru, Sys_Roles r", "r.ID = ru.RoleID and ru.UserID = " + id).Rows[0][0]);
        }

        [Fact]
        public void ATakenLoginIdOrAnEmptyOneIsRefused()
        {
            var admin = site.AdminBrowser();
            AddUser(admin, "tom5", "p", "Tom", "Taken", "");
            admin.Open("System/UC_PersonalProfileEdit");
            Press(admin, "cmdStore", "txtLoginName", "TOM5", "txtLoginPassword", "p", "txtFirstName", "Other");
            Assert.Contains("Error: Data Already Exists.", admin.Alerts());
            Press(admin, "cmdStore", "txtLoginName", "", "txtLoginPassword", "p", "txtFirstName", "Nobody");
            Assert.Empty(admin.Alerts());
            Assert.Empty(Rows("ID", "Sys_Users", "FirstName = 'Nobody'").Rows);
        }

        [Fact]
        public void AUserOpenedFromTheListIsEditedAndViewedWithTheBusinessUnitPicked()
        {
            var admin = site.AdminBrowser();
            svc.InsertByText("insert into DB_BusinessUnits (Division, Department, [Group], Notes) values ('Ops5', 'Dba5', 'Day5', ''), ('Ops5', 'Dba5', 'Night5', ''), ('Ops5', 'Dba5', 'O''Hara5', '')");
            admin.Open("Common/BusinessUnitsSelect");
            Press(admin, "cmdSearch", "txtGroup", "Hara5");
            Assert.Contains("&#39;Dba5&#39;,&#39;O\\u0027Hara5&#39;)", admin.Html);
            Press(admin, "cmdSearch", "txtGroup", "ight5");
            string[] unit = Regex.Matches(admin.Html, "ReturnToParent\\(([^)]*)\\)").Cast<Match>().Single().Groups[1].Value.Replace("&#39;", "").Split(',');
            Assert.Equal(new[] { "Ops5", "Dba5", "Night5" }, unit.Skip(1));

            int id = AddUser(admin, "eve5", "eve-pass", "Eve", "Edited", "eve5@example.com");
            admin.Open("System/UC_PersonalProfileList");
            Press(admin, "cmdSearch", "txtLoginName", "eve5");
            admin.Get(Regex.Match(admin.Html, "RowDBClickByMouse\\(&#39;([^&]*&)amp;(ID=\\d+)").Result("$1$2"));
            Assert.Contains("value=\"eve-pass\"", admin.Html);
            Press(admin, "cmdStore", "txtCellPhone", "555-0105", "txtUnitTypeID", unit[0], "txtDivision", unit[1], "txtDepartment", unit[2], "txtGroup", unit[3]);
            Assert.Contains("Success: Saved.", admin.Alerts());

            string view = admin.Open("UC_PersonalProfileView&ID=" + id);
            foreach (string text in new[] { "555-0105", "Ops5", "Night5", "eve5@example.com", "Ada Admin" })
                Assert.Contains(text, view);
            Assert.True(new SiteClient().Login("eve5", "eve-pass"));
        }

        [Fact]
        public void ADeletedUserLeavesTheListAndCannotLogInButTheAdministratorCannotBeDeleted()
        {
            var admin = site.AdminBrowser();
            AddUser(admin, "dan5", "dan-pass", "Dan", "Deleted", "");
            admin.Open("System/UC_PersonalProfileList");
            Press(admin, "cmdSearch", "txtLoginName", "administrator");
            Assert.Contains("onclick=\"javascript:alert(&#39;Error: System User Can Not Be Deleted.&#39;); return false;\"", admin.Html);
            ClickDeleteLink(admin, 0);
            Assert.Contains("Error: System User Can Not Be Deleted.", admin.Alerts());
            Assert.Single(Rows("ID", "Sys_Users", "LoginName = 'administrator' and IsDelete = 0").Rows);
            Press(admin, "cmdSearch", "txtLoginName", "dan5");
            Assert.Contains("Are you sure to delete &quot;dan5&quot;?", admin.Html);
            ClickDeleteLink(admin, 0);
            Assert.DoesNotContain(">dan5<", admin.Html);
            Assert.False(new SiteClient().Login("dan5", "dan-pass"));
        }

        [Fact]
        public void DeleteUsersModeListsAndDeletesUsersWithoutASession()
        {
            AddUser(site.AdminBrowser(), "sue5", "p", "Sue", "Surplus", "");
            var browser = new SiteClient();
            browser.Get("DeleteUsers.aspx?isdelete=true");
            Assert.EndsWith("/DeleteUsers.aspx", browser.Url.AbsolutePath);
            Assert.DoesNotContain("cmdAdd", browser.Html);
            Assert.DoesNotContain("UC_SetRoleToUser", browser.Html);
            Press(browser, "cmdSearch", "txtLoginName", "sue5");
            ClickDeleteLink(browser, 0);
            Assert.Empty(Rows("ID", "Sys_Users", "LoginName = 'sue5' and IsDelete = 0").Rows);
            Press(browser, "cmdLogin");
            Assert.EndsWith("/Login.aspx", browser.Url.AbsolutePath);
        }

        [Fact]
        public void MyProfileEditsTheSignedInUsersOwnRecord()
        {
            AddUser(site.AdminBrowser(), "meg5", "meg-pass", "Meg", "Mine", "meg5@example.com");
            var meg = new SiteClient();
            Assert.True(meg.Login("meg5", "meg-pass"));
            Assert.Contains("Content.aspx?Page=System/UC_MyProfile", meg.Get("Left.aspx"));
            meg.Open("System/UC_MyProfile");
            Assert.Contains("value=\"meg5@example.com\"", meg.Html);
            Assert.DoesNotContain("cmdReturn", meg.Html);
            Press(meg, "cmdStore", "txtTitle", "Night DBA", "txtLoginPassword", "meg-new");
            Assert.Contains("Success: Saved.", meg.Alerts());
            Assert.Equal("Night DBA", Rows("Title", "Sys_Users", "LoginName = 'meg5'").Rows[0][0]);
            Assert.True(new SiteClient().Login("meg5", "meg-new"));
        }

        [Fact]
        public void TheUserPickerPagesSearchesAndCarriesTheReturnValues()
        {
            var admin = site.AdminBrowser();
            for (int i = 0; i < 21; i++)
                svc.Sys_Users_Insert(new Data.Sys_Users { LoginName = "pick" + i, FirstName = "Pick" + i, LastName = "Paged", EmailAddress = "pick" + i + "@example.com", CompanyID = 1 });
            int users = Rows("ID", "Sys_Users", "CompanyID = 1 and IsDelete = 0").Rows.Count;

            admin.Open("Common/SearchUserByPage&selecttype=true");
            Assert.Contains("Page 1 of " + (users + 19) / 20 + "; 20 per page; " + users + " records", Regex.Replace(Regex.Replace(admin.Html, "<[^>]*>", ""), "\\s+", " "));
            Assert.Equal(20, Regex.Matches(admin.Html, "type=\"checkbox\"[^>]*onclick=\"ClickRow").Count);
            admin.Post(null, new Dictionary<string, string> { { FieldName(admin, "cmdSearch").Replace("cmdSearch", "PageButton1$cmdNext.x"), "1" }, { FieldName(admin, "cmdSearch").Replace("cmdSearch", "PageButton1$cmdNext.y"), "1" } });
            Assert.Contains(">2</span> of", admin.Html);
            Assert.Equal(Math.Min(users - 20, 20), Regex.Matches(admin.Html, "onclick=\"ClickRow").Count);

            Press(admin, "cmdSearch", "txtUserName", "Pick7 Paged");
            Match row = Regex.Match(admin.Html, "<input[^>]*strID=\"(\\d+)\"[^>]*>");
            Assert.Single(Regex.Matches(admin.Html, "strID="));
            Assert.Contains("EmailAddress=\"pick7@example.com\"", row.Value);
            Assert.Equal(Id("Sys_Users", "LoginName = 'pick7'").ToString(), row.Groups[1].Value);
        }
    }

    /// <summary>Roles: list, add, edit, view, delete; roles of users; permissions of roles; grants.</summary>
    [Collection("Site")]
    public class RolesTests : UsersArea
    {
        public RolesTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void ARoleIsAddedEditedViewedAndDeleted()
        {
            var admin = site.AdminBrowser();
            int id = AddRole(admin, "Auditor5");
            Press(admin, "cmdStore", "txtDescription", "Reads the books");
            Assert.Contains("Success: Updated.", admin.Alerts());
            admin.Open("System/UC_RoleEdit");
            Press(admin, "cmdStore", "txtName", "AUDITOR5");
            Assert.Contains("Error: Data Already Exists.", admin.Alerts());
            Assert.Contains("Reads the books", admin.Open("User/UC_RoleView&ID=" + id));

            admin.Open("System/UC_RoleList");
            Press(admin, "cmdSearch", "txtName", "Auditor5");
            Assert.Contains("RowDBClickByMouse(&#39;Content.aspx?page=System/UC_RoleEdit&amp;ID=" + id + "&#39;)", admin.Html);
            ClickDeleteLink(admin, 0);
            Assert.Empty(Rows("ID", "Sys_Roles", "Name = 'Auditor5'").Rows);
        }

        [Fact]
        public void TheDefaultRolesCannotBeDeletedNorRenamed()
        {
            var admin = site.AdminBrowser();
            admin.Open("System/UC_RoleList");
            foreach (string role in new[] { "EnterpriseDBA", "RegularDBA", "GuestDBA" })
                Assert.Matches(">" + role + "</td>.*?<td onclick=\"javascript:alert\\(&#39;Can not delete this role!&#39;\\); return false;\">", admin.Html);
            admin.Open("System/UC_RoleEdit&ID=" + Id("Sys_Roles", "Name = 'GuestDBA'"));
            Assert.Matches("<input[^>]*value=\"GuestDBA\"[^>]*readonly", admin.Html);
        }

        [Fact]
        public void RolesAreAssignedToAUserPickedOnRolesOfUsers()
        {
            var admin = site.AdminBrowser();
            int user = AddUser(admin, "rita5", "p", "Rita", "Roles", "");
            int role = AddRole(admin, "Keeper5");
            admin.Open("System/UC_SetRoleToUser");
            Press(admin, "cmdGetRoles", "hidUserID", user.ToString());
            Assert.Contains("Username: <u>Rita Roles</u>", admin.Html);
            Assert.True(Ticked(admin, Id("Sys_Roles", "Name = 'RegularDBA'")));
            Assert.False(Ticked(admin, role));
            admin.Post(FieldName(admin, "cmdStore"), Tick(admin, role));
            Assert.Contains("Success: Added.", admin.Alerts());
            admin.Open("System/UC_SetRoleToUser&ID=" + user);
            Assert.True(Ticked(admin, role));
        }

        [Fact]
        public void ANonAdministratorsMenuAndPagesFollowThePermissionsOfHisRole()
        {
            var admin = site.AdminBrowser();
            admin.Open("System/CO_CountryEdit");
            Press(admin, "cmdStore", "txtName", "Clerkland5");
            int role = AddRole(admin, "Clerk5");
            SetPermissions(admin, role, "System/CO_CountryList|YNN;System/UC_StateList|YYY;");
            Assert.Contains("pmsid=\"System/CO_CountryList\" flag=\"read\" checked", admin.Html);
            Assert.DoesNotContain("pmsid=\"System/CO_CountryList\" flag=\"add\" checked", admin.Html);
            AddRoles(admin, AddUser(admin, "cleo5", "cleo-pass", "Cleo", "Clerk", ""), role);

            var cleo = new SiteClient();
            Assert.True(cleo.Login("cleo5", "cleo-pass"));
            string menu = cleo.Get("Left.aspx");
            Assert.Contains("Page=System/CO_CountryList", menu);
            Assert.Contains("Page=System/UC_StateList", menu);
            Assert.DoesNotContain("Page=System/UC_PersonalProfileList", menu);
            cleo.Open("System/CO_CountryList");
            Assert.Contains("Clerkland5", cleo.Html);
            Assert.Matches("name=\"[^\"]*cmdAdd\"[^>]*disabled", cleo.Html);
            Assert.DoesNotContain("Delete$", cleo.Html);
            cleo.Open("System/UC_RoleList");
            Assert.EndsWith("/Error.aspx", cleo.Url.AbsolutePath);
            Assert.Contains("You have no permission to visit this page.", cleo.Html);
        }

        [Fact]
        public void WithSeveralRolesEachOfThemMustAllowAPermission()
        {
            var admin = site.AdminBrowser();
            int first = AddRole(admin, "Open5a"), middle = AddRole(admin, "Shut5b"), last = AddRole(admin, "Open5c");
            SetPermissions(admin, first, "System/CO_CountryList|YYY;");
            SetPermissions(admin, middle, "System/CO_CountryList|NNN;");
            SetPermissions(admin, last, "System/CO_CountryList|YYY;");
            AddRoles(admin, AddUser(admin, "tri5", "tri-pass", "Tri", "Roles", ""), first, middle, last);

            var tri = new SiteClient();
            Assert.True(tri.Login("tri5", "tri-pass"));
            Assert.DoesNotContain("Page=System/CO_CountryList", tri.Get("Left.aspx"));
            tri.Open("System/CO_CountryList");
            Assert.EndsWith("/Error.aspx", tri.Url.AbsolutePath);
        }

        [Fact]
        public void ARecordIsGrantedToTheCheckedRoles()
        {
            var admin = site.AdminBrowser();
            int role = AddRole(admin, "Reader5");
            admin.Open("Common/GrantAccess&ID=55&type=Grant5");
            admin.Post(FieldName(admin, "cmdStore"), Tick(admin, role));
            Assert.Contains("Success: Saved.", admin.Alerts());
            DataTable grants = Rows("RoleID", "Sys_RoleAndResource", "Type = 'Grant5' and Resource = '55'");
            Assert.Equal(new[] { Id("Sys_Roles", "Name = 'EnterpriseDBA'"), role }, grants.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).OrderBy(i => i));
            admin.Open("Common/GrantAccess&ID=55&type=Grant5");
            Assert.True(Ticked(admin, role));
            admin.Open("Common/GrantAccess&ID=55");
            Assert.EndsWith("/Error.aspx", admin.Url.AbsolutePath);
        }
    }

    /// <summary>Countries and states: list, add, edit, view, delete.</summary>
    [Collection("Site")]
    public class CountriesTests : UsersArea
    {
        public CountriesTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void ACountryIsAddedEditedViewedSearchedAndDeleted()
        {
            var admin = site.AdminBrowser();
            admin.Open("System/CO_CountryList");
            Press(admin, "cmdAdd");
            Press(admin, "cmdStore", "txtName", "Freedonia5", "txtSymbol", "fd");
            Assert.Contains("Success: Added.", admin.Alerts());
            Press(admin, "cmdStore", "txtDescription", "Of the Marx brothers");
            Assert.Contains("Success: Updated.", admin.Alerts());
            admin.Open("System/CO_CountryEdit");
            Press(admin, "cmdStore", "txtName", "FREEDONIA5");
            Assert.Contains("Error: Values Already Exist.", admin.Alerts());
            Press(admin, "cmdStore", "txtName", "");
            Assert.Contains("Name is required.", admin.Html);
            int id = Id("CO_Country", "Name = 'Freedonia5'");
            Assert.Contains("Of the Marx brothers", admin.Open("System/CO_CountryView&ID=" + id));

            admin.Open("System/CO_CountryList");
            Press(admin, "cmdSearch", "txtName", "Freedonia[5]");
            Assert.DoesNotContain(">Freedonia5<", admin.Html);

            admin.Open("System/CO_CountryList");
            Press(admin, "cmdSearch", "txtSymbol", "FD");
            Assert.Contains(">Freedonia5<", admin.Html);
            Assert.Contains("href=\"Content.aspx?Page=System/UC_StateList&amp;CountryID=" + id + "\"", admin.Html);
            ClickDeleteLink(admin, 0);
            Assert.Empty(Rows("ID", "CO_Country", "Name = 'Freedonia5'").Rows);
        }

        [Fact]
        public void AStateIsAddedToItsCountryEditedViewedAndDeleted()
        {
            var admin = site.AdminBrowser();
            admin.Open("System/CO_CountryEdit");
            Press(admin, "cmdStore", "txtName", "Sylvania5");
            string country = Id("CO_Country", "Name = 'Sylvania5'").ToString();
            admin.Open("System/UC_StateEdit");
            Press(admin, "cmdStore", "ddlCountry", country, "txtName", "Trentino5", "txtAbbreviation", "tr");
            Assert.Contains("Success: Added.", admin.Alerts());
            admin.Open("System/UC_StateEdit");
            Press(admin, "cmdStore", "ddlCountry", country, "txtName", "trentino5");
            Assert.Contains("Error: Values Already Exist.", admin.Alerts());
            int id = Id("CO_State", "Name = 'Trentino5'");
            admin.Open("System/UC_StateEdit&ID=" + id);
            Press(admin, "cmdStore", "txtDescription", "Ruled by Trentino");
            Assert.Contains("Success: Updated.", admin.Alerts());
            string view = admin.Open("System/UC_StateView&ID=" + id);
            Assert.Contains("Sylvania5", view);
            Assert.Contains("Ruled by Trentino", view);

            admin.Open("System/UC_StateList&CountryID=" + country);
            Assert.Contains(">TR<", admin.Html);
            ClickDeleteLink(admin, 0);
            Assert.Empty(Rows("ID", "CO_State", "Name = 'Trentino5'").Rows);
        }
    }

    /// <summary>Password recovery by mail, product registration and licence reinstall.</summary>
    [Collection("Site")]
    public class PasswordAndLicenceTests : UsersArea
    {
        public PasswordAndLicenceTests(SiteFixture site) : base(site)
        {
        }

        [Fact]
        public void ForgotPasswordByLoginIdMailsThePasswordToTheUsersAddress()
        {
            AddUser(site.AdminBrowser(), "fay5", "fay-secret", "Fay", "Forgetful", "fay5@example.com");
            using (var smtp = new SmtpListener())
            {
                var browser = new SiteClient();
                browser.Get("Login.aspx");
                Assert.Contains("href=\"ForgotPassword.aspx\"", browser.Html);
                browser.Get("ForgotPassword.aspx");
                Press(browser, "cmdGetPs", "txtLoginID", "nobody5");
                Assert.Contains("Error: Invalid Login Id.", browser.Alerts());
                Press(browser, "cmdGetPs", "txtLoginID", "FAY5");
                Press(browser, "cmdJudge", "txtEmail", "other@example.com");
                Assert.Contains("Error: Please enter right email address.", browser.Alerts());
                Press(browser, "cmdJudge", "txtEmail", "fay5@example.com");
                Assert.Contains("Success: Login Id and Password have been sent by email.", browser.Alerts());
                string mail = smtp.WaitFor("Password: fay-secret");
                Assert.NotNull(mail);
                Assert.Contains("To: fay5@example.com", mail);
                Assert.Contains("Dear Fay Forgetful", mail);
            }
        }

        [Fact]
        public void ForgotPasswordByEmailMailsTheLoginIdAndPassword()
        {
            AddUser(site.AdminBrowser(), "gus5", "gus-secret", "Gus", "Lost", "gus5@example.com");
            using (var smtp = new SmtpListener())
            {
                var browser = new SiteClient();
                browser.Get("ForgotPasswordByEmail.aspx");
                Press(browser, "cmdJudge", "txtEmail", "nobody5@example.com");
                Assert.Contains("Error: This email address does not exist in DBA Wallet.", browser.Alerts());
                Press(browser, "cmdJudge", "txtEmail", "GUS5@example.com");
                Assert.Contains("Success: Login Id and Password have been sent by email.", browser.Alerts());
                Assert.NotNull(smtp.WaitFor("Login Id: gus5; Password: gus-secret"));
            }
        }

        [Fact]
        public void ReinstallingTheLicenceLeadsToRegistrationWhichTheLicenceServerRefuses()
        {
            var admin = site.AdminBrowser();
            admin.Open("System/UC_ReinstallLicense");
            Assert.Matches("Please Register, Only \\d+ days left before the license expires.", admin.Html);
            Press(admin, "cmd");
            Assert.EndsWith("/Register.aspx", admin.Url.AbsolutePath);
            admin.Post("cmdStore", new Dictionary<string, string> { { "txtRegisterID", "dba" }, { "txtPasword", "secret" }, { "txtLicense", "ABCD-1234" } });
            Assert.Contains("alert(\"Error: The registration ID or password is wrong.\")", admin.Html);
            Assert.Empty(Rows("ID", "Sys_Register", "SystemLicense <> ''").Rows);

            var browser = new SiteClient();
            browser.Get("Login.aspx");
            browser.Post("UC_UserLogin1$cmdRegisterProduct");
            browser.Post("cmdStore", new Dictionary<string, string> { { "txtRegisterID", "" }, { "txtPasword", "" } });
            Assert.Contains("The registration ID is required.", browser.Html);
            Assert.DoesNotContain("alert(\"", browser.Html);
        }
    }
}
