/*
 * Builds a database inventory report in the page's placeholder, filtered by server architecture
 * and OS taken from the query string on first load. Page_Load saves those values in view state,
 * runs one joined query over database details, DBMS types, servers and applications, and passes
 * the resulting DataView to InitReport. InitReport runs once per architecture section. Each call
 * replaces the shared view's RowFilter and Sort, then appends a heading, a report table and a
 * summary to ph. Nothing is rebuilt on postback; the controls are only created when IsPostBack is
 * false.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using Raltatix.Tool;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Linq.Expressions;

public partial class UserControls_Report_DatabaseServerArchitectureReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    #region ViewState variables

    /// <summary>
    /// Architecture filter kept in view state. It is set only from the query string on first load.
    /// </summary>
    public string Architecture
    {
        get { return Format.GetStringByObject(this.ViewState["Architecture"]); }
        set { this.ViewState["Architecture"] = value; }
    }

    /// <summary>
    /// Matched as a substring against the server OS column, and shown in every section heading.
    /// </summary>
    public string OS
    {
        get { return Format.GetStringByObject(this.ViewState["OS"]); }
        set { this.ViewState["OS"] = value; }
    }

    #endregion

    #region Override Methods and Events

    /// <summary>
    /// Sections produced, in this order, when no architecture was requested. The empty entry gives
    /// a section for rows whose ServerArchitecture equals the empty string.
    /// </summary>
    private string[] Architectures = new string[] { string.Empty, "32-bit", "64-bit" };

    protected override void OnInit(EventArgs e)
    {
        // The permission check runs before base.OnInit, ahead of any of the page's load work.
        this.IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {
            //Get Architecture from Query String
            if (this.Request.Params["Architecture"] != null)
            {
                this.Architecture = Format.GetStringByObject(this.Request.Params["Architecture"]);
            }

            if (this.Request.Params["OS"] != null)
            {
                this.OS = Format.GetStringByObject(this.Request.Params["OS"]);
            }

            #region Databases Report

            bool isNoData = true;

            // Starts with an always-true condition so each optional filter below can be appended
            // with " and ", whichever of them are present.
            string wh = @" where  1 = 1";

            if (this.Architecture.Length > 0)
            {
                // Single quotes are doubled so the value stays one SQL string literal; for
                // example, ab'c is sent as ab''c.
                wh += string.Format(" and ser.ServerArchitecture = '{0}'", this.Architecture.Replace("'", "''"));
            }

            if (this.OS.Length > 0)
            {
                // Substring match on OS; for example, "Windows" matches any OS value that contains
                // it.
                wh += string.Format(" and ser.OS like '%{0}%'", this.OS.Replace("'", "''"));
            }

            // Left joins keep databases that have no type, server or application. A database
            // linked to several applications comes back once per application.
            string commandText =
string.Format(@"
select 
det.*, 
typ.DBMS, 
aa.ApplicationName,
ser.ServerName,
ser.ServerArchitecture,
ser.OS
from DB_DatabaseDetail det
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join CO_DatabaseDetailAndApplications daa on det.ID = daa.DatabaseDetailID
left join APP_Applications aa on aa.APPID = daa.ApplicationID
{0}
", wh);
            DataView dvDatabases = GetDataViewFromDataSet(GetService.SelectByText(commandText));

            if (dvDatabases != null && dvDatabases.Count > 0)
            {
                isNoData = false;

                // With no architecture requested, one section is built per entry of Architectures,
                // each filtering the same view. With an architecture requested, only one section
                // is built.
                if (this.Architecture.Length <= 0)
                {
                    for (int i = 0; i < this.Architectures.Length; i++)
                    {
                        this.InitReport(this.Architectures[i], dvDatabases); 
                    }
                }
                else
                {
                    this.InitReport(Architecture, dvDatabases); 
                }
            }

            // Reached only when the query returned no rows. An architecture with no matching rows
            // inside a non-empty result gets its own notice from InitReport instead.
            if (isNoData)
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
    /// Renders one architecture section into ph. It overwrites dvDatabase's RowFilter and Sort, so
    /// after the call the view keeps this section's filter.
    /// </summary>
    private void InitReport(string architecture, DataView dvDatabase)
    {
        //标识数据的有无
        bool isNoData = true;

        //服务器体系结构
        HtmlGenericControl divServerArchitecture = new HtmlGenericControl("div");
        // Both values are HTML-encoded before insertion into InnerHtml.
        divServerArchitecture.InnerHtml = string.Format(@"Server Architecture: <u>{0}</u>; OS: <u>{1}</u>.", HttpUtility.HtmlEncode(architecture.Length > 0 ? architecture : "nll"), HttpUtility.HtmlEncode(this.OS));
        this.ph.Controls.Add(divServerArchitecture);

        //添加标题列
        ArrayList rowList = new ArrayList();
        ArrayList rowWidthList = new ArrayList();


        // Titles and widths are added in pairs. Their order must match the column order passed to
        // ToTable below.
        rowList.Add("DBMS"); rowWidthList.Add("150px");
        rowList.Add("Instance Name"); rowWidthList.Add("200px");
        rowList.Add("Database Name"); rowWidthList.Add("200px");
        rowList.Add("Server Name"); rowWidthList.Add("200px");
        rowList.Add("Database Version"); rowWidthList.Add("150px");
        rowList.Add("Database Edition"); rowWidthList.Add("150px");
        rowList.Add("Database Type"); rowWidthList.Add("150px");
        rowList.Add("Database Category"); rowWidthList.Add("150px");
        rowList.Add("Application Name"); rowWidthList.Add("150px");
        rowList.Add("Status"); rowWidthList.Add("100px");

        //创建Report
        Raltatix.Tool.Report rptDatabase = new Raltatix.Tool.Report(); ;

        // Exact match on architecture, applied on top of the rows already narrowed by the SQL
        // where clause.
        dvDatabase.RowFilter = string.Format(@"ServerArchitecture = '{0}'", architecture);

        if (dvDatabase.Count > 0)
        {
            isNoData = false;

            dvDatabase.Sort = @"DBMS, InstanceName, Status, DatabaseCategory";

            //Report Summary
            HtmlGenericControl divSummary = new HtmlGenericControl("div");
            divSummary.Attributes.Add("class", "ReportTotal");
            // The total counts distinct DBMS, instance, database and server combinations, so a
            // database listed once per linked application is counted once.
            divSummary.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>",
                Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS"), HttpUtility.HtmlEncode(Convert.ToString(this.UserName)), dvDatabase.ToTable("database", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName" }).Rows.Count);

            rptDatabase.RowTitleList = rowList;
            rptDatabase.ColumnWidthList = rowWidthList;
            // With distinct set to true, rows identical in all ten columns collapse into one. Rows
            // that differ only in application name stay separate.
            rptDatabase.dtReport = dvDatabase.ToTable("DB_DatabaseDetail", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName", "DatabaseVersion", "DatabaseEdition", "DatabaseType", "DatabaseCategory", "ApplicationName", "Status" });

            this.ph.Controls.Add(rptDatabase);

            // The summary is added after the table so it renders below it.
            this.ph.Controls.Add(divSummary);
        }

        if (isNoData)
        {
            //创建div
            HtmlGenericControl divTotal = new HtmlGenericControl("div");
            divTotal.Attributes.Add("class", "ReportTotal");
            divTotal.InnerHtml = string.Format(@"No Data Found.<br/><br/>", ""); ;

            this.ph.Controls.Add(divTotal);
        }
    }

    #endregion

    #endregion
}
