/*
 * Builds a license-versus-usage report for one product, given by ProductID in the query string.
 * Page_Load loads the product's license models, their licenses with two computed total columns,
 * and license usage rows joined to server and business unit names, then calls InitReport once per
 * model. InitReport filters the shared license and usage views by LicenseModelID and adds a
 * license table with active-only subtotals, then a usage table. It ends with a comparison of
 * acquired and used license counts. No totals are carried across models, so each model's figures
 * stand alone.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using Raltatix.Tool;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq.Expressions;

public partial class UserControls_Report_LicenseVendorReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    #region ViewState variables

    /// <summary>
    /// Product whose models are reported, kept in view state. A value of zero or less redirects to
    /// the error page.
    /// </summary>
    public int ProductID
    {
        get { return Format.GetIntByObject(this.ViewState["ProductID"]); }
        set { this.ViewState["ProductID"] = value; }
    }

    #endregion

    #region Override Methods and Events

    protected override void OnInit(EventArgs e)
    {
        this.IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            //Get Product ID from Query String
            if (this.Request.Params["ProductID"] != null)
            {
                this.ProductID = Format.GetIntByObject(this.Request.Params["ProductID"]);
            }

            // Response.End stops the request after the redirect, so no query runs for a product ID
            // that is not above zero.
            if (this.ProductID <= 0)
            {
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query string has error."));
                Response.End();
            }

            #region License/Usage Summary

            // Left joins add the product name, the vendor organization name and the model type for
            // each model of the product.
            string commandText = string.Format(@"
select 
model.*, product.ProductName , con.OrganizationName VendorName,typ.[Type]
FROM App_LicenseModels model
left join CO_Products product on model.ProductID = product.ProductID
left join CO_Contactor con on product.VendorID = con.ContactorID
left join App_LicenseModelType typ on model.ModelTypeID = typ.TypeId
{0}
", this.ProductID > 0 ? " where model.ProductID = " + this.ProductID : string.Empty);
            DataView dvModel = GetDataViewFromDataSet(GetService.SelectByText(commandText));

            if (dvModel != null && dvModel.Count > 0)
            {
                // Fetches the licenses of every model of the product; InitReport later narrows
                // them to one model at a time.
                commandText = string.Format(@"
select 
lic.* 
from APP_Licenses lic
left join App_LicenseModels model on lic.LicenseModelID = model.LicenseModelID
left join CO_Products pro on model.ProductID = pro.ProductID
{0}
", this.ProductID > 0 ? " where model.ProductID = " + this.ProductID : string.Empty);
                DataView dvLicense = GetDataViewFromDataSet(GetService.SelectByText(commandText));
                // Columns added without a type store strings. The computed totals are therefore
                // saved as two-decimal text and parsed back with GetDecimalByObject in InitReport.
                dvLicense.Table.Columns.Add("TotalLicenses");
                dvLicense.Table.Columns.Add("TotalCost");
                for (int i = 0; i < dvLicense.Count; i++)
                {
                    DataRowView drv = dvLicense[i];
                    // The direct casts require non-null values of exactly these types; a DBNull in
                    // any row throws InvalidCastException.
                    int Unit = (int)drv["Unit"];
                    decimal MultiplyingFactor = (decimal)drv["MultiplyingFactor"];
                    decimal AmountPaid = (decimal)drv["AmountPaid"];
                    decimal MaintenanceSupportCost = (decimal)drv["MaintenanceSupportCost"];

                    // For example, Unit 3 with MultiplyingFactor 2 gives "6.00" total licenses,
                    // and AmountPaid 500 with maintenance 50 gives "550.00".
                    dvLicense[i]["TotalLicenses"] = Convert.ToDecimal(MultiplyingFactor * Unit).ToString("f2");
                    dvLicense[i]["TotalCost"] = Convert.ToDecimal(AmountPaid + MaintenanceSupportCost).ToString("f2");
                }

                // Usage rows pick up the server name and the division, department and group. Each
                // model's rows are selected by the LicenseModelID filter in InitReport.
                commandText = string.Format(@"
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
",
this.ProductID > 0 ? " where model.ProductID = " + this.ProductID : string.Empty);
                DataView dvUsage = GetDataViewFromDataSet(GetService.SelectByText(commandText));

                // Models are rendered in the order the query returned them, each one followed
                // directly by its own tables.
                for (int i = 0; i < dvModel.Count; i++)
                {
                    this.InitReport(dvModel[i], dvLicense, dvUsage);
                }
            }
            else
            {
                //创建div
                HtmlGenericControl divTotal = new HtmlGenericControl("div");
                divTotal.Attributes.Add("class", "ReportTotal");
                divTotal.InnerText = string.Format("No Data Found.");

                this.ph.Controls.Add(divTotal);
            }

            #endregion
        }
    }

    #region Methods

    /// <summary>
    /// Renders one model: a header, its license table with subtotal, its usage table, then the
    /// acquired/used comparison. It overwrites RowFilter and Sort on both shared views.
    /// </summary>
    private void InitReport(DataRowView drvModel, DataView dvLicense, DataView dvUsage)
    {
        #region License

        //License 标题
        HtmlGenericControl divLicense = new HtmlGenericControl("div");
        divLicense.InnerHtml = "<b>License Summary</b>";
        divLicense.Style.Add("text-align", "center");
        divLicense.Style.Add("width", "100%");
        divLicense.Style.Add("margin", "auto");
        divLicense.Style.Add("float", "none");
        divLicense.Style.Add("font-size", "14px");
        this.ph.Controls.Add(divLicense);

        //Model
        int modelID = Format.GetIntByObject(drvModel["LicenseModelID"]);

        //创建div
        HtmlGenericControl divModel = new HtmlGenericControl("div");

        //添加html
        divModel.InnerHtml = string.Format(@"Vendor Name: <u>{0}</u>; Product Name: <u>{1}</u>; License Model Name: <u>{2}</u>; Product Edition: <u>{3}</u>; Model Type: <u>{4}</u>; Product Version: <u>{5}</u>;",
            HttpUtility.HtmlEncode(Convert.ToString(drvModel["VendorName"])),
            HttpUtility.HtmlEncode(Convert.ToString(drvModel["ProductName"])),
            HttpUtility.HtmlEncode(Convert.ToString(drvModel["ModelName"])),
            HttpUtility.HtmlEncode(Convert.ToString(drvModel["SoftwareEdition"])),
            HttpUtility.HtmlEncode(Convert.ToString(drvModel["Type"])),
            HttpUtility.HtmlEncode(Convert.ToString(drvModel["Version"])));

        //显示div
        this.ph.Controls.Add(divModel);

        //添加标题列
        ArrayList rowList = new ArrayList();
        ArrayList rowWidthList = new ArrayList();

        rowList.Add("License Term"); rowWidthList.Add("150px");  //1 License Term
        rowList.Add("Purchase Type"); rowWidthList.Add("150px");   //2 Purchase Type
        rowList.Add("Purchased On");  rowWidthList.Add("150px");	//3 Purchased On
        rowList.Add("Status");  rowWidthList.Add("100px");	//4 Status
        rowList.Add("Terminated On"); rowWidthList.Add("150px");	//5 Terminated On
        rowList.Add("Total Licenses"); rowWidthList.Add("150px");	//6 Total Licenses
        rowList.Add("Maintenance & Support"); rowWidthList.Add("250px"); //7 Maintenance & Support
        rowList.Add("Total Cost");  rowWidthList.Add("150px");	//8 Total Cost

        //创建Report
        Raltatix.Tool.Report rptLicense = new Raltatix.Tool.Report(); ;

        // Replaces the previous model's filter on the shared license view.
        dvLicense.RowFilter = string.Format(@"LicenseModelID = {0}", modelID);

        // Declared outside the if so that a model without license rows still reports zero acquired
        // in the comparison at the end.
        decimal totalLicenses = 0, totalCost = 0;
        if (dvLicense.Count > 0)
        {
            dvLicense.Sort = @"LicenseTerm, PurchaseType";

            for (int j = 0; j < dvLicense.Count; j++)
            {
                // Only rows whose Status equals "Active" exactly add to the subtotals; every row
                // is still listed.
                if (dvLicense[j]["Status"].Equals("Active"))//活动的许可证
                {
                    totalLicenses += Format.GetDecimalByObject(dvLicense[j]["TotalLicenses"]);
                    totalCost += Format.GetDecimalByObject(dvLicense[j]["TotalCost"]);
                }
            }

            //总计
            HtmlGenericControl divLicenseTotal = new HtmlGenericControl("div");
            divLicenseTotal.InnerHtml = string.Format("Total Licenses: <u>{0}</u>; Total Cost: <u>{1}</u>.", totalLicenses.ToString("f2"), totalCost.ToString("f2"));

            rptLicense.RowTitleList = rowList;
            rptLicense.ColumnWidthList = rowWidthList;
            // With distinct set to false, every license row is listed, including duplicates.
            rptLicense.dtReport = dvLicense.ToTable("APP_Licenses", false, new string[] { "LicenseTerm", "PurchaseType", "PurchasedOn", "Status", "TerminatedOn", "TotalLicenses", "MaintenanceSupportAgreement", "TotalCost" });

            this.ph.Controls.Add(rptLicense);

            this.ph.Controls.Add(divLicenseTotal);
        }
        else
        {
            //创建div
            HtmlGenericControl divTotal = new HtmlGenericControl("div");
            divTotal.Attributes.Add("class", "ReportTotal");
            divTotal.InnerText = string.Format("No Data Found.");

            this.ph.Controls.Add(divTotal);
        }

        #endregion

        #region Usage

        //标题
        HtmlGenericControl divUsage = new HtmlGenericControl("div");
        divUsage.InnerHtml = "<b>Usage Summary</b>";
        divUsage.Style.Add("text-align", "center");
        divUsage.Style.Add("width", "100%");
        divUsage.Style.Add("margin", "auto");
        divUsage.Style.Add("float", "none");
        divUsage.Style.Add("font-size", "14px");
        this.ph.Controls.Add(divUsage);

        //添加标题列
        rowList = new ArrayList();
        rowWidthList = new ArrayList();

        rowList.Add("Division"); rowWidthList.Add("200px");
        rowList.Add("Department"); rowWidthList.Add("200px");
        rowList.Add("Group"); rowWidthList.Add("200px");
        rowList.Add("Server"); rowWidthList.Add("150px");
        rowList.Add("Installation Type"); rowWidthList.Add("200px");
        rowList.Add("Installed On"); rowWidthList.Add("150px");
        rowList.Add("Status"); rowWidthList.Add("100px");
        rowList.Add("Total Licenses Used"); rowWidthList.Add("200px");
        
        //创建Report
        rptLicense = new Raltatix.Tool.Report(); ;

        // Same model key as the license filter, so usage and licenses refer to the same model.
        dvUsage.RowFilter = string.Format(@"LicenseModelID = {0}", modelID);

        // Sum of TotalLicenses over active usage rows. It stays zero when the model has no usage
        // rows.
        decimal totalUsage = 0;
        if (dvUsage.Count > 0)
        {
            dvUsage.Sort = @"Division, Department";

            for (int j = 0; j < dvUsage.Count; j++)
            {
                if (dvUsage[j]["Status"].Equals("Active"))//活动的许可证
                {
                    totalUsage += Format.GetDecimalByObject(dvUsage[j]["TotalLicenses"]);
                }
            }

            rptLicense.RowTitleList = rowList;
            rptLicense.ColumnWidthList = rowWidthList;
            // The eight columns line up, in order, with the eight titles added above.
            rptLicense.dtReport = dvUsage.ToTable("APP_LicenseUsage", false, new string[] { "Division", "Department", "Group", "ServerName", "InstallationType", "InstallatedOn", "Status", "TotalLicenses" });

            this.ph.Controls.Add(rptLicense);
        }
        else
        {
            //创建div
            HtmlGenericControl divTotal = new HtmlGenericControl("div");
            divTotal.Attributes.Add("class", "ReportTotal");
            divTotal.InnerText = string.Format("No Data Found.");

            this.ph.Controls.Add(divTotal);
        }

        //未安装
        HtmlGenericControl divNotInstallTotal = new HtmlGenericControl("div");
        // Both differences are clipped at zero, so at most one of them is positive. For example,
        // 10 acquired and 12 used show 0 not used and 2 over used. These values use default
        // decimal formatting, not "f2".
        divNotInstallTotal.InnerHtml = string.Format(@"Licenses Acquired: <u>{0}</u> <br/> Licenses Used: <u>{1}</u> <br/> Licenses Not Used: <u>{2}</u> <br/> Licenses Over Used: <u>{3}</u> <br/><br/>",
            totalLicenses,
            totalUsage,
            totalLicenses - totalUsage > 0 ? totalLicenses - totalUsage : 0,
            totalUsage - totalLicenses > 0 ? totalUsage - totalLicenses : 0);

        this.ph.Controls.Add(divNotInstallTotal);

        #endregion
    }

    #endregion

    #endregion
}
