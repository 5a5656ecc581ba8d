/*
 * Builds an on-page report of applications grouped by business unit, optionally narrowed to one
 * unit passed in the request. Page_Load loads the units and all matching applications once. It
 * then calls InitReport for each unit with the same application DataView, which InitReport
 * re-filters and re-sorts before copying rows into a Report control. All output goes into the
 * placeholder ph in unit order. A single "No Data Found." message takes the place of everything
 * when either query returns no rows.
 */
using System;
using System.Data;
using System.Collections;
using System.Web.UI.HtmlControls;

using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Report_ApplicationsUnitReport : BasePage
{
    private const string currentPagePermissionName = "";

    /// <summary>
    /// Kept in ViewState so the unit read from the request on first load survives postbacks; the
    /// report itself is only built when the page is not a postback.
    /// </summary>
    public int BusinessUnitID
    {
        get { return Format.GetIntByObject(ViewState["BusinessUnitID"]); }
        set { ViewState["BusinessUnitID"] = value; }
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
            if (Request.Params["BusinessUnitID"] != null)
            {
                this.BusinessUnitID = Format.GetIntByObject(Request.Params["BusinessUnitID"]);
            }

            // A positive ID narrows the unit list, e.g. 7 gives "UnitTypeID = 7"; otherwise "1 =
            // 1" keeps every unit. The units are then ordered by Division, Department and Group,
            // which sets the order of the blocks on the page.
            string strWhereBU = this.BusinessUnitID > 0 ? string.Format("UnitTypeID = {0}", this.BusinessUnitID) : " 1 = 1";
            DataSet dsBU = base.GetService.SelectByParameters("*", "DB_BusinessUnits", strWhereBU, "Division, Department, [Group]");
            DataView dvBU = base.GetDataViewFromDataSet(dsBU);

            bool isNoDataFound = true;
            if (dvBU != null && dvBU.Count > 0)
            {
                // Left joins keep applications that lack a product, vendor, category or unit row.
                // The where clause is added only for a positive unit ID, so without one every
                // application is fetched.
                string strSql = string.Format(@"
SELECT 
app.*,
con.OrganizationName VendorName,
pro.*,
cat.Category,
uni.Division,
uni.Department,
uni.[Group]
FROM APP_Applications app 
left join CO_Products pro on app.ProductID = pro.ProductID
left join CO_Contactor con on pro.VendorID = con.ContactorID
left join CO_Category cat on app.BusinessCategoryID = cat.ID
left join DB_BusinessUnits uni on app.BusinessUnitID = uni.UnitTypeID
{0}
", this.BusinessUnitID > 0 ? "where app.BusinessUnitID = " + this.BusinessUnitID : string.Empty);
                DataSet dsApp = base.GetService.SelectByText(strSql);
                DataView dvApp = base.GetDataViewFromDataSet(dsApp);

                if (dvApp != null && dvApp.Count > 0)
                {
                    isNoDataFound = false;

                    // Every unit gets a block, even a unit with no applications, which then shows
                    // its own "No Data Found." line.
                    for (int i = 0; i < dvBU.Count; i++)
                    {
                        InitReport(dvBU[i], dvApp);
                    }
                }
            }

            if (isNoDataFound)
            {
                HtmlGenericControl divNoDataFound = new HtmlGenericControl("div");
                divNoDataFound.Attributes.Add("class", "ReportTotal");
                divNoDataFound.InnerText = "No Data Found.";
                this.ph.Controls.Add(divNoDataFound);
            }
        }
    }

    private void InitReport(DataRowView drvBusinessUnit, DataView dvApplication)
    {
        int businessUnitID = Raltatix.Tool.Format.GetIntByObject(drvBusinessUnit["UnitTypeID"]);
        bool isNoDataFound = true;

        HtmlGenericControl divBUShow = new HtmlGenericControl("div");
        divBUShow.InnerHtml = string.Format("Division: <u>{0}</u>; Department: <u>{1}</u>; Group: <u>{2}</u>.",
            Server.HtmlEncode(Format.GetStringByObject(drvBusinessUnit["Division"])),
            Server.HtmlEncode(Format.GetStringByObject(drvBusinessUnit["Department"])),
            Server.HtmlEncode(Format.GetStringByObject(drvBusinessUnit["Group"])));
        this.ph.Controls.Add(divBUShow);

        ArrayList arlRowTitle = new ArrayList();
        ArrayList arlColumnWidth = new ArrayList();
        arlRowTitle.Add("Vendor");
        arlColumnWidth.Add("150px");
        arlRowTitle.Add("Application Name");
        arlColumnWidth.Add("200px");
        arlRowTitle.Add("Priority");
        arlColumnWidth.Add("100px");
        arlRowTitle.Add("Go Live Date");
        arlColumnWidth.Add("150px");
        arlRowTitle.Add("Architecture");
        arlColumnWidth.Add("100px");
        arlRowTitle.Add("Status");
        arlColumnWidth.Add("100px");

        Report report = new Report();
        // Replaces the filter left by the previous unit, so the shared view exposes only this
        // unit's applications.
        dvApplication.RowFilter = string.Format("BusinessUnitID = {0}", businessUnitID);

        if (dvApplication.Count > 0)
        {
            isNoDataFound = false;
            dvApplication.Sort = "ApplicationName, Status, Priority";

            HtmlGenericControl divShow = new HtmlGenericControl("div");
            divShow.Attributes.Add("class", "ReportTotal");
            // The record count is the number of filtered application rows for this unit.
            divShow.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Records = {2}.<br/><br/>",
                Raltatix.Tool.Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS"), Server.HtmlEncode(Format.GetStringByObject(base.UserName)), dvApplication.Count);

            report.RowTitleList = arlRowTitle;
            report.ColumnWidthList = arlColumnWidth;
            // Makes a distinct copy of six columns, in the same order as the six titles above;
            // rows that are equal in all six columns collapse into one.
            report.dtReport = dvApplication.ToTable("APP_Applications", true, "VendorName", "ApplicationName", "Priority",
                "GoLiveDate", "Category", "Status");
            // The table is added before the totals line, so the totals line renders below it.
            this.ph.Controls.Add(report);
            this.ph.Controls.Add(divShow);
        }

        if (isNoDataFound)
        {
            HtmlGenericControl divNoDataFound = new HtmlGenericControl("div");
            divNoDataFound.Attributes.Add("class", "ReportTotal");
            divNoDataFound.InnerHtml = string.Format("No Data Found.<br/><br/>");
            this.ph.Controls.Add(divNoDataFound);
        }
    }
}
