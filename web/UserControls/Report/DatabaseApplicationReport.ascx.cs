/*
 * Builds a database report for each application in the placeholder ph, on first load only.
 * Page_Load reads an optional ApplicationID from the request. It queries the matching applications
 * and the database links for them, then calls InitReport once per application, passing the same
 * database view each time. InitReport narrows that shared view with RowFilter and adds a heading,
 * then either a Report table with a totals line or its own no-data note. A page-wide no-data note
 * appears only when either query returns nothing.
 */
using System;
using System.Web;
using System.Data;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Report_DatabaseApplicationReport : Raltatix.Web.BasePage
{
    #region Page / System

    private const string currentPagePermissionName = "";

    #region ViewState

    /// <summary>
    /// Kept in ViewState so the ID read from the request on first load survives postbacks. Both
    /// queries add their where clause only when the value is above zero, so zero or below means
    /// every application.
    /// </summary>
    public int ApplicationID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ApplicationID"]);
        }
        set
        {
            ViewState["ApplicationID"] = value;
        }
    }

    #endregion

    #region Base Method

    /// <summary>
    /// The permission check runs before base.OnInit, ahead of the base page's own init work.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.Params["ApplicationID"] != null)
            {
                // Read only on the first load; later postbacks rely on the ViewState copy.
                ApplicationID = Format.GetIntByObject(Request.Params["ApplicationID"]);
            }

            //Application Query String
            const string strApplicationQuery = @"
select 
app.*
from APP_Applications app
{0} order by ApplicationName
";

            //Database Query String
            const string strDatabaseQuery = @"
select dd.*, 
typ.DBMS, 
ser.ServerName, 
aa.ApplicationName, 
daa.ApplicationID
from DB_DatabaseDetail dd
join CO_DatabaseDetailAndApplications daa on dd.ID = daa.DatabaseDetailID
join APP_Applications aa on aa.APPID = daa.ApplicationID
left join DB_DBMSType typ on dd.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = dd.ServerNameID
{0}
";

            //Select APPID From APP_Applications
            DataView dvApplication = GetDataViewFromDataSet(base.GetService.SelectByText(string.Format(strApplicationQuery, ApplicationID > 0 ? "where app.APPID = " + ApplicationID : string.Empty)));

            // Stays true when no application matches or the database query returns no rows. Once
            // any database row exists, an application without databases gets its note inside
            // InitReport instead.
            bool isNoData = true;

            //ExistsApplication
            if (dvApplication != null && dvApplication.Count > 0)
            {
                // The inner joins keep only databases linked to an application. With ApplicationID
                // 5 the {0} slot becomes "where daa.ApplicationID = 5"; otherwise every link is
                // fetched once and split per application later.
                DataView dvDatabase = GetDataViewFromDataSet(base.GetService.SelectByText(string.Format(strDatabaseQuery, ApplicationID > 0 ? "where daa.ApplicationID = " + ApplicationID : string.Empty)));

                if (dvDatabase != null && dvDatabase.Count > 0)
                {
                    isNoData = false;

                    // Each call reuses dvDatabase and overwrites its RowFilter, so the calls must
                    // run one after another on this single view.
                    for (int i = 0; i < dvApplication.Count; i++)
                    {
                        InitReport(dvApplication[i], dvDatabase);
                    }
                }
            }

            if (isNoData)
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
    /// Appends one application's section to ph: an HTML-encoded name heading, then either a Report
    /// table followed by a totals line or a no-data note. Titles and widths are parallel lists, so
    /// the nth title pairs with the nth width and the nth column given to dtReport.
    /// </summary>
    private void InitReport(DataRowView drvApplication, DataView dvDatabase)
    {
        int intApplicationID = Format.GetIntByObject(drvApplication["APPID"]);
        bool isNoData = true;

        #region Head

        HtmlGenericControl divReportHead = new HtmlGenericControl("div");
        divReportHead.InnerHtml = string.Format(@"Application Name: <u>{0}</u>.", HttpUtility.HtmlEncode(Convert.ToString(drvApplication["ApplicationName"])));
        ph.Controls.Add(divReportHead);

        #endregion

        #region Columns

        ArrayList alTitle = new ArrayList();
        ArrayList alWidth = new ArrayList();
        alTitle.Add("DBMS");
        alWidth.Add("150px");
        alTitle.Add("Instance Name");
        alWidth.Add("200px");
        alTitle.Add("Database Name");
        alWidth.Add("200px");
        alTitle.Add("Server Name");
        alWidth.Add("200px");
        alTitle.Add("Database Version");
        alWidth.Add("150px");
        alTitle.Add("Database Edition");
        alWidth.Add("150px");
        alTitle.Add("Database Type");
        alWidth.Add("150px");
        alTitle.Add("Database Category");
        alWidth.Add("150px");
        alTitle.Add("Priority");
        alWidth.Add("100px");
        alTitle.Add("Status");
        alWidth.Add("100px");

        Report eoe = new Report();

        #endregion

        // Keeps only this application's rows of the shared view, matching the daa.ApplicationID
        // column that the database query selects.
        dvDatabase.RowFilter = string.Format(@"ApplicationID = {0}", intApplicationID);

        if (dvDatabase.Count > 0)
        {
            isNoData = false;

            // The sort stays on the shared view after this call, which does no harm because every
            // call resets RowFilter and sets the same sort.
            dvDatabase.Sort = "DBMS, InstanceName, DatabaseName, ServerName";

            HtmlGenericControl divCreateRecord = new HtmlGenericControl("div");
            divCreateRecord.Attributes.Add("class", "ReportTotal");
            // The record count is taken from a distinct projection on four columns, while the
            // table is distinct on ten. Two rows that differ only in Status give a count of 1 but
            // two table rows.
            divCreateRecord.InnerHtml = string.Format(@"Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>", Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS"), HttpUtility.HtmlEncode(Convert.ToString(base.UserName)), dvDatabase.ToTable("database", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName" }).Rows.Count);

            eoe.RowTitleList = alTitle;
            eoe.ColumnWidthList = alWidth;
            // Passing true to ToTable drops duplicate rows over the listed columns; their order
            // must match alTitle.
            eoe.dtReport = dvDatabase.ToTable("DB_DatabaseDetail", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName", "DatabaseVersion", "DatabaseEdition", "DatabaseType", "DatabaseCategory", "Priority", "Status" });

            // The table goes in before the totals div, so the totals line appears under the table.
            ph.Controls.Add(eoe);
            ph.Controls.Add(divCreateRecord);
        }

        if (isNoData)
        {
            HtmlGenericControl divNoDataFound = new HtmlGenericControl("div");
            divNoDataFound.Attributes.Add("class", "ReportTotal");
            divNoDataFound.InnerHtml = string.Format("No Data Found.<br/><br/>");
            ph.Controls.Add(divNoDataFound);
        }
    }
}
