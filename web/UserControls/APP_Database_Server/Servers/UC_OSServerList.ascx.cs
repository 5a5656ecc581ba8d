/*
 * Lists OS servers in a paged, sortable grid with search boxes, an add button and per-row delete
 * and edit actions. Every bind runs one joined query over all servers, then narrows and orders the
 * rows in memory through a DataView built from the search controls. OnInit settles the add and
 * delete permissions before any binding, so the row handlers can read isDelete. Paging, sorting,
 * searching and deleting all end by calling BindGridView again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Bll;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_APP_Database_Server_Servers_UC_OSServerList : BasePage
{
    #region 变量声明
    /// <summary>
    /// Table that deletes are run against.
    /// </summary>
    private string tableName = "OS_Server";

    private const string AddUrl = @"~/Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerEdit";

    private const string currentPagePermissionName = "APP_Database_Server/Servers/UC_OSServerList";

    /// <summary>
    /// Starts true and is passed by reference to the permission check, which can set it to false;
    /// RowDataBound then uses it to show or hide the delete column.
    /// </summary>
    private bool isDelete = true;

    #endregion 变量声明

    protected override void OnInit(EventArgs e)
    {


        // Runs in OnInit, before Page_Load and any data binding, so both the add button and
        // isDelete are settled before rows are built.
        IsPermissionToVisit(currentPagePermissionName,this.btAdd, ref isDelete);


        base.OnInit(e);
    }

    #region 方法
    /// <summary>
    /// 绑定GridView
    /// </summary>
    private void BindGridView()
    {
        // A true base condition, so every later clause can simply append " and ...". With no
        // criteria the filter keeps all rows.
        string filterString = " 1 = 1 ";
        if(txtVendor.Text.Trim().Length > 0)
        {
            // Text boxes build LIKE clauses for the DataView RowFilter, which filters in memory
            // and is not sent to the database. The typed text first goes through
            // Sql.FilterLikeString.
            filterString += string.Format(" and VendorName like '%{0}%'", Sql.FilterLikeString(txtVendor.Text.Trim()));
        }
        if (txtOS.Text.Trim().Length > 0)
        { 
            filterString += string.Format(" and OS like '%{0}%'", Sql.FilterLikeString(txtOS.Text.Trim()));
        }
        if (txtServerName.Text.Trim().Length > 0)
        {
            filterString += string.Format(" and ServerName like '%{0}%'", Sql.FilterLikeString(txtServerName.Text.Trim()));
        }
        if (txtDivision.Text.Trim().Length > 0)
        { 
            filterString += string.Format(" and Division like '%{0}%'", Sql.FilterLikeString(txtDivision.Text.Trim()));
        }
        if (ddlPriority.SelectedIndex > 0)
        { 
            // The drop-downs match exactly, and index 0 is skipped so it adds no clause. Single
            // quotes are doubled to stay inside the filter literal: a value O'Brien becomes
            // 'O''Brien'.
            filterString +=string.Format(" and Priority = '{0}'",ddlPriority.SelectedValue.Replace("'", "''"));
        }
        if (ddlStatus.SelectedIndex > 0)
        { 
            filterString +=string.Format(" and Status = '{0}'",ddlStatus.SelectedValue.Replace("'", "''"));
        }

        #region 新增 查询顺序固定

        // Fetches every server with display names from the vendor, category, business-unit and
        // contact tables. The left joins keep servers whose references are empty or missing, with
        // null names. The search filter can match VendorName and Division only because these joins
        // produce those columns.
        string selectSql = string.Format(
            @"
select 
ser.*, 
ven.OrganizationName VendorName,
cat.Category,
uni.Division,
uni.Department,
uni.[Group],
conb.FirstName + ' ' + conb.LastName BusinessOwner,
coni.FirstName + ' ' + coni.LastName ITOwner,
conm.FirstName + ' ' + conm.LastName ManagedByName,
conp.FirstName + ' ' + conp.LastName PrimarySystemAdminName,
cons.FirstName + ' ' + cons.LastName SecondarySystemAdminName
from OS_Server ser
left join CO_Contactor ven on ser.ServerVendorID = ven.ContactorID
left join CO_Category cat on ser.BusinessCategoryID = cat.ID
left join DB_BusinessUnits uni on ser.BusinessUnitID = uni.UnitTypeID
left join CL_ContactList conb on conb.ContactID = ser.BusinessOwnerID
left join CL_ContactList coni on coni.ContactID = ser.ITOwnerID
left join CL_ContactList conm on conm.ContactID = ser.ManagedBy
left join CL_ContactList conp on conp.ContactID = ser.PrimarySystemAdmin
left join CL_ContactList cons on cons.ContactID = ser.SecondarySystemAdmin
"); 
        #endregion 
        // The filter and sort are applied only when a view comes back. A null view leaves the grid
        // bound to whatever it held before.
        DataView dw = GetDataViewFromDataSet(GetService.SelectByText(selectSql));
        if (dw != null)
        {
            dw.RowFilter = filterString;
            dw.Sort = GetSortingString();
            gvList.DataSource = dw;
            gvList.DataBind();
        }
    }

    protected string GetFoldType()
    {
        // The fold type the view page passes to the documentation list.
        return ((int)PublicData.FoldType.ManageServers).ToString();
    }

    #endregion 方法
    #region 事件
    protected void Page_Load(object sender, EventArgs e)
    {
        // These handlers are wired on every request because wiring done in code does not carry
        // over between postbacks.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        // Paging setup and the first bind happen only on the initial request. Later binds come
        // from the event handlers.
        if (Page.IsPostBack == false)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            BindGridView();
        }
    }

    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // DataItem is set only while the grid is being data-bound, so the null check skips rows
        // rebuilt from ViewState. Writing Notes here changes the bound row before its cells show
        // it.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView dw = e.Row.DataItem as DataRowView;
            if (dw != null)
            {
                dw["Notes"] = GetPromptString(dw["Notes"], "Notes"); ;
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }

    protected void btAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(AddUrl);
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The row's data key is read as an int, so the delete condition built next holds only a
        // number.
        int iD = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // A failed delete is reported to the user as child records existing, and the grid is left
        // unchanged.
        if (GetService.DeleteByParameters(tableName, string.Format("ServerID = {0}",iD)))
        {
            BindGridView();
        }
        else
        {
            this.GenerateClientAlerm(this.Page, "Error: Child Records Exist..", false);
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // The double-click opens the edit page for this row's ServerID. The other handlers
            // call client script for row highlighting.
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=APP_Database_Server/Servers/UC_OSServerEdit&ServerID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            // Assumes the delete button sits in the last column. Returning false from confirm
            // cancels the delete postback. The server name is JavaScript-encoded so quotes in it
            // cannot end the string.
            if (isDelete)
            {
                //给删除按钮加上客户端删除确认
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(((DataRowView)e.Row.DataItem)["ServerName"])) + "\"?')");
            }
            else
            {
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The new sort expression is handed to GetSortingString, and the sort it returns is read
        // again by BindGridView's parameterless call.
        GetSortingString(e.SortExpression);
        BindGridView();
    }

    #endregion 事件

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }
}
