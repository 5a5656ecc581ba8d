/*
 * Lists the database detail rows where the signed-in user is a DBA, through a contact record whose
 * SystemUserID matches the current user. The DBA role list decides which DBA columns of the detail
 * row are joined against that contact. The category, type, DBMS type and priority lists are not
 * sent to the server. They are applied afterwards as a DataView row filter. Paging, sorting and
 * searching all rebind through BindGridView, and double-clicking a row opens that database's
 * detail view.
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
using Raltatix.Web;
using Raltatix.Bll;

public partial class UserControls_DatabaseManagement_MyDatabaseDetail : BasePage
{
    #region 数据库字段定义
        private string tableName = "DB_DatabaseDetail";
    #endregion

    #region 获得应用程序实例
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Both grid handlers are attached on every request, because event subscriptions are not
        // kept across postbacks.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            WebDBMSType.BindDropDownList(ddlDBMSTypeID, "DBMS", "ID");
            // This "--" entry has no explicit value, so it takes "--" as its value. The filter
            // skips it by checking SelectedIndex rather than the value.
            ddlDBMSTypeID.Items.Insert(0, new ListItem("--"));
            #region 2012.10.09 修改自己的数据腔符合过滤条件问题
            BindGridView();
            #endregion
        }
    }
    #region 2012.08.11 当字段为空时，用空格代替
    /// <summary>
    /// Empty Notes values are replaced through GetPromptString before the row is bound.
    /// </summary>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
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

    #region 翻页操作
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }
    #endregion

    #region 绑定表格数据
    private void BindGridView()
    {
        #region 过滤条件

        // These list filters run in memory on the fetched rows. Starting from " 1 = 1 " lets each
        // selected list add an " and " clause, such as " 1 = 1  and Priority = 'High'".
        string filterString = " 1 = 1 ";

        if (ddlDatabaseCategory.SelectedIndex > 0)
        {
            filterString += string.Format(" and DatabaseCategory = '{0}'", ddlDatabaseCategory.SelectedValue);
        }
        if (ddlDatabaseType.SelectedIndex > 0)
        {
            filterString += string.Format(" and DatabaseType = '{0}'", ddlDatabaseType.SelectedValue);
        }
        if (ddlDBMSTypeID.SelectedIndex > 0)
        {
            filterString += string.Format(" and DBMSTypeID = '{0}'", ddlDBMSTypeID.SelectedValue);
        }

        if (ddlPriority.SelectedIndex > 0)
        {
            filterString += string.Format(" and Priority = '{0}'", ddlPriority.SelectedValue);
        }

        #endregion
        #region 数据库数据获得

        string condition = string.Empty;
        // The role picks a single DBA column to match against the contact. With no role chosen,
        // any of the three DBA columns matches.
        if (ddlDBARole.SelectedIndex > 0)
        {
            if (ddlDBARole.SelectedValue.Equals("Primary DBA", StringComparison.OrdinalIgnoreCase))
            {
                condition = "con.ContactID = det.PrimaryDBAID";
            }
            else if (ddlDBARole.SelectedValue.Equals("Secondary DBA", StringComparison.OrdinalIgnoreCase))
            {
                condition = "con.ContactID = det.SecondaryDBAID";
            }
            else if (ddlDBARole.SelectedValue.Equals("Tertiary DBA", StringComparison.OrdinalIgnoreCase))
            {
                condition = "con.ContactID = det.TertiaryDBAID";
            }
        }
        else
        {
            condition = "con.ContactID = det.PrimaryDBAID or con.ContactID = det.SecondaryDBAID or con.ContactID = det.TertiaryDBAID";

        }
        // Four subqueries turn the owner and DBA contact IDs into "First Last" names. {0} is the
        // current user's ID and {1} is the join condition chosen above.
        string strSql = string.Format(@"
select 
det.*,
typ.*,
ser.ServerName, 
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.ITOwnerID) ITOwner,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.PrimaryDBAID) PrimaryDBA,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.SecondaryDBAID) SecondaryDBA,
(select FirstName + ' ' + LastName from CL_ContactList cl where cl.ContactID = det.TertiaryDBAID) TertiaryDBA
from DB_DatabaseDetail det 
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
join CL_ContactList con on ({1})
where con.SystemUserID = {0}
                    ", GetUserID(), condition);

        #endregion
        DataView dvList = GetDataViewFromDataSet(GetService.SelectByText(strSql));
        if (dvList != null)
        {
            // The query already limits rows to the user's databases. This filter then narrows them
            // by the search lists, and the shared sort is applied.
            dvList.RowFilter = filterString;
            dvList.Sort = GetSortingString();
            gvList.DataSource = dvList;
            gvList.DataBind();
        }
    }
    #endregion

    #region 绑定表格中的数据投影图
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // Double-clicking a row opens the detail view for the row's grid key.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=DatabaseManagement/DatabaseDetailView&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
        }
    }
    #endregion

    #region 字段排序
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        GetSortingString(e.SortExpression);
        BindGridView();
    }
    #endregion



    #region 查询操作
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }
    #endregion

    #region 备份文档的类型
    /// <summary>
    /// This is the database detail fold type from the shared enum, returned as its integer text.
    /// </summary>
    protected string GetFoldType()
    {
        return ((int)PublicData.FoldType.DatabaseDetail).ToString();
    }
    #endregion

    /// <summary>
    /// A case-insensitive "true", such as "True", gives "Yes". Anything else, including an empty or
    /// null value, gives "No".
    /// </summary>
    protected string GetCluster(object obj)
    {
        string result = string.Empty;
        string getCluster = Format.GetStringByObject(obj);
        if (getCluster.Equals("true", StringComparison.OrdinalIgnoreCase))
        {
            result = "Yes";
        }
        else
        {
            result = "No";
        }
        return result;
    }
}
