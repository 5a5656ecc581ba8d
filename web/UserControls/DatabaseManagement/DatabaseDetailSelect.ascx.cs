/*
 * Shows database detail records in a paged, sortable grid for picking one. Clicking a row passes
 * its key fields to the client-side ReturnToParent function. An optional DatabaseCategory query
 * parameter is kept in view state. It presets the category drop-down and is always added as an
 * extra filter clause. The query and the in-memory RowFilter work as in the detail list, but there
 * is no permission check, add or delete here.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UserControls_DatabaseManagement_DatabaseDetailSelect : Raltatix.Web.BasePage
{
    String tableName = "DB_DatabaseDetail";
    /// <summary>
    /// This property is kept in view state, so a category taken from the query string on the first
    /// load still applies on later postbacks. Those postback requests may carry no query string.
    /// </summary>
    public string DatabaseCategory
    {
        get { return Raltatix.Tool.Format.GetStringByObject(ViewState["DatabaseCategory"]); }
        set { ViewState["DatabaseCategory"] = value; }
    }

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
            Raltatix.Web.WebDBMSType.BindDropDownList(ddlDBMSTypeID, "DBMS", "ID");
            ddlDBMSTypeID.Items.Insert(0, new ListItem("--"));
           
            // The query string is read only on the first load. Without the parameter, the property
            // keeps whatever view state holds, which is nothing on a fresh page.
            if (Request.Params["DatabaseCategory"] != null)
            {
                DatabaseCategory = Raltatix.Tool.Format.GetStringByObject(Request.Params["DatabaseCategory"]);
            }

            if (DatabaseCategory.Length > 0)
            {
                // This presets the category drop-down to the passed value, so its SelectedIndex is
                // likely above 0 and adds its own clause in BindGridView.
                Raltatix.Tool.Format.InitDropDownList(ddlDatabaseCategory, "", DatabaseCategory);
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

    private void BindGridView()
    {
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
        if (DatabaseCategory.Length > 0)
        {
            // Single quotes are doubled so the value stays inside the RowFilter string literal;
            // for example, O'Neil becomes O''Neil. This clause is added on top of the drop-down's
            // clause. If the user picks a different category, say Test while the property holds
            // Prod, both conditions must hold and no rows match.
            strFilter += string.Format(" and DatabaseCategory = '{0}'", DatabaseCategory.Replace("'", "''"));
        }
        string strSql = string.Format(@"
select det.*,typ.*,ser.ServerName, 
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.ITOwnerID) ITOwner,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.PrimaryDBAID) PrimaryDBA,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.SecondaryDBAID) SecondaryDBA,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.TertiaryDBAID) TertiaryDBA
from DB_DatabaseDetail det left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID
");


        // The select has no filter. Narrowing happens afterwards through RowFilter on the returned
        // view.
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
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");

            // RowDataBound runs only while rows are bound, so DataItem is set here and the direct
            // cast is used instead of a null check.
            DataRowView drv = (DataRowView)e.Row.DataItem;
            // Each value is JavaScript-string encoded because it is placed inside a single-quoted
            // literal in the onclick script. A quote or backslash in a database name therefore
            // cannot end the literal early.
            string dbid = HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(drv["ID"]));
            string dbVendor = HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(drv["DBVendor"]));
            string dbms = HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(drv["DBMS"]));
            string instanceName = HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(drv["InstanceName"]));
            string databaseName = HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(drv["DatabaseName"]));
            string serverName = HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(drv["ServerName"]));
            string size = HttpUtility.JavaScriptStringEncode(Raltatix.Tool.Format.GetStringByObject(drv["DatabaseSize"]));
            // ReturnToParent receives seven arguments in this fixed order: ID, vendor, DBMS,
            // instance, database name, server and size. RowClickByMouse runs after it.
            e.Row.Attributes.Add("onclick", "ReturnToParent('" + dbid + "','" + dbVendor + "','" + dbms + "','"
                + instanceName + "','" + databaseName + "','" + serverName + "','" + size + "');RowClickByMouse(this);");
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
        return ((int)Raltatix.Web.PublicData.FoldType.DatabaseDetail).ToString();
    }

    protected string GetCluster(object obj)
    {
        string str = string.Empty;
        string isCluster = Raltatix.Tool.Format.GetStringByObject(obj);
        // Only the text "true", compared without regard to case, returns "Yes"; every other value
        // returns "No".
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
