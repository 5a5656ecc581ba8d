/*
 * Lists business units in a pageable, sortable grid that is filtered by the department, division
 * and group text boxes. A click on a row hands that unit's values to client script. Every refresh
 * of the grid (first load, paging, sorting and searching) rebuilds the WHERE text from the current
 * text boxes through GetCondition and passes it to BindGrid. Sorting relies on the base page's
 * sort string being updated before BindGrid reads it.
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

public partial class UserControls_Common_BusinessUnitsSelect : Raltatix.Web.BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers are attached on every request, not only the first, because event subscriptions
        // made in code are not kept across postbacks.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!this.Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();

            BindGrid(GetCondition());
        }
    }

    /// <summary>
    /// 設置 提示
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is only set while the row is being data-bound. Rows rebuilt from view state
            // on a postback have none, so they are skipped.
            DataRowView dr = e.Row.DataItem as DataRowView;
            if (dr != null)
            {
                dr["Notes"] = GetPromptString(dr["Notes"], "Notes");
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGrid(GetCondition());
    }

    private string GetCondition()
    {
        // The always-true " 1 = 1 " lets each filter be appended with " and" whichever boxes are
        // filled. With all three boxes empty, the condition matches every row.
        string condition = " 1 = 1 ";
        if (txtDepartment.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Department like '%{0}%'", Sql.FilterSelectString(txtDepartment.Text.Trim()));
        }
        if (txtDivision.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Division like '%{0}%'", Sql.FilterSelectString(txtDivision.Text.Trim()));
        }
        if (txtGroup.Text.Trim().Length > 0)
        {
            // Group is bracketed because it is a SQL keyword.
            condition += string.Format(" and [Group] like '%{0}%'", Sql.FilterSelectString(txtGroup.Text.Trim()));
        }
        return condition;
    }

    private void BindGrid(string condition)
    {
        DataView dataView = GetDataViewFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", condition));
        // A null view leaves the grid bound to whatever it showed before.
        if (dataView != null)
        {
            dataView.Sort = GetSortingString();
            gvList.DataSource = dataView;
            gvList.DataBind();
        }
    }


    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");

            DataRowView dr = (DataRowView)e.Row.DataItem;

            // Each value is JavaScript-encoded because it is placed inside a single-quoted literal
            // in the onclick script below.
            string unitTypeID = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dr["UnitTypeID"]));
            string divisionValue = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dr["Division"]));
            string departmentValue = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dr["Department"]));
            string groupValue = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(dr["Group"]));

            e.Row.Attributes.Add("onclick", "ReturnToParent('" + unitTypeID + "','" + divisionValue + "','" + departmentValue + "','" + groupValue + "');RowClickByMouse(this);");
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The returned string is not used here. The call must come before BindGrid, which reads
        // the sort order through GetSortingString().
        GetSortingString(e.SortExpression);

        BindGrid(GetCondition());
    }

    /// <summary>
    /// cmdSearch_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGrid(GetCondition());
    }
}
