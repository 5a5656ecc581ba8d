using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using Raltatix.Tool;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>Products, product keys, technical support, document library, vendors, service types, attached documents.</summary>
    [Collection("Site")]
    public class ProductsTests : SiteTest
    {
        public ProductsTests(SiteFixture site) : base(site)
        {
        }

        private static string Field(SiteClient b, string name)
        {
            return SiteClient.FormFields(b.Html)[P + name].Trim();
        }

        /// <summary>States of the country the vendor edit form selects (PublicData.americaName).</summary>
        private void Country()
        {
            if (Rows("select ID from CO_State where Name = 'Texas'").Rows.Count > 0) return;
            int country = Id("select ID from CO_Country where Name = 'United States of America'");
            svc.InsertByText("insert into CO_State (CountryID, Name) values (" + country + ", 'Ohio'), (" + country + ", 'Texas')");
        }

        private int Vendor(SiteClient b, string name, string type = "1")
        {
            Country();
            b.Open("Vendor/UC_EditContactor&type=" + type);
            b.Post(P + "btnSubmit", ControlFields("txtOrganizationName", name, "txtCity", "Austin", "ddlState", Id("select ID from CO_State where Name = 'Texas'").ToString()));
            Assert.Contains("Success: Saved.", b.Alerts());
            return Id("select ContactorID from CO_Contactor where OrganizationName = '" + name + "'");
        }

        private int Product(SiteClient b, int vendor, string name)
        {
            b.Open("Product/UC_EditProduct&VendorID=" + vendor);
            b.Post(P + "btnSubmit", ControlFields("txtProductName", name, "txtProductSuit", "Suite", "txtProductVersion", "1.0", "txtPoNumber", "PO-" + name));
            Assert.Contains("Success: Saved.", b.Alerts());
            return Id("select ProductID from CO_Products where ProductName = '" + name + "'");
        }

        [Fact]
        public void VendorsAndClientsAreAddedListedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int vendor = Vendor(b, "Vend A7");
            Vendor(b, "Client A7", "2");
            b.Open("Vendor/UC_EditContactor&type=1");
            b.Post(P + "btnSubmit", ControlFields("txtOrganizationName", "vend a7"));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("Vendor/UC_ContactorList");
            b.Post(P + "cmdSearch", ControlFields("txtOrganizationName", "A7"));
            Assert.Matches("Vendor</td><td>No</td><td>Vend A7</td>", b.Html);
            Assert.Matches("Client</td><td>No</td><td>Client A7</td>", b.Html);

            b.Open("Vendor/UC_EditContactor&ID=" + vendor);
            Assert.Equal("Vend A7", Field(b, "txtOrganizationName"));
            b.Post(P + "btnSubmit", ControlFields("txtCity", "Dallas", "ddlRating", "B"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Vendor/UC_ContactorList");
            b.Post(P + "cmdSearch", ControlFields("txtOrganizationName", "Vend A7"));
            FollowView(b, "Vendor/UC_ViewContactor&ID=" + vendor);
            Assert.Equal("Dallas", Field(b, "txtCity"));
            Assert.Equal("Vendor", Field(b, "txtContactorType"));
            Assert.Equal("Texas", Field(b, "txtState"));

            b.Open("Vendor/UC_ContactorList");
            b.Post(P + "cmdSearch", ControlFields("txtOrganizationName", "Vend A7"));
            DeleteRow(b);
            Assert.Empty(Rows("select 1 from CO_Contactor where ContactorID = " + vendor).Rows);
        }

        [Fact]
        public void ServiceTypesAreAddedListedEditedViewedAndDeletedAndTheNameIsRequiredAndUnique()
        {
            var b = site.AdminBrowser();
            b.Open("Vendor/UC_CO_ServiceTypes");
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", ControlFields("txtModelTypeName", ""));
            Assert.Empty(b.Alerts());
            b.Post(P + "cmdStore", ControlFields("txtModelTypeName", "Hosting S7", "txtDescription", "racks"));
            Assert.Contains("Success: Value(s) Added.", b.Alerts());
            int id = Id("select ServiceTypeID from CO_ServiceTypes where ServiceTypeName = 'Hosting S7'");
            b.Open("Vendor/UC_CO_ServiceTypesEdit");
            b.Post(P + "cmdStore", ControlFields("txtModelTypeName", "hosting s7"));
            Assert.Contains("Error: Values Already Exist.", b.Alerts());

            b.Open("Vendor/UC_CO_ServiceTypesEdit&ServiceTypeID=" + id);
            b.Post(P + "cmdStore", ControlFields("txtDescription", "cages"));
            b.Open("Vendor/UC_CO_ServiceTypes");
            b.Post(P + "cmdSearch", ControlFields("txtServiceTypeName", "Hosting S7"));
            FollowView(b, "Vendor/UC_CO_ServiceTypesView&ServiceTypeID=" + id);
            Assert.Contains("cages", b.Html);

            b.Open("Vendor/UC_CO_ServiceTypes");
            b.Post(P + "cmdSearch", ControlFields("txtServiceTypeName", "Hosting S7"));
            Assert.Contains(">Hosting S7<", b.Html);
            DeleteRow(b);
            Assert.Empty(Rows("select 1 from CO_ServiceTypes where ServiceTypeID = " + id).Rows);
        }

        [Fact]
        public void ProductsAreAddedSearchedByVendorEditedViewedPickedAndDeleted()
        {
            var b = site.AdminBrowser();
            int v1 = Vendor(b, "Vend P7"), v2 = Vendor(b, "Vend Q7");
            int p1 = Product(b, v1, "Prod P7");
            Product(b, v2, "Prod Q7");
            b.Open("Product/UC_EditProduct&VendorID=" + v1);
            b.Post(P + "btnSubmit", ControlFields("txtProductName", "prod p7", "txtProductSuit", "suite"));
            Assert.Contains("Error: Product Already Exists.", b.Alerts());

            b.Open("Product/UC_ProductList");
            b.Post(P + "cmdSearch", ControlFields("ddlVendor", v2.ToString()));
            Assert.Contains(">Prod Q7<", b.Html);
            Assert.DoesNotContain(">Prod P7<", b.Html);
            b.Open("Product/UC_ProductList&VendorID=" + v1);
            b.Post(P + "cmdSearch", ControlFields("ddlVendor", v2.ToString()));
            Assert.Contains(">Prod Q7<", b.Html);

            b.Open("Product/UC_EditProduct&ProductID=" + p1);
            b.Post(P + "btnSubmit", ControlFields("txtProductVersion", "2.0", "dtPurchaseDate", "03-15-2024"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Product/UC_ProductList&VendorID=" + v1);
            FollowView(b, "Product/UC_ViewProduct&ProductID=" + p1);
            Assert.Equal("2.0", Field(b, "txtProductVersion"));
            Assert.Contains(">PO-Prod P7<", b.Html);

            b.Open("Product/UC_ProductSelect");
            b.Post(P + "cmdSearch", ControlFields("txProductName", "Prod P7"));
            Assert.Contains("ReturnToParent(&#39;" + p1 + "&#39;,&#39;Suite&#39;,&#39;Prod P7&#39;,&#39;2.0&#39;", b.Html);
            Assert.Contains("UC_ViewProduct&amp;ProductID=" + p1, b.Html);

            svc.InsertByText("insert into CO_ProductKeys (ProductID, ProductKey) values (" + p1 + ", 'k')");
            b.Open("Product/UC_ProductList&VendorID=" + v1);
            DeleteRow(b);
            Assert.Empty(Rows("select 1 from CO_Products where ProductID = " + p1).Rows);
            Assert.Empty(Rows("select 1 from CO_ProductKeys where ProductID = " + p1).Rows);
        }

        [Fact]
        public void AProductKeyIsStoredEncryptedAndShownDecrypted()
        {
            var b = site.AdminBrowser();
            int product = Product(b, Vendor(b, "Vend K7"), "Prod K7");
            b.Open("Product/UC_ProductKeyList&ProductID=" + product);
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdAdd", ControlFields("txtProductKey", "AAAA-K7", "txtProductCode", "CODE-K7", "dtbExpiryDate", "12-31-2030"));
            Assert.Contains("Success: Saved.", b.Alerts());
            DataRow row = Rows("select * from CO_ProductKeys where ProductID = " + product).Rows[0];
            Assert.Equal(StringSecurity.EncryptString("AAAA-K7"), row["ProductKey"]);
            int key = Convert.ToInt32(row["ProductKeyID"]);

            b.Open("Product/UC_ProductKeyList");
            Assert.Contains(">AAAA-K7</td><td>CODE-K7<", b.Html);
            Assert.Contains("UC_ProductKeyEdit&amp;ProductKeyID=" + key, b.Html);
            b.Open("Product/UC_ProductKeyEdit&ProductKeyID=" + key);
            Assert.Equal("AAAA-K7", Field(b, "txtProductKey"));
            b.Post(P + "cmdAdd", ControlFields("txtProductKey", "BBBB-K7"));
            b.Open("Product/UC_ProductKeyList");
            b.Post(P + "BtSearch", ControlFields("ddlProductName", product.ToString()));
            FollowView(b, "Product/UC_ProductKeyView&ProductKeyID=" + key);
            Assert.Contains(">BBBB-K7<", b.Html);
            Assert.Contains(">Prod K7<", b.Html);

            b.Open("Product/UC_ProductKeyList");
            b.Post(P + "BtSearch", ControlFields("ddlProductName", product.ToString()));
            DeleteRow(b);
            Assert.Empty(Rows("select 1 from CO_ProductKeys where ProductKeyID = " + key).Rows);
        }

        [Fact]
        public void ARegularUserOpensTheProductKeyEditForm()
        {
            svc.Sys_Users_Insert(new Data.Sys_Users { LoginName = "keys7", LoginPassword = StringSecurity.EncryptString("Keys7-pass"), FirstName = "Kay", CompanyID = 1, IsActive = true });
            var b = new SiteClient();
            Assert.True(b.Login("keys7", "Keys7-pass"));
            b.Open("Product/UC_ProductKeyEdit");
            Assert.Contains(P + "txtProductKey", b.Html);
        }

        [Fact]
        public void TechnicalSupportIsAddedEditedViewedAndDeletedWithItsSecretsEncrypted()
        {
            var b = site.AdminBrowser();
            int product = Product(b, Vendor(b, "Vend T7"), "Prod T7");
            svc.InsertByText("insert into CL_ContactList (FirstName, LastName) values ('Tess', 'Seven')");
            int contact = Id("select ContactID from CL_ContactList where FirstName = 'Tess'");
            b.Open("Product/UC_TechnicalSupportList&ProductID=" + product);
            b.Post(P + "cmdAdd");
            b.Post(P + "btnSubmit", ControlFields("ddlContactorList", contact.ToString(), "txtLoginID", "t7", "txtPassword", "pw7", "txtSupportType", "Gold"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Post(P + "btnSubmit", ControlFields("txtSupportType", "Platinum"));
            Assert.Contains("Success: Saved.", b.Alerts());
            DataRow row = Rows("select * from CO_TechnicalSupport where ProductID = " + product).Rows[0];
            Assert.Equal("Platinum", row["SupportType"]);
            Assert.Equal(StringSecurity.EncryptString("pw7"), row["Password"]);
            int id = Convert.ToInt32(row["TechnicalSupportID"]);

            b.Open("Product/UC_TechnicalSupportList");
            b.Post(P + "cmdSearch", ControlFields("ddlProduct", product.ToString()));
            Assert.Contains(">t7</td><td>pw7<", b.Html);
            FollowView(b, "Product/UC_ViewTechnicalSupport&ID=" + id);
            Assert.Contains(">Tess Seven<", b.Html);
            Assert.Equal("pw7", Field(b, "txtPassword"));

            b.Open("Product/UC_TechnicalSupportList");
            b.Post(P + "cmdSearch", ControlFields("ddlProduct", product.ToString()));
            DeleteRow(b);
            Assert.Empty(Rows("select 1 from CO_TechnicalSupport where TechnicalSupportID = " + id).Rows);
        }

        [Fact]
        public void TheDocumentLibraryListsAddsEditsAndViewsAProductsDocuments()
        {
            var b = site.AdminBrowser();
            int product = Product(b, Vendor(b, "Vend D7"), "Prod D7");
            b.Open("Product/UC_CO_DocumentLibraryList&ProductID=" + product);
            b.Post(P + "cmdAdd");
            b.Post(P + "btnSubmit", ControlFields("ddlDocument", "User Guide", "txtDocumentName", "Guide D7"));
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = Id("select ID from CO_DocumentLibrary where DocumentName = 'Guide D7'");
            Assert.Contains("RelatedID=" + id + "&amp;FoldTypeID=25", b.Html);
            b.Open("Product/UC_CO_DocumentLibraryEdit&ProductID=" + product);
            b.Post(P + "btnSubmit", ControlFields("ddlDocument", "User Guide", "txtDocumentName", "guide d7"));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("Product/UC_CO_DocumentLibraryEdit&ID=" + id);
            b.Post(P + "btnSubmit", ControlFields("txtNotes", "edited D7"));
            b.Open("Product/UC_CO_DocumentLibraryList&ProductID=" + product);
            FollowView(b, "Product/UC_CO_DocumentLibraryView&ID=" + id);
            Assert.Contains(">edited D7<", b.Html);
            Assert.Contains(">Vend D7<", b.Html);

            b.Open("Product/UC_CO_DocumentLibraryList");
            b.Post(P + "cmdSearch", ControlFields("ddlDocument", "User Guide", "ddlProduct", product.ToString()));
            Assert.Contains(">Guide D7<", b.Html);
            Assert.Contains("UC_CO_DocumentLibraryEdit&amp;ID=" + id, b.Html);
        }

        private static void Upload(SiteClient b, string name, byte[] bytes)
        {
            b.PostFile(P + "FileUpload1", name, bytes, P + "cmdUpdate");
        }

        private static byte[] Download(SiteClient b, string link)
        {
            b.Get(link);
            return b.Response.Content.ReadAsByteArrayAsync().Result;
        }

        private static string[] Links(SiteClient b)
        {
            return Regex.Matches(b.Html, "<a href=\"([^\"]*)\" target=\"_blank\">").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        private static byte[] Bytes(int n, int seed)
        {
            var bytes = new byte[n];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        private const string Manager = "UC_DocumentationManageList&RelatedID={0}&FoldTypeID={1}&title=Docs";

        [Fact]
        public void ADocumentIsAttachedDownloadedReplacedAndDeletedInTheDatabase()
        {
            var b = site.AdminBrowser();
            string page = string.Format(Manager, 7001, 5 /* FoldType.IssueDetails */);
            byte[] v1 = Bytes(70000, 1), v2 = Bytes(5000, 2);
            b.Open(page);
            Upload(b, "spec 7.bin", v1);
            b.Open(page);
            Assert.Equal(v1, Download(b, Links(b).Single()));

            b.Open(page);
            Upload(b, "spec 7.bin", v2);
            b.Open(page);
            DeleteRow(b);
            string link = Links(b).Single();
            Assert.StartsWith("Content.aspx?Page=UC_DocumentationDownload&ID=", link);
            Assert.Equal(v2, Download(b, link));
            b.Open(page);
            DeleteRow(b);
            Assert.Empty(Rows("select 1 from CO_Documentations where RelatedID = 7001").Rows);
        }

        private static readonly string WebConfig = Path.Combine(Web, "Web.config");

        /// <summary>Sets TypeOfSavingFile in the site's Web.config and waits until the restarted site shows the page's links in that mode.</summary>
        private SiteClient SaveFilesInDatabase(bool inDatabase, string page, string linkStart)
        {
            string text = File.ReadAllText(WebConfig);
            File.WriteAllText(WebConfig, Regex.Replace(text, "(key=\"TypeOfSavingFile\" value=\")\\w+", "${1}" + (inDatabase ? "true" : "false")));
            for (int i = 0; i < 60; i++, Thread.Sleep(2000))
            {
                try
                {
                    var b = site.AdminBrowser();
                    b.Open(page);
                    if (Links(b).All(l => l.StartsWith(linkStart))) return b;
                }
                catch (Exception) { }
            }
            throw new TimeoutException("the site did not take TypeOfSavingFile=" + inDatabase);
        }

        [Fact]
        public void WithTypeOfSavingFileFalseADocumentGoesToTheUploadFolderAndComesBack()
        {
            var b = site.AdminBrowser();
            string page = string.Format(Manager, 7002, 11 /* FoldType.ManageServers */);
            b.Open(page);
            Upload(b, "in database.txt", Bytes(10, 3));
            try
            {
                b = SaveFilesInDatabase(false, page, "http");
                byte[] v1 = Bytes(40000, 4);
                Upload(b, "on disk.bin", v1);
                b.Open(page);
                string link = Links(b).Last();
                Assert.Matches("^" + Regex.Escape(SiteClient.BaseUrl) + "/?UploadFile/\\d+\\.bin$", link);
                Assert.Equal(v1, Download(b, link));
                Assert.Equal(2, Rows("select 1 from CO_Documentations where RelatedID = 7002").Rows.Count);
            }
            finally
            {
                SaveFilesInDatabase(true, page, "Content.aspx");
            }
        }
    }
}
