/*
 * Builds a read-only report of databases grouped by category on first load. Page_Load reads an
 * optional Category from the request into ViewState and runs one joined query, filtered to that
 * category when one is given. It then calls InitReport once for that category, or once for each
 * entry in Categorys when none is given. Each InitReport call narrows the same DataView by
 * RowFilter, replacing the filter left by the previous call, and appends a heading, a Report
 * control and a totals line to the placeholder ph. When the query returns no rows, a single "No
 * Data Found." block is shown instead.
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

public partial class UserControls_Report_DatabaseCategoryReport : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "";

    /// <summary>
    /// Categories are walked in this order when no Category is requested. A category that exists in
    /// the data but is missing here gets no section. A category listed here with no rows still gets
    /// a heading and its own "No Data Found." line.
    /// </summary>
    string[] Categorys = { "Backup", "Certification", "Compliance", "Demonstration", "Development", "Peer", "Production", "QA", "Reporting", "Test", "Training", "Other" };

    /// <summary>
    /// The value is kept in ViewState so it survives postbacks. Page_Load reads .Length on the
    /// getter's result without a null check.
    /// </summary>
    public string Category
    {
        get { return Raltatix.Tool.Format.GetStringByObject(ViewState["Category"]); }
        set { ViewState["Category"] = value; }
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
            if (Request.Params["Category"] != null)
            {
                Category = Raltatix.Tool.Format.GetStringByObject(Request.Params["Category"]);
            }

            Boolean NoDataFound = true;

            // Single quotes are doubled, so a value such as Q'A stays one SQL string literal. An
            // empty Category adds no where clause, and every database is returned.
            string strFilter = (Category.Length > 0 ? "where det.DatabaseCategory = '" + Category.Replace("'", "''") + "'" : string.Empty);

            // The application joins can return one row per linked application, so a database
            // linked to two applications comes back as two rows.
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
                NoDataFound = false;
                // An empty Category selects full-list mode, in which one section is drawn per
                // entry in Categorys, each filtering the same view.
                if (Category.Length <= 0)
                {
                    for (int i=0; i< Categorys.Length; i++)
                    {
                        InitReport(Categorys[i], dvData);
                    }
                }
                else
                {
                    InitReport(Category, dvData);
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
    /// Renders one category section into ph. The passed view's RowFilter and Sort are changed and
    /// left set, so a caller reusing the view gets it in this section's state.
    /// </summary>
    private void InitReport(string category, DataView dvDatabase)
    {
        Boolean NoDataFound = true;

        HtmlGenericControl htgTitle = new HtmlGenericControl("div");
        htgTitle.InnerHtml = string.Format("Database Category: <u>{0}</u>."
                                , HttpUtility.HtmlEncode(category));
        ph.Controls.Add(htgTitle);

        #region 做得目录清单
        // The two lists are parallel: entry n of title_list labels grid column n, and entry n of
        // column_list gives its width. Both follow the column order passed to ToTable below.
        System.Collections.ArrayList title_list = new System.Collections.ArrayList();
        System.Collections.ArrayList column_list = new System.Collections.ArrayList();

        title_list.Add("DBMS"); column_list.Add("150px");
        title_list.Add("Instance Name"); column_list.Add("200px");
        title_list.Add("Database Name"); column_list.Add("200px");
        title_list.Add("Server Name"); column_list.Add("200px");
        title_list.Add("Database Version"); column_list.Add("150px");
        title_list.Add("Database Edition"); column_list.Add("150px");
        title_list.Add("Database Type"); column_list.Add("150px");
        title_list.Add("Application Name"); column_list.Add("150px");
        title_list.Add("Priority"); column_list.Add("100px");
        title_list.Add("Status"); column_list.Add("100px");
        #endregion

        Raltatix.Tool.Report rpReport = new Raltatix.Tool.Report();

        // DataView filter expressions also use single-quoted literals, so quotes are doubled here
        // just as in the SQL.
        dvDatabase.RowFilter = string.Format("DatabaseCategory = '{0}'", category.Replace("'", "''"));

        if (dvDatabase.Count > 0)
        {
            NoDataFound = false;

            dvDatabase.Sort = "DBMS, InstanceName, DatabaseName, ServerName";

            HtmlGenericControl lt = new HtmlGenericControl("div");
            lt.Attributes.Add("class", "ReportTotal");
            // The total counts distinct DBMS, instance, database and server combinations. For
            // example, one database linked to two applications adds 1 to the total but can still
            // show two grid rows, because those rows differ in ApplicationName.
            lt.InnerHtml = string.Format("Report Date: {0}, Created By: {1}, Total Number of Databases Records = {2}.<br/><br/>"
                                , Raltatix.Tool.Format.GetNowDateByFormat("MMDDYYYY HH:MM:SS")
                                , UserName
                                , dvDatabase.ToTable("database", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName" }).Rows.Count);
            rpReport.RowTitleList = title_list;
            rpReport.ColumnWidthList = column_list;
            // Passing true to ToTable drops rows that are identical across all ten listed columns.
            // ToTable copies rows in the view's sorted order.
            rpReport.dtReport = dvDatabase.ToTable("DB_DatabaseDetail", true, new string[] { "DBMS", "InstanceName", "DatabaseName", "ServerName", "DatabaseVersion", "DatabaseEdition", "DatabaseType", "ApplicationName", "Priority", "Status" });

            // The grid is added before the totals line, so the totals appear beneath it.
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
