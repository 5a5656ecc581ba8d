/*
 * Builds a report of servers grouped by business unit. Page_Load reads an optional BusinessUnitID,
 * loads the matching DB_BusinessUnits rows through SelectByParameters and the servers with vendor,
 * category, unit and contact names in one query, then calls InitReport once per unit with the
 * shared server DataView. InitReport filters that view to the unit's UnitTypeID and appends a
 * Division/Department/Group heading, a Report table and a summary to ph.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;

public partial class UserControls_Report_ServersUnitReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    #region Property
    /// <summary>
    /// Kept in ViewState; compared with UnitTypeID, and zero or less selects every unit.
    /// </summary>
    public int BusinessUnitID
    {
        get { return Format.GetIntByObject(ViewState["BusinessUnitID"]); }
        set { ViewState["BusinessUnitID"] = value; }
    }
    #endregion

    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.Params["BusinessUnitID"] != null)
            {
                BusinessUnitID = Format.GetIntByObject(Request.Params["BusinessUnitID"]);
            }

            // "1 = 1" keeps a where condition in place that every unit row meets when no unit is
            // chosen; with 5 the condition is "UnitTypeID = 5".
            string strWhere = BusinessUnitID > 0 ? string.Format("UnitTypeID = {0}", BusinessUnitID) : " 1 = 1";

            // The last argument names Division, Department and [Group]; Group is bracketed because
            // it is a reserved word in SQL.
            DataView dtBusinessUnit = GetDataViewFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", strWhere, "Division, Department, [Group]"));

            bool bIsNoData = true;

            if (dtBusinessUnit != null && dtBusinessUnit.Count > 0)
            {
                // Each contact is joined under its own alias so business owner, IT owner, manager
                // and both administrators get separate name columns; since these are left joins, a
                // missing contact leaves a NULL name rather than dropping the server.
                string ServerSQL = string.Format(
@"
select 
ser.*, 
ven.OrganizationName VendorName,
cat.Category,
uni.Division,
uni.Department,
uni.[Group],
conb.FirstName + ' ' + conb.LastName BusinessOwner,
coni.FirstName + ' ' + coni.LastName ITOwner,
conm.FirstName + ' ' + conm.LastName ManagedByName,
conp.FirstName + ' ' + conp.LastName PrimarySystemAdminName,
cons.FirstName + ' ' + cons.LastName SecondarySystemAdminName
from OS_Server ser
left join CO_Contactor ven on ser.ServerVendorID = ven.ContactorID
left join CO_Category cat on ser.BusinessCategoryID = cat.ID
left join DB_BusinessUnits uni on ser.BusinessUnitID = uni.UnitTypeID
left join CL_ContactList conb on conb.ContactID = ser.BusinessOwnerID
left join CL_ContactList coni on coni.ContactID = ser.ITOwnerID
left join CL_ContactList conm on conm.ContactID = ser.ManagedBy
left join CL_ContactList conp on conp.ContactID = ser.PrimarySystemAdmin
left join CL_ContactList cons on cons.ContactID = ser.SecondarySystemAdmin
{0}
", BusinessUnitID > 0 ? "where ser.BusinessUnitID = " + BusinessUnitID : string.Empty); 
                DataView dtServer = GetDataViewFromDataSet(GetService.SelectByText(ServerSQL));
                // Servers only need to exist overall; units without servers then get their own "No
                // Data Found." section.
                if (dtServer != null && dtServer.Count > 0)
                {
                    bIsNoData = false;
                    for (int i = 0; i < dtBusinessUnit.Count; i++)
                    {
                        InitReport(dtBusinessUnit[i], dtServer);
                    }
                }
            }
            if (bIsNoData)
            {
                HtmlGenericControl div = new HtmlGenericControl("div");
                div.Attributes.Add("class", "ReportTotal");
                div.InnerText = "No Data Found.";
                ph.Controls.Add(div);
            }
        }
    }

    /// <summary>
    /// Renders one unit section; the HTML-encoded heading reads Division, Department and Group, and
    /// a DBNull there becomes an empty string through Convert.ToString.
    /// </summary>
    private void InitReport(DataRowView drvBusinessUnit, DataView dvServer)
    {        
        int iBusinessUnitID = Format.GetIntByObject(drvBusinessUnit["UnitTypeID"]);
        bool bIsNoData = true;

        HtmlGenericControl divBussinessUnit = new HtmlGenericControl("div");
        divBussinessUnit.InnerHtml = string.Format("Division: <u>{0}</u>; Department: <u>{1}</u>; Group: <u>{2}</u>.",
            HttpUtility.HtmlEncode(Convert.ToString(drvBusinessUnit["Division"])), HttpUtility.HtmlEncode(Convert.ToString(drvBusinessUnit["Department"])),
            HttpUtility.HtmlEncode(Convert.ToString(drvBusinessUnit["Group"])));

        ph.Controls.Add(divBussinessUnit);

        // Fourteen titles pair by position with the widths and with the fourteen ToTable columns,
        // e.g. "No. of CPUs" shows NumberofCPUs and "Memory (GB)" shows PhysicalMemory.
        ArrayList ReportTitleList = new ArrayList();
        ArrayList ReportColumnWidth = new ArrayList();

        #region Report Title

        ReportTitleList.Add("Vendor");
        ReportColumnWidth.Add("200px");

        ReportTitleList.Add("Server Name");
        ReportColumnWidth.Add("200px");

        ReportTitleList.Add("IP Address");
        ReportColumnWidth.Add("100px");

        ReportTitleList.Add("OS");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("OS Version");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("OS Patch");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Service Pack");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Architecture");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("No. of CPUs");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("CPU Config (GHZ)");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Memory (GB)");
        ReportColumnWidth.Add("100px");

        ReportTitleList.Add("Server Usage");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Priority");
        ReportColumnWidth.Add("100px");

        ReportTitleList.Add("Status");
        ReportColumnWidth.Add("100px");

        #endregion

        Report report = new Report();
        // Matches servers whose BusinessUnitID equals this unit's UnitTypeID, the same pairing the
        // server query uses in its join.
        dvServer.RowFilter = string.Format("BusinessUnitID = {0}", iBusinessUnitID);

        if (dvServer.Count > 0)
        {
            bIsNoData = false;
            dvServer.Sort = "ServerName, Status, Priority";

            HtmlGenericControl divCreated = new HtmlGenericControl("div");
            divCreated.Attributes.Add("class", "ReportTotal");
            // Unlike the database reports, the total is the raw count of filtered view rows, not a
            // distinct count, so it can exceed the table's row count when ToTable drops
            // duplicates.
            divCreated.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Records = {2}.<br/><br/>",
                                                Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS"), HttpUtility.HtmlEncode(base.UserName), dvServer.Count);

            report.RowTitleList = ReportTitleList;
            report.ColumnWidthList = ReportColumnWidth;
            // Passing true removes rows that repeat across all fourteen listed columns.
            report.dtReport = dvServer.ToTable("OS_Server", true, "VendorName", "ServerName","IPAddress", "OS", "OSVersion"
                , "OSPatchLevel","ServicePack","ServerArchitecture", "NumberofCPUs", "CPUConfiguration","PhysicalMemory", "ServerUsage","Priority", "Status");

            ph.Controls.Add(report);
            ph.Controls.Add(divCreated);
        }
        if (bIsNoData)
        {
            HtmlGenericControl div = new HtmlGenericControl("div");
            div.Attributes.Add("class", "ReportTotal");
            div.InnerHtml = string.Format("No Data Found.<br/><br/>");
            ph.Controls.Add(div);
        }

    }
    #endregion    
}
