/*
 * Lists FZ_DataAcquisition records in a paged, sortable GridView, joined with their database, DBMS
 * type and server. A DatabaseDetailID taken from the request on first load is kept in ViewState
 * and limits the SQL query to one database's records. The Database Name box is applied afterwards,
 * only as a RowFilter on the returned view. Every rebind calls the parameterless BindGridView,
 * which rebuilds both filters from current state. Rows link to the acquisition edit page, and
 * isDelete, set through the permission check in OnInit, decides whether the last column confirms
 * deletes or is hidden.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Web;

/// <module>UC_DataAcquisitionList</module>
/// <description>FZ_DataAcquisition查询界面</description> 
public partial class UserControls_APP_Database_Server_FZ_DataAcquisitionList : Raltatix.Web.BasePage
{
    #region 页面常量定义和属性定义
    //给新建添加URL地址
    private const string addUrl = "~/Content.aspx?Page=APP_Database_Server/UC_DataAcquisitionEdit";

    //当前页权限对应名称
    private const string currentPagePermissionName = "APP_Database_Server/UC_DataAcquisitionList";

    //列表显示的数据表名
    private string tableName = "FZ_DataAcquisition";

    //设定GridView中是否显示Delete按钮栏
    private bool isDelete = true;

    //业务表关联字段
    public int DatabaseDetailID
    {
        // Stored in ViewState so the database limit from the first request still applies on
        // paging, sorting and search postbacks.
        set { ViewState["DatabaseDetailID"] = value; }
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
    }

    #endregion

    #region 页面初始化事件（加载页面权限）

    /// <summary>
    /// OnInit事件
    /// </summary>
    /// <param name="e">传入EventArgs对象</param>
    protected override void OnInit(EventArgs e)
    {
        //判断是否有当前权限   
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);

        base.OnInit(e);
    }
    #endregion

    #region 页面加载事件

    //页面初始化加载事件
    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every load, postbacks included, because event subscriptions do not survive
        // between requests.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        //只在第一次加载执行
        if (!Page.IsPostBack)
        {
            ////按用户列权限设置GRIDVIEW
            SetGridViewWidth(gvList);
            //设置分页
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();

            #region 取得传入的业务主键

            // Null and empty values are both skipped, so a bare DatabaseDetailID= leaves the
            // property unset.
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }

            #endregion
            //打开页面时就进行查询
            BindGridView();
        }
    }

    //处理GridView显示弹出文本框 
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;
            if (drv != null)
            {
                // These names must match the selected columns exactly; each value is replaced by
                // GetPromptString's result before its cell is filled, and only while data is
                // bound, with the second argument as the label.
                drv["DataSourceDescription"] = GetPromptString(drv["DataSourceDescription"], "Data Source Description");
                drv["DataAcquistionEvent"] = GetPromptString(drv["DataAcquistionEvent"], "Data Acquistion Event");
                drv["Notes"] = GetPromptString(drv["Notes"], "Notes");
            }
        }
    }
    //GridView的页索引事件
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }
    #endregion

    #region  绑定数据方法

    //绑定数据源
    private void BindGridView()
    {
        // The name filter is applied to the DataView, not sent to the database; DatabaseName is
        // there because the query selects det.DatabaseName.
        string condition = " 1 = 1 ";
        if (this.txtDatabaseName.Text.Trim().Length > 0)
        {
            condition += " and DatabaseName like '%" + Sql.FilterSelectString(this.txtDatabaseName.Text.Trim()) + "%'";
        }
        // acq.* brings the acquisition's own columns, including the ID that deletes use. The WHERE
        // clause is added only for a positive DatabaseDetailID, e.g. 12 gives ' where
        // acq.DatabaseDetailID = 12'; otherwise every acquisition row is returned. The left joins
        // keep rows whose database, type or server is missing, with nulls in those columns.
        string sql = string.Format(@"
select 
acq.*,det.InstanceName, det.DatabaseName,typ.DBVendor,typ.DBMS,ser.ServerName,ser.ServerID
from 
FZ_DataAcquisition acq left join DB_DatabaseDetail det on acq.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
{0}
",(DatabaseDetailID > 0) ? " where acq.DatabaseDetailID = " + DatabaseDetailID : string.Empty);

        DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sql));
        if (dv != null)
        {
            // Set on every bind; with an empty box the filter is just ' 1 = 1 ' and keeps every
            // row.
            dv.RowFilter = condition;
            dv.Sort = GetSortingString();
            this.gvList.DataSource = dv;
            this.gvList.DataBind();
        }
    }

    //处理“新建”按钮的响应事件
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        //重定向到编辑页面
        Response.Redirect(addUrl);
    }
    //处理GridView的删除
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        //获取此行的KEY
        int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        //按照ID删除
        if (GetService.DeleteByParameters(tableName, string.Format("ID = {0}", id)))
        {
            // A failed delete neither alerts nor rebinds.
            BindGridView();
        }
    }

    //处理对行内的鼠标响应事件
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // Opens the acquisition edit page with this row's key as ID.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=APP_Database_Server/UC_DataAcquisitionEdit&ID={0}')",
                gvList.DataKeys[e.Row.RowIndex].Value));

            if (isDelete)
            {
                // Rows are numbered as RowIndex + 1, which counts within the current grid page, so
                // the first row of every page is asked about as NO. 1.
                e.Row.Cells[(gvList.Columns.Count - 1)].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1) + "?')");
            }
            else
            {
                gvList.Columns[(gvList.Columns.Count - 1)].Visible = false;
            }
        }
    }
    //GridView的排序事件
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Result discarded; BindGridView reads the sort again through GetSortingString().
        base.GetSortingString(e.SortExpression);
        BindGridView();
    }
    //处理“查询”按钮的响应事件
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }
    #endregion

    #region  通用方法
        protected string GetFoldType()
    {
        // Adding "" turns the enum's integer value into a string; being protected, it can be
        // reached from the control's markup.
        return (int)PublicData.FoldType.DataAcquisition+"";
    }
    #endregion
}
