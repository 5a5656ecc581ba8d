/*
 * Lists database detail records, joined with their DBMS type, server name and four contact names,
 * in a paged, sortable grid. Filtering uses four drop-downs. The server query always fetches every
 * row, and BindGridView narrows the result in memory with a RowFilter built from the selected
 * drop-down values. Permission handling, paging, sorting and deleting follow the same flow as the
 * other list controls: every event ends in BindGridView. GetFoldType and GetCluster are helpers
 * exposed to the control's markup.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UserControls_DatabaseManagement_DatabaseDetailList : Raltatix.Web.BasePage
{
    readonly string addUrl = "~/Content.aspx?Page=DatabaseManagement/DatabaseDetailEdit";
    string tableName = "DB_DatabaseDetail";
    const string currentPagePermissionName = "DatabaseManagement/DatabaseDetailList";
   

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // isDelete starts as true from its initializer and may be changed by the permission check.
        // RowDataBound then uses it to either add the delete confirmation or hide the last column.
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    private bool isDelete = true;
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
            // The inserted "--" item sits at index 0. That is why BindGridView applies the DBMS
            // filter only when SelectedIndex is above 0.
            Raltatix.Web.WebDBMSType.BindDropDownList(ddlDBMSTypeID, "DBMS", "ID");
            ddlDBMSTypeID.Items.Insert(0, new ListItem("--"));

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

    private void BindGridView()
    {
        // Each drop-down contributes a clause only when something past its first item is selected.
        // For example, choosing Priority "High" alone yields " 1 = 1  and Priority = 'High'".
        String strFilter = " 1 = 1 ";
        // 过滤条件

        if (ddlDatabaseCategory.SelectedIndex > 0)
        {
            strFilter += string.Format(" and DatabaseCategory = '{0}'", ddlDatabaseCategory.SelectedValue);
        }
        if (ddlDatabaseType.SelectedIndex > 0)
        {
            strFilter += string.Format(" and DatabaseType = '{0}'", ddlDatabaseType.SelectedValue);
        }
        if (ddlDBMSTypeID.SelectedIndex > 0)
        {
            strFilter += string.Format(" and DBMSTypeID = '{0}'", ddlDBMSTypeID.SelectedValue);
        }
        if (ddlPriority.SelectedIndex > 0)
        {
            strFilter += string.Format(" and Priority = '{0}'", ddlPriority.SelectedValue);
        }
        // Each correlated subquery turns one contact ID into "FirstName LastName" for its role.
        // The left joins keep detail rows that have no matching type or server. No filter is
        // applied here, so the whole table is read on each bind.
        string  strSql = string.Format(@"
select det.*,typ.*,ser.ServerName, 
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.ITOwnerID) ITOwner,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.PrimaryDBAID) PrimaryDBA,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.SecondaryDBAID) SecondaryDBA,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.TertiaryDBAID) TertiaryDBA
from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID
                ");

        DataView dv = base.GetDataViewFromDataSet(this.GetService.SelectByText(strSql));
        if (dv != null)
        {
            // Filtering happens only here, on the in-memory view, so column names in strFilter
            // must match columns returned by the select above.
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
        this.Response.Redirect(this.addUrl);
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int ID = Raltatix.Tool.Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // On success the grid rebinds without the row. On failure it stays unchanged and the alert
        // is shown.
        if (GetService.DeleteByParameters(this.tableName, string.Format("ID = {0}", ID)))
        {
            BindGridView();
        }
        else
        {
            base.GenerateClientAlerm(this.Page, "Error: Child Records Exist..", false);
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
            "RowDBClickByMouse('Content.aspx?page=DatabaseManagement/DatabaseDetailEdit&ID={0}')",
            gvList.DataKeys[e.Row.RowIndex].Value));
            if (this.isDelete)
            {
                // The confirmation is attached to the last cell itself rather than to a button
                // inside it. Its number is the row's position on the current page plus one.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return " + "confirm('Warning: Child Records Will Also Get Deleted.\\r\\n"
                    + "Are you sure to delete NO. " + (e.Row.RowIndex + 1).ToString() + "?')");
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
        // Returns the enum member's numeric value as text, for example "5" if DatabaseDetail were
        // 5, rather than its name.
        return ((int)Raltatix.Web.PublicData.FoldType.DatabaseDetail).ToString();
    }

    protected string GetCluster(object obj)
    {
        string str = string.Empty;
        string isCluster = Raltatix.Tool.Format.GetStringByObject(obj);
        // Only the text "true", compared without regard to case, maps to "Yes". Any other value,
        // such as "False", "1" or an empty string, maps to "No".
        if (isCluster.Equals("true", StringComparison.OrdinalIgnoreCase))
        {
            str = "Yes";
        }
        else
        {
            str = "No";
        }
        return str;
    }
    
    #endregion
}
