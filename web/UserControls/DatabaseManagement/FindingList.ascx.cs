/*
 * Lists findings from the finding table, optionally limited to one compliance item given in the
 * query string, with paging, sorting, searching and deleting in a grid. Every refresh runs through
 * BindGridView. It builds one condition string from the compliance ID and the search boxes, uses
 * it both to query the server and as the DataView row filter, and then applies the shared sort.
 * The compliance ID lives in view state, so paging, sorting and searching keep the same scope. Row
 * events add client-side click handling and a delete confirmation, and they hide the delete column
 * when deletion is not permitted.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Security;
using Raltatix.Bll;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_DatabaseManagement_FindingList : BasePage
{
    #region 2012.9.24 修改按钮权控制和优化
    private const string currentPagePermissionName = "";
    private string tableName = "FZ_Finding";
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        // The add button and isDelete pass through the inherited permission check before base
        // initialisation. isDelete later decides whether the delete column is shown.
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }
    #endregion

    #region 查询条件
    /// <summary>
    /// This is the compliance item that scopes the list. It stays in view state so every postback
    /// rebind uses the same scope.
    /// </summary>
    public int ComplianceID
    {
        set { this.ViewState["ComplianceID"] = value; }
        get { return Format.GetIntByObject(this.ViewState["ComplianceID"]); }
    }
    #endregion

    /// <summary>
    /// {0} takes the current ComplianceID, so new findings start attached to the same compliance
    /// item.
    /// </summary>
    private readonly string addUrl = "~/Content.aspx?Page=DatabaseManagement/FindingEdit&ComplianceID={0}";

    protected void Page_Load(object sender, EventArgs e)
    {
        // Event subscriptions do not survive a postback, so both grid handlers are attached on
        // every request, not just the first.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            if (Request.Params["ComplianceID"] != null && Request.Params["ComplianceID"] != "")
            {
                ComplianceID = Format.GetIntByObject(Request.Params["ComplianceID"]);
            }
            // A negative parsed ID goes to the error page. Zero is allowed and lists findings for
            // all compliance items.
            if (ComplianceID < 0)
            {
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "The query have error."));
                Response.End();
            }
            BindGridView();
        }
    }

    #region 2012.08.11 当字段为空时，用空格代替
    /// <summary>
    /// Before binding, empty text in the three long fields is replaced through GetPromptString,
    /// using the column name as its second argument.
    /// </summary>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drv = e.Row.DataItem as DataRowView;
            if (drv != null)
            {
                drv["Findings"] = GetPromptString(drv["Findings"], "Findings");
                drv["Recommendations"] = GetPromptString(drv["Recommendations"], "Recommendations");
                drv["Resolution"] = GetPromptString(drv["Resolution"], "Resolution");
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
    /// <summary>
    /// The condition starts from either the compliance filter or " 1 = 1 ", so each search term can
    /// be appended with " and ". For example, ComplianceID 5 and status Open give " ComplianceID =
    /// 5 and ResolutionStatus = 'Open'".
    /// </summary>
    private void BindGridView()
    {
        string condition = string.Empty;
        if (ComplianceID > 0)
        {
            condition = " ComplianceID = " + ComplianceID.ToString();
        }
        else
        {
            condition = " 1 = 1 ";
        }

        // Index 0 is the unselected entry. Single quotes in the status value are doubled so they
        // stay inside the quoted literal.
        if (ddlResolutionStatus.SelectedIndex > 0)
        {
            condition += string.Format(" and ResolutionStatus = '{0}'", ddlResolutionStatus.SelectedValue.Replace("'", "''"));
        }
        if (txtFindings.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Findings like '%{0}%'", Sql.FilterSelectString(txtFindings.Text.Trim()));
        }

        if (txtRecommendations.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Recommendations like '%{0}%'", Sql.FilterSelectString(txtRecommendations.Text.Trim()));
        }

        if (txtResolution.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Resolution like '%{0}%'", Sql.FilterSelectString(txtResolution.Text.Trim()));
        }
        // The same condition is reapplied as RowFilter on the returned view. Its syntax therefore
        // has to be valid both as a query clause and as a DataView filter expression.
        DataView dvList = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, condition, "ID"));
        if (dvList != null)
        {
            dvList.RowFilter = condition;
            dvList.Sort = GetSortingString();
            gvList.DataSource = dvList;
            gvList.DataBind();
        }
    }
    #endregion

    #region 增加操作
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format(addUrl, ComplianceID));
    }
    #endregion

    #region 删除表格操作
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // RowIndex counts rows on the current page, and the matching DataKeys entry gives that
        // row's ID.
        int iKeyID = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        #region 进行删除操作
        if (GetService.DeleteByParameters(tableName, string.Format("ID = {0}", iKeyID)))
        {
            BindGridView();
        }
        else
        {
            // Any false result from the delete shows this child-records message.
            GenerateClientAlerm(this.Page, "Error: Child Records Exist..", false);
        }
        #endregion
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
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=DatabaseManagement/FindingEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            #region 进行操作列提示
            if (isDelete)
            {
                // The delete cell asks for confirmation with a number taken from RowIndex plus
                // one. It restarts on each page, so the third row on page two shows NO. 3.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", @"javascript:return confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1).ToString() + "?')");
            }
            else
            {
                // Without delete permission the last column is hidden, so the delete button must
                // stay the final grid column.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
            #endregion
        }
    }
    #endregion

    #region 字段排序
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The clicked column goes to the inherited sorting helper, and the rebind then reads the
        // sort back through its no-argument form.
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
    #region 获得应用程序实例
    protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }
    #endregion
}
