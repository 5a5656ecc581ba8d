using System;
using System.Linq;
using System.Net;
using Raltatix.Model;
using Xunit;

namespace Raltatix.Tests
{
    /// <summary>The licences area as a user meets it: models, model types, licences, renewals, usage.</summary>
    [Collection("Site")]
    public class LicensesTests : SiteTest
    {
        public LicensesTests(SiteFixture site) : base(site)
        {
        }

        /// <summary>A model on a new vendor's product, added through the model form; its id.</summary>
        private int AddModel(SiteClient b)
        {
            int vendor = svc.COContactor_Insert(new CO_ContactorModel { ContactorTypeID = 1, OrganizationName = "Vendor " + tag });
            int product = Insert("CO_Products", "VendorID", vendor, "ProductName", "Product " + tag);
            b.Open("Licenses/UC_LicenseModelList");
            b.Post(P + "Add");
            b.Post(null, F("__EVENTTARGET", P + "ddlVendor", P + "ddlVendor", vendor));
            b.Post(P + "cmdStore", F(P + "txtModelName", "Model " + tag, P + "ddlProduct", product, P + "txtVersion", "19c"));
            Assert.Contains("Success: Saved.", b.Alerts());
            return (int)svc.App_LicenseModels_GetAllData().Tables[0].Select("ModelName = 'Model " + tag + "'").Single()["LicenseModelID"];
        }

