/*
 * Lists business units from DB_BusinessUnits in a pageable, sortable grid, filtered by the
 * division, department and group boxes, and lets a click on a row hand that unit back to the
 * calling window. The first load, Search, a page change and a sort all rebind through BindGrid,
 * with the filter rebuilt each time by GetCondition. While rows are bound, RowCreated rewrites
 * each Notes value and RowDataBound attaches the mouse and click scripts that carry the row's
 * fields.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Web;
using Raltatix.Tool;
using Raltatix.Bll;

public class UserControls_APP_Database_Server_UC_BusinessUnitSelect : BasePage
{
    protected TextBox txtDivision;
    protected TextBox txtDepartment;
    protected TextBox txtGroup;
    protected Button Search;
    protected GridView gvList;

    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers are attached on every request, postbacks included, because event subscriptions
        // made in code are not kept between requests, and paging would otherwise never reach
        // gvList_PageIndexChanging.
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        this.gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!this.IsPostBack)
        {
            SetGridViewWidth(gvList);
            this.gvList.AllowPaging = true;
            this.gvList.PageSize = GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = GetPageCount();
            this.BindGrid(GetCondition());
        }
    }

    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is set only while data is being bound; when rows are rebuilt from view
            // state on a postback it is null and the row is left alone.
            DataRowView drv = e.Row.DataItem as DataRowView;
            if (drv != null)
            {
                drv["Notes"] = GetPromptString(drv["Notes"], "Notes");
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index has to be set before rebinding, or the grid shows the old page again.
        this.gvList.PageIndex = e.NewPageIndex;
        BindGrid(GetCondition());
    }
    
    protected string GetCondition()
    {
        // Starting from an always-true clause lets each filter be appended with " and " whatever
        // came before, and with all boxes empty every row matches. Example: only Division "Fin"
        // gives " 1 = 1  and Division like '%Fin%'".
        string condition = " 1 = 1 ";

        if (this.txtDepartment.Text.Trim().Length > 0)
        {
            condition = condition + string.Format(" and Department like '%{0}%'", Sql.FilterSelectString(this.txtDepartment.Text.Trim()));
        }

        if (this.txtDivision.Text.Trim().Length > 0)
        {
            condition = condition + string.Format(" and Division like '%{0}%'", Sql.FilterSelectString(this.txtDivision.Text.Trim()));
        }
        
        if (this.txtGroup.Text.Trim().Length > 0)
        {
            // Group is bracketed because it is a reserved word in SQL.
            condition = condition + string.Format(" and [Group] like '%{0}%'", Sql.FilterSelectString(this.txtGroup.Text.Trim()));
        }

        return condition;
    }
    
    private void BindGrid(string condition)
    {
        DataView dv = Format.GetFromDataSet(GetService.SelectByParameters("*", "DB_BusinessUnits", condition));

        if (dv != null)
        {
            // GetCondition never returns an empty string, so the same condition goes both to the
            // query and to the view's RowFilter. When no view comes back, the grid keeps what it
            // last showed.
            if (condition.Trim().Length > 0)
            {
                dv.RowFilter = condition;

            }
            dv.Sort = GetSortingString();
            this.gvList.DataSource = dv;
            this.gvList.DataBind();
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");  
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");

            DataRowView drv = (DataRowView)e.Row.DataItem;

            string unitTyepID = string.Empty;
            string division = string.Empty;
            string department = string.Empty;
            string group = string.Empty;

            unitTyepID = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(drv["UnitTypeID"]));
            division = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(drv["Division"]));
            department = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(drv["Department"]));
            group = HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(drv["Group"]));
            // Each value is JavaScript-encoded so a quote or backslash in the data cannot end its
            // single-quoted literal early; ReturnToParent gets unit type ID, division, department
            // and group in that order.
            e.Row.Attributes.Add("onclick", "ReturnToParent('" + unitTyepID + "','" + division + "','" + department + "','" + group + "');RowClickByMouse(this);");
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The returned string is not used here; BindGrid picks up the sort through the
        // parameterless GetSortingString.
        GetSortingString(e.SortExpression);
        this.BindGrid(GetCondition());
    }

    protected void Search_Click(object sender, EventArgs e)
    {
        this.BindGrid(GetCondition());
    }
}
