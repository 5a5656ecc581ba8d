/*
 * Lists application architecture records in a paged, sortable grid that can be narrowed by an
 * architecture type picked from a drop-down. OnInit runs the permission check first, and that
 * check may clear isDelete. RowDataBound later reads isDelete to either attach a delete
 * confirmation to each row or hide the delete column. Every rebind, whether from first load,
 * paging, sorting, searching or a delete, fetches all records again through the service. It then
 * narrows them in memory with a DataView row filter built by GetCondition.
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

public partial class UserControls_APP_Database_Server_Application_UC_APPArchitectureList : BasePage
{
    #region Init & Properties
    const string currentPagePermissionName = "APP_Database_Server/Application/UC_APPArchitectureList";
    /// <summary>
    /// Starts true; the permission check in OnInit takes it by reference and so decides whether
    /// bound rows keep a delete column.
    /// </summary>
    bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {
        // Runs before base initialisation so isDelete is settled before any row is bound.
        this.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }
    #endregion

    #region Private Methods
    private void BindGridView(string condition)
    {
        // The full record set is fetched again on each call; if the view comes back null, nothing
        // is rebound and the grid keeps its previous contents.
        DataView dv = GetDataViewFromDataSet(this.GetService.APP_Architecture_SelectAll());
        if (dv != null)
        {
            // An empty condition leaves the view unfiltered rather than assigning an empty
            // RowFilter.
            if (condition.Length > 0)
            {
                dv.RowFilter = condition;
            }
            dv.Sort = GetSortingString();
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }
    #endregion

    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers are attached on every request, postbacks included, because event wiring is not
        // carried between requests.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);

        // Paging settings and the first bind happen only on the initial request; later binds come
        // from the event handlers.
        if (!Page.IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            BindGridView(GetCondition());
        }
    }

    /// <summary>
    /// RowCreated fires before the row binds its fields, so the Notes and Detail values written
    /// back into the row's data item here are what the grid cells display.
    /// </summary>
    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView row = e.Row.DataItem as DataRowView;
            if (row != null)
            {
                row["Notes"] = GetPromptString(row["Notes"], "Notes");
                row["Detail"] = GetPromptString(row["Detail"], "Detail");
            }
        }
    }

    private string GetCondition()
    {
        // The always-true start lets each added clause begin with "and"; with type Web selected
        // the filter becomes " 1 = 1  and ArchitectureType like '%Web%'".
        string condition = " 1 = 1 ";
        // Index 0 is treated as "any type" and adds no clause.
        if (ddlType.SelectedIndex > 0)
        {
            condition += string.Format(" and ArchitectureType like '%{0}%'", ddlType.SelectedValue);
        }
        return condition;

    }
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Content.aspx?Page=APP_Database_Server/Application/UC_APPArchitectureEdit");
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=APP_Database_Server/Application/UC_APPArchitectureEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete)
            {
                // Expects the delete control in the last grid column and the record's display text
                // in the second cell, which is quoted in the confirmation prompt.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
            }
            else
            {
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int RID = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // On failure the grid is simply left as it was, with no message.
        if (GetService.APP_Architecture_DeleteByPK(RID))
        {
            BindGridView(GetCondition());
        }
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The returned string is not used here; BindGridView reads the ordering back through the
        // parameterless overload.
        GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }

    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }

    protected string GetFoldType()
    {
        // Gives the integer value of the ApplicationArchitecture fold type as text rather than the
        // enum name.
        return ((int)PublicData.FoldType.ApplicationArchitecture).ToString();
    }
}
