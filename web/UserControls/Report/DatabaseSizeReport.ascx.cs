/*
 * Lists databases whose size falls in a requested range in GB, largest first. Page_Load reads
 * optional From and To values into ViewState, writes the range into lblTitle, builds the size
 * conditions and runs one joined query. It fills controls declared on the page (lblTitle,
 * lblTotal, Report1) rather than adding controls to a placeholder. It returns as soon as the grid
 * is bound, so "No Data Found." is set only when no row came back.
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

public partial class UserControls_Report_DatabaseSizeReport : Raltatix.Web.BasePage
{

    private const string currentPagePermissionName = "";

    /// <summary>
    /// The lower bound in GB. A value of 0 or less adds no lower limit.
    /// </summary>
    public int From
    {
        get { return Raltatix.Tool.Format.GetIntByObject(ViewState["From"]); }
        set { ViewState["From"] = value; }
    }

    /// <summary>
    /// The upper bound in GB. A value of 0 or less adds no upper limit.
    /// </summary>
    public int To
    {
        get { return Raltatix.Tool.Format.GetIntByObject(ViewState["To"]); }
        set { ViewState["To"] = value; }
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
            if (Request.Params["From"] != null)
            {
                From = Raltatix.Tool.Format.GetIntByObject(Request.Params["From"]);
            }

            if (Request.Params["To"] != null)
            {
                To = Raltatix.Tool.Format.GetIntByObject(Request.Params["To"]);
            }

            // When To is 0 or less, the upper bound is drawn as a tightly spaced "00" instead of a
            // number. From is always shown, including 0.
            lblTitle.InnerHtml = string.Format("Size(GB): <u>{0}</u> to <u>{1}</u>."
                                            , From
                                            , (To > 0 ? To.ToString() : "<span style=\"letter-spacing: -2px;\">00</span>"));

            // "1 = 1" is always true, so each bound can be appended with " and". For example,
            // From=10 and To=0 gives " where 1 = 1 and det.DatabaseSize >= 10". Both bounds are
            // inclusive.
            string strFilter = " where 1 = 1";

            if (From > 0) strFilter += string.Format(" and det.DatabaseSize >= {0}", From);
            if (To > 0) strFilter += string.Format(" and det.DatabaseSize <= {0}", To);


            string strSB = string.Format(@"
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
", strFilter);

            DataView dvData = GetDataViewFromDataSet(GetService.SelectByText(strSB));

            if (dvData != null && dvData.Count > 0)
            {
                // Rows are sorted largest first, with the name columns as tie-breakers. ToTable
                // below keeps this order.
                dvData.Sort = "DatabaseSize desc, DBMS, InstanceName, DatabaseName, ServerName";
                // The total counts distinct DBMS, instance, database and server combinations, so a
                // database joined to several applications counts once.
                lblTotal.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}."
                                        , Raltatix.Tool.Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS")
                                        , UserName
                                        , dvData.ToTable("database", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName" }).Rows.Count);

                #region rpReport
                System.Collections.ArrayList title_list = new System.Collections.ArrayList();
                System.Collections.ArrayList column_list = new System.Collections.ArrayList();

                title_list.Add("Database Size (GB)"); column_list.Add("200px");
                title_list.Add("DBMS"); column_list.Add("150px");
                title_list.Add("Instance Name"); column_list.Add("200px");
                title_list.Add("Database Name"); column_list.Add("200px");
                title_list.Add("Server Name"); column_list.Add("200px");
                title_list.Add("Database Version"); column_list.Add("150px");
                title_list.Add("Database Edition"); column_list.Add("150px");
                title_list.Add("Database Type"); column_list.Add("150px");
                title_list.Add("Database Category"); column_list.Add("150px");
                title_list.Add("Application Name"); column_list.Add("150px");
                title_list.Add("Priority"); column_list.Add("100px");
                title_list.Add("Status"); column_list.Add("100px");

                Report1.RowTitleList = title_list;
                Report1.ColumnWidthList = column_list;
                // DatabaseSize comes first, matching the first entry of title_list. Passing true
                // to ToTable drops rows identical across all twelve columns.
                Report1.dtReport = dvData.ToTable("DB_DatabaseDetail", true, new string[] { "DatabaseSize", "DBMS", "InstanceName", "DatabaseName", "ServerName", "DatabaseVersion", "DatabaseEdition", "DatabaseType", "DatabaseCategory", "ApplicationName", "Priority", "Status" });
                #endregion

                // Returning here skips the "No Data Found." text below.
                return;
            }

            lblTotal.InnerHtml = "No Data Found.";
        }
    }
}
