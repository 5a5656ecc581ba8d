/*
 * Lists databases in sections by priority. Page_Load reads an optional Priority request parameter
 * into view state and runs one SQL query that joins database details with DBMS, server and
 * application names. It then calls InitReport for the requested priority, or for each of the five
 * fixed priorities in turn. InitReport filters and sorts the single shared DataView and appends a
 * heading, a Report table and a totals line to the placeholder ph. Each call reassigns RowFilter
 * and Sort on that same view, so the sections must be built one after another.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Raltatix.Bll;
using Raltatix.Web;
using Raltatix.Tool;
using System.Collections;

public partial class UserControls_Report_DatabasePriorityReport : BasePage
{
    private const string currentPagePermissionName = "";
    /// <summary>
    /// Sets the order of the sections when no priority is requested; rows whose Priority matches
    /// none of these values appear in no section.
    /// </summary>
    private string[] Prioritys = new string[] { "Mission Critical", "High", "Medium", "Low", "None" };

    /// <summary>
    /// {0} receives either an empty string or a where clause on det.Priority. The left joins keep a
    /// database even when it has no DBMS type, server or application, and a database linked to
    /// several applications comes back once per application.
    /// </summary>
    private const string strSQLDef = @"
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
";

    public string Priority
    {
        // Kept in view state so that the value set on the first request is still available on
        // postbacks.
        get { return Raltatix.Tool.Format.GetStringByObject( ViewState["Priority"] ); }
        set { ViewState["Priority"] = value; }
    }

    protected override void OnInit( EventArgs e )
    {
        IsPermissionToVisit( currentPagePermissionName );
        base.OnInit( e );
    }

    protected void Page_Load( object sender, EventArgs e )
    {
        if ( !IsPostBack )
        {
            // The stored priority is replaced only when the parameter is present; Request.Params
            // also covers form fields, cookies and server variables, not just the query string.
            if ( Request.Params[ "Priority" ] != null )
            {
                Priority = Raltatix.Tool.Format.GetStringByObject( Request.Params[ "Priority" ] );
            }
            bool isEmpty = true;
            // Single quotes are doubled inside the SQL literal, so a value like Won't becomes
            // 'Won''t'; an empty Priority leaves {0} blank and fetches every database.
            string strSQL = string.Format( strSQLDef, Priority.Length > 0 ? "where det.Priority = '" + Priority.Replace( "'", "''" ) + "'" : string.Empty );
            DataView dvDatabase = GetDataViewFromDataSet( GetService.SelectByText( strSQL ) );
            if ( dvDatabase != null && dvDatabase.Count > 0 )
            {
                isEmpty = false;
                // With no requested priority, one section is built for each entry of Prioritys,
                // all filtered from the same fetched rows.
                if ( Priority.Length <= 0 )
                {
                    for ( int i = 0; i < Prioritys.Length; i++ )
                    {
                        InitReport( Prioritys[i], dvDatabase );
                    }
                }
                else
                {
                    InitReport( Priority, dvDatabase );
                }

            }
            // Set only when the query returned no view or no rows; empty individual sections show
            // their own message inside InitReport.
            if ( isEmpty )
            {
                HtmlGenericControl tableContainerT2 = new HtmlGenericControl( "div" );
                tableContainerT2.Attributes.Add( "class", "ReportTotal" );
                tableContainerT2.InnerText = "No Data Found.";
                ph.Controls.Add( tableContainerT2 );
            }
        }
    }
    /// <summary>
    /// Appends one priority section to ph: a heading, then either the table and its totals line, or
    /// a no-data line.
    /// </summary>
    private void InitReport( string priority, DataView dvDatabase )
    {
        bool isEmpty = true;
        HtmlGenericControl oSACPHeading = new HtmlGenericControl( "div" );
        oSACPHeading.InnerHtml = string.Format( "Database Priority: <u>{0}</u>.", HttpUtility.HtmlEncode( priority ) );
        ph.Controls.Add( oSACPHeading );

        ArrayList rowTitleList = new ArrayList();
        ArrayList columnWidthList = new ArrayList();

        rowTitleList.Add( "DBMS" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Instance Name" );
        columnWidthList.Add( "200px" );
        rowTitleList.Add( "Database Name" );
        columnWidthList.Add( "200px" );
        rowTitleList.Add( "Server Name" );
        columnWidthList.Add( "200px" );
        rowTitleList.Add( "Database Version" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Database Edition" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Database Type" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Database Category" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Application Name" );
        columnWidthList.Add( "150px" );
        rowTitleList.Add( "Status" );
        columnWidthList.Add( "100px" );

        Report report = new Report();
        // Overwrites any filter left by an earlier call, so this section sees exactly the fetched
        // rows with this priority.
        dvDatabase.RowFilter = string.Format( "Priority = '{0}'", priority );
        if ( dvDatabase.Count > 0 )
        {
            isEmpty = false;
            // Sorting is applied after filtering, and ToTable below copies rows in this sorted
            // order.
            dvDatabase.Sort = "DBMS, InstanceName, Status, DatabaseCategory";
            HtmlGenericControl tableContainerT2 = new HtmlGenericControl( "div" );
            tableContainerT2.Attributes.Add( "class", "ReportTotal" );
            // The total counts distinct DBMS/instance/database/server combinations, so a database
            // linked to three applications fills three view rows but adds 1 to the total.
            tableContainerT2.InnerHtml = string.Format( "Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>"
                , Raltatix.Tool.Format.GetNowDateByFormat( "MMDDYYYY HH:MM:SS" )
                , UserName
                , dvDatabase.ToTable( "database", true, "DBMS", "InstanceName", "DatabaseName", "ServerName" ).Rows.Count );

            report.RowTitleList = rowTitleList;
            report.ColumnWidthList = columnWidthList;
            // Passing true keeps only rows that are distinct across these ten columns, so rows
            // that differ only in ApplicationName stay separate.
            report.dtReport = dvDatabase.ToTable( "DB_DatabaseDetail", true
                , "DBMS"
                , "InstanceName"
                , "DatabaseName"
                , "ServerName"
                , "DatabaseVersion"
                , "DatabaseEdition"
                , "DatabaseType"
                , "DatabaseCategory"
                , "ApplicationName"
                , "Status" );
            // The table is added before the totals div, so the summary renders beneath it.
            ph.Controls.Add( report );
            ph.Controls.Add( tableContainerT2 );
        }
        // Reached when the filter left no rows, so the heading for this priority is followed by a
        // no-data line.
        if ( isEmpty )
        {
            HtmlGenericControl tableContainerT2 = new HtmlGenericControl( "div" );
            tableContainerT2.Attributes.Add( "class", "ReportTotal" );
            tableContainerT2.InnerHtml = string.Format( "No Data Found.<br/><br/>" );
            ph.Controls.Add( tableContainerT2 );
        }

    }
}
