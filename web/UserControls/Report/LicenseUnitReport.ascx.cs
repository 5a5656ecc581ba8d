/*
 * Builds a license summary for one product and one business unit in the placeholder ph. Page_Load
 * requires both IDs from the request and sends the user to the error page otherwise. It loads the
 * product's license models, all licenses for those models and the usage rows for the unit. It also
 * adds computed total columns to the license rows. InitReport then runs once per model, filtering
 * the shared license and usage views by LicenseModelID. Each model block shows a model summary, a
 * license table with active totals and a usage table.
 */
using System;
using System.Web;
using System.Data;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Report_LicenseUnitReport : Raltatix.Web.BasePage
{
    #region Page / System

    private const string currentPagePermissionName = "";

    #region ViewState

    /// <summary>
    /// Both IDs are read from the query string on first load and kept in ViewState. Either one at
    /// zero or below stops the page before any query runs.
    /// </summary>
    public int BusinessUnitID
    {
        get
        {
            return Format.GetIntByObject(ViewState["BusinessUnitID"]);
        }
        set
        {
            ViewState["BusinessUnitID"] = value;
        }
    }

    public int ProductID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ProductID"]);
        }
        set
        {
            ViewState["ProductID"] = value;
        }
    }

    #endregion

    #region Base Method

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.Params["ProductID"] != null)
            {
                ProductID = Format.GetIntByObject(Request.Params["ProductID"]);
            }

            if (Request.Params["BusinessUnitID"] != null)
            {
                BusinessUnitID = Format.GetIntByObject(Request.Params["BusinessUnitID"]);
            }

            // Response.Redirect ends the request, and Response.End follows it, so no query below
            // runs when an ID is missing or not positive.
            if (ProductID <= 0 || BusinessUnitID <= 0)
            {
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query string has error."));
                Response.End();
            }

            //Model Query String
            const string strModelQuery = @"
select 
model.*, product.ProductName , con.OrganizationName VendorName,typ.[Type]
FROM App_LicenseModels model
left join CO_Products product on model.ProductID = product.ProductID
left join CO_Contactor con on product.VendorID = con.ContactorID
left join App_LicenseModelType typ on model.ModelTypeID = typ.TypeId
{0}
";
            // Fetches every license model of the product with its product name, vendor name and
            // model type. The left joins keep a model even when one of those lookups has no match.
            DataView dvModel = GetDataViewFromDataSet(base.GetService.SelectByText(string.Format(strModelQuery, ProductID > 0 ? " where model.ProductID = " + ProductID : string.Empty)));

            //License Query String
            const string strLicenseQuery = @"
