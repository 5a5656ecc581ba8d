/*
 * Lists databases grouped by server on first load. Page_Load reads an optional ServerID and
 * queries servers with their vendor name, ordered by server name. Only when servers exist does it
 * query database rows for the requested server, or for every server when none is given. InitReport
 * then runs once per server: it filters the shared database view by ServerNameID and appends a
 * heading with server name, vendor and OS, followed by either a grid and totals line or a "No Data
 * Found." line. A server with no databases therefore still gets its own section.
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

public partial class UserControls_Report_DatabaseServerReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    /// <summary>
    /// The value is stored in ViewState. A value of 0 or less means all servers.
    /// </summary>
    public int ServerID
    {
        get { return Raltatix.Tool.Format.GetIntByObject(ViewState["ServerID"]); }
        set { ViewState["ServerID"] = value; }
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
            if (Request.Params["ServerID"] != null)
            {
                ServerID = Raltatix.Tool.Format.GetIntByObject(Request.Params["ServerID"]);
            }

            // ServerID is an int, so the concatenation yields only digits.
            string strFilter = (ServerID > 0 ? "where ser.ServerID = " + @ServerID : string.Empty);

            string strSB = string.Format(@"
select 
ser.*, 
ven.OrganizationName VendorName
from OS_Server ser
left join CO_Contactor ven on ser.ServerVendorID = ven.ContactorID
{0} order by ser.ServerName
", strFilter);

            DataView dvServer = GetDataViewFromDataSet(GetService.SelectByText(strSB));

            Boolean NoDataFound = true;

            if (dvServer != null && dvServer.Count > 0)
            {
                // When no ServerID is given, databases whose ServerNameID matches no listed server
                // are still fetched, but no section's filter ever selects them.
                string strFilter1 = (ServerID > 0 ? "where ser.ServerID = " + @ServerID : string.Empty);

                string strSB1 = string.Format(@"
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
", strFilter1);

                DataView dvDatabase = GetDataViewFromDataSet(GetService.SelectByText(strSB1));

                // If servers exist but no databases do, no per-server headings are drawn; only the
                // single message below appears.
                if (dvDatabase != null && dvDatabase.Count > 0)
                {
                    NoDataFound = false;
                    for (int i = 0; i < dvServer.Count; i++)
                    {
                        InitReport(dvServer[i], dvDatabase);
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
    /// Renders one server section. It leaves dvDatabase with this server's RowFilter and the sort
    /// set below.
    /// </summary>
    private void InitReport(DataRowView drvServer, DataView dvDatabase)
    {
        #region 头内容

        int serverID = Raltatix.Tool.Format.GetIntByObject(drvServer["ServerID"]);

        Boolean NoDataFound = true;

        HtmlGenericControl htgTitle = new HtmlGenericControl("div");
        // VendorName is the alias given to the contactor's OrganizationName in the server query.
        // Each value is HTML-encoded because it is placed into InnerHtml.
        htgTitle.InnerHtml = string.Format("Server Name: <u>{0}</u>; Server Vendor: <u>{1}</u>; OS: <u>{2}</u>."
                                , HttpUtility.HtmlEncode(Convert.ToString(drvServer["ServerName"]))
                                , HttpUtility.HtmlEncode(Convert.ToString(drvServer["VendorName"]))
                                , HttpUtility.HtmlEncode(Convert.ToString(drvServer["OS"])));
        ph.Controls.Add(htgTitle);
        #endregion

        #region 做得目录清单
        System.Collections.ArrayList title_list = new System.Collections.ArrayList();
        System.Collections.ArrayList column_list = new System.Collections.ArrayList();

        title_list.Add("DBMS"); column_list.Add("150px");
        title_list.Add("Instance Name"); column_list.Add("200px");
        title_list.Add("Database Name"); column_list.Add("200px");
        title_list.Add("Database Version"); column_list.Add("150px");
        title_list.Add("Database Edition"); column_list.Add("150px");
        title_list.Add("Database Type"); column_list.Add("150px");
        title_list.Add("Database Category"); column_list.Add("150px");
        title_list.Add("Application Name"); column_list.Add("150px");
        title_list.Add("Priority"); column_list.Add("100px");
        title_list.Add("Status"); column_list.Add("100px");
        #endregion

        Raltatix.Tool.Report rpReport = new Raltatix.Tool.Report();

        // Filtering on the database's ServerNameID rather than the joined ServerName keeps two
        // servers with the same name in separate sections.
        dvDatabase.RowFilter = string.Format("ServerNameID = {0}", serverID);

        if (dvDatabase.Count > 0)
        {
            NoDataFound = false;

            dvDatabase.Sort = "DBMS, InstanceName, DatabaseName, ServerName";

            HtmlGenericControl lt = new HtmlGenericControl("div");
            lt.Attributes.Add("class", "ReportTotal");
            // As in the category report, the total counts distinct DBMS, instance, database and
            // server combinations, so duplicate rows from the application join are counted once.
            lt.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>"
                                , Raltatix.Tool.Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS")
                                , UserName
                                , dvDatabase.ToTable("database", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName" }).Rows.Count);
            rpReport.RowTitleList = title_list;
            rpReport.ColumnWidthList = column_list;
            // ServerName is not among the grid columns, since the heading carries it.
            // DatabaseCategory is included, and the column order matches title_list.
            rpReport.dtReport = dvDatabase.ToTable("DB_DatabaseDetail", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "DatabaseVersion", "DatabaseEdition", "DatabaseType", "DatabaseCategory", "ApplicationName", "Priority", "Status" });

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
