/*
 * Builds a database report for each business unit in the placeholder ph, on first load only.
 * Page_Load reads an optional BusinessUnitID, loads the matching units ordered by division,
 * department and group, and loads the databases with their applications and units. It then calls
 * InitReport per unit on one shared view. InitReport filters that view by the unit's UnitTypeID
 * and writes a heading, then either a Report table with a totals line or a no-data note.
 */
using System;
using System.Web;
using System.Data;
using System.Collections;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Report_DatabasesUnitReport : Raltatix.Web.BasePage
{
    #region Page / System

    private const string currentPagePermissionName = "";

    #region ViewState

    /// <summary>
    /// Kept in ViewState across postbacks. A value of zero or below leaves both the unit lookup and
    /// the database query unfiltered.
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
            if (Request.Params["BusinessUnitID"] != null)
            {
                BusinessUnitID = Format.GetIntByObject(Request.Params["BusinessUnitID"]);
            }

            string strWhere;

            // A positive ID limits the unit lookup, for example "UnitTypeID = 4"; otherwise the
            // condition " 1 = 1" matches every unit.
            if (BusinessUnitID > 0)
            {
                strWhere = string.Format("UnitTypeID = {0}", BusinessUnitID);
            }
            else
            {
                strWhere = " 1 = 1";
            }

            // Group is bracketed because GROUP is a SQL keyword. The order by here fixes the order
            // in which unit sections appear.
            DataView dvBusinessUnit = GetDataViewFromDataSet(base.GetService.SelectByParameters("*", "DB_BusinessUnits", strWhere, "Division, Department, [Group]"));

            const string strDatabaseQuery = @"
select dd.*, typ.DBMS, ser.ServerName, aa.ApplicationName, unit.Division, unit.Department, unit.[Group],aa.BusinessUnitID
from DB_DatabaseDetail dd
left join CO_DatabaseDetailAndApplications daa on dd.ID = daa.DatabaseDetailID
left join APP_Applications aa on aa.APPID = daa.ApplicationID
left join DB_BusinessUnits unit on aa.BusinessUnitID = unit.UnitTypeID
left join DB_DBMSType typ on dd.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = dd.ServerNameID
{0}
";

            // Stays true only when no unit or no database row comes back; empty units get their
            // own note from InitReport.
            bool isNoData = true;

            if (dvBusinessUnit != null && dvBusinessUnit.Count > 0)
            {
                // Left joins keep databases that have no application or unit, but their
                // BusinessUnitID is null, so no per-unit RowFilter in InitReport selects them.
                // With an ID of 4, the query is limited to "where aa.BusinessUnitID = 4".
                DataView dvDatabase = GetDataViewFromDataSet(base.GetService.SelectByText(string.Format(strDatabaseQuery, BusinessUnitID > 0 ? "where aa.BusinessUnitID = " + BusinessUnitID : string.Empty)));

                if (dvDatabase != null && dvDatabase.Count > 0)
                {
                    isNoData = false;

                    // Every call replaces RowFilter on the same dvDatabase, so sections must be
                    // built one after another.
                    for (int i = 0; i < dvBusinessUnit.Count; i++)
                    {
                        InitReport(dvBusinessUnit[i], dvDatabase);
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
    /// Appends one unit's section to ph. The heading shows the unit's division, department and
    /// group, HTML-encoded because they go into InnerHtml.
    /// </summary>
    private void InitReport(DataRowView drvBusinessUnit, DataView dvDatabase)
    {
        int intUnitTypeID = Format.GetIntByObject(drvBusinessUnit["UnitTypeID"]);

        bool isNoData = true;

        #region Head

        HtmlGenericControl divReportHead = new HtmlGenericControl("div");
        divReportHead.InnerHtml = string.Format(@"Division: <u>{0}</u>; Department: <u>{1}</u>; Group: <u>{2}</u>.", HttpUtility.HtmlEncode(Convert.ToString(drvBusinessUnit["Division"])), HttpUtility.HtmlEncode(Convert.ToString(drvBusinessUnit["Department"])), HttpUtility.HtmlEncode(Convert.ToString(drvBusinessUnit["Group"])));
        ph.Controls.Add(divReportHead);

        #endregion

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
        alTitle.Add("Application Name");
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

        // Matches rows whose application belongs to this unit; a null BusinessUnitID never
        // satisfies the comparison.
        dvDatabase.RowFilter = string.Format(@"BusinessUnitID = {0}", intUnitTypeID);

        if (dvDatabase.Count > 0)
        {
            isNoData = false;

            dvDatabase.Sort = "DBMS, InstanceName, DatabaseName, ServerName";

            HtmlGenericControl divCreateRecord = new HtmlGenericControl("div");
            divCreateRecord.Attributes.Add("class", "ReportTotal");
            // The count is distinct over DBMS, instance, database and server only. A database
            // linked to two applications in this unit shows two table rows, one per
            // ApplicationName, but counts as one record.
            divCreateRecord.InnerHtml = string.Format(@"Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>", Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS"), HttpUtility.HtmlEncode(Convert.ToString(base.UserName)), dvDatabase.ToTable("database", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName" }).Rows.Count);

            eoe.RowTitleList = alTitle;
            eoe.ColumnWidthList = alWidth;
            // Distinct over eleven columns including ApplicationName, in the same order as
            // alTitle.
            eoe.dtReport = dvDatabase.ToTable("DB_DatabaseDetail", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName", "ApplicationName", "DatabaseVersion", "DatabaseEdition", "DatabaseType", "DatabaseCategory", "Priority", "Status" });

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
