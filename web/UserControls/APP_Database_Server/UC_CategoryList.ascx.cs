/*
 * Lists CO_Category rows in a paged, sortable GridView, filtered by the Category and Description
 * boxes. GetCondition turns the boxes into one filter string that BindGridView applies. Each
 * rebind rebuilds it from the current box contents: first load, search, page change, sort and
 * successful delete. OnInit's permission check can change isDelete, which RowDataBound later reads
 * to either guard or hide the last grid column.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;

/// <module>APP_Database</module>
/// <description>CO_Category查询界面</description> 
public partial class UserControls_APP_Database_Server_UC_CategoryList : Raltatix.Web.BasePage
{
    #region 页面常量定义和属性定义

    //当前页权限对应名称
    private const string currentPagePermissionName = "APP_Database_Server/UC_CategoryList";

    //列表显示的数据表名
    private string tableName = "CO_Category";

    //设定GridView中是否显示Delete按钮栏
    private bool isDelete = true;

    #endregion

    #region 页面初始化事件（加载页面权限）

    /// <summary>
    /// OnInit事件
    /// </summary>
    /// <param name="e">传入EventArgs对象</param>
    protected override void OnInit(EventArgs e)
    {
        ////判断是否有当前权限   
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);

        base.OnInit(e);
    }

    #endregion
    #region 页面加载事件

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request, since handler subscriptions are not carried over between
        // postbacks.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!IsPostBack)
        {
            ////按用户列权限设置GRIDVIEW
            this.SetGridViewWidth(gvList);

            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            BindGridView(GetCondition());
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
                // Runs only while data is bound (DataItem is null for rows rebuilt from view
                // state) and swaps Notes for GetPromptString's result before the cell text is set.
                drv["Notes"] = base.GetPromptString(drv["Notes"], "Notes");
            }
        }
    }
    //GridView的页索引事件
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }

    //“新建”按钮
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // string.Format has no placeholders here, so the URL passes through unchanged.
        Response.Redirect(string.Format("~/Content.aspx?Page=APP_Database_Server/UC_CategoryEdit"));
    }
    #endregion
    #region  绑定数据方法

    //绑定数据源
    private void BindGridView(string condition)
    {
        DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, condition));
        if (dv != null)
        {
            // BindGridView is only ever given GetCondition's result, which starts with ' 1 = 1 ',
            // so this branch always runs and the RowFilter is always set.
            if (condition.Length > 0)
            {
                dv.RowFilter = condition;
            }
            dv.Sort = GetSortingString();
            this.gvList.DataSource = dv;
            this.gvList.DataBind();
        }
    }

    //处理gvList的删除响应事件
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {

        //获取此行的KEY
       int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // Unlike the business-unit list, this table is keyed by ID.
        if (GetService.DeleteByParameters(tableName, string.Format("ID = {0}",id)))
        {
            BindGridView(GetCondition());
        }
        else
        {
            // Any failed delete shows this same child-records message, and the grid is not
            // rebound.
            GenerateClientAlerm(this.Page, "Error: Child Records Exist..", false);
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
            // Opens the category edit page with this row's key as ID.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=APP_Database_Server/UC_CategoryEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            if (isDelete)
            {
                // Cell 1's rendered text goes into the confirm message, and the last column is
                // taken to be the delete column.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" 
                    + e.Row.Cells[1].Text + "\"?')");
            }
            else
            {
                // Hiding the column object removes the delete column for every row, not just this
                // one.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }
    //处理“查询”按钮的响应事件
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }

    //GridView的排序事件
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Result discarded; the following BindGridView call reads the sort through
        // GetSortingString().
        base.GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }
    #endregion

    #region  通用方法

    //拼接过滤条件
    protected string GetCondition()
    {
       
        string condition = " 1 = 1 ";

        if (this.txtCategory.Text.Trim().Length > 0)
        {
            condition += " and Category like '%" + Sql.FilterSelectString(this.txtCategory.Text.Trim()) + "%'";
        }


        if (this.txtDescription.Text.Trim().Length > 0)
        {
            // The Description box filters the Notes column.
            condition += " and Notes like '%" + Sql.FilterSelectString(this.txtDescription.Text.Trim()) + "%'";
        }

        return condition;
    }

    #endregion
}
