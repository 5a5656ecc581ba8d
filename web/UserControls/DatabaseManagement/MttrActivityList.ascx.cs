/*
 * Lists MTTR activity records, joined with their database, DBMS type and server details, in a
 * paged, sortable grid. The list can be limited to one database detail through a query parameter.
 * That ID is kept in view state, narrows the server query, and is carried into the add-page URL.
 * Activity type and database name filters are applied in memory as a RowFilter. Permission,
 * paging, sorting and delete handling funnel into BindGridView, as in the other list controls.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UserControls_DatabaseManagement_MttrActivityList : Raltatix.Web.BasePage
{
    private readonly String addUrl = "~/Content.aspx?Page=DatabaseManagement/MttrActivityEdit&DatabaseDetailID={0}";
    String tableName = "DB_MTTRActivity";
    const string currentPagePermissionName = "DatabaseManagement/MttrActivityList";

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // isDelete begins as true and may be changed by the permission check. RowDataBound then
        // uses it either to attach the delete confirmation or to hide the last column.
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    private bool isDelete = true;

    #region 属性
    /// <summary>
    /// 存放DatabaseDetailID
    /// </summary>
    public int DatabaseDetailID
    {
        // Kept in view state so the database scope survives postbacks. When the query parameter
        // was never applied, the getter converts the missing entry through GetIntByObject.
        get
        {
            return Raltatix.Tool.Format.GetIntByObject(ViewState["DatabaseDetailID"]);
        }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }
    #endregion

    #region 页面加载
    /// <summary>
    /// 页面加载
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!this.Page.IsPostBack)
        {
            base.SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();
            // Both a missing and an empty parameter leave the property unset, so only a non-empty
            // value narrows the list.
            if (this.Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Raltatix.Tool.Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            BindGridView();
        }
    }
    #endregion

    #region 绑定GRID
    private void gvList_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;
            if (drv != null)
            {
                drv["Notes"] = GetPromptString(drv["Notes"], "Notes");
            }
        }
    }
    #endregion

    #region 绑定DataGrid
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }

    /// <summary>
    /// 绑定DataGrid
    /// </summary>
    private void BindGridView()
    {
        String strFilter = " 1 = 1 ";
        // 过滤条件


        if (ddlActivityType.SelectedIndex > 0)
        {
            // The activity type clause is added only when something past the first item is chosen.
            // Database name text such as "hr" adds " and DatabaseName like '%hr%'" to the
            // in-memory filter.
            strFilter += string.Format(" and ActivityType = '{0}'", ddlActivityType.SelectedValue);
        }
        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            strFilter += string.Format(" and DatabaseName like '%{0}%'",
                Raltatix.Tool.Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        }
        // A positive DatabaseDetailID fills {0}; for example, 7 gives " where mtt.DatabaseDetailID
        // = 7", which restricts the query on the server. Zero or less inserts nothing, and every
        // activity is returned.
        string strSql = string.Format(@"
select mtt.*,det.InstanceName, det.DatabaseName,typ.DBVendor,typ.DBMS,ser.ServerName
 from DB_MTTRActivity mtt left join DB_DatabaseDetail det on mtt.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID {0}
", DatabaseDetailID > 0 ? " where mtt.DatabaseDetailID = " + DatabaseDetailID : string.Empty);
        DataView dv = base.GetDataViewFromDataSet(this.GetService.SelectByText(strSql));
        if (dv != null)
        {
            dv.RowFilter = strFilter;
            dv.Sort = base.GetSortingString();
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }
    #endregion

    #region 绑定控件事件
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // The current scope is carried to the edit page; for example, ID 7 yields
        // "...MttrActivityEdit&DatabaseDetailID=7".
        this.Response.Redirect(string.Format(this.addUrl, DatabaseDetailID));
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int ID = Raltatix.Tool.Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // A failed delete leaves the grid as it was, with no message to the user.
        if (GetService.DeleteByParameters(this.tableName, string.Format("ID = {0}", ID)))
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
            e.Row.Attributes.Add("ondblclick ", string.Format(
            "RowDBClickByMouse('Content.aspx?page=DatabaseManagement/MttrActivityEdit&ID={0}')",
            gvList.DataKeys[e.Row.RowIndex].Value));
            if (this.isDelete)
            {
                // The confirmation goes on the last cell and numbers the row from one within the
                // current page.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return " + "confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1).ToString() + "?')");
            }
            else
            {
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }

        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        base.GetSortingString(e.SortExpression);
        BindGridView();
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }
    #endregion

    #region 其它
    /// <summary>
    /// 获取文作件夹类型
    /// </summary>
    /// <returns></returns>
    protected string GetFoldType()
    {
        // Returns the numeric value of the MTTRActivity member as text, not its name.
        return ((int)Raltatix.Web.PublicData.FoldType.MTTRActivity).ToString();
    }
    #endregion
}
