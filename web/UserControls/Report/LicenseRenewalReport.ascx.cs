/*
 * Produces a license and renewal cost report for one product, given by ProductID in the query
 * string, and can limit renewals to a RenewedOn range from From and To. Page_Load loads three
 * DataViews: the product's license models, the licenses of those models with two computed total
 * columns, and the renewals in the date range. It then calls InitReport once per model, and each
 * call filters the shared license and renewal views by LicenseModelID and adds tables and
 * subtotals to ph. Each call also adds into three instance fields, which Page_Load reads after the
 * loop to write the grand totals. The grand totals are therefore complete only after every model
 * has been processed.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using Raltatix.Tool;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

public partial class UserControls_Report_LicenseRenewalReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    /// <summary>
    /// Running sum of active licenses across all models. InitReport adds to it, and it is shown as
    /// Total Licenses Purchased.
    /// </summary>
    private decimal amountLicenses;
    /// <summary>
    /// Running sum of the TotalCost of active licenses across all models; it is the first part of
    /// the TCO figure.
    /// </summary>
    private decimal licenseCost;
    /// <summary>
    /// Running sum of renewal amounts across all models. It is shown as the maintenance and renewal
    /// cost and is the second part of the TCO figure.
    /// </summary>
    private decimal amountRenewal;

    #region ViewState variables

    /// <summary>
    /// Lower RenewedOn bound, inserted into the SQL as a quoted string. When it has no characters,
    /// no lower bound is applied.
    /// </summary>
    public string From
    {
        get { return Format.GetStringByObject(this.ViewState["From"]); }
        set { this.ViewState["From"] = value; }
    }

    /// <summary>
    /// Upper RenewedOn bound, handled the same way as From.
    /// </summary>
    public string To
    {
        get { return Format.GetStringByObject(this.ViewState["To"]); }
        set { this.ViewState["To"] = value; }
    }

    /// <summary>
    /// Product whose license models are reported. A value of zero or less sends the request to the
    /// error page.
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

            //Get Renewal date From
            if (this.Request.Params["From"] != null)
            {
                this.From = Format.GetStringByObject(this.Request.Params["From"]);
            }

            //Get Renewal date To
            if (this.Request.Params["To"] != null)
            {
                this.To = Format.GetStringByObject(this.Request.Params["To"]);
            }

            // A ProductID of zero or less redirects to the error page, and Response.End stops the
            // request so none of the queries below run.
            if (this.ProductID <= 0)
            {
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query string has error."));
                Response.End();
            }

            #region License Renewal

            // Left joins add the product name, the vendor organization name and the model type.
            // The where clause limits models to the requested product.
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
                // Columns added without a type hold strings. The totals below are therefore stored
                // as two-decimal text and parsed back to decimal in InitReport.
                dvLicense.Table.Columns.Add("TotalLicenses");
                dvLicense.Table.Columns.Add("TotalCost");
                for (int i = 0; i < dvLicense.Count; i++)
                {
                    DataRowView drv = dvLicense[i];
                    // The direct casts require Unit to be an int and the three money columns to be
                    // decimals. A DBNull or another type in any row throws InvalidCastException.
                    int Unit = (int)drv["Unit"];
                    decimal MultiplyingFactor = (decimal)drv["MultiplyingFactor"];
                    decimal AmountPaid = (decimal)drv["AmountPaid"];
                    decimal MaintenanceSupportCost = (decimal)drv["MaintenanceSupportCost"];

                    // Total licenses is units times factor; for example, Unit 4 and
                    // MultiplyingFactor 2.5 give "10.00".
                    dvLicense[i]["TotalLicenses"] = Convert.ToDecimal(MultiplyingFactor * Unit).ToString("f2");
                    // Total cost is the amount paid plus maintenance; for example, 1000 and 150
                    // give "1150.00".
                    dvLicense[i]["TotalCost"] = Convert.ToDecimal(AmountPaid + MaintenanceSupportCost).ToString("f2");
                }

                // Renewals are not limited by product here; the LicenseModelID filter in
                // InitReport picks out each model's rows. Quotes in the dates are doubled so each
                // date stays a single SQL literal.
                commandText = string.Format(@"
select 
ren.*
from APP_LicenseRenewals ren
where 1 = 1 {0} {1}
", From.Length > 0 ? " and ren.RenewedOn >= '" + From.Replace("'", "''") + "'" : string.Empty, To.Length > 0 ? " and ren.RenewedOn <= '" + To.Replace("'", "''") + "'" : string.Empty); ;
                DataView dvRenewals = GetDataViewFromDataSet(GetService.SelectByText(commandText));

                // Each call adds to the three running totals, so the grand total below must come
                // after this loop.
                for (int i = 0; i < dvModel.Count; i++)
                {
                    InitReport(dvModel[i], dvLicense, dvRenewals);
                }

                //总计
                HtmlGenericControl divRenewalsTotal = new HtmlGenericControl("div");
                divRenewalsTotal.Attributes.Add("class", "ReportTotal");
                // TCO is license cost plus renewal cost; for example, licenseCost 1150 and
                // amountRenewal 200 give 1350.00. The license count is not part of it.
                divRenewalsTotal.InnerHtml = string.Format(@" Total Licenses Purchased: <u>{0}</u> <br/> Total Maintenance & Renewal Cost: <u>{1}</u> <br/> Total Cost of Ownership (TCO): <u>{2}</u>. <br/><br/>",
                    this.amountLicenses.ToString("f2"), this.amountRenewal.ToString("f2"), (licenseCost + amountRenewal).ToString("f2"));

                this.ph.Controls.Add(divRenewalsTotal);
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
    /// Renders one model: a header, its license table with active-only subtotals, then its renewal
    /// table with a subtotal. It overwrites RowFilter and Sort on both shared views and adds into
    /// the page-level running totals.
    /// </summary>
    private void InitReport(DataRowView drvModel, DataView dvLicense, DataView dvRenewals)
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
        divModel.InnerHtml = string.Format(@"Vendor Name: <u>{0}</u>; Product Name: <u>{1}</u>; License Model Name: <u>{2}</u>; Product Edition: <u>{3}</u>; Model Type: <u>{4}</u>; Product Version: <u>{5}</u>.",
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

        // Title and width pairs must stay in the same order as the column list passed to ToTable.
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

        // Replaces the previous model's filter on the shared view.
        dvLicense.RowFilter = string.Format(@"LicenseModelID = {0}", modelID);

        if (dvLicense.Count > 0)
        {
            dvLicense.Sort = @"LicenseTerm, PurchaseType";

            decimal totalLicenses = 0, totalCost = 0;
            // Only rows whose Status equals "Active" exactly count toward the subtotals, but every
            // row still appears in the table. For example, active rows with "10.00" and "5.00"
            // plus one inactive row give a subtotal of 15.00.
            for (int j = 0; j < dvLicense.Count; j++)
            {
                if (dvLicense[j]["Status"].Equals("Active"))//活动的许可证
                {
                    totalLicenses += Format.GetDecimalByObject(dvLicense[j]["TotalLicenses"]);
                    totalCost += Format.GetDecimalByObject(dvLicense[j]["TotalCost"]);
                }
            }

            //总计
            amountLicenses += totalLicenses;
            // Adds into page-level fields that Page_Load reads for the grand totals and TCO.
            licenseCost += totalCost;
            HtmlGenericControl divLicenseTotal = new HtmlGenericControl("div");
            divLicenseTotal.InnerHtml = string.Format("Total Licenses: <u>{0}</u>; Total Cost: <u>{1}</u>.", totalLicenses.ToString("f2"), totalCost.ToString("f2"));

            rptLicense.RowTitleList = rowList;
            rptLicense.ColumnWidthList = rowWidthList;
            // With distinct set to false, duplicate rows are kept, so every license row is listed.
            rptLicense.dtReport = dvLicense.ToTable("APP_Licenses", false, new string[] { "LicenseTerm", "PurchaseType", "PurchasedOn", "Status", "TerminatedOn", "TotalLicenses", "MaintenanceSupportAgreement", "TotalCost" });

            this.ph.Controls.Add(rptLicense);

            // The subtotal is added after the table so it renders beneath it.
            this.ph.Controls.Add(divLicenseTotal);
        }
        else
        {
            //创建div
            HtmlGenericControl divTotal = new HtmlGenericControl("div");
            divTotal.Attributes.Add("class", "ReportTotal");
            divTotal.InnerHtml = string.Format(@"No Data Found.", ""); ;

            this.ph.Controls.Add(divTotal);
        }

        #endregion

        #region License Renewal

        //License 标题
        HtmlGenericControl divLicenseRenewal = new HtmlGenericControl("div");
        divLicenseRenewal.InnerHtml = "<b>License Renewal Activity Report</b>";
        divLicenseRenewal.Style.Add("text-align", "center");
        divLicenseRenewal.Style.Add("width", "100%");
        divLicenseRenewal.Style.Add("margin", "auto");
        divLicenseRenewal.Style.Add("float", "none");
        divLicenseRenewal.Style.Add("font-size", "14px");
        this.ph.Controls.Add(divLicenseRenewal);

        //添加标题列 
        rowList = new ArrayList();
        rowWidthList = new ArrayList();

        rowList.Add("License Term"); rowWidthList.Add("100px");  //1 License Term
        rowList.Add("Renewal Type"); rowWidthList.Add("100px");   //2 Renewal Type
        rowList.Add("Renewed On"); rowWidthList.Add("100px");   //3 Renewed On
        rowList.Add("Amount"); rowWidthList.Add("150px");	//4 Amount
        rowList.Add("Next Renewal Date"); rowWidthList.Add("200px"); //5 Next Renewal Date

        //创建Rport
        rptLicense = new Raltatix.Tool.Report();

        // Uses the same model key as the license view. Rows outside the From/To range were already
        // excluded in the SQL.
        dvRenewals.RowFilter = string.Format(@"LicenseModelID = {0}", modelID);

        if (dvRenewals.Count > 0)
        {
            dvRenewals.Sort = @"LicenseTerm, RenewalType, RenewedOn";

            decimal totalAmount = 0;
            // Unlike licenses, every renewal row counts toward the total, whatever its status.
            for (int j = 0; j < dvRenewals.Count; j++)
            {
                totalAmount += Format.GetDecimalByObject(dvRenewals[j]["Amount"]);
            }

            //总计
            amountRenewal += totalAmount;
            // The model total has already been added to the page-level renewal sum used for the
            // grand totals.
            HtmlGenericControl divRenewalsTotal = new HtmlGenericControl("div");
            divRenewalsTotal.InnerHtml = string.Format("Amount Paid to Renew Licenses: <u>{0}</u>.<br/><br/>", totalAmount.ToString("f2"));

            rptLicense.RowTitleList = rowList;
            rptLicense.ColumnWidthList = rowWidthList;
            rptLicense.dtReport = dvRenewals.ToTable("APP_LicenseRenewals", false, new string[] { "LicenseTerm", "RenewalType", "RenewedOn", "Amount", "NextRenewalDate" });

            this.ph.Controls.Add(rptLicense);
            this.ph.Controls.Add(divRenewalsTotal);
        }
        else
        {
            //创建div
            HtmlGenericControl divTotal = new HtmlGenericControl("div");
            divTotal.Attributes.Add("class", "ReportTotal");
            divTotal.InnerHtml = string.Format(@"No Data Found.<br/><br/>", ""); ;

            this.ph.Controls.Add(divTotal);
        }

        #endregion
    }

    #endregion

    #endregion
}
