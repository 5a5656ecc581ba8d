/*
 * Lists regulatory compliance records in a paged, sortable grid, joined to database, DBMS type,
 * server, compliance name and the product used for compliance. On the first request, Page_Load
 * sets up paging, reads an optional DatabaseDetailID, and fills the compliance filter list with a
 * leading "--" entry. BindGridView queries all matching records and then filters them in memory by
 * database name and selected compliance before sorting. Paging, sorting, searching and deleting
 * each rebind. Row binding adds client row scripts and either a delete confirmation or hides the
 * delete column, according to the permission check run in OnInit.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_APP_Database_Server_RegulatoryComplianceList : Raltatix.Web.BasePage
{
    private string tableName = "FZ_RegulatoryCompliance";

    private const string addUrl = "~/Content.aspx?Page=APP_Database_Server/UC_RegulatoryComplianceEdit";
    private const string currentPagePermissionName = "APP_Database_Server/UC_RegulatoryComplianceList";
    /// <summary>
    /// Handed by ref to the permission check in OnInit; row binding later reads it to decide how
    /// deletion is shown.
    /// </summary>
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    /// <summary>
    /// Read from the query string on the first request and kept in view state for every later bind.
    /// Only a value above zero limits the query to one database.
    /// </summary>
    public int DatabaseDetailID
    {
        get
        {
            return Format.GetIntByObject(ViewState["DatabaseDetailID"]);
        }
        set
        {
            ViewState["DatabaseDetailID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Re-attached on every request because code-added handlers are not persisted between
        // requests.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            this.SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();

            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Raltatix.Tool.Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }

            WebCOCompliance.BindDropDownList(ddlComplianceID);

            // Inserted after binding so it sits at index 0 and means no compliance filter.
            // BindGridView filters only when SelectedIndex is above 0.
            ddlComplianceID.Items.Insert(0, new ListItem("--"));
            
            BindGridView();
        }
    }

    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // Rows recreated from view state carry no DataItem and are skipped. Bound rows get
            // outcome of audit and notes replaced by GetPromptString's result.
            DataRowView drv = e.Row.DataItem as DataRowView;
            if (drv != null)
            {
                drv["OutcomeOfAudit"] = this.GetPromptString(drv["OutcomeOfAudit"], "Outcome Of Audit");
                drv["Notes"] = this.GetPromptString(drv["Notes"], "Notes");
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
        // Each search clause is appended to the always-true seed as " and ...". Leaving both
        // inputs empty keeps every row.
        string parm = " 1 = 1 ";

        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            parm += string.Format(" and DatabaseName like '%{0}%'", Raltatix.Tool.Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        }

        // Picking the list item whose value is 5 appends " and ComplianceID = '5'" to the
        // in-memory filter.
        if (ddlComplianceID.SelectedIndex > 0)
        {
            parm += string.Format(" and ComplianceID = '{0}'", ddlComplianceID.SelectedValue);
        }

        string sql = string.Format(@"
select 
reg.*,
det.InstanceName, 
det.DatabaseName,
typ.DBVendor,
typ.DBMS,
ser.ServerName,
ser.ServerID,
comp.Compliance,
userfor.ProductName ProductUsedForCompliance
from FZ_RegulatoryCompliance reg 
left join DB_DatabaseDetail det on reg.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID
left join CO_Compliance comp on comp.ID = reg.ComplianceID
left join CO_Products userfor on userfor.ProductID = reg.ProductUsedForComplianceID
{0}
", DatabaseDetailID > 0 ? " where reg.DatabaseDetailID = " + DatabaseDetailID : string.Empty);

        // Both filters and the sort run on the DataView after the query, in DataView expression
        // syntax. A null view leaves the grid unchanged.
        DataView dv = this.GetDataViewFromDataSet(GetService.SelectByText(sql));
        if (dv != null)
        {
            dv.RowFilter = parm;
            dv.Sort = this.GetSortingString();
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(addUrl);
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The row index is relative to the displayed page, matching the DataKeys of that page. The
        // grid is rebound only after a successful delete.
        int id = Raltatix.Tool.Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);

        if (GetService.DeleteByParameters(tableName, string.Format("ID = {0}", id)))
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
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=APP_Database_Server/UC_RegulatoryComplianceEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            if (isDelete)
            {
                // A false answer to confirm cancels the postback. Numbering restarts at 1 on each
                // page because RowIndex is page-relative.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1) + "?')");
            }
            else
            {
                // Without delete permission, the last column is hidden, so the confirmation cell
                // above is never shown.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Only the effect is used, and the returned string is ignored. BindGridView reads the
        // current order through the parameterless overload.
        GetSortingString(e.SortExpression);

        BindGridView();
    }
    
    protected string GetFoldType()
    {
        // Returns the DatabaseAuditCompliance fold type's integer value as a string.
        return ((int)PublicData.FoldType.DatabaseAuditCompliance).ToString();
    }
}
