/*
 * Builds a report of databases grouped by their Status value. Page_Load takes an optional Status
 * from the request, runs one query over database details joined to DBMS type, server and
 * applications, and then calls InitReport either once for that status or once for each value in
 * Statuses, in order. Each call reuses the same DataView, resetting its RowFilter and Sort, and
 * appends a heading, a Report table and a summary to ph.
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

public partial class UserControls_Report_DatabaseStatusReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    #region Property
    /// <summary>
    /// Stored in ViewState; an empty string means no status was requested and one section per entry
    /// in Statuses is produced.
    /// </summary>
    public string Status
    {
        get { return Format.GetStringByObject(ViewState["Status"]); }
        set { ViewState["Status"] = value; }
    }
    /// <summary>
    /// Fixed order of sections when no status is given; loaded rows whose Status is not in this
    /// list are never shown.
    /// </summary>
    string[] Statuses = new string[]{"Active","Inactive","Dropped","Decommissioned","Archived"};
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
            if (Request.Params["Status"] != null)
            {
                Status = Format.GetStringByObject(Request.Params["Status"]);
            }

           bool bIsNoData = true;
           // Single quotes are doubled before the status enters the SQL literal, so a'b becomes
           // 'a''b'; with an empty Status no where clause is added and every database row is
           // loaded.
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
", Status.Length > 0 ? "where det.Status = '" + Status.Replace("'", "''") + "'" : string.Empty);

           DataView dtDatabase = GetDataViewFromDataSet(GetService.SelectByText(strDatabaseDetailSQL));
           if (dtDatabase != null && dtDatabase.Count > 0)
           {
               bIsNoData = false;

               // With a specific status exactly one section is drawn, even when that status is not
               // one of the Statuses values.
               if (Status.Length <= 0)
               {
                   for (int i = 0; i < Statuses.Length; i++)
                   {
                       InitReport(Statuses[i], dtDatabase);
                   }
               }
               else
               {
                   InitReport(Status, dtDatabase);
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
    /// Renders one status section; the heading is always written, followed by either the table or
    /// "No Data Found." when no loaded row has that status.
    /// </summary>
    private void InitReport(string status, DataView dvDatabase)
    {
        bool bIsNoData = true;

        HtmlGenericControl divStatus = new HtmlGenericControl("div");
        divStatus.InnerHtml = string.Format("Database Status: <u>{0}</u>.", HttpUtility.HtmlEncode(status));
        ph.Controls.Add(divStatus);

        // Titles and widths pair by position with the ToTable columns below: Priority comes before
        // Application Name here, and CommissionedOn and DecommissionedOn feed the last two titles.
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

        ReportTitleList.Add("Priority");
        ReportColumnWidth.Add("100px");

        ReportTitleList.Add("Application Name");
        ReportColumnWidth.Add("150px");

        ReportTitleList.Add("Commissioned Date");
        ReportColumnWidth.Add("200px");

        ReportTitleList.Add("Decommissioned Date");
        ReportColumnWidth.Add("200px");

        #endregion

        Report report = new Report();
        // The same quote doubling applies in the DataView filter expression, where the quoted
        // string is compared with the Status column.
        dvDatabase.RowFilter = string.Format("Status = '{0}'", status.Replace("'", "''"));

        if (dvDatabase.Count > 0)
        {
            bIsNoData = false;
            dvDatabase.Sort = "DBMS, InstanceName, Status, DatabaseCategory";

            HtmlGenericControl divCreated = new HtmlGenericControl("div");
            divCreated.Attributes.Add("class", "ReportTotal");
            // Counts distinct DBMS, instance, database and server combinations, so a database
            // joined to several applications counts once though the table may show several rows.
            divCreated.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>",
                                                Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS"), HttpUtility.HtmlEncode(base.UserName), dvDatabase.ToTable("database", true, "DBMS", "InstanceName", "DatabaseName", "ServerName").Rows.Count);

            report.RowTitleList = ReportTitleList;
            report.ColumnWidthList = ReportColumnWidth;
            // The distinct flag removes rows repeating across all twelve listed columns; rows for
            // different applications stay separate because ApplicationName is among them.
            report.dtReport = dvDatabase.ToTable("DB_DatabaseDetail", true, "DBMS", "InstanceName", "DatabaseName", "ServerName", "DatabaseVersion",
            "DatabaseEdition","DatabaseType","DatabaseCategory", "Priority", "ApplicationName","CommissionedOn","DecommissionedOn");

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
