using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Tool;
using Raltatix.Web;


/// <summary>
/// Lists the states of one country, chosen in ddlCountry, with search, sort, paging and delete.
/// </summary>
public class UserControls_System_UC_StateList : BasePage
{
    private const string currentPagePermissionName = "System/UC_StateList";
    private bool isDelete = true;

    protected TextBox txtName;
    protected DropDownList ddlCountry;
    protected TextBox txtDescription;
    protected Button cmdSearch;
    protected Button cmdAdd;
    protected GridView gvList;

    /// <summary>
    /// Holds the country last used for binding, so the choice survives postbacks.
    /// </summary>
    public int CountryID
    {
        get { return Format.GetIntByObject(ViewState["CountryID"]); }
        set { ViewState["CountryID"] = value; }
    }

    protected override void OnInit(EventArgs e)
    {
        // May disable cmdAdd and clear isDelete, which hides the delete column during row binding.
        IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);
        base.OnInit(e);
    }

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Added on every request because code-wired handlers are not kept across postbacks.
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);

        if (!IsPostBack)
        {
            SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();

            // The dropdown has to be filled before a selection can be made in it.
            Web_CO_Country.BindDropDownList(ddlCountry);

            if (Request.Params["CountryID"] != null)
            {
                CountryID = Format.GetIntByObject(Request.Params["CountryID"]);
            }

            // A CountryID in the query string selects that country by value; otherwise the default
            // is chosen by the name PublicData.americaName.
            if (CountryID > 0)
            {
                Format.InitDropDownList(ddlCountry, "", CountryID.ToString());
            }
            else
            {
                Format.InitDropDownList(ddlCountry, PublicData.americaName, "");
            }

            BindGridView(GetCondition());
        }
    }

    /// <summary>
    /// Handles the PageIndexChanging event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }


    /// <summary>
    /// Binds the GridView.
    /// </summary>
    private void BindGridView(string condition)
    {
        // The dropdown is the source of truth: each bind reads it again and overwrites CountryID.
        CountryID = Format.GetIntByObject(ddlCountry.SelectedValue);
        DataView dv = Web_CO_State.GetByCountryID(CountryID);
        if (dv != null)
        {
            // The condition from GetCondition is never empty, so the row filter is always
            // replaced, at least with " 1 = 1 ".
            if (condition.Trim().Length > 0)
            {
                dv.RowFilter = condition;
            }
            dv.Sort = base.GetSortingString();

            gvList.DataSource = dv;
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
        // Goes to the state edit page with no ID, which means a new record.
        Response.Redirect(string.Format("~/Content.aspx?Page={0}", "System/UC_StateEdit"));
    }

    /// <summary>
    /// Handles the RowDeleting event of the gvList control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewDeleteEventArgs"/> instance containing the event data.</param>
    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int iDelete = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        if (base.GetService.CO_State_DeleteByPK(iDelete))
        {
            // Rebinds with the same country and search text after a delete.
            BindGridView(GetCondition());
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
                "System/UC_StateEdit", gvList.DataKeys[e.Row.RowIndex].Value));

            if (isDelete)
            {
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
        // Stores the sort expression first, because BindGridView reads it without arguments.
        base.GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }

    /// <summary>
    /// Gets the search condition.
    /// </summary>
    protected string GetCondition()
    {
        // " 1 = 1 " lets every later clause begin with " and ".
        string condition = " 1 = 1 ";
        if (txtName.Text.Trim().Length > 0)
        {
            // Doubling single quotes keeps the typed text inside the filter string literal.
            condition += string.Format(" and Name like '%{0}%'", Sql.FilterLikeString(txtName.Text.Trim()));
        }

        if (txtDescription.Text.Trim().Length > 0)
        {
            condition += string.Format(" and Description like '%{0}%'", Sql.FilterLikeString(txtDescription.Text.Trim()));
        }

        return condition;
    }
}
