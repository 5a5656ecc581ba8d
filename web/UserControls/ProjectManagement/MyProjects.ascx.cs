/*
 * Lists the projects owned by the signed-in user in a paged, sortable grid, narrowed by the search
 * boxes on the control. Page_Load attaches the grid's paging and row-creation handlers on every
 * request, but sets page size and binds only on the first load. Search, sort and page changes all
 * rebind through BindGridView with the expression GetCondition builds. BindGridView queries the
 * owner's rows, joined to database, server, application and product names, then filters and orders
 * them in memory through the DataView's RowFilter and Sort.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.Sql;
using System.Data.SqlClient;
using Raltatix.Web;
using Raltatix.Bll;
using Raltatix.Tool;

public partial class UserControls_ProjectManagement_MyProjects : BasePage
{
    private const string tableName = "CO_ProjectDetail";

    protected void Page_Load(object sender, EventArgs e)
    {
        // These handlers are attached on every request, postbacks included, because event wiring
        // is not kept between requests; only the grid settings inside the IsPostBack check persist
        // through view state.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            BindGridView(GetCondition());
        }
    }

    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;
            // DataItem is set only while the grid is being data-bound; when rows are rebuilt from
            // view state it is null and this whole block is skipped.
            if (drv != null)
            {
                // The row is changed before its cells are data-bound, so the grid shows the
                // GetPromptString results instead of the raw Notes and Description.
                drv["Notes"] = GetPromptString(drv["Notes"], "Notes");
                drv["Description"] = GetPromptString(drv["Description"], "Description");

                var hlControl = e.Row.FindControl("hl");
                var hl = hlControl as HyperLink;
                if (hl != null)
                {
                    // The link itself never navigates; a click calls the client SystemType
                    // function with the URL chosen below.
                    hl.NavigateUrl = "javascript: void(0);";
                    string systemType = Format.GetStringByObject(drv["SystemType"]);
                    string url = string.Empty;
                    // Example: SystemType "Server" with ServerID 7 gives
                    // "Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID=7".
                    // "Other" or any unmatched value leaves url empty, so the script receives
                    // SystemType('').
                    switch (systemType)
                    {
                        case "Database":
                            url = string.Format("Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}",
                                drv["DatabaseDetailID"]);
                            hl.Text = "Database";
                            break;
                        case "Application":
                            url = string.Format("Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}",
                                drv["ApplicationID"]);
                            hl.Text = "Application";
                            break;
                        case "Server":
                            url = string.Format("Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}",
                                drv["ServerID"]);
                            hl.Text = "Server";
                            break;
                        case "Other":
                            hl.Text = "Other";
                            break;
                    }
                    hl.Attributes.Add("onclick", string.Format("SystemType('{0}')", url));
                }
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // PageIndex must be set before rebinding, or the grid would redraw the old page; the
        // filter is rebuilt from the current boxes.
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }

    private void BindGridView(string condition)
    {
        string sqlSelect =
            string.Format(@"
select pro.*, det.InstanceName, det.DatabaseName, typ.DBVendor,typ.DBMS,ser.ServerName DBServerName, app.ApplicationName, app_pro.ProductName,[server].ServerName
from CO_ProjectDetail pro left join DB_DatabaseDetail det on pro.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server [server] on [server].ServerID = pro.ServerID
left join APP_Applications app on app.APPID = pro.ApplicationID
left join CO_Products app_pro on app.ProductID = app_pro.ProductID
");
        // Only the owner filter runs in SQL. The search condition is applied afterwards as a
        // DataView RowFilter against the result columns, where ServerName is the project's own
        // server and DBServerName is the database's server.
        string condition2 = string.Format(" where pro.ProjectOwnerID = {0}", GetUserID());
        DataView drv = GetDataViewFromDataSet(GetService.SelectByText(sqlSelect + condition2));
        // When no DataView comes back, the grid keeps whatever it showed before.
        if (drv != null)
        {
            drv.RowFilter = condition;
            drv.Sort = GetSortingString();
            gvList.DataSource = drv;
            gvList.DataBind();
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // The row's DataKeys entry supplies the project ID placed in the detail view URL
            // opened on double-click.
            e.Row.Attributes.Add("ondblclick ",
                string.Format(
                    "RowDBClickByMouse('Content.aspx?Page=ProjectManagement/ProjectDetailView&ID={0}')",
                    gvList.DataKeys[e.Row.RowIndex].Value));
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The returned string is ignored here; the following bind reads the sort back through the
        // parameterless GetSortingString.
        GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }
    protected string GetCondition()
    {
        // " 1 = 1 " lets every later clause start with " and ", and with all boxes empty it keeps
        // every row. Example: name "abc" plus category "X" gives " 1 = 1  and ProjectName like
        // '%abc%' and Category = 'X'".
        string condition = " 1 = 1 ";
        if (txtProjectName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ProjectName like '%{0}%'", Sql.FilterSelectString(txtProjectName.Text.Trim()));
        }
        // Index 0 adds no clause, so the first list item means no category filter; the priority
        // list works the same way.
        if (ddlCategory.SelectedIndex > 0)
        {
            condition += string.Format(" and Category = '{0}'", Sql.FilterInsertString(ddlCategory.SelectedValue));
        }
        if (ddlPriority.SelectedIndex > 0)
        {
            condition += string.Format(" and Priority = '{0}'", Sql.FilterInsertString(ddlPriority.SelectedValue));
        }
        if (txtApplicationName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ApplicationName like '%{0}%'", Sql.FilterSelectString(txtApplicationName.Text.Trim()));
        }
        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and DatabaseName like '%{0}%'", Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        }
        if (txtServerName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and ServerName like '%{0}%'", Sql.FilterSelectString(txtServerName.Text.Trim()));
        }
        return condition;
    }
}
