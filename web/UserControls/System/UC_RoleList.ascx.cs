/*
 * Lists the current company's roles in a paged, sortable GridView, filters them by name and
 * description, opens rows in the role edit page and deletes roles. BindGridView is the single
 * binding path: it reloads the roles for CompanyID and applies the RowFilter text from
 * GetCondition and the order from GetSortingString. Because of this, paging, sorting, searching
 * and a successful delete all keep the current search. Roles named in defaultRole are refused
 * deletion both in the browser and in gvList_RowDeleting. isDelete is passed by reference to the
 * permission check in OnInit and decides whether the delete column is shown.
 */
using System;
using System.Data;
using Raltatix.Tool;
using Raltatix.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using static Raltatix.Web.PublicData;

public class UserControls_User_UC_RoleList : BasePage
{
    private const string currentPagePermissionName = "System/UC_RoleList";
    protected TextBox txtName;
    protected TextBox txtDescription;
    protected Button cmdSearch;
    protected Button cmdAdd;
    protected GridView gvList;
    private bool isDelete = true;
    /// <summary>
    /// Role names are wrapped in commas so that a lookup of "," + name + "," matches whole names
    /// only: RegularDBA finds ",RegularDBA,", while Regular finds nothing even though it is part of
    /// a listed name.
    /// </summary>
    private string defaultRole = ",EnterpriseDBA,RegularDBA,GuestDBA,";

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        this.gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        if (!IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            BindGridView("");
        }
    }

    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is only set while the grid is being data-bound; rows recreated from view
            // state on a postback have none, hence the null check.
            DataRowView drv = e.Row.DataItem as DataRowView;
            if (null != drv)
            {
                // RowCreated runs before the row's cells are bound, so overwriting Description in
                // the underlying row changes what the grid shows.
                drv["Description"] = GetPromptString(drv["Description"],"Description");
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(this.GetCondition());
    }

    private void BindGridView(string condition)
    {
        DataView dv = GetService.Sys_Roles_GetByCompanyID(CompanyID).Tables[0].DefaultView;
        if(condition.Trim().Length>0)
        {
            dv.RowFilter = condition;
        }

        dv.Sort = GetSortingString();
        gvList.DataSource = dv;
        gvList.DataBind();
    }

    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect(string.Format("~/Content.aspx?Page={0}", "System/UC_RoleEdit"));
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The name is read back from the rendered text of cell 1 and HTML-decoded, so the Name
        // column must stay second for the built-in role check to work.
        string rolename=Format.GetStringByObject(Server.HtmlDecode(gvList.Rows[e.RowIndex].Cells[1].Text));
        if(defaultRole.IndexOf(","+rolename+",")>-1)
        {
            GenerateClientAlerm("Can't delete this role!");
            return;
        }

        int id=Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);

        Sys_Roles role = new Sys_Roles();
        role.ID = id;
        if (GetService.Sys_Roles_DeleteByPK(role))
        {
            cmdSearch_Click(null, null);
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('{0}')", string.Format("Content.aspx?page={0}&ID={1}", "System/UC_RoleEdit",gvList.DataKeys[e.Row.RowIndex].Value)));

            if(isDelete)
            {
                string rolename=Format.GetStringByObject(DataBinder.Eval(e.Row.DataItem, "Name"));
                if(defaultRole.IndexOf(","+rolename+",")>-1)
                {
                    // The last column is taken to be the delete column; returning false from the
                    // alert handler stops the click, so no delete postback is sent.
                    e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:alert('Can not delete this role!'); return false;");
                }
                else
                {
                    e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
                }
            }
            else
            {
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        this.BindGridView(this.GetCondition());
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        GetSortingString(e.SortExpression);
        this.BindGridView(this.GetCondition());
    }

    protected string GetCondition()
    {
        // The always-true seed lets each criterion be appended with " and " whatever else is
        // present; a name of adm alone gives " 1 = 1  and Name like '%adm%'".
        string condition = " 1 = 1 ";
        if (txtName.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Name like '%{0}%'", Sql.FilterLikeString(txtName.Text.Trim()));
        }
        if (txtDescription.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Description like '%{0}%'", Sql.FilterLikeString(txtDescription.Text.Trim()));
        }

        return condition;
    }
}
