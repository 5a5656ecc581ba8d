/*
 * Builds a report that lists each production database and, under it, the non-production databases
 * whose ParentDatabase points at it. Page_Load reads an optional DatabaseDetailID, loads the
 * production rows and all candidate child rows in two queries, then calls InitReport once per
 * production row with the same child DataView. InitReport narrows that shared view with its
 * RowFilter and writes a header, a Report table and a summary into ph. All output is built only
 * when IsPostBack is false.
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

public partial class UserControls_Report_DatabaseProductionReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = ""; 

    #region Property
    /// <summary>
    /// Kept in ViewState so the chosen ID survives postbacks; zero or less means all production
    /// databases are reported.
    /// </summary>
    public int DatabaseDetailID
    {
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set { ViewState["DatabaseDetailID"] = value; }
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
            if (Request.Params["DatabaseDetailID"] != null)
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }

            // With DatabaseDetailID 42 the extra text becomes " and det.ID = 42", limiting the
            // report to one production row; otherwise every row with DatabaseCategory 'Production'
            // is loaded.
            string strSQL = string.Format(
@"
select 
det.*, 
typ.DBMS, 
ser.ServerName
from DB_DatabaseDetail det
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
where det.DatabaseCategory = 'Production' {0} order by typ.DBMS, InstanceName, DatabaseName, ser.ServerName
", DatabaseDetailID > 0 ? " and det.ID = " + DatabaseDetailID : string.Empty);
            
            DataView dtProduction = GetDataViewFromDataSet(GetService.SelectByText(strSQL));
            
            bool bIsNoData = true;

            if (dtProduction != null && dtProduction.Count > 0)
            {
               // Loads every non-production database joined to its applications, so a database
               // linked to two applications yields two rows; when an ID was given only rows whose
               // ParentDatabase equals it are kept.
               string strDatabaseDetailSQL = string.Format(
@"
select dd.*, 
typ.DBMS, 
ser.ServerName, 
aa.ApplicationName, 
daa.ApplicationID
from DB_DatabaseDetail dd
left join CO_DatabaseDetailAndApplications daa on dd.ID = daa.DatabaseDetailID
left join APP_Applications aa on aa.APPID = daa.ApplicationID
left join DB_DBMSType typ on dd.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = dd.ServerNameID
where dd.DatabaseCategory <> 'Production' {0}
", DatabaseDetailID > 0 ? " and dd.ParentDatabase = '" + DatabaseDetailID + "'" : string.Empty);
                
                DataView dtDatabase = GetDataViewFromDataSet(GetService.SelectByText(strDatabaseDetailSQL));
                // If production rows exist but no child rows do, only the page-level "No Data
                // Found." is shown and no production headers are written.
                if (dtDatabase != null && dtDatabase.Count > 0)
                {
                    bIsNoData = false;
                    for (int i = 0; i < dtProduction.Count; i++)
                    {
                        InitReport(dtProduction[i], dtDatabase);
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
    /// Renders one production section: an HTML-encoded header with DBMS, instance, database and
    /// server, then either a table of its child databases or a "No Data Found." line. dvDatabase is
    /// shared across calls, so the RowFilter and Sort set here replace those left by the previous
    /// call.
    /// </summary>
    private void InitReport(DataRowView drvProduction, DataView dvDatabase)
    {        
        int iProductionID = Format.GetIntByObject(drvProduction["ID"]);
        bool bIsNoData = true;

        HtmlGenericControl divProduction = new HtmlGenericControl("div");
        divProduction.InnerHtml = string.Format("<b>Production Database</b> DBMS: <u>{0}</u>; Instance Name: <u>{1}</u>; Database Name: <u>{2}</u>; Server Name: <u>{3}</u>.",
            HttpUtility.HtmlEncode(Convert.ToString(drvProduction["DBMS"])), HttpUtility.HtmlEncode(Convert.ToString(drvProduction["InstanceName"])),
            HttpUtility.HtmlEncode(Convert.ToString(drvProduction["DatabaseName"])),
            HttpUtility.HtmlEncode(Convert.ToString(drvProduction["ServerName"])));
        ph.Controls.Add(divProduction);

        // Titles and widths pair by position, and both line up with the column order given to
        // ToTable below, so a new column goes into all three at the same place.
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
        // Matches child rows whose ParentDatabase equals this production row's ID, e.g. ID 7 gives
        // "ParentDatabase = 7".
        dvDatabase.RowFilter = string.Format("ParentDatabase = {0}", iProductionID);

        if (dvDatabase.Count > 0)
        {
            bIsNoData = false;
            dvDatabase.Sort = "DBMS, InstanceName, DatabaseName, ServerName";

            HtmlGenericControl divCreated = new HtmlGenericControl("div");
            divCreated.Attributes.Add("class", "ReportTotal");
            // The total counts distinct DBMS, instance, database and server combinations, so the
            // two rows of a database linked to two applications count as one.
            divCreated.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>",
                                                Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS"), HttpUtility.HtmlEncode(base.UserName), dvDatabase.ToTable("database", true, "DBMS", "InstanceName", "DatabaseName", "ServerName").Rows.Count);

            report.RowTitleList = ReportTitleList;
            report.ColumnWidthList = ReportColumnWidth;
            // Passing true drops rows that repeat across the listed columns, so rows differing
            // only in an unlisted column such as ApplicationID collapse into one.
            report.dtReport = dvDatabase.ToTable("DB_DatabaseDetail", true, "DBMS", "InstanceName", "DatabaseName", "ServerName", "DatabaseVersion",
            "DatabaseEdition","DatabaseType","DatabaseCategory","ApplicationName", "Priority", "Status");

            // The table is added before the summary div, so the report date and total appear below
            // it.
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