select 
lic.* 
from APP_Licenses lic
left join App_LicenseModels model on lic.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
{0}
";
            //Usage Query String
            const string strUsageQuery = @"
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
";

            // When the product has no model, one no-data note replaces the whole report. Otherwise
            // the licenses and usage rows are loaded once and shared by every model section.
            if (dvModel != null && dvModel.Count > 0)
            {
                // Loads licenses for all of the product's models; InitReport later splits them by
                // LicenseModelID.
                DataView dvLicense = GetDataViewFromDataSet(base.GetService.SelectByText(string.Format(strLicenseQuery, ProductID > 0 ? " where model.ProductID = " + ProductID : string.Empty)));

                //计算Total License、Total Cost
                dvLicense.Table.Columns.Add("TotalLicenses");
                // Columns added by name alone are string columns. The totals are therefore stored
                // as "f2" text and read back through Format.GetDecimalByObject in InitReport.
                dvLicense.Table.Columns.Add("TotalCost");
                for (int i = 0; i < dvLicense.Count; i++)
                {
                    DataRowView drLicense = dvLicense[i];
                    // The direct casts need Unit to be an int column and the three money columns
                    // to be decimal, with no null values.
                    int intUnit = (int)drLicense["Unit"];
                    decimal decMultiplyingFactor = (decimal)drLicense["MultiplyingFactor"];
                    decimal decAmountPaid = (decimal)drLicense["AmountPaid"];
                    decimal decMaintenanceSupportCost = (decimal)drLicense["MaintenanceSupportCost"];
                    // For example, MultiplyingFactor 1.5 and Unit 4 give TotalLicenses "6.00", and
                    // AmountPaid 100 with MaintenanceSupportCost 20.5 gives TotalCost "120.50".
                    dvLicense[i]["TotalLicenses"] = Convert.ToDecimal(decMultiplyingFactor * intUnit).ToString("f2");
                    dvLicense[i]["TotalCost"] = Convert.ToDecimal(decAmountPaid + decMaintenanceSupportCost).ToString("f2");
                }

                // Both conditions are appended after "where 1 = 1" with a leading "and". ProductID
                // 3 and BusinessUnitID 8 give "and model.ProductID = 3 and uni.UnitTypeID = 8", so
                // usage is limited to the unit while licenses are not.
                DataView dvUsage = GetDataViewFromDataSet(base.GetService.SelectByText(string.Format(strUsageQuery, ProductID > 0 ? " and model.ProductID = " + ProductID : string.Empty, BusinessUnitID > 0 ? " and uni.UnitTypeID = " + BusinessUnitID : string.Empty)));

                // Every call replaces RowFilter on dvLicense and dvUsage, so model sections must
                // be built one after another.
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
                ph.Controls.Add(divNoDataFound);
            }
        }
    }

    #endregion

    #endregion

    /// <summary>
    /// Appends one license model's block to ph in a fixed order: title, model summary, license
    /// table and totals, usage heading, unit line, usage table, then spacing. Each table falls back
    /// to its own no-data note, so a model with licenses but no usage still shows its license part.
    /// </summary>
    private void InitReport(DataRowView drvModel, DataView dvLicense, DataView dvUsage)
    {
        #region Head

        HtmlGenericControl divReportTitle = new HtmlGenericControl("div");
        divReportTitle.InnerHtml = "<b>License Summary</b>";
        divReportTitle.Style.Add("text-align", "center");
        divReportTitle.Style.Add("width", "100%");
        divReportTitle.Style.Add("margin", "auto");
        divReportTitle.Style.Add("float", "none");
        divReportTitle.Style.Add("font-size", "14px");
        ph.Controls.Add(divReportTitle);

        int intModelID = Format.GetIntByObject(drvModel["LicenseModelID"]);

        #endregion

        #region SummaryOfLicensing

        ///ModelSummary
        HtmlGenericControl divModelSummary = new HtmlGenericControl("div");
        // Every field is HTML-encoded because it goes into InnerHtml; a database null becomes
        // empty text through Convert.ToString.
        divModelSummary.InnerHtml = string.Format(@"Vendor Name: <u>{0}</u>; Product Name: <u>{1}</u>; License Model Name: <u>{2}</u>; Product Edition: <u>{3}</u>; Model Type: <u>{4}</u>; Product Version: <u>{5}</u>.", HttpUtility.HtmlEncode(Convert.ToString(drvModel["VendorName"])), HttpUtility.HtmlEncode(Convert.ToString(drvModel["ProductName"])), HttpUtility.HtmlEncode(Convert.ToString(drvModel["ModelName"])), HttpUtility.HtmlEncode(Convert.ToString(drvModel["SoftwareEdition"])), HttpUtility.HtmlEncode(Convert.ToString(drvModel["Type"])), HttpUtility.HtmlEncode(Convert.ToString(drvModel["Version"])));
        ph.Controls.Add(divModelSummary);

        ///LicenseColumns
        ArrayList alTitle = new ArrayList();
        // Titles and widths are parallel lists whose order must match the columns passed to
        // dtReport below.
        ArrayList alWidth = new ArrayList();
        alTitle.Add("License Term");
        alWidth.Add("150px");
        alTitle.Add("Purchase Type");
        alWidth.Add("150px");
        alTitle.Add("Purchased On");
        alWidth.Add("150px");
        alTitle.Add("Status");
        alWidth.Add("100px");
        alTitle.Add("Terminated On");
        alWidth.Add("150px");
        alTitle.Add("Total Licenses");
        alWidth.Add("150px");
        alTitle.Add("Maintenance & Support");
        alWidth.Add("250px");
        alTitle.Add("Total Cost");
        alWidth.Add("150px");

        Report eoe = new Report();

        ///License
        dvLicense.RowFilter = string.Format(@"LicenseModelID = {0}", intModelID);
        decimal decTotalLicenses = 0;
        decimal decTotalCost = 0;
        if (dvLicense.Count > 0)
        {
            dvLicense.Sort = "LicenseTerm, PurchaseType";

            for (int i = 0; i < dvLicense.Count; i++)
            {
                // Only rows whose Status is exactly "Active" add to the totals, but the table
                // lists every status. An Active row of 6.00 and a Terminated row of 4.00 show two
                // rows yet a Total Licenses of 6.00.
                if (dvLicense[i]["Status"].Equals("Active"))
                {
                    decTotalLicenses += Format.GetDecimalByObject(dvLicense[i]["TotalLicenses"]);
                    decTotalCost += Format.GetDecimalByObject(dvLicense[i]["TotalCost"]);
                }
            }

            ///TotalLicensesTotalCost
            HtmlGenericControl divTotalsUsage = new HtmlGenericControl("div");

            divTotalsUsage.InnerHtml = string.Format(@"Total Licenses: <u>{0}</u>; Total Cost: <u>{1}</u>.", decTotalLicenses.ToString("f2"), decTotalCost.ToString("f2"));

            eoe.RowTitleList = alTitle;
            eoe.ColumnWidthList = alWidth;
            // Passing false to ToTable keeps duplicate rows, so identical licenses each get their
            // own table line.
            eoe.dtReport = dvLicense.ToTable("APP_Licenses", false, new string[] { "LicenseTerm", "PurchaseType", "PurchasedOn", "Status", "TerminatedOn", "TotalLicenses", "MaintenanceSupportAgreement", "TotalCost" });

            ph.Controls.Add(eoe);
            // The totals div is added after the table, so it appears beneath it.
            ph.Controls.Add(divTotalsUsage);
        }
        else
        {
            HtmlGenericControl divNoDataFoundLicense = new HtmlGenericControl("div");
            divNoDataFoundLicense.Attributes.Add("class", "ReportTotal");
            divNoDataFoundLicense.InnerHtml = string.Format("No Data Found.");
            ph.Controls.Add(divNoDataFoundLicense);
        }

        ///LicenseUsage
        HtmlGenericControl divLicenseUsage = new HtmlGenericControl("div");
        divLicenseUsage.InnerHtml = @"<b>Usage Summary By Business Unit</b>";
        divLicenseUsage.Style.Add("text-align", "center");
        divLicenseUsage.Style.Add("width", "100%");
        divLicenseUsage.Style.Add("margin", "auto");
        divLicenseUsage.Style.Add("float", "none");
        divLicenseUsage.Style.Add("font-size", "14px");
        ph.Controls.Add(divLicenseUsage);

        ///UsageColumns
        ArrayList alTitle2 = new ArrayList();
        ArrayList alWidth2 = new ArrayList();
        alTitle2.Add("Division");
        alWidth2.Add("200px");
        alTitle2.Add("Department");
        alWidth2.Add("200px");
        alTitle2.Add("Group");
        alWidth2.Add("200px");
        alTitle2.Add("Server");
        alWidth2.Add("150px");
        alTitle2.Add("Installation Type");
        alWidth2.Add("200px");
        alTitle2.Add("Installed On");
        alWidth2.Add("150px");
        alTitle2.Add("Status");
        alWidth2.Add("100px");
        alTitle2.Add("Total Licenses Used");
        alWidth2.Add("200px");

        Report eoe2 = new Report();

        ///LicenseUsage
        dvUsage.RowFilter = string.Format(@"LicenseModelID = {0}", intModelID);
        decimal decTotalUsageLicenses = 0;
        if (dvUsage.Count > 0)
        {
            // Assigning a new control leaves the heading added above in ph. This adds a second div
            // that names the business unit.
            divLicenseUsage = new HtmlGenericControl("div");
            // The unit line comes from the first filtered row only. If the rows carry different
            // units, just one is named here, while the table lists them all.
            divLicenseUsage.InnerHtml = string.Format(@" Division: <u>{0}</u>; Department: <u>{1}</u>; Group: <u>{2}</u>", HttpUtility.HtmlEncode(Convert.ToString(dvUsage[0]["Division"])), HttpUtility.HtmlEncode(Convert.ToString(dvUsage[0]["Department"])), HttpUtility.HtmlEncode(Convert.ToString(dvUsage[0]["Group"])));
            ph.Controls.Add(divLicenseUsage);

            // The sort stays on the shared usage view after this call, and every call sets the
            // same sort.
            dvUsage.Sort = "Division, Department";

            for (int i = 0; i < dvUsage.Count; i++)
            {
                if (dvUsage[i]["Status"].Equals("Active"))
                {
                    decTotalUsageLicenses += Format.GetDecimalByObject(dvUsage[i]["TotalLicenses"]);
                }
            }

            eoe2.RowTitleList = alTitle2;
            eoe2.ColumnWidthList = alWidth2;
            // Column order must match alTitle2, so that each title sits over its own data.
            eoe2.dtReport = dvUsage.ToTable("APP_LicenseUsage", false, new string[] { "Division", "Department", "Group", "ServerName", "InstallationType", "InstallatedOn", "Status", "TotalLicenses" });

            ph.Controls.Add(eoe2);
        }
        else
        {
            HtmlGenericControl divNoDataFoundUsage = new HtmlGenericControl("div");
            divNoDataFoundUsage.Attributes.Add("class", "ReportTotal");
            divNoDataFoundUsage.InnerHtml = string.Format("No Data Found.");
            ph.Controls.Add(divNoDataFoundUsage);
        }

        #endregion

        // Spacer between consecutive model blocks, which all share the same placeholder.
        HtmlGenericControl divReportSpace = new HtmlGenericControl("div");
        divReportSpace.InnerHtml = @"<br/><br/>";
        ph.Controls.Add(divReportSpace);
    }
}
