/*
 * Lists disaster recovery plans, limited to one database when a positive DatabaseDetailID arrives
 * in the query string. BindGridView runs one SQL query that joins each plan to its database, DBMS
 * type and server, and looks up the target server and tool product names. It then narrows the rows
 * with a DataView RowFilter built from the search box and drop-downs, and applies the current
 * sort. Paging, sorting, searching and a successful delete all end by calling BindGridView again.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Raltatix.Bll;
using Raltatix.Model;
using Raltatix.Web;
using Raltatix.Tool;
using System.Web.UI.WebControls.WebParts;

public class UserControls_DatabaseManagement_DisasterRecoveryPlanList : BasePage
{
    #region Attribute Define
    /// <summary>
    /// {0} receives DatabaseDetailID, so a new plan starts linked to the database being listed.
    /// </summary>
    private string addUrl = "~/Content.aspx?Page=DatabaseManagement/DisasterRecoveryPlanEdit&DatabaseDetailID={0}";

    private const string currentPagePermissionName = "DatabaseManagement/DisasterRecoveryPlanList";
    #endregion

    protected TextBox txtDatabaseName;
    protected DropDownList ddlDRCategory;
    protected DropDownList ddlDataTolerance;
    protected Button cmdSearch;
    protected Button cmdAdd;
    protected GridView gvList;

    #region Is Permission
    /// <summary>
    /// IsPermissionToVisit can change this through ref, and gvList_RowDataBound reads it to show or
    /// hide the delete column.
    /// </summary>
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }
    #endregion

    #region View state
    public int DatabaseDetailID
    {
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set { ViewState["DatabaseDetailID"] = value; }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // These handlers are attached on every request, before the postback check, because the
        // paging and row-created events also fire during postbacks.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            BindGridView();
        }
    }
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // DataItem exists only while the grid is binding. When rows are rebuilt from view state it
        // is null, and the row is skipped.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView rowView = e.Row.DataItem as DataRowView;
            if (rowView != null)
            {
                // Replaces the Notes value in the bound row with GetPromptString's result before
                // the cells read it.
                rowView["Notes"] = GetPromptString(rowView["Notes"], "Notes"); ;
            }
        }
    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }

    private void BindGridView()
    {
        // Starts with a condition that is always true, so every filter below can be appended with
        // " and".
        string sql = " 1 = 1 ";

        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            // The name is passed through Sql.FilterSelectString and matched anywhere inside
            // DatabaseName.
            sql += string.Format(" and DatabaseName like '%{0}%'", Raltatix.Tool.Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        }
        // Index 0 of each drop-down is skipped, so choosing the first item applies no filter on
        // that column.
        if (ddlDataTolerance.SelectedIndex > 0)
        {
            sql += string.Format(" and DataTolerance = '{0}'", ddlDataTolerance.SelectedValue);
        }
        if (ddlDRCategory.SelectedIndex > 0)
        {
            sql += string.Format(" and DRCategory = '{0}'", ddlDRCategory.SelectedValue);
        }
        // The WHERE clause is added only for a positive DatabaseDetailID. The subqueries turn the
        // target server ID and the four tool product IDs into names.
        string sqlSelect = string.Format(@"
select 
rec.*,det.InstanceName, det.DatabaseName,typ.DBVendor,typ.DBMS,ser.ServerName,
(select ServerName from OS_Server tar where tar.ServerID = rec.TargetServerID ) TargetServerName,
(select ProductName from CO_Products pro where pro.ProductID = rec.DatabaseToolID ) DatabaseTool,
(select ProductName from CO_Products pro where pro.ProductID = rec.OSToolID ) OSTool,
(select ProductName from CO_Products pro where pro.ProductID = rec.NetworkToolID ) NetworkTool,
(select ProductName from CO_Products pro where pro.ProductID = rec.ApplicationToolID ) ApplicationTool
 from 
DB_DisasterRecoveryPlan rec left join DB_DatabaseDetail det on rec.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
{0}
", DatabaseDetailID > 0 ? " where rec.DatabaseDetailID = " + DatabaseDetailID : "");
        DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sqlSelect));
        if (dv != null)
        {
            // The search filter is applied to the DataView after the database query, using
            // DataView expression syntax.
            dv.RowFilter = sql;
            dv.Sort = GetSortingString();
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format(addUrl, DatabaseDetailID));
    }
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The plan ID comes from the grid's data keys for the row, and the grid is rebound only
        // when the delete reports success.
        int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        if (GetService.DeleteByParameters("DB_DisasterRecoveryPlan", string.Format("ID = {0}", id)))
        {
            BindGridView();
        }
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // Double-clicking a row opens the edit page for that plan's ID.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=DatabaseManagement/DisasterRecoveryPlanEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            if (isDelete)
            {
                // The last column is the delete column. The confirm text counts rows from 1 within
                // the current page, so the first row on page 2 is still "NO. 1".
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('" + "Are you sure to delete NO. " + (e.Row.RowIndex + 1) + "?')");
            }
            else
            {
                // Without delete permission the whole delete column is hidden.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The clicked sort expression goes to GetSortingString, and BindGridView reads it back
        // through the parameterless overload.
        GetSortingString(e.SortExpression);

        BindGridView();
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }
    protected string GetFoldType()
    {
        // Returns the numeric value of FoldType.DisasterRecoveryPlan as a string.
        return ((int)PublicData.FoldType.DisasterRecoveryPlan).ToString();
    }
}
