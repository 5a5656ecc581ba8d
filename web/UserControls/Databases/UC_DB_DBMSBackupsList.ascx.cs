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
public partial class UserControls_Databases_UC_DB_DBMSBackupsList : BasePage
{
    private string addUrl = "~/Content.aspx?Page=Databases/UC_DB_DBMSBackupsEdit&DatabaseDetailID={0}";
    private string tableName = "DB_DBMSBackups";
    private bool isDelete = true;
    private const string currentPagePermissionName = "Databases/UC_DB_DBMSBackupsList";

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);

        base.OnInit(e);
    }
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

    #region User Define Function
    /// <summary>
    /// Binds the grid view.
    /// </summary>
    private void BindGridView()
    {
        string where = " 1 = 1 ";

        if (txtBackupMethod.Text.Trim().Length > 0)
        {
            where += string.Format(" and BackupMethod like '%{0}%'", Sql.FilterSelectString(txtBackupMethod.Text.Trim()));
        }
        if (txtDatabaseName.Text.Trim().Length > 0)
        {
            where += string.Format(" and DatabaseName like '%{0}%'", Sql.FilterSelectString(txtDatabaseName.Text.Trim()));
        }
        if (ddlBackupType.SelectedIndex > 0)
        {
            where += string.Format(" and BackupType = '{0}'", ddlBackupType.SelectedValue);
        }

        string sqlT = string.Format(@"
select 
bak.*,
det.InstanceName, 
det.DatabaseName,
typ.DBVendor,
typ.DBMS,ser.ServerName,
backpro.ProductName as BackupSoftware,
mediapro.ProductName as MediaManagementSoftware,
comkpro.ProductName as BackupCompressionSoftware
from DB_DBMSBackups bak 
left join DB_DatabaseDetail det on bak.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server ser on ser.ServerID = det.ServerNameID 
left join CO_Products backpro on backpro.ProductID = bak.BackupSoftwareID
left join CO_Products mediapro on mediapro.ProductID = bak.MediaManagementSoftwareID
left join CO_Products comkpro on comkpro.ProductID = bak.BackupCompressionSoftwareID
{0}
", DatabaseDetailID > 0 ? " where bak.DatabaseDetailID = " + DatabaseDetailID : string.Empty);

        DataView dvT = GetDataViewFromDataSet(GetService.SelectByText(sqlT));
        if (dvT != null)
        {
            dvT.RowFilter = where;
            dvT.Sort = GetSortingString();

            gvList.DataSource = dvT;
            gvList.DataBind();
        }
    }

    #endregion

    #region Page Events

    protected void Page_Load(object sender, EventArgs e)
    {
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();

            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != "")
            {
                DatabaseDetailID = Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            // Databind GridView
            BindGridView();
        }
    }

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

    /// <summary>
    /// Gvs the list_ page index changing.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs" /> instance containing the event data.</param>
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;

        BindGridView();
    }

    /// <summary>
    /// Cmds the add_ click.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format(addUrl, DatabaseDetailID));
    }

    /// <summary>
    /// Handles the RowDataBound event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs" /> instance containing the event data.</param>
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow)
            return;


        e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
        e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
        e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
        e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=Databases/UC_DB_DBMSBackupsEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

        if (isDelete)
        {
            e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1).ToString() + "?')");
        }
        else
        {
            gvList.Columns[gvList.Columns.Count - 1].Visible = false;
        }
    }

    /// <summary>
    /// Cmds the search_ click.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView();
    }

    /// <summary>
    /// Handles the RowDeleting event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewDeleteEventArgs" /> instance containing the event data.</param>
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        if (GetService.DeleteByParameters(tableName, string.Format("ID = {0}", id)))
        {
            BindGridView();
        }
    }
    /// <summary>
    /// Handles the Sorting event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewSortEventArgs" /> instance containing the event data.</param>
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        GetSortingString(e.SortExpression);
        BindGridView();
    }
    #endregion

    protected string GetFoldType()
    {
        return ((int)PublicData.FoldType.DatabaseBackups).ToString();
    }
}
