/*
 * Builds a report grouped by DBMS type. Page_Load reads an optional DBMSID, loads the matching
 * DB_DBMSType rows and the database details joined to type, server and applications, then calls
 * InitReport once per type row with the same detail DataView. InitReport filters that view to the
 * type's ID and appends a vendor heading, a Report table and a summary to ph.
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

public partial class UserControls_Report_DatabaseVendorReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = ""; 

    #region Property
    /// <summary>
    /// Kept in ViewState; zero or less means every DBMS type is reported.
    /// </summary>
    public int DBMSID
    {
        get { return Format.GetIntByObject(ViewState["DBMSID"]); }
        set { ViewState["DBMSID"] = value; }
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
            if (Request.Params["DBMSID"] != null)
            {
                DBMSID = Format.GetIntByObject(Request.Params["DBMSID"]);
            }

            // With DBMSID 3 the query gets "where ID = 3"; otherwise all types load, including
            // types with no databases, which later get their own "No Data Found." section.
            string strSQLDBMS = string.Format( 
@"
select 
*
from
DB_DBMSType
{0}
", DBMSID > 0 ? "where ID = " + DBMSID : string.Empty);

            DataView dtDBMS= GetDataViewFromDataSet(GetService.SelectByText(strSQLDBMS));
            
            bool bIsNoData = true;

            if (dtDBMS != null && dtDBMS.Count > 0)
            {
               // Restricted to the same DBMS type when one was chosen; the left joins to
               // applications give one row per linked application.
               string strDatabaseDetailSQL = string.Format(
@"
select 
det.*, 
typ.DBMS, 
aa.ApplicationName,
ser.ServerName
from DB_DatabaseDetail det
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join CO_DatabaseDetailAndApplications daa on det.ID = daa.DatabaseDetailID
left join APP_Applications aa on aa.APPID = daa.ApplicationID
{0}
", DBMSID > 0 ? "where det.DBMSTypeID = '" + DBMSID + "'" : string.Empty);
               
                DataView dtDatabase = GetDataViewFromDataSet(GetService.SelectByText(strDatabaseDetailSQL));
                // Detail rows only need to exist overall: if any are found, every type gets a
                // section, even one with no rows of its own.
                if (dtDatabase != null && dtDatabase.Count > 0)
                {
                    bIsNoData = false;
                    for (int i = 0; i < dtDBMS.Count; i++)
                    {
                        InitReport(dtDBMS[i], dtDatabase);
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
    /// Renders one DBMS type section: an HTML-encoded "vendor -&gt; DBMS" heading from the DBVendor
    /// and DBMS columns, then the table or a no-data line.
    /// </summary>
    private void InitReport(DataRowView drvDBMS, DataView dvDatabase)
    {        
        int iDBMSID = Format.GetIntByObject(drvDBMS["ID"]);
        bool bIsNoData = true;

        HtmlGenericControl divDBMS = new HtmlGenericControl("div");
        divDBMS.InnerHtml = string.Format("DBMS Vendor: <u>{0} -> {1}</u>.",
            HttpUtility.HtmlEncode(Convert.ToString(drvDBMS["DBVendor"])), HttpUtility.HtmlEncode(Convert.ToString(drvDBMS["DBMS"])));
        ph.Controls.Add(divDBMS);

        // Each title pairs with the width at the same position and with the column at the same
        // position in the ToTable call below.
        ArrayList ReportTitleList = new ArrayList();
        ArrayList ReportColumnWidth = new ArrayList();

        #region Report Title

        ReportTitleList.Add("DBMS");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Instance Name");
        ReportColumnWidth.Add("200px");

        ReportTitleList.Add("Database Name");
        ReportColumnWidth.Add("200px");

        ReportTitleList.Add("Server Name");
        ReportColumnWidth.Add("200px");

        ReportTitleList.Add("Database Version");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Database Edition");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Database Type");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Database Category");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Application Name");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Priority");
        ReportColumnWidth.Add("100px");

        ReportTitleList.Add("Status");
        ReportColumnWidth.Add("100px");
        #endregion
        
        Report report = new Report();
        // Filters on the numeric type ID, e.g. "DBMSTypeID = 3"; this filter and the sort below
        // overwrite those left on the shared view by the previous call.
        dvDatabase.RowFilter = string.Format("DBMSTypeID = {0}", iDBMSID);

        if (dvDatabase.Count > 0)
        {
            bIsNoData = false;
            dvDatabase.Sort = "DBMS, InstanceName, DatabaseCategory";

            HtmlGenericControl divCreated = new HtmlGenericControl("div");
            divCreated.Attributes.Add("class", "ReportTotal");
            // Counts distinct DBMS, instance, database and server combinations rather than view
            // rows, so application links do not inflate the total.
            divCreated.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>",
                                                Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS"), HttpUtility.HtmlEncode(base.UserName), dvDatabase.ToTable("database", true, "DBMS", "InstanceName", "DatabaseName", "ServerName").Rows.Count);

            report.RowTitleList = ReportTitleList;
            report.ColumnWidthList = ReportColumnWidth;
            report.dtReport = dvDatabase.ToTable("DB_DatabaseDetail", true, "DBMS", "InstanceName", "DatabaseName", "ServerName", "DatabaseVersion",
            "DatabaseEdition", "DatabaseType", "DatabaseCategory", "ApplicationName", "Priority", "Status");

            // The table precedes the summary in ph, so the total prints below it.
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
