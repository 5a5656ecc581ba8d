/*
 * Lists licenses in a paged, sortable grid, optionally limited to one license model by a
 * LicenseModelID request value kept in view state. BindGridView fetches all licenses, filters and
 * sorts them in a DataView from the dropdowns and the saved sort, adds a computed TotalLicenses
 * column and binds the grid. Search, paging, sorting and successful deletes all rebind through it.
 * Row handlers add mouse scripts and a double-click edit link, plus a delete confirmation when
 * delete is allowed, hiding the last column otherwise.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;
using Raltatix.Model;

public partial class UserControls_Licenses_UC_LicensesList : BasePage
{
    private const string currentPagePermissionName = "Licenses/UC_LicensesList";
    
    private bool isDelete = true;
    protected override void OnInit(EventArgs e)
    {
        // isDelete is passed by reference; its value afterwards decides in gvList_RowDataBound
        // whether the delete column is shown.
        base.IsPermissionToVisit(currentPagePermissionName, this.Add, ref  this.isDelete);

        base.OnInit(e);
    }

    //序列化的LicenseModelID参数，如果序列化则查询的是对应的授权,如果不做任何序列化则默认查询全部的授权

    public int LicenseModelID
    {
        get
        {
           return   Format.GetIntByObject(ViewState["LicenseModelID"]);           
        }
        set
        {
            ViewState["LicenseModelID"] = value;            
        }
    }


    //格网绑定
    private void BindGridView()
    {
        // Each clause is appended after the always-true base. With LicenseModelID 5 and status
        // Active chosen, the filter becomes " 1 = 1  and LicenseModelID = 5  and Status =
        // 'Active'". Index 0 of each list means no choice, and quotes in text values are doubled
        // for the filter syntax.
        string filter = string.Format(" 1 = 1 {0} ", LicenseModelID> 0  ?  " and LicenseModelID = " + LicenseModelID.ToString() : string.Empty);

        if (ddlLicenseTerm.SelectedIndex > 0)
        {
            filter += string.Format(" and LicenseTerm = '{0}'",
                                    this.ddlLicenseTerm.SelectedValue.Replace("'", "''"));
        }

        if (this.ddlModel.SelectedIndex > 0)
        {
            filter += string.Format(" and LicenseModelID = {0}",
                                 Format.GetIntByString(this.ddlModel.SelectedValue));
        }

        if (ddlPurchaseType.SelectedIndex > 0)
        {
            filter += string.Format(" and PurchaseType = '{0}'",
                                    this.ddlPurchaseType.SelectedValue.Replace("'", "''"));
        }

        if (ddlStatus.SelectedIndex > 0)
        {
            filter += string.Format(" and Status = '{0}'",
                                    this.ddlStatus.SelectedValue.Replace("'", "''"));
        }

        DataSet dataSet = GetService.App_Licenses_GetAllData();
        DataView dv = base.GetDataViewFromDataSet(dataSet);
        //1.增加一个值，然后计算
        if (dv != null)
        {
            // The column is added without a type, so it holds strings. It is filled after
            // filtering and sorting, and only for rows that remain in the view.
            dv.Table.Columns.Add("TotalLicenses");
            
            dv.RowFilter = filter;
            dv.Sort = base.GetSortingString();
            for (int n = 0; n < dv.Count; n++)
            {
                DataRowView driView = dv[n];

                int unit = (int)driView["Unit"];
                decimal _MultiplyingFactor = (decimal)driView["MultiplyingFactor"];
                // Units times factor at two decimals: Unit 3 and factor 1.50 give "4.50".
                dv[n]["TotalLicenses"] = Convert.ToDecimal(_MultiplyingFactor * unit).ToString("f2");
            }

            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    //下拉框的绑定
    private void BindDropDownList()
    {
        
        DataSet ds = GetService.App_LicenseModels_GetAllData();
        // Only the first table of the result feeds the model list; the "--" entry at index 0 then
        // means no model filter.
        DataView dv = new DataView(ds.Tables[0]);

        this.ddlModel.DataSource = dv;
        this.ddlModel.DataTextField = "ModelName";
        this.ddlModel.DataValueField = "LicenseModelID";
        this.ddlModel.DataBind();
        this.ddlModel.Items.Insert(0, new ListItem("--", ""));
    }

    //页面换载
    protected void Page_Load(object sender, EventArgs e)
    {
        // Handlers are attached on every request, before the postback check, so paging and row
        // creation are handled on postbacks too.
        this.gvList.PageIndexChanging += new GridViewPageEventHandler(this.gvList_PageIndexChanging);
        this.gvList.RowCreated += new GridViewRowEventHandler(this.gvList_RowCreated);

        if (!Page.IsPostBack)
        {
            base.SetGridViewWidth(gvList);
            //值设定
            this.gvList.AllowPaging = true;
            this.gvList.PageSize = base.GetPageSize();
            this.gvList.PagerSettings.PageButtonCount = base.GetPageCount();

            //将序列化的LicenseModelID传递给属性，供查询使用
            if (Request.Params["LicenseModelID"] != null)
            {
                // Read only on first load; postbacks use the view-state copy, so the model limit
                // stays in force across searches and paging.
                LicenseModelID = Format.GetIntByObject(Request.Params["LicenseModelID"]);
            }


            this.BindDropDownList();
            //值的绑定
            this.BindGridView();
        }
    }
    /// <summary>
    /// 文本框进行换行
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>

    private void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // For rows that carry a data item, the maintenance detail and notes values are replaced by
        // GetPromptString's output before the cells bind.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView dataRowView = e.Row.DataItem as DataRowView;
            if (dataRowView != null)
            {
                dataRowView["MaintenanceRenewalDetail"] = GetPromptString(dataRowView["MaintenanceRenewalDetail"], "Maintenance Renewal Detail");
                dataRowView["Notes"] = GetPromptString(dataRowView["Notes"], "Notes");
            }
        }
    }


    //页面分页
    protected void gvList_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        // The new page index must be set before rebinding so the grid shows that page.
        this.gvList.PageIndex = e.NewPageIndex;
        this.BindGridView();
    }
    //页面搜索
    protected void Search_Click(object sender, EventArgs e)
    {
        this.BindGridView();
    }

    //添加功能
    protected void Add_Click(object sender, EventArgs e)
    {
        //跳到授权职务的页面，带着序列化的LicenseModelID的参数
        Response.Redirect(String.Format("~/Content.aspx?Page=Licenses/UC_LicensesEdit&LicenseModelID={0}",LicenseModelID));
    }


    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");
            // Double-click opens the edit page for the row's data key.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=Licenses/UC_LicensesEdit&LicenseID={0}')", gvList.DataKeys[e.Row.RowIndex].Value));

            if (this.isDelete)
            {
                // The delete button sits in the last column; its cell asks for confirmation and
                // shows the row's license model ID.
                e.Row.Cells[this.gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete this" +
          "(License Model ID is " + DataBinder.Eval(e.Row.DataItem, "LicenseModelID") + ")?')");
            }
            else
            {
                // Without delete permission the whole last column is hidden.
                this.gvList.Columns[this.gvList.Columns.Count - 1].Visible = false;
            }
        }
    }

    protected void gvList_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        int iID = Format.GetIntByObject ( this.gvList.DataKeys[e.RowIndex].Value);

        // The grid is rebound only when the delete succeeds.
        if (GetService.App_Licenses_DeleteByPK(iID))
        {
            this.BindGridView();
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        base.GetSortingString(e.SortExpression); //获取排序信息
        this.BindGridView();                     //重绑GridView
    }

    protected string GetFoldType()
    {
        // Returns the numeric value of the license-inventory folder type as text.
        return ((int)PublicData.FoldType.LicenseInventory).ToString();
    }

    protected string GetAgreement(object obj)
    {
        string returnString = string.Empty;
        string s = Format.GetStringByObject(obj);
        // Any text other than "true", in any letter case, gives "No".
        if (s.Equals("true", StringComparison.OrdinalIgnoreCase))
        {
            returnString = "Yes";
        }
        else
        {
            returnString = "No";
        }

        return returnString;
    }
}
