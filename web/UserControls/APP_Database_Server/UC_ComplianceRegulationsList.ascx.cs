/*
 * Lists CO_Compliance rows in a paged, sortable grid that can be filtered by a Compliance text
 * search, and lets permitted users add or delete rows. OnInit runs the permission check that can
 * clear isDelete, and Page_Load wires the paging and row-creation handlers and binds the grid on
 * the first request. Search, sort, paging and delete all rebuild the grid the same way, by passing
 * the result of GetCondition to BindGridView.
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
using System.Data.SqlClient;

public partial class UserControls_APP_Database_Server_UC_ComplianceRegulationsList : Raltatix.Web.BasePage
{
    public UserControls_APP_Database_Server_UC_ComplianceRegulationsList()
	{
	}

    /// <summary>
    /// Permission key for this list page, passed to IsPermissionToVisit in OnInit.
    /// </summary>
    private const string currentPagePermissionName = "APP_Database_Server/UC_ComplianceRegulationsList";//当前页权限Key

    private readonly string addUrl = "~/Content.aspx?Page=APP_Database_Server/UC_ComplianceRegulationsView";
    string tableName = "CO_Compliance";
    /// <summary>
    /// Starts true and is passed by ref to the permission check, which may change it; RowDataBound
    /// reads it to show or hide the delete column.
    /// </summary>
    bool isDelete = true;//删除权限
    protected override void OnInit(EventArgs e)
    {
       
        
        // Runs during init, ahead of Page_Load and row binding, so the add button and isDelete are
        // settled before they are used.
        IsPermissionToVisit(currentPagePermissionName,this.cmdAdd,ref isDelete);//根据权限过滤有效控件
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        // Attached on every request, postbacks included, because event wiring is not kept between
        // requests.
        gvList.PageIndexChanging += new GridViewPageEventHandler(gvList_PageIndexChanging);
        gvList.RowCreated += new GridViewRowEventHandler(gvList_RowCreated);
        // Grid setup and the first bind happen only on the first request; on postback the event
        // handlers rebind as needed.
        if (!IsPostBack)
        {
             SetGridViewWidth(gvList);
            gvList.AllowPaging = true;
            gvList.PageSize = GetPageSize();
            gvList.PagerSettings.PageButtonCount = GetPageCount();
            BindGridView(GetCondition());
        }
    
    }
    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            // DataItem is set only while data binding; when rows are recreated on postback it is
            // null, so the check skips them.
            DataRowView dataRowView = e.Row.DataItem as DataRowView;
            if (dataRowView != null)
                //通过数据源的表结构来获取所需的列 
                {
                  
                  //句子说明
                    dataRowView["Description"] = GetPromptString(dataRowView["Description"], "Description");
                
                }
        }
    }

    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index must be set before rebinding so the grid shows the requested page.
        gvList.PageIndex = e.NewPageIndex;
        BindGridView(GetCondition());
    }
    protected void cmdAdd_Click(object sender, EventArgs e)
    {
        Response.Redirect("~/Content.aspx?Page=APP_Database_Server/UC_ComplianceRegulationsEdit");
    }
    private void BindGridView(string condition)
    {
        // The same condition goes to the query and then to RowFilter, and the sort comes from
        // GetSortingString; a null view leaves the grid as it was.
        DataView dv = GetDataViewFromDataSet(GetService.SelectByParameters("*", tableName, condition, "ID")); ;
        if (dv != null)
        {
            dv.RowFilter = condition;
            dv.Sort = GetSortingString();
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The row key comes from DataKeys by row index, e.g. the third row on the page reads
        // DataKeys[2].Value.
        int id = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        // A false result is reported as child records existing, and the grid is not rebound.
        if (GetService.DeleteByParameters(tableName, String.Format("ID = {0}", id)))
        {
            BindGridView(GetCondition());
        }
        else
        {
            this.GenerateClientAlerm(this.Page, "Error: Child Records Exist..", false);
            return;
        }
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            e.Row.Attributes.Add("ondblclick ", String.Format("RowDBClickByMouse('Content.aspx?Page=APP_Database_Server/UC_ComplianceRegulationsEdit&ID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));
            if (isDelete)
            {
                // The last column holds the delete control; returning false from confirm() cancels
                // the click, and Cells[1].Text names the row in the prompt.
                e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete \"" + e.Row.Cells[1].Text + "\"?')");
            }
            else
            {
                // Without delete permission the whole last column is hidden.
                gvList.Columns[gvList.Columns.Count - 1].Visible = false;
            }
        }
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        BindGridView(GetCondition());
    }
    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Called for its effect with the new expression; the result is ignored, and BindGridView
        // reads the sort through the parameterless overload.
        GetSortingString(e.SortExpression);
        BindGridView(GetCondition());
    }

  
    protected string GetCondition()
    {
        // " 1 = 1 " lets each optional clause begin with "and" and matches all rows when the box
        // is empty; "abc" gives " 1 = 1  and Compliance like '%abc%'" if FilterSelectString leaves
        // it unchanged.
        string condition = " 1 = 1 ";
        if (txtCompliance.Text.Trim().Length > 0)
            condition = condition + String.Format(" and Compliance like '%{0}%'", Raltatix.Tool.Sql.FilterSelectString(txtCompliance.Text.Trim()));
        return condition;
    }
    
    
    
}
