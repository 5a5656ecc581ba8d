using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using Raltatix.Tool;

/// <summary>
/// Lists the company's users that are not flagged deleted, with search, sort, paging and per-row
/// delete. A request flag "isdelete" switches it to a read-only mode used when users must be
/// removed before login.
/// </summary>
public class UserControls_UC_PersonalProfileList : BasePage
{
    private const string currentPagePermissionName = "System/UC_PersonalProfileList";
    private bool isDelete = true;

    protected TextBox txtEmployeeId;
    protected TextBox txtLoginName;
    protected TextBox txtCellPhone;
    protected Button cmdSearch;
    protected Button cmdAdd;
    protected Button cmdLogin;
    protected GridView gvList;

    protected override void OnInit(EventArgs e)
    {
        // The flag comes from the request only on first arrival; it is kept in ViewState so
        // postbacks keep the same mode.
        if (Request.Params["isdelete"] != null)
        {
            IsDeleteUsers = Format.GetBoolByObject(Request.Params["isdelete"]);
        }

        if (!IsDeleteUsers)
        {
            // In normal mode the permission check may disable cmdAdd and clear isDelete, which
            // later hides the delete column.
            IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        }
        else
        {
            // In delete-users mode only the trial check runs, so the page permission does not
            // decide whether cmdAdd is usable.
            IsTrialToVisit(cmdAdd);
        }

        base.OnInit(e);
    }

    public bool IsDeleteUsers
    {
        // A missing ViewState entry reads as false, so normal mode is the default.
        get { return Format.GetBoolByObject(ViewState["IsDeleteUsers"]); }
        set { ViewState["IsDeleteUsers"] = value; }
    }

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Wired on every request, not only the first, because handlers added in code are not kept
        // across postbacks.
        this.gvList.PageIndexChanging +=new GridViewPageEventHandler(gvList_PageIndexChanging);

        if (!IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();
            BindGridView("");

            if (IsDeleteUsers)
            {
                cmdAdd.Visible = false;
                cmdLogin.Visible = true;

                // Hides the first column and the column before the delete column while in
                // delete-users mode.
                gvList.Columns[0].Visible = false;
                gvList.Columns[gvList.Columns.Count - 2].Visible = false;
            }
            else
            {
                cmdAdd.Enabled = IsAddNewUser();
            }

            // When this setting is true, adding users is disabled whatever the permission or
            // user-count check decided above.
            bool typeOfSoftware = Format.GetBoolByString(System.Configuration.ConfigurationManager.AppSettings["type-of-software"]);
            if (typeOfSoftware)
            {
                cmdAdd.Enabled = false;
            }
        }
    }

    /// <summary>
    /// Binds the GridView.
    /// </summary>
    private void BindGridView(string condition)
    {
        Raltatix.Data.Sys_Users sysUsers = new Raltatix.Data.Sys_Users();
        sysUsers.CompanyID = PublicData.companyID;

        DataSet ds = base.GetService.Sys_Users_GetByCompanyID(sysUsers);
        DataView dvList = base.GetDataViewFromDataSet(ds);
        if (dvList != null)
        {
            // Soft-deleted users are always excluded; a search condition is only ever ANDed onto
            // this filter.
            dvList.RowFilter = "IsDelete = 0";
            if (condition.Length > 0)
            {
                dvList.RowFilter = dvList.RowFilter + " and " + condition;
            }

            // Sorting is applied after filtering and before binding, so each page of the grid
            // shows sorted, filtered rows.
            dvList.Sort = base.GetSortingString();

            gvList.DataSource = dvList;
            gvList.DataBind();
        }
    }

    /// <summary>
    /// Handles the Click event of the cmdAdd control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format("~/Content.aspx?page={0}", "System/UC_PersonalProfileEdit"));
    }

    /// <summary>
    /// Handles the RowDeleting event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewDeleteEventArgs"/> instance containing the event data.</param>
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string name = gvList.Rows[e.RowIndex].Cells[1].Text;
        // The built-in "administrator" login is refused here as well as in the browser, whatever
        // letter case it uses.
        if (name.Length > 0 && name.Equals("administrator", StringComparison.OrdinalIgnoreCase))
        {
            base.GenerateClientAlerm("Error: System User Can Not Be Deleted.");
            return;
        }

        int iDelete = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        Raltatix.Data.Sys_Users sysUsers = new Raltatix.Data.Sys_Users();
        sysUsers.ID = iDelete;
        if (base.GetService.Sys_Users_DeleteByPK(sysUsers))
        {
            // Rebinds with the current search text, so the grid keeps its filter after a delete.
            cmdSearch_Click(null, null);
        }
    }

    /// <summary>
    /// Handles the RowDataBound event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page={0}&ID={1}')",
                "System/UC_PersonalProfileEdit", gvList.DataKeys[e.Row.RowIndex].Value));


            // isDelete was set by the permission check in OnInit; when it is false the delete
            // column is hidden instead.
            if (isDelete)
            {
                System.Data.DataRowView drv = e.Row.DataItem as System.Data.DataRowView;
                bool isNotAdministrator = false;
                // Despite its name, isNotAdministrator is true when the row IS the administrator;
                // that row gets an alert in place of the delete confirm.
                if (drv != null && Format.GetStringByObject(drv["LoginName"]).Equals("administrator", StringComparison.OrdinalIgnoreCase))
                {
                    isNotAdministrator = true;
                }

                if (isNotAdministrator)
                {
                    e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick",
                        "javascript:alert('Error: System User Can Not Be Deleted.'); return false;");
                    return;
                }

                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick",
                    "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
            }
            else
            {
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    /// <summary>
    /// Handles the Click event of the cmdSearch control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }

    /// <summary>
    /// Handles the Sorting event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewSortEventArgs"/> instance containing the event data.</param>
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Called first so the new sort expression is stored before BindGridView reads it back
        // without arguments.
        base.GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }

    /// <summary>
    /// Gets the search condition.
    /// </summary>
    protected string GetCondition()
    {
        // " 1 = 1 " lets every later clause begin with " and " whatever fields are filled in. With
        // all boxes empty the filter matches every row.
        string condition = " 1 = 1 ";
        if (txtEmployeeId.Text.Trim().Length > 0)
        {
            // Single quotes are doubled so a value such as O'Neil stays inside the DataView filter
            // literal.
            condition += string.Format(" and EmployeeId like '%{0}%'", Sql.FilterLikeString(txtEmployeeId.Text.Trim()));
        }

        if (txtLoginName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and LoginName like '%{0}%'", Sql.FilterLikeString(txtLoginName.Text.Trim()));
        }

        if (txtCellPhone.Text.Trim().Length > 0)
        {
            condition += string.Format(" and CellPhone like '%{0}%'", Sql.FilterLikeString(txtCellPhone.Text.Trim()));
        }

        return condition;
    }

    /// <summary>
    /// Handles the PageIndexChanging event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The page index has to be set before rebinding, or the grid shows the old page.
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }

    /// <summary>
    /// Handles the Click event of the cmdLogin control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void cmdLogin_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Login.aspx");
    }
}
