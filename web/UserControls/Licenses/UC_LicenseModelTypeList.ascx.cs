/*
 * Lists license model types in a paged, sortable grid, filters them by type and description text,
 * and lets the user add, open or delete a type. Every rebind goes through BindGridView, which
 * loads the whole table and then narrows it in memory with the filter from GetCondition and the
 * sort string from GetSortingString. OnInit first runs the visit-rights check, which can change
 * isDelete, and row binding later reads that flag to either attach a delete confirmation or hide
 * the delete column.
 */
using System;
using System.Data;
using System.Security.Permissions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Model;
using Raltatix.Tool;
using Raltatix.BLL;

public partial class UserControls_Licenses_UC_LicenseModelTypeList : BasePage
{
    //表名
    private const string tableName = "App_LicenseModelType";
    private string AddUrl = "~/Content.aspx?Page=Licenses/UC_LicenseModelTypeEdit";
    private const string currentPagePermissionName = "Licenses/UC_LicenseModelTypeList";
    /// <summary>
    /// Passed by reference to the permission check in OnInit, so it may be changed before any row
    /// is bound; gvList_RowDataBound reads it for each data row.
    /// </summary>
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        this.IsPermissionToVisit(currentPagePermissionName, this.cmdAdd, ref this.isDelete);
        base.OnInit(e);
    }

    /// <summary>
    /// 绑定更新网格
    /// </summary>
    /// <param name="condition">数据过滤条件</param>
    private void BindGridView(string condition)
    {
        // All rows are fetched with an always-true where clause, ordered by Type; search filtering
        // and sorting are then applied to the DataView, not to the query.
        DataView dv = this.GetDataViewFromDataSet(this.GetService.SelectByParameters("*", UserControls_Licenses_UC_LicenseModelTypeList.tableName, "1 = 1", "Type"));
        if (dv != null)
        {
            // GetCondition always returns at least " 1 = 1 ", so callers in this class always set
            // a row filter, and that base filter keeps every row.
            if (condition.Trim().Length > 0)
            {
                dv.RowFilter = condition;
            }
            dv.Sort = this.GetSortingString();

            this.gvList.DataSource = dv;
            this.gvList.DataBind();
        }
    }

    /// <summary>
    /// 页面加载时运行
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers attached in code are not kept across requests, so they are wired on every load,
        // postbacks included.
        this.gvList.PageIndexChanging +=new GridViewPageEventHandler(this.gvList_PageIndexChanging);
        this.gvList.RowCreated += new GridViewRowEventHandler(this.gvList_RowCreated);

        if (!this.IsPostBack)
        {
            this.SetGridViewWidth(this.gvList);

            this.gvList.AllowPaging = true;             // 开启分页功能
            this.gvList.PageSize = this.GetPageSize(); // 设置每一页显示的行数
            this.gvList.PagerSettings.PageButtonCount = this.GetPageCount(); // 设置网格中分页按钮的数量

            this.BindGridView(this.GetCondition());
        }
    }

    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // DataItem is only set while the grid is being data-bound; when rows are rebuilt from view
        // state on a postback it is null and the row is left alone.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView rv = e.Row.DataItem as DataRowView;
            if (rv != null)
            {
                // Writing into the DataRowView changes the bound row before its cells are filled,
                // so the grid shows the value GetPromptString returns rather than the stored
                // description.
                rv["Description"] = this.GetPromptString(rv["Description"], "Description");
            }
        }
    }
    /// <summary>
    /// Gridview事件处理——更改当前页索引
    /// </summary>
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        this.gvList.PageIndex = e.NewPageIndex;
        this.BindGridView(this.GetCondition());
    }

    /// <summary>
    /// 按查询条件重新绑定网格
    /// </summary>
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        this.BindGridView(this.GetCondition());
    }

    /// <summary>
    /// 增加类型
    /// </summary>
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        this.Response.Redirect(this.AddUrl);
    }

    /// <summary>
    /// 绑定网格数据行改变事件
    /// </summary>
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ",string.Format("RowDBClickByMouse('Content.aspx?page=Licenses/UC_LicenseModelTypeEdit&LicenseModelTypeID={0}')", this.gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete)
            {
                // The delete button is expected in the last column and cell 1 supplies the name
                // shown in the prompt; a false return from confirm cancels the postback.
                e.Row.Cells[this.gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
            }
            else
            {
                this.gvList.Columns[this.gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    /// <summary>
    /// 选中行的删除事件处理——进行删除操作
    /// </summary>
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The grid's data key becomes the TypeId in the delete condition; when the delete fails
        // the grid is not rebound and the alert reports child records.
        int rowid = Format.GetIntByObject(this.gvList.DataKeys[e.RowIndex].Value);
        if (this.GetService.DeleteByParameters(UserControls_Licenses_UC_LicenseModelTypeList.tableName, string.Format("TypeId = {0}", rowid)))
        {
            //重新绑定网格视图
            this.BindGridView(this.GetCondition());
        }
        else
        {
            this.GenerateClientAlerm(this.Page, "Error: Child Records Exist..", false);
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The return value is dropped here; BindGridView reads the sort back through the
        // parameterless overload.
        this.GetSortingString(e.SortExpression);
        this.BindGridView(this.GetCondition());
    }

    protected string GetCondition()
    {
        // An always-true start lets each filled box append " and ..." without checking whether it
        // is first. Example: typing X in the type box with description empty gives " 1 = 1  and
        // Type like '%X%'", with X as returned by Sql.FilterLikeString; DataView row filters
        // accept LIKE with % wildcards.
        string condition = " 1 = 1 ";
        if (this.txtType.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Type like '%{0}%'", Sql.FilterLikeString(this.txtType.Text.Trim()));
        }
        if (this.txtDescription.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Description like '%{0}%'", Sql.FilterLikeString(this.txtDescription.Text.Trim()));
        }

        return condition;
    }
}
