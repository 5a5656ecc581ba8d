/*
 * Lists lessons-learned records, optionally limited to one issue by an IssueDetailID taken from
 * the query string and kept in ViewState. The user can search by summary and recommendations text,
 * sort, page, open, add and delete entries. Every action rebinds through
 * BindGridView(GetCondition()). BindGridView loads all records and narrows them in memory with a
 * DataView RowFilter.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Model;
using Raltatix.Bll;

using Raltatix.Tool;
using Raltatix.Tool.Validator;
using Raltatix.Web;
using Raltatix.DBUtility;

public partial class UserControls_IssueManagement_UC_IL_LessonsLearnedList : Raltatix.Web.BasePage
{

    const string currentPagePermissionName = "IssueManagement/UC_IL_LessonsLearnedList";
    /// <summary>
    /// Passed by ref to IsPermissionToVisit in OnInit. gvList_RowDataBound then reads it to either
    /// attach the delete confirmation or hide the last column.
    /// </summary>
    private bool isDelete = true;

    protected TextBox txtSummary;
    protected TextBox txtRecommendations;
    protected Button cmdSearch;
    protected Button cmdAdd;
    protected GridView gvList;

    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName, cmdAdd, ref isDelete);

        base.OnInit(e);
    }

    /// <summary>
    /// Kept in ViewState so that the issue scope survives paging, sorting, searching and deleting
    /// postbacks.
    /// </summary>
    public int IssueDetailID
    {
        get
        {
            return Format.GetIntByObject(ViewState["IssueDetailID"]);
        }
        set
        {
            ViewState["IssueDetailID"] = value;
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // These handlers are attached in code on every request, so postback events still find
        // them.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        if (!this.IsPostBack)
        {
            if (Request.Params["IssueDetailID"] != null)
            {
                IssueDetailID = Format.GetIntByObject(Request.Params["IssueDetailID"]);
            }


            base.SetGridViewWidth(gvList);

            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();

            BindGridView(GetCondition());
        }
    }

    /// <summary>
    /// DataItem is only set while data is being bound. At that point the three text columns are
    /// replaced in the underlying row with GetPromptString output.
    /// </summary>
    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView row = e.Row.DataItem as DataRowView;
            if (row != null)
            {
                row["Recommendations"] = GetPromptString(row["Recommendations"], "Recommendations");
                row["Summary"] = GetPromptString(row["Summary"], "Summary");
                row["Notes"] = GetPromptString(row["Notes"], "Notes");
            }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }


    /// <summary>
    /// Bind the values to the Gridview
    /// </summary>
    /// <param name="condition"></param>
    private void BindGridView(string condition)
    {
        // Every record is fetched. The issue scope and search text are both applied afterwards as
        // a RowFilter.
        DataView dv = Web_IL_LessonsLearned.GetAllData();
        if (dv != null)
        {
            dv.RowFilter = " 1 = 1 ";


            // With IssueDetailID 7 and summary "db", the final filter is " 1 = 1  and
            // IssueDetailID = 7 and  1 = 1  and Summary like '%db%'".
            if (IssueDetailID > 0)
            {
                dv.RowFilter += string.Format( " and IssueDetailID = {0}", IssueDetailID);
            }


            // GetCondition always returns at least " 1 = 1 ", so this branch runs for every call
            // made in this class.
            if (condition.Length > 0)
            {
                dv.RowFilter = dv.RowFilter + " and " + condition; ;
            }



            dv.Sort = base.GetSortingString();

            // Access is checked against the parent issue: the IssueDetailID column is used as the
            // key, with the same grant type as the issue list.
            base.IsGrantToVisit(PublicData.GrantAccessType.IssueDetail.ToString(),
                dv, "IssueDetailID", "CreatedBy");
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    /// <summary>
    /// Casts the running application object to ASP.global_asax. The cast throws if the application
    /// instance is of any other type.
    /// </summary>
    protected ASP.global_asax ApplicationInstance
    {
        get { return (ASP.global_asax)this.Context.ApplicationInstance; }
    }


    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        // The issue ID is appended only when positive, so an unscoped list opens the edit page
        // without one.
        Response.Redirect(string.Format("~/Content.aspx?Page=IssueManagement/UC_IL_LessonsLearnedEdit{0}", 
            IssueDetailID <= 0 ? "" : "&IssueDetailID=" + IssueDetailID));
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);

        // The grid is refreshed only when DeleteByPK reports success.
        if (Web_IL_LessonsLearned.DeleteByPK(id))
        {
            BindGridView(GetCondition());
        }
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?Page=IssueManagement/UC_IL_LessonsLearnedEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            // The confirm message takes the text of the second cell, passed through
            // Format.FormatEnter with a space argument. The last column is assumed to hold the
            // delete button and is hidden without delete permission.
            if (isDelete)
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add(
                    "onclick", "javascript:return confirm('" +
                    "Are you sure to delete \"" + Format.FormatEnter(e.Row.Cells[1].Text, " ") + "\"?')");
            else
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
        }

    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }



    /// <summary>
    /// Builds the RowFilter expression from trimmed text boxes run through Sql.FilterSelectString.
    /// An empty box adds no clause.
    /// </summary>
    protected string GetCondition()
    {
        string cond = " 1 = 1 ";

        if (txtSummary.Text.Trim().Length > 0)
        {
            cond += string.Format(" and Summary like '%{0}%'", Sql.FilterSelectString(txtSummary.Text.Trim()));
        }
        if (txtRecommendations.Text.Trim().Length > 0)
        {
            cond += string.Format(" and Recommendations like '%{0}%'", Sql.FilterSelectString(txtRecommendations.Text.Trim()));
        }
        return cond;
    }

}
