/*
 * Lists data-growth tracking records in a paged, sortable grid, either for every database or only
 * for the database detail ID given in the query string. BindGridView runs a joined query, then
 * filters and sorts the result in memory using the search boxes, and adds two percentage columns
 * computed row by row before binding. The permission check in OnInit sets isDelete, and
 * RowDataBound reads it to either attach a delete confirmation or hide the last column. Paging,
 * sorting, searching and deleting all rebind through BindGridView. DatabaseDetailID is kept in
 * ViewState, so every postback keeps the same database scope.
 */
using System;
using System.Text;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_DatabaseManagement_DataGrowthTrackingList : Raltatix.Web.BasePage
{
    /// <summary>
    /// The {0} placeholder receives the current DatabaseDetailID, so a record added from here
    /// starts tied to the listed database.
    /// </summary>
    private readonly string addUrl = "~/Content.aspx?Page=DatabaseManagement/DataGrowthTrackingEdit&DatabaseDetailID={0}";

    private const string currentPagePermissionName = "DatabaseManagement/DataGrowthTrackingList";
    private string tableName = "FZ_DataGrowthTracking";
    /// <summary>
    /// Starts true; OnInit passes it by ref to the permission check, which can change it before any
    /// row is bound.
    /// </summary>
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        // This runs in OnInit, before Page_Load and row binding, so isDelete is settled by the
        // time RowDataBound reads it.
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    public int DatabaseDetailID
    {
        // Kept in ViewState so it survives postbacks; BindGridView treats any value that is not
        // positive as "no database filter".
        get { return Format.GetIntByObject(ViewState["DatabaseDetailID"]); }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers attached in code are not kept between requests, so they are wired on every
        // load, postbacks included.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            // If the parameter is absent or empty, DatabaseDetailID stays unset and the grid shows
            // tracking rows for all databases.
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            BindGridView();
        }
    }

    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is only set while data binding; rows rebuilt from ViewState on a postback
            // have none, and this check skips them.
            DataRowView dr = e.Row.DataItem as DataRowView;
            if (dr != null)
            {
                // Each of the three list columns is replaced in the bound row by GetPromptString's
                // result for that value and caption, before the row's cells take their data.
                dr["ListOfFastlyGrowingTablespaces"] = GetPromptString(dr["ListOfFastlyGrowingTablespaces"], "List Of Fastly Growing Tablespaces");
                dr["ListOfFastlyGrowingTables"] = GetPromptString(dr["ListOfFastlyGrowingTables"], "List Of Fastly Growing Tables");
                dr["ListOfFastlyGrowingIndexes"] = GetPromptString(dr["ListOfFastlyGrowingIndexes"], "List Of Fastly Growing Indexes");
            }
        }
    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new index is set before rebinding so the grid renders the requested page.
        gvList.PageIndex = e.NewPageIndex;
        BindGridView();
    }


    private void BindGridView()
    {
        // The " 1 = 1 " seed lets every optional condition start with " and ", whichever boxes are
        // filled; with only a name filled, the filter becomes " 1 = 1  and DatabaseName like
        // '%…%'".
        StringBuilder sbCondition = new StringBuilder(" 1 = 1 ");
        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            sbCondition.Append(string.Format(" and DatabaseName like '%{0}%'", Sql.FilterSelectString(txtDatabaseName.Text.Trim())));
        }

        if (txtSpace1.Text.Trim().Length > 0)
        {
            // The two space bounds are inclusive and are inserted without quotes, as numbers;
            // filling both gives a range.
            sbCondition.Append(string.Format(" and DatabaseActualUsedSpace >= {0}", Sql.FilterSelectString(txtSpace1.Text.Trim())));
        }
        if (txtSpace2.Text.Trim().Length > 0)
        {
            sbCondition.Append(string.Format(" and DatabaseActualUsedSpace <= {0}", Sql.FilterSelectString(txtSpace2.Text.Trim())));
        }

        // The where clause is added only when DatabaseDetailID is positive. Left joins keep
        // tracking rows even when no detail, DBMS type or server matches.
        string sqlSelect = string.Format(@"
select gro.*,det.InstanceName, det.DatabaseName,typ.DBVendor,typ.DBMS,ser.ServerName
 from FZ_DataGrowthTracking gro left join DB_DatabaseDetail det on gro.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID left join OS_Server ser on ser.ServerID = det.ServerNameID {0}
",  DatabaseDetailID > 0 ? " where gro.DatabaseDetailID = " + DatabaseDetailID : string.Empty);

        DataView dv = GetDataViewFromDataSet(GetService.SelectByText(sqlSelect));
        if (dv != null)
        {
            // Filtering and sorting are applied to the fetched DataView in memory, not in SQL, so
            // the search boxes narrow rows that were already loaded.
            dv.RowFilter = sbCondition.ToString();
            dv.Sort = GetSortingString();
            // The computed columns are added to the underlying table, but the loop walks dv, whose
            // Count and indexer cover only the rows that pass RowFilter, in sorted order.
            dv.Table.Columns.Add("DatabaseActualUsedSpace1", System.Type.GetType("System.Decimal"));
            dv.Table.Columns.Add("DatabaseMemoryUsage", System.Type.GetType("System.Decimal"));
            for (int i = 0; i < dv.Count; i++)
            {
                // Used-space percentage: for example, 30 used of 120 allocated gives 30 / 120 *
                // 100 = 25. An allocation of zero or less gives 0, which avoids dividing by zero.
                if (Format.GetDecimalByObject(dv[i]["DatabaseTotalAllocatedSpace"]) > 0)
                {
                    dv[i]["DatabaseActualUsedSpace1"] = Format.GetDecimalByObject(dv[i]["DatabaseActualUsedSpace"]) / Format.GetDecimalByObject(dv[i]["DatabaseTotalAllocatedSpace"]) * 100;
                }
                else
                {
                    dv[i]["DatabaseActualUsedSpace1"] = 0;
                }

                // Memory percentage works the same way: 2 used of 8 allocated gives 25, and zero
                // allocated memory gives 0.
                if (Format.GetDecimalByObject(dv[i]["DatabaseAllocatedMemory"]) > 0 )
                {
                    dv[i]["DatabaseMemoryUsage"] = Format.GetDecimalByObject(dv[i]["DatabaseActualMemoryUsage"]) / Format.GetDecimalByObject(dv[i]["DatabaseAllocatedMemory"]) * 100;
                }
                else
                {
                    dv[i]["DatabaseMemoryUsage"] = 0;
                }
            }
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }



    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // Passes the current DatabaseDetailID on to the edit page.
        Response.Redirect(string.Format(addUrl, DatabaseDetailID));
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // DataKeys supplies the record key for the clicked row. The grid is rebound only when the
        // delete reports success.
        int iID = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        if (GetService.DeleteByParameters(tableName, string.Format("ID = {0}", iID)))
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
            // Double-clicking a row opens the edit page for that row's key.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=DatabaseManagement/DataGrowthTrackingEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete)
            {
                // The last column is treated as the delete column. RowIndex counts within the
                // current page, so the "NO." in the confirmation restarts at 1 on each page.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1) + "?')");
            }
            else
            {
                // Without delete permission, the last column is hidden instead.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The clicked column's expression is passed to GetSortingString, and its return value is
        // ignored; BindGridView then reads the sort through the no-argument GetSortingString.
        GetSortingString(e.SortExpression);
        BindGridView();
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        // Searching only rebinds, because BindGridView reads the search boxes itself.
        BindGridView();
    }
}
