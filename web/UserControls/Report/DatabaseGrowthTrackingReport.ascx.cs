/*
 * Produces a growth history for each database on first load. Page_Load reads an optional DBMSID,
 * then queries databases with their vendor, DBMS and server in a fixed order. Only if any
 * databases exist does it query the growth-tracking rows, restricted to the same DBMS type when
 * one is given. Two text columns are added to the tracking table once, and then InitReport is
 * called for each database row. Each call re-filters the shared tracking view to that database,
 * fills the text columns, and appends a heading plus either a grid with totals or a "No Data
 * Found." line to ph.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Web.UserControls;

public partial class UserControls_Report_DatabaseGrowthTrackingReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    /// <summary>
    /// The value is stored in ViewState. Page_Load treats 0 or less as "no DBMS filter".
    /// </summary>
    public int DBMSID
    {
        get { return Raltatix.Tool.Format.GetIntByObject(ViewState["DBMSID"]); }
        set { ViewState["DBMSID"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.Params["DBMSID"] != null)
            {
                DBMSID = Raltatix.Tool.Format.GetIntByObject(Request.Params["DBMSID"]);
            }

            // DBMSID is an int, so the concatenation yields only digits. A value of 0 leaves out
            // the where clause and lists every database.
            string strFilter = (DBMSID > 0 ? "where typ.ID = " + @DBMSID : string.Empty);

            // The order by clause fixes the order of the per-database sections, because InitReport
            // is called in view order.
            string strSB = string.Format(@"
select 
det.*, 
typ.DBVendor, 
typ.DBMS, 
ser.ServerName
from DB_DatabaseDetail det
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
{0} order by typ.DBVendor, typ.DBMS, det.InstanceName, det.DatabaseName, ser.ServerName
", strFilter);

            DataView dvDatabase = GetDataViewFromDataSet(GetService.SelectByText(strSB));

            Boolean NoDataFound = true;

            if (dvDatabase != null && dvDatabase.Count > 0)
            {
                // Tracking rows are filtered by the DBMS type of their database, matching the
                // first query. When a filter is given, tracking rows whose database is missing get
                // a null DBMSTypeID from the left join and are excluded.
                string strFilter1 = (DBMSID > 0 ? "where det.DBMSTypeID = '" + @DBMSID + "'" : string.Empty);

                string strSB1 = string.Format(@"
select 
tra.*, det.DBMSTypeID
from FZ_DataGrowthTracking tra
left join DB_DatabaseDetail det on tra.DatabaseDetailID = det.ID
{0}
", strFilter1);

                DataView dvTracking = GetDataViewFromDataSet(GetService.SelectByText(strSB1));

                // If databases exist but no tracking rows do, no per-database headings are drawn,
                // and only the single message below appears.
                if (dvTracking != null && dvTracking.Count > 0)
                {
                    NoDataFound = false;
                    // Both columns are added once, before the loop. Adding them inside InitReport
                    // would throw on the second database, because a column with that name would
                    // already exist.
                    dvTracking.Table.Columns.Add("strDate");
                    dvTracking.Table.Columns.Add("strTime");
                    for (int i = 0; i < dvDatabase.Count; i++)
                    {
                        InitReport(dvDatabase[i], dvTracking);
                    }
                }
            }

            if (NoDataFound)
            {
                HtmlGenericControl lt = new HtmlGenericControl("div");
                lt.Attributes.Add("class", "ReportTotal");
                lt.InnerText = "No Data Found.";
                ph.Controls.Add(lt);
            }
        }

    }

    /// <summary>
    /// Renders one database's section. It depends on Page_Load having added strDate and strTime,
    /// and it leaves dvTracking filtered to this database and sorted by Date, Time.
    /// </summary>
    private void InitReport(DataRowView drvDatabase, DataView dvTracking)
    {
        #region 头内容

        int databaseID = Raltatix.Tool.Format.GetIntByObject(drvDatabase["ID"]);

        Boolean NoDataFound = true;

        HtmlGenericControl htgTitle = new HtmlGenericControl("div");
        htgTitle.InnerHtml = string.Format("DBMS: <u>{0} -> {1}</u>; Instance Name: <u>{2}</u>; Database Name: <u>{3}</u>; Server Name: <u>{4}</u>."
                                , HttpUtility.HtmlEncode(Convert.ToString(drvDatabase["DBVendor"]))
                                , HttpUtility.HtmlEncode(Convert.ToString(drvDatabase["DBMS"]))
                                , HttpUtility.HtmlEncode(Convert.ToString(drvDatabase["InstanceName"]))
                                , HttpUtility.HtmlEncode(Convert.ToString(drvDatabase["DatabaseName"]))
                                , HttpUtility.HtmlEncode(Convert.ToString(drvDatabase["ServerName"])));
        ph.Controls.Add(htgTitle);
        #endregion

        #region 做得目录清单
        System.Collections.ArrayList title_list = new System.Collections.ArrayList();
        System.Collections.ArrayList column_list = new System.Collections.ArrayList();

        title_list.Add("Date"); column_list.Add("100px");
        title_list.Add("Time"); column_list.Add("100px");
        title_list.Add("Database Allocated Memory (GB)"); column_list.Add("300px");
        title_list.Add("Database Actual Memory Usage"); column_list.Add("300px");
        title_list.Add("Database Total Allocated Space (GB)"); column_list.Add("300px");
        title_list.Add("Database Actual Used Space (GB)"); column_list.Add("300px");
        #endregion

        Raltatix.Tool.Report rpReport = new Raltatix.Tool.Report();

        // databaseID is an int, so this is a numeric comparison against DatabaseDetailID.
        dvTracking.RowFilter = string.Format("DatabaseDetailID = {0}", databaseID);

        // The display strings are written into the underlying rows visible through the current
        // filter. Rows of other databases get their text during their own InitReport call.
        for (int i = 0; i < dvTracking.Count; i++)
        {
            dvTracking[i]["strDate"] = Raltatix.Tool.Format.GetStringByObject(dvTracking[i]["Date"], Raltatix.Web.PublicData.CommonFormatDatetimeString);
            dvTracking[i]["strTime"] = Raltatix.Tool.Format.GetStringByObject(dvTracking[i]["Time"], Raltatix.Web.PublicData.CommonFormatTimeString);
        }

        if (dvTracking.Count > 0)
        {
            NoDataFound = false;

            // The sort is applied after the text columns are filled. ToTable below copies rows in
            // this sorted order.
            dvTracking.Sort = "Date, Time";

            HtmlGenericControl lt = new HtmlGenericControl("div");
            lt.Attributes.Add("class", "ReportTotal");
            // The total is the plain row count of the filtered view, not a distinct count as in
            // the other reports.
            lt.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Records = {2}.<br/><br/>"
                                , Raltatix.Tool.Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS")
                                , UserName
                                , dvTracking.Count);
            rpReport.RowTitleList = title_list;
            rpReport.ColumnWidthList = column_list;
            // Passing false to ToTable keeps repeated readings with equal values. The column order
            // matches title_list, with the text copies standing in for Date and Time.
            DataTable dtReport = dvTracking.ToTable("FZ_DataGrowthTracking", false, new string[] { "strDate", "strTime", "DatabaseAllocatedMemory", "DatabaseActualMemoryUsage", "DatabaseTotalAllocatedSpace", "DatabaseActualUsedSpace" });
            rpReport.dtReport = dtReport;

            ph.Controls.Add(rpReport);
            ph.Controls.Add(lt);
        }

        if (NoDataFound)
        {
            HtmlGenericControl lt = new HtmlGenericControl("div");
            lt.Attributes.Add("class", "ReportTotal");
            lt.InnerHtml = string.Format("No Data Found.<br/><br/>");
            ph.Controls.Add(lt);
        }
    }

}
