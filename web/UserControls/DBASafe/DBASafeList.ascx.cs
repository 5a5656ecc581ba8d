/*
 * Lists stored FZ_DBASafe entries in a paged, sortable grid, optionally narrowed to one database
 * detail given in the query string. Page_Load wires the grid events and, on the first request,
 * stores DatabaseDetailID in ViewState and binds. Paging, sorting, searching and deleting all lead
 * back to BindGridView, which runs the joined query and then filters and sorts the DataView in
 * memory. The isDelete flag, settled in OnInit, decides during row binding whether the last column
 * gets a delete confirmation or is hidden.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;

public partial class UserControls_DatabaseManagement_DBASafeList : Raltatix.Web.BasePage
{
    private readonly string addUrl = "~/Content.aspx?Page=DBASafe/DBASafeEdit";
    private string tableName = "FZ_DBASafe";
    /// <summary>
    /// Starts true and is passed by ref to the permission check in OnInit; the value it holds
    /// afterwards makes gvList_RowDataBound either attach the delete confirmation or hide the last
    /// column.
    /// </summary>
    private bool isDelete = true;

    #region Fields

    private const string currentPagePermissionName = "DBASafe/DBASafeList";

    #endregion

    #region User permission check

    /// <summary>
    /// Done in OnInit so isDelete is already final before Page_Load and postback events bind any
    /// rows.
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    #endregion
    /// <summary>
    /// 记录传入的databaseDetailID，详情页面附加该参数时传入
    /// </summary>
    public int DatabaseDetailID
    {
        get
        {
            // Kept in ViewState so the filter read on first load still applies when paging,
            // sorting or searching posts back; a value of 0 or less means BindGridView adds no
            // where clause.
            return Format.GetIntByObject(ViewState["DatabaseDetailID"]);
        }
        set { ViewState["DatabaseDetailID"] = value; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request, because a postback page change reaches
        // gvList_PageIndexChanging only if the handler is wired before postback events are raised.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!Page.IsPostBack)
        {
            // Grid width and paging settings are set only on the first request; the GridView keeps
            // them in its view state across postbacks.
            base.SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();

            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            BindGridView();
        }
    }

    /// <summary>
    /// GridView 行创建事件,添加系统类型链接
    /// </summary>
    /// <param name="sender">事件发送者</param>
    /// <param name="e">事件参数</param>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {

        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;

            // DataItem is set only while the grid is data-bound, so rows rebuilt from view state
            // on a postback without rebinding are skipped.
            if (drv != null)
            {
                string notes = StringSecurity.DecryptString(Raltatix.Tool.Format.GetStringByObject(drv["Notes"]));
                // 设置注释信息长度  
               drv["Notes"] = base.GetPromptString(notes, "Notes");

               HyperLink hl = e.Row.FindControl("hl") as HyperLink;
               if (hl != null)
               {
                   hl.NavigateUrl = "javascript: void(0);";
                   string systemType = Format.GetStringByObject(drv["SystemType"]);
                   string url = string.Empty;

                   // Each known type builds a view URL from the row's matching ID column; 'Other'
                   // and any unlisted value leave url empty, so the click calls SystemType(''),
                   // and an unlisted value also leaves the link text unchanged.
                   switch (systemType)
                   {
                       case "Database":
                           url = string.Format("Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}", drv["DatabaseDetailID"]);
                           hl.Text = "Database";
                           break;
                       case "Application":
                           url = string.Format("Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}", drv["ApplicationID"]);
                           hl.Text = "Application";
                           break;
                       case "Server":
                           url = string.Format("Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}", drv["ServerID"]);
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
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }

    private void BindGridView()
    {
        // This is a DataView RowFilter applied in memory, not SQL; the always-true start lets each
        // condition be appended with ' and '. Example: type Server and subtype ab give ' 1 = 1
        // and SystemType = 'Server' and SystemSubType like '%ab%''.
        string strWhere = " 1 = 1 ";

        if (ddlSystemType.SelectedIndex > 0)
        {
            strWhere += string.Format(" and SystemType = '{0}'", ddlSystemType.SelectedValue);
        }

        if (txtSystemSubType.Text.Trim().Length > 0)
        {
            strWhere += string.Format(" and SystemSubType like '%{0}%'", Sql.FilterSelectString(txtSystemSubType.Text.Trim()));
        }

           string strSql = @"
select 
saf.*,det.InstanceName, det.DatabaseName,typ.DBVendor,typ.DBMS,
dbser.ServerName DataServerName,dbser.ServerID,
ser.ServerName, app.ApplicationName 
from 
FZ_DBASafe saf left join DB_DatabaseDetail det on saf.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server dbser on dbser.ServerID = det.ServerNameID
left join OS_Server ser on ser.ServerID = saf.ServerID
left join APP_Applications app on app.APPID = saf.ApplicationID
{0}
";
           // A positive DatabaseDetailID such as 12 adds ' where saf.DatabaseDetailID = 12';
           // otherwise every row is fetched.
           strSql = string.Format(strSql,
               DatabaseDetailID > 0 ? " where saf.DatabaseDetailID = " + DatabaseDetailID : string.Empty);

        DataView dataView = base.GetDataViewFromDataSet(base.GetService.SelectByText(strSql));
        if (dataView != null)
        {
            dataView.RowFilter = strWhere;
            dataView.Sort = base.GetSortingString();
            base.IsGrantToVisit(Raltatix.Web.PublicData.GrantAccessType.PasswordManagement.ToString(), dataView, "ID", "CreatedBy");
            gvList.DataSource = dataView;
            gvList.DataBind();
        }
    }

    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        //‘页面跳转–add
        Response.Redirect(this.addUrl);
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // DataKeys is indexed by position on the current page, which is what e.RowIndex gives.
        int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);

        // The grid is rebound only when the delete reports success; otherwise it keeps showing the
        // old rows.
        if (base.GetService.DeleteByParameters(this.tableName, string.Format("ID = {0}", id)))
        {
            BindGridView();
        }
    }


    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {

            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=DBASafe/DBASafeEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            if (this.isDelete)
            {
                // The last column is taken to be the delete column. RowIndex counts from zero
                // within the current page, so the third row of any page asks about NO. 3.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick",
                   "javascript:return confirm('" + "Are you sure to delete NO. " + (e.Row.RowIndex + 1) + "?" + "')");
            }
            else
            {
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Its return value is dropped; BindGridView reads the sort through the parameterless
        // GetSortingString.
        base.GetSortingString(e.SortExpression);

        BindGridView();
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }

    protected string GetGrantType()
    {
        // Same grant type name that BindGridView passes to IsGrantToVisit.
        return Raltatix.Web.PublicData.GrantAccessType.PasswordManagement.ToString();
    }

    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            // Casts the running HttpApplication to the global.asax class; the cast throws if the
            // instance is of another type.
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }

}
