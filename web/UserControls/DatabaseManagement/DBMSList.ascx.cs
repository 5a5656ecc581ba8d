/*
 * Lists DBMS type records in a paged, sortable grid that is filtered by two text boxes, and lets
 * permitted users add or delete entries. OnInit asks the base page for visit permission, and that
 * check may clear isDelete. Page_Load sets up the grid once. After that, each search, page change,
 * sort or successful delete goes through BindGridView, which rebuilds the filter and binds the
 * grid again. Row binding adds the client-side click, hover and double-click-to-edit script, plus
 * either a delete confirmation or the hiding of the last column.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UserControls_DatabaseManagement_DBMSList : Raltatix.Web.BasePage
{
    readonly string addUrl = "~/Content.aspx?Page=DatabaseManagement/DBMSEdit";
    String tableName = "DB_DBMSType";
    const string currentPagePermissionName = "DatabaseManagement/DBMSList";

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void OnInit(EventArgs e)
    {
        // isDelete is passed by reference and starts as true, because field initializers run
        // before OnInit. The value the permission check leaves in it decides the delete column's
        // behaviour in RowDataBound.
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
        // Event subscriptions are not kept across postbacks, so both handlers are attached on
        // every request.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!this.Page.IsPostBack)
        {
            base.SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();
            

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
                // DataItem is set only during data binding; rows rebuilt from view state on
                // postback carry null. Replacing Notes here, before the row's fields bind, makes
                // the grid show what GetPromptString returns.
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
        // The always-true start lets each optional clause begin with " and ". For example, DBMS
        // text "Ora" gives " 1 = 1  and DBMS like '%Ora%'".
        String strFilter = " 1 = 1 ";
        // 过滤条件

        if (txtDBMS.Text.Trim().Length > 0)
        {
            strFilter += string.Format(" and DBMS like '%{0}%'",
                Raltatix.Tool.Sql.FilterSelectString(txtDBMS.Text.Trim()));
        }
        if (txtDBVendor.Text.Trim().Length > 0)
        {
            strFilter += string.Format(" and DBVendor like '%{0}%'",
                Raltatix.Tool.Sql.FilterSelectString(txtDBVendor.Text.Trim()));
        }
        
        // The same filter is sent with the query and then applied again as RowFilter on the
        // returned view. A null view leaves the grid as it was.
        DataView dv = base.GetDataViewFromDataSet(this.GetService.SelectByParameters("*", this.tableName, strFilter, "DBVendor"));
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
        this.Response.Redirect(this.addUrl);
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int ID = Raltatix.Tool.Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // A false result skips the rebind and shows an alert instead, so the grid keeps the row.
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
            "RowDBClickByMouse('Content.aspx?page=DatabaseManagement/DBMSEdit&ID={0}')",
            gvList.DataKeys[e.Row.RowIndex].Value));
            if (this.isDelete)
            {
                // Only controls whose runtime type name is exactly DataControlLinkButton get the
                // confirmation. Returning the confirm result stops the postback when the user
                // declines. RowIndex counts within the page, so the second row of any page shows
                // as NO. 2.
                foreach (DataControlFieldCell dcfc in e.Row.Cells)
                {
                    foreach (Control cont in dcfc.Controls)
                    {
                        string type = cont.GetType().ToString();
                        switch (type)
                        {
                            case "System.Web.UI.WebControls.DataControlLinkButton":
                                ((System.Web.UI.WebControls.LinkButton)cont).Attributes.Add("onclick", "javascript:return " + "confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1).ToString() + "?')");
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            else
            {
                // This assumes the delete command is the grid's last column.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The return value is ignored. BindGridView reads the sort back through the parameterless
        // overload.
        base.GetSortingString(e.SortExpression);
        BindGridView();
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }
    #endregion
}