        [Fact]
        public void ModelTypesAreAddedListedEditedAndViewed()
        {
            var b = site.AdminBrowser();
            b.Open("Licenses/UC_LicenseModelTypeList");
            b.Post(P + "cmdAdd");
            b.Post(P + "cmdStore", F(P + "txtModelTypeName", "Type " + tag, P + "txtModelTypeDescription", "per core"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Licenses/UC_LicenseModelTypeEdit");
            b.Post(P + "cmdStore", F(P + "txtModelTypeName", "TYPE " + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("Licenses/UC_LicenseModelTypeList");
            b.Post(P + "cmdSearch", F(P + "txtType", tag));
            int id = ListedIds(b, "UC_LicenseModelTypeEdit", "LicenseModelTypeID").First();
            b.Get("Content.aspx?page=Licenses/UC_LicenseModelTypeEdit&LicenseModelTypeID=" + id);
            Assert.Equal("Type " + tag, SiteClient.FormFields(b.Html)[P + "txtModelTypeName"]);
            b.Post(P + "cmdStore", F(P + "txtModelTypeDescription", "per named user"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Licenses/UC_LicenseModelTypeViewl&LicenseModelTypeID=" + id);
            Assert.Contains("per named user", b.Html);
        }

        [Fact]
        public void ModelsAreAddedSearchedEditedViewedPickedAndDeletedWithTheirRecords()
        {
            var b = site.AdminBrowser();
            int model = AddModel(b);
            b.Open("Licenses/UC_LicenseModelEdit");
            b.Post(P + "cmdStore", F(P + "txtModelName", "model " + tag));
            Assert.Contains("Error: Data Already Exists.", b.Alerts());

            b.Open("Licenses/UC_LicenseModelList");
            b.Post(P + "Search", F(P + "txtModelName", tag));
            Assert.Contains("UC_LicenseModelEdit&amp;LicenseModelID=" + model + "&#39;", b.Html);
            b.Get("Content.aspx?page=Licenses/UC_LicenseModelEdit&LicenseModelID=" + model);
            b.Post(P + "cmdStore", F(P + "txtVersion", "21c"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Licenses/UC_LicenseModelView&LicenseModelID=" + model);
            Assert.Contains("Vendor " + tag + " Product Product " + tag + " Software Edition Version 21c", Text(b));

            b.Open("Licenses/UC_LicenseModelSelect");
            Assert.Contains("ReturnToParent('" + model + "','Model " + tag + "','Vendor " + tag + "','Product " + tag + "')", WebUtility.HtmlDecode(b.Html));

            svc.App_Licenses_Add(new App_LicensesModel { LicenseModelID = model });
            b.Open("Licenses/UC_LicenseModelList");
            b.Post(P + "Search", F(P + "txtModelName", tag));
            DeleteRow(b);
            Assert.DoesNotContain("Model " + tag, b.Html);
            Assert.Empty(svc.App_Licenses_GetAllData().Tables[0].Select("LicenseModelID = " + model));
        }

        [Fact]
        public void LicencesPerModelAreAddedTotalledSearchedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int model = AddModel(b);
            b.Open("Licenses/UC_LicensesList&LicenseModelID=" + model);
            b.Post(P + "Add");
            Assert.EndsWith("UC_LicensesEdit&LicenseModelID=" + model, b.Url.Query);
            b.Post(P + "cmdStore");
            Assert.Contains("style=\"color:Red;\">Select a license model.", b.Html);
            Assert.Empty(b.Alerts());
            b.Post(P + "cmdStore", F(P + "txtLicenseModelID", model, P + "txtUnit", "4", P + "txtMultiplyingFactor", "0.5",
                P + "ddlLicenseTerm", "Annual", P + "ddlPurchaseType", "Upgrade", P + "ddlStatus", "Terminated", P + "dtbPurchasedOn", "03-15-2024"));
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = Documents(b, 2);

            b.Open("Licenses/UC_LicensesList&LicenseModelID=" + model);
            Assert.Contains(id + " Model " + tag + " Annual Upgrade Terminated 4 0.50 2.00 Yes", Text(b));
            string edit = "UC_LicensesEdit&amp;LicenseID=" + id + "&#39;";
            foreach (var search in new[] { F(P + "ddlModel", model, P + "ddlLicenseTerm", "Annual", P + "ddlPurchaseType", "Upgrade", P + "ddlStatus", "Terminated"),
                F(P + "ddlLicenseTerm", "Perpetual"), F(P + "ddlPurchaseType", "New"), F(P + "ddlStatus", "Active") })
            {
                b.Open("Licenses/UC_LicensesList");
                b.Post(P + "Search", search);
                Assert.Equal(search.Count == 4, b.Html.Contains(edit));
            }

            b.Get("Content.aspx?page=Licenses/UC_LicensesEdit&LicenseID=" + id);
            Assert.Equal("03-15-2024", SiteClient.FormFields(b.Html)[P + "dtbPurchasedOn"]);
            Assert.Equal(id, Documents(b, 2));
            b.Post(P + "cmdStore", F(P + "txtUnit", "6"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Licenses/UC_LicensesView&LicenseID=" + id);
            Assert.Contains("Vendor Vendor " + tag + " Product Product " + tag, Text(b));
            Assert.Contains("Total Licenses 3.00", Text(b));

            b.Open("Licenses/UC_LicensesList&LicenseModelID=" + model);
            DeleteRow(b);
            Assert.DoesNotContain(edit, b.Html);
        }

        [Fact]
        public void RenewalsPerModelAreAddedTotalledEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int model = AddModel(b);
            b.Open("Licenses/UC_LicenseRenewalsList&LicenseModelID=" + model);
            b.Post(P + "Add");
            b.Post(P + "cmdStore", F(P + "txtLicenseModelID", model, P + "txtUnit", "5", P + "txtMultiplyingFactor", "1.2",
                P + "ddlRenewalType", "Maintenance", P + "txtAmount", "300", P + "dtbRenewedOn", "01-10-2025"));
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = Documents(b, 4);

            b.Open("Licenses/UC_LicenseRenewalsList&LicenseModelID=" + model);
            Assert.Contains(id + " Model " + tag + " Perpetual Maintenance 01-10-2025 300.00", Text(b));
            Assert.Contains("6.00", b.Html);
            b.Get("Content.aspx?page=Licenses/UC_LicenseRenewalsEdit&RenewalID=" + id);
            Assert.Equal("Model " + tag, SiteClient.FormFields(b.Html)[P + "txtLicenseModelName"]);
            b.Post(P + "cmdStore", F(P + "txtAmount", "350"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Licenses/UC_LicenseRenewalsView&RenewalID=" + id);
            Assert.Contains("Vendor Vendor " + tag + " Product Product " + tag, Text(b));
            Assert.Contains("350.00", b.Html);

            b.Open("Licenses/UC_LicenseRenewalsList&LicenseModelID=" + model);
            DeleteRow(b);
            Assert.DoesNotContain("RenewalID=" + id + "&#39;", b.Html);
        }

        /// <summary>Usage saved Active in its form counts as used in Licenses by Vendor.</summary>
        [Fact]
        public void ActiveUsageCountsAsUsedInTheVendorReport()
        {
            var b = site.AdminBrowser();
            int model = AddModel(b);
            int server = Insert("OS_Server", "ServerName", "srv-" + tag);
            b.Open("Licenses/UC_LicensesList&LicenseModelID=" + model);
            b.Post(P + "Add");
            b.Post(P + "cmdStore", F(P + "txtLicenseModelID", model, P + "txtUnit", "5", P + "txtMultiplyingFactor", "1"));
            Assert.Contains("Success: Saved.", b.Alerts());
            for (int i = 0; i < 2; i++)
            {
                b.Open("Licenses/UC_LicenseUsageList&LicenseModelID=" + model);
                b.Post(P + "Add");
                b.Post(P + "cmdStore", F(P + "ddlServer", server, P + "ddlStatus", "Active", P + "txtUnit", "1", P + "txtMultiplyingFactor", "1"));
                Assert.Contains("Success: Saved.", b.Alerts());
            }
            int product = Id("select ProductID from CO_Products where ProductName = 'Product " + tag + "'");
            string report = Text(b.Get("WebReport.aspx?page=Report/LicenseVendorReport&name=LicenseVendorReport&ProductID=" + product));
            Assert.Contains("srv-" + tag + " Production Active 1.00", report);
            Assert.Contains("Licenses Acquired: 5.00 Licenses Used: 2.00 ", report);
        }

        [Fact]
        public void UsagePerModelIsAddedOnAServerAndUnitSearchedEditedViewedAndDeleted()
        {
            var b = site.AdminBrowser();
            int model = AddModel(b);
            int server = Insert("OS_Server", "ServerName", "srv-" + tag);
            int unit = Insert("DB_BusinessUnits", "Division", "Div " + tag, "Department", "Accounting");
            b.Open("Licenses/UC_LicenseUsageList&LicenseModelID=" + model);
            b.Post(P + "Add");
            Assert.Equal("Model " + tag, SiteClient.FormFields(b.Html)[P + "txtLicenseModelName"]);
            b.Post(P + "cmdStore", F(P + "ddlServer", server, P + "txtUnitTypeID", unit, P + "txtUnit", "2", P + "txtMultiplyingFactor", "1.5"));
            Assert.Contains("Success: Saved.", b.Alerts());
            int id = Documents(b, 3);

            b.Open("Licenses/UC_LicenseUsageList");
            b.Post(P + "Search", F(P + "txtDivision", tag));
            Assert.Contains(id + " Model " + tag + " Vendor " + tag + " Product " + tag + " srv-" + tag + " Div " + tag + " Accounting", Text(b));
            Assert.Contains("3.00", b.Html);
            b.Get("Content.aspx?page=Licenses/UC_LicenseUsageEdit&UsageID=" + id);
            Assert.Equal(server.ToString(), SiteClient.FormFields(b.Html)[P + "ddlServer"]);
            b.Post(P + "cmdStore", F(P + "txtUnit", "4"));
            Assert.Contains("Success: Saved.", b.Alerts());
            b.Open("Licenses/UC_LicenseUsageView&UsageID=" + id);
            Assert.Contains("Total Licenses 6.00", Text(b));

            b.Open("Licenses/UC_LicenseUsageList&LicenseModelID=" + model);
            DeleteRow(b);
            Assert.DoesNotContain("UsageID=" + id + "&#39;", b.Html);
        }
    }
}
