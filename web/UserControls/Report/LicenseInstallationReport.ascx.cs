/*
 * Renders license and usage summaries for one product and installation type, both of which must
 * come in the request. Page_Load runs one query each for the product's license models, its
 * licenses and its usage rows, then adds computed total columns to the license rows. It then calls
 * InitReport for each model with the shared license and usage views. InitReport re-filters both
 * views to that model's ID and writes a header, a license table with Active totals and a usage
 * table into the placeholder ph. If no model is found, a single "No Data Found." message is shown
 * instead.
 */
using System;
using System.Data;
using System.Collections;
using System.Web.UI.HtmlControls;

using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Report_LicenseInstallationReport : BasePage
{
    private const string currentPagePermissionName = "";

    /// <summary>
    /// Installation type read from the request and kept in ViewState; both the usage query and the
    /// usage header use it.
    /// </summary>
    public string Installation
    {
        get { return Format.GetStringByObject(ViewState["Installation"]); }
        set { ViewState["Installation"] = value; }
    }
    public int ProductID
    {
        get { return Format.GetIntByObject(ViewState["ProductID"]); }
        set { ViewState["ProductID"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // get query string value
            if (Request.Params["ProductID"] != null)
            {
                this.ProductID = Format.GetIntByObject(Request.Params["ProductID"]);
            }
            if (Request.Params["Installation"] != null)
            {
                this.Installation = Format.GetStringByObject(Request.Params["Installation"]);
            }

            // Both values are required. A ProductID of zero or less, or an empty Installation,
            // sends the browser to the error page with a message, and Response.End stops the rest
            // of the load.
            if (this.ProductID <= 0 || this.Installation.Length <= 0)
            {
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}",
                    "ERROR_MESSAGE", "Query string has error."));
                Response.End();
            }

            // Left joins keep models that have no product, vendor or model type row; past the
            // check above, ProductID is positive, so the where clause is appended.
            string strSqlModel = string.Format(@"
select 
model.*, product.ProductName , con.OrganizationName VendorName,typ.[Type]
FROM App_LicenseModels model
left join CO_Products product on model.ProductID = product.ProductID
left join CO_Contactor con on product.VendorID = con.ContactorID
left join App_LicenseModelType typ on model.ModelTypeID = typ.TypeId
{0}
", this.ProductID > 0 ? " where model.ProductID = " + this.ProductID : string.Empty);
            DataSet dsModel = base.GetService.SelectByText(strSqlModel);
            DataView dvModel = base.GetDataViewFromDataSet(dsModel);

            if (dvModel != null && dvModel.Count > 0)
            {
                // get license data
                string strSqlLicense = string.Format(@"
select 
lic.* 
from APP_Licenses lic
left join App_LicenseModels model on lic.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
{0}
", this.ProductID > 0 ? " where model.ProductID = " + this.ProductID : string.Empty);

                // get license usage data
                string strSqlUsage = string.Format(@"
select 
usa.*,
ser.ServerName, 
uni.Division, 
uni.Department, 
uni.[Group]
from APP_LicenseUsage usa
left join App_LicenseModels model on usa.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
left join OS_Server ser on usa.ServerID = ser.ServerID
left join DB_BusinessUnits uni on uni.UnitTypeID = usa.BusinessUnitID
where 1 = 1 {0} {1}
", this.ProductID > 0 ? " and model.ProductID = " + this.ProductID : string.Empty,
    this.Installation.Length > 0 ? " and usa.InstallationType = '" + this.Installation.Replace("'", "''") + "'" : string.Empty);

                DataSet dsLicense = base.GetService.SelectByText(strSqlLicense);
                DataView dvLicense = base.GetDataViewFromDataSet(dsLicense);

                // calculate all of total
                dvLicense.Table.Columns.Add("TotalLicenses");
                dvLicense.Table.Columns.Add("TotalCost");
                for (int j = 0; j < dvLicense.Count; j++)
                {
                    DataRowView drvLicense = dvLicense[j];

                    // The direct casts need Unit to be an int and the three money columns to be
                    // non-null decimals; a DBNull or any other type there throws
                    // InvalidCastException.
                    int unit = (int)drvLicense["Unit"];
                    decimal multiplyingFactor = (decimal)drvLicense["MultiplyingFactor"];
                    decimal amountPaid = (decimal)drvLicense["AmountPaid"];
                    decimal msCost = (decimal)drvLicense["MaintenanceSupportCost"];

                    // For example, Unit 4 and factor 1.5 give "6.00", and AmountPaid 1000 plus
                    // support cost 250.5 give "1250.50"; "f2" keeps two decimals.
                    decimal totalLicenses = multiplyingFactor * unit;
                    decimal totalCost = amountPaid + msCost;
                    dvLicense[j]["TotalLicenses"] = Convert.ToDecimal(totalLicenses).ToString("f2");
                    dvLicense[j]["TotalCost"] = Convert.ToDecimal(totalCost).ToString("f2");
                }

                DataSet dsUsage = base.GetService.SelectByText(strSqlUsage);
                DataView dvUsage = base.GetDataViewFromDataSet(dsUsage);

                // Each call leaves its own filter and sort on the shared views, and the next call
                // overwrites them.
                for (int i = 0; i < dvModel.Count; i++)
                {
                    InitReport(dvModel[i], dvLicense, dvUsage);
                }
            }
            else
            {
                HtmlGenericControl divNoDataFound = new HtmlGenericControl("div");
                divNoDataFound.Attributes.Add("class", "ReportTotal");
                divNoDataFound.InnerText = "No Data Found.";
                this.ph.Controls.Add(divNoDataFound);
            }
        }
    }

    /// <summary>
    /// For one license model, adds a centred heading, the model's vendor, product and edition
    /// details, a license table with Active totals, a usage table for the requested installation
    /// type, and a closing spacer.
    /// </summary>
    private void InitReport(DataRowView drvModel, DataView dvLicense, DataView dvUsage)
    {
        HtmlGenericControl divSummaryShow = new HtmlGenericControl("div");
        divSummaryShow.InnerHtml = "<b>License Summary</b>";
        divSummaryShow.Style.Add("text-align", "center");
        divSummaryShow.Style.Add("width", "100%");
        divSummaryShow.Style.Add("margin", "auto");
        divSummaryShow.Style.Add("float", "none");
        divSummaryShow.Style.Add("font-size", "14px");
        this.ph.Controls.Add(divSummaryShow);

        int licenseModelID = Raltatix.Tool.Format.GetIntByObject(drvModel["LicenseModelID"]);

        HtmlGenericControl divShow = new HtmlGenericControl("div");
        // Every field is HTML-encoded before it goes into InnerHtml, so characters such as < in
        // the data show as text; only the underline tags act as markup.
        divShow.InnerHtml = string.Format(
            "Vendor Name: <u>{0}</u>; Product Name: <u>{1}</u>; License Model Name: <u>{2}</u>; Product Edition: <u>{3}</u>; Model Type: <u>{4}</u>; Product Version: <u>{5}</u>.",
            Server.HtmlEncode(Format.GetStringByObject(drvModel["VendorName"])),
            Server.HtmlEncode(Format.GetStringByObject(drvModel["ProductName"])),
            Server.HtmlEncode(Format.GetStringByObject(drvModel["ModelName"])),
            Server.HtmlEncode(Format.GetStringByObject(drvModel["SoftwareEdition"])),
            Server.HtmlEncode(Format.GetStringByObject(drvModel["Type"])),
            Server.HtmlEncode(Format.GetStringByObject(drvModel["Version"])));
        this.ph.Controls.Add(divShow);

        // Eight titles that match, in order, the eight columns copied into the license table
        // below.
        ArrayList arlRowTitle = new ArrayList();
        ArrayList arlColumnWidth = new ArrayList();
        arlRowTitle.Add("License Term");
        arlColumnWidth.Add("150px");
        arlRowTitle.Add("Purchase Type");
        arlColumnWidth.Add("150px");
        arlRowTitle.Add("Purchased On");
        arlColumnWidth.Add("150px");
        arlRowTitle.Add("Status");
        arlColumnWidth.Add("100px");
        arlRowTitle.Add("Terminated On");
        arlColumnWidth.Add("150px");
        arlRowTitle.Add("Total Licenses");
        arlColumnWidth.Add("150px");
        arlRowTitle.Add("Maintenance & Support");
        arlColumnWidth.Add("250px");
        arlRowTitle.Add("Total Cost");
        arlColumnWidth.Add("150px");

        Report report = new Report();
        // Points the shared license view at this model's rows, replacing the previous model's
        // filter.
        dvLicense.RowFilter = string.Format("LicenseModelID = {0}", licenseModelID);
        decimal total = 0;
        decimal totalCost = 0;

        if (dvLicense.Count > 0)
        {
            dvLicense.Sort = "LicenseTerm, PurchaseType";

            for (int i = 0; i < dvLicense.Count; i++)
            {
                // Only rows whose Status is exactly "Active" are counted, using a case-sensitive
                // string compare. For example, Active rows of 6.00 and 4.00 licenses plus an
                // Expired row of 10.00 give a total of 10.00.
                if (dvLicense[i]["Status"].Equals("Active"))
                {
                    total += Format.GetDecimalByObject(dvLicense[i]["TotalLicenses"]);
                    totalCost += Format.GetDecimalByObject(dvLicense[i]["TotalCost"]);
                }
            }

            HtmlGenericControl divSummaryTotal = new HtmlGenericControl("div");
            divSummaryTotal.InnerHtml = string.Format("Total Licenses: <u>{0}</u>; Total Cost: <u>{1}</u>.",
                total.ToString("f2"), totalCost.ToString("f2"));

            report.RowTitleList = arlRowTitle;
            report.ColumnWidthList = arlColumnWidth;
            // A non-distinct copy keeps every filtered row, including duplicates, in the sort
            // order set above.
            report.dtReport = dvLicense.ToTable("APP_Licenses", false, "LicenseTerm", "PurchaseType", "PurchasedOn",
                "Status", "TerminatedOn", "TotalLicenses", "MaintenanceSupportAgreement", "TotalCost");
            // The totals line is added after the table so it appears beneath it.
            this.ph.Controls.Add(report);
            this.ph.Controls.Add(divSummaryTotal);
        }
        else
        {
            HtmlGenericControl divNoDataFound = new HtmlGenericControl("div");
            divNoDataFound.Attributes.Add("class", "ReportTotal");
            divNoDataFound.InnerHtml = string.Format("No Data Found.");
            this.ph.Controls.Add(divNoDataFound);
        }

        HtmlGenericControl divUsageSummaryShow = new HtmlGenericControl("div");
        divUsageSummaryShow.InnerHtml = "<b>Usage Summary By Installation Type</b>";
        divUsageSummaryShow.Style.Add("text-align", "center");
        divUsageSummaryShow.Style.Add("width", "100%");
        divUsageSummaryShow.Style.Add("margin", "auto");
        divUsageSummaryShow.Style.Add("float", "none");
        divUsageSummaryShow.Style.Add("font-size", "14px");
        this.ph.Controls.Add(divUsageSummaryShow);

        // The variable is reused for a second div that shows the encoded installation type
        // requested.
        divUsageSummaryShow = new HtmlGenericControl("div");
        divUsageSummaryShow.InnerHtml = string.Format("Installation Type: <u>{0}</u>", Server.HtmlEncode(this.Installation));
        this.ph.Controls.Add(divUsageSummaryShow);

        // Usage titles, in the same order as the eight usage columns copied below.
        ArrayList arlRowTitle1 = new ArrayList();
        ArrayList arlColumnWidth1 = new ArrayList();
        arlRowTitle1.Add("Division");
        arlColumnWidth1.Add("200px");
        arlRowTitle1.Add("Department");
        arlColumnWidth1.Add("200px");
        arlRowTitle1.Add("Group");
        arlColumnWidth1.Add("200px");
        arlRowTitle1.Add("Server");
        arlColumnWidth1.Add("150px");
        arlRowTitle1.Add("Installation Type");
        arlColumnWidth1.Add("200px");
        arlRowTitle1.Add("Installed On");
        arlColumnWidth1.Add("150px");
        arlRowTitle1.Add("Status");
        arlColumnWidth1.Add("100px");
        arlRowTitle1.Add("Total Licenses Used");
        arlColumnWidth1.Add("200px");

        Report report1 = new Report();
        // Narrows the shared usage view to this model; the query has already limited the rows to
        // the requested installation type.
        dvUsage.RowFilter = string.Format("LicenseModelID = {0}", licenseModelID);
        decimal total1 = 0;

        if (dvUsage.Count > 0)
        {
            dvUsage.Sort = "Division, Department";
            for (int i = 0; i < dvUsage.Count; i++)
            {
                if (dvUsage[i]["Status"].Equals("Active"))
                {
                    total1 += Format.GetDecimalByObject(dvUsage[i]["TotalLicenses"]);
                }
            }

            report1.RowTitleList = arlRowTitle1;
            report1.ColumnWidthList = arlColumnWidth1;
            // Keeps every filtered usage row, ordered by division and then department.
            report1.dtReport = dvUsage.ToTable("APP_LicenseUsage", false, "Division", "Department", "Group", "ServerName",
                "InstallationType", "InstallatedOn", "Status", "TotalLicenses");
            this.ph.Controls.Add(report1);
        }
        else
        {
            HtmlGenericControl divNoDataFound = new HtmlGenericControl("div");
            divNoDataFound.Attributes.Add("class", "ReportTotal");
            divNoDataFound.InnerHtml = string.Format("No Data Found.");
            this.ph.Controls.Add(divNoDataFound);
        }

        // Blank-line spacer that separates this model's block from the next one.
        HtmlGenericControl divReportRightTotal = new HtmlGenericControl("div");
        divReportRightTotal.InnerHtml = "<br/><br/>";
        this.ph.Controls.Add(divReportRightTotal);
    }
}
