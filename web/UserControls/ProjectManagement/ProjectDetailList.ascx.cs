/*
 * Lists project rows from CO_ProjectDetail joined with their database, DBMS type, servers,
 * application and product names, optionally narrowed by DatabaseDetailID, ServerID and
 * ApplicationID from the query string. Those three IDs are held in view state, so paging, sorting
 * and searching rebuild the same server-side query. The search boxes and drop-downs are applied
 * afterwards as a DataView RowFilter built by GetCondition. Each row gets a system-type link,
 * mouse handlers, a double-click to the edit page and, depending on permission, a delete
 * confirmation; deleting a project removes its activities first.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_ProjectManagement_ProjectDetailList : BasePage
{
    private const string tableName = "CO_ProjectDetail";
    private const string currentPagePermissionName = "ProjectManagement/ProjectDetailList";
    /// <summary>
    /// The placeholders are filled in order by cmdAdd_Click, so a new project opens with the list's
    /// current database, server and application IDs.
    /// </summary>
    readonly String addUrl = "~/Content.aspx?Page=ProjectManagement/ProjectDetailEdit&DatabaseDetailID={0}&ServerID={1}&ApplicationID={2}";
    /// <summary>
    /// Passed by reference to IsPermissionToVisit; gvList_RowDataBound then either attaches the
    /// delete confirmation or hides the last column based on it.
    /// </summary>
    private Boolean isDelete = true;
    protected override void OnInit(System.EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    public int DatabaseDetailID
    {
        get
        {
            return Format.GetIntByObject(ViewState["DatabaseDetailID"]);
        }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }
    public int ServerID
    {
        get
        {
            return Format.GetIntByObject(ViewState["ServerID"]);
        }
        set
        {
            ViewState["ServerID"] = value;
        }
    }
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

    protected void Page_Load(object sender, EventArgs e)
    {
        // The handlers are attached on every load, including postbacks, because event wiring done
        // in code is not kept between requests.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!IsPostBack)
        {
            SetGridViewWidth(gvList);

            // Paging settings are applied only on the first load; the page size and pager button
            // count come from the base page.
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();

            if (Request.Params["DatabaseDetailID"] != null)
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }

            if (Request.Params["ServerID"] != null)
            {
                ServerID = Format.GetIntByObject(Request.Params["ServerID"]);
            }

            if (Request.Params["ApplicationID"] != null)
            {
                ApplicationID = Format.GetIntByObject(Request.Params["ApplicationID"]);
            }

            // The first bind happens after the three IDs are read, so the initial list is already
            // narrowed by them.
            BindGridView(GetCondition());
        }
    }

    /// <summary>
    /// Prepares each data row's values and system-type link while the grid is being data-bound.
    /// </summary>
    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView currentRowDataRowView = e.Row.DataItem as DataRowView;

            // DataItem is only set while the grid is being data-bound, so rows rebuilt from view
            // state on a postback are skipped.
            if (currentRowDataRowView != null)
            {
                // Notes and Description are rewritten in the bound row through GetPromptString
                // before the row's cells read them.
                currentRowDataRowView["Notes"] = this.GetPromptString(currentRowDataRowView["Notes"], "Notes");
                currentRowDataRowView["Description"] = this.GetPromptString(currentRowDataRowView["Description"], "Description");
                
                Control c = e.Row.FindControl("hl");
                HyperLink hl = c as HyperLink;

                if (hl != null)
                {
                    hl.NavigateUrl = "javascript: void(0);";
                    String SystemType = Format.GetStringByObject(currentRowDataRowView["SystemType"]);
                    String targetUrl = String.Empty;

                    // Each known SystemType maps to its view page and the ID column it needs.
                    // "Other" or an unknown value leaves targetUrl empty, and SystemType('') is
                    // still attached below.
                    switch (SystemType)
                    {
                        case "Database":
                            targetUrl = String.Format("Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}", currentRowDataRowView["DatabaseDetailID"]);
                            hl.Text = "Database";
                            break;
                        case "Application":
                            targetUrl = String.Format("Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}", currentRowDataRowView["ApplicationID"]);
                            hl.Text = "Application";
                            break;
                        case "Server":
                            targetUrl = String.Format("Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}", currentRowDataRowView["ServerID"]);
                            hl.Text = "Server";
                            break;
                        case "Other":
                            hl.Text = "Other";
                            break;
                    }

                    hl.Attributes.Add("onclick", String.Format("SystemType('{0}')", targetUrl));
                }
            }
        }
    }
    protected void gvList_PageIndexChanging(Object sender, GridViewPageEventArgs e)
    {
        // The new page index must be set before rebinding, or the grid would show the old page
        // again.
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }

    private void BindGridView(String condition)
    {
        // OS_Server is joined twice: ser is the server hosting the database, exposed as
        // DBServerName, and [server] is the project's own ServerID, exposed as ServerName, which
        // GetCondition filters on.
        String sqlCommand = String.Format(@"
select pro.*, det.InstanceName, det.DatabaseName, typ.DBVendor,typ.DBMS,ser.ServerName DBServerName, app.ApplicationName, app_pro.ProductName,[server].ServerName
from CO_ProjectDetail pro left join DB_DatabaseDetail det on pro.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join OS_Server [server] on [server].ServerID = pro.ServerID
left join APP_Applications app on app.APPID = pro.ApplicationID
left join CO_Products app_pro on app.ProductID = app_pro.ProductID
");
        // Starting from "1 = 1" lets each optional ID filter append itself with a plain " and".
        String s = " where 1 = 1 ";

        if (DatabaseDetailID > 0)
        {
            s += String.Format(" and pro.DatabaseDetailID = {0}", DatabaseDetailID);
        }

        if (ServerID > 0)
        {
            s += String.Format(" and pro.ServerID = {0}", ServerID);
        }

        if (ApplicationID > 0)
        {
            s += String.Format(" and pro.ApplicationID = {0}", ApplicationID);
        }

        DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sqlCommand + s));
        if (dv != null)
        {
            // The search condition and sort are applied in memory to the DataView after the query,
            // not in the SQL.
            dv.RowFilter = condition;
            dv.Sort = GetSortingString();
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(String.Format(addUrl, DatabaseDetailID, ServerID, ApplicationID));
    }
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        Int32 selectedValue = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);

        // Activities are deleted first. Because of the short-circuit &&, the project row is
        // removed only if the activity delete returns true, and the grid is rebound only when both
        // succeed.
        if (GetService.DeleteByParameters("CO_ProjectActivities", String.Format("ProjectDetailID = {0}", selectedValue))
            && GetService.DeleteByParameters(tableName, String.Format("ID = {0}", selectedValue)))
        {
            BindGridView(GetCondition());
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // Double-clicking a row opens the edit page for that row's data key.
            e.Row.Attributes.Add("ondblclick ", String.Format("RowDBClickByMouse('Content.aspx?Page=ProjectManagement/ProjectDetailEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            if (isDelete)
            {
                // The confirm on the last cell cancels the click when the user declines; the
                // project name is JavaScript-encoded before it goes into the quoted message.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", 
                    "javascript:return confirm('Warning: Child Records Will Also Get Deleted.\\r\\nAre you sure to delete \"" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(((DataRowView)e.Row.DataItem)["ProjectName"])) + "\"?')");
            }
            else
            {
                // Without delete permission the entire last column is hidden, not just this row's
                // cell.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The clicked sort expression goes to GetSortingString first, and BindGridView then reads
        // the sort back through the parameterless overload.
        GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }
    /// <summary>
    /// Builds the DataView RowFilter from the search controls. For example, name "web" with
    /// priority "High" gives " 1 = 1  and ProjectName like '%web%' and Priority = 'High'". A
    /// drop-down at index 0 adds no filter, and ServerName here is the project's own server column.
    /// </summary>
    protected String GetCondition()
    {
        String condition = " 1 = 1 ";

        if (txtProjectName.Text.Trim().Length > 0)
        {
            condition += String.Format(" and ProjectName like '%{0}%'", Sql.FilterSelectString(txtProjectName.Text.Trim()));
        }

        if (ddlCategory.SelectedIndex > 0)
        {
            condition += String.Format(" and Category = '{0}'", ddlCategory.SelectedValue);
        }

        if (ddlPriority.SelectedIndex > 0)
        {
            condition += String.Format(" and Priority = '{0}'", ddlPriority.SelectedValue);
        }

        if (txtApplicationName.Text.Trim().Length > 0)
        {
            condition += String.Format(" and ApplicationName like '%{0}%'", Sql.FilterSelectString(txtApplicationName.Text.Trim()));
        }

        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            condition += String.Format(" and DatabaseName like '%{0}%'", Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        }

        if (txtServerName.Text.Trim().Length > 0)
        {
            condition += String.Format(" and ServerName like '%{0}%'", Sql.FilterSelectString(txtServerName.Text.Trim()));
        }

        return condition;
    }
}
