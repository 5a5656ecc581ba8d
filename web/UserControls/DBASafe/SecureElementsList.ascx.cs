/*
 * Lists FZ_SecureElements rows in a paged, sortable GridView, with a link to each row's database,
 * application or server and a delete column. BindGridView runs one SQL query joined to the
 * database detail, DBMS type, server and application tables. The query is limited to the ViewState
 * DatabaseDetailID when one is positive; the system type dropdown is then applied as a DataView
 * RowFilter, along with the base sort string. Paging, sorting, searching and deleting all rebind
 * through it. As rows are created, the encrypted element columns are decrypted in the bound
 * DataRowView and a link is built; as rows are bound, they get mouse handlers and a delete
 * confirmation, or the delete column is hidden.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Web;
using Raltatix.Tool;


public partial class UserControls_DBASafe_SecureElementsList : Raltatix.Web.BasePage
{

   protected ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)this.Context.ApplicationInstance;
        }
    }

    /// <summary>
    /// Target of cmdAdd_Click.
    /// </summary>
    private readonly string addUrl = "~/Content.aspx?Page=DBASafe/SecureElementsEdit";
    
    /// <summary>
    /// Used only for deletes; the select names FZ_SecureElements directly.
    /// </summary>
    private string tableName = "FZ_SecureElements";
    private const string currentPagePermissionName = "DBASafe/SecureElementsList";
    /// <summary>
    /// May be overwritten by the permission check, and decides in gvList_RowDataBound whether rows
    /// can be deleted.
    /// </summary>
    private bool isDelete = true;

    protected override void OnInit(EventArgs e)
    {

        base.IsPermissionToVisit(currentPagePermissionName, this.cmdAdd, ref isDelete);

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

    protected void Page_Load(object sender, EventArgs e)
    {
        //Event binding
        gvList.PageIndexChanging += new GridViewPageEventHandler(this.gvList_PageIndexChanging);
        // The handlers are attached on every request, not only the first, so they are in place for
        // postback rebinds.
        gvList.RowCreated += new GridViewRowEventHandler(this.gvList_RowCreated);

        if (!this.Page.IsPostBack)
        {
            base.SetGridViewWidth(gvList);//Fixed GridView Width

            gvList.AllowPaging = true;
            gvList.PageSize = base.GetPageSize();
            gvList.PagerSettings.PageButtonCount = base.GetPageCount();
            
            // Stored in ViewState so that later rebinds keep the same filter.
            if (Request.Params["DatabaseDetailID"] != null && Request.Params["DatabaseDetailID"] != string.Empty)
            {
                DatabaseDetailID = Raltatix.Tool.Format.GetIntByObject(Request.Params["DatabaseDetailID"]);
            }
            
            BindGridView();
        }
    }

    void gvList_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // On postbacks rows can be recreated from ViewState without a data item, which is why
        // drView is null-checked.
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            DataRowView drView = e.Row.DataItem as DataRowView;
            
            if (drView != null)
            {
                // The encrypted value is replaced inside the row view before the row's fields are
                // bound, so the grid shows decrypted text.
                drView["SecureElement01"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement01"]));
                drView["SecureElement02"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement02"]));
                drView["SecureElement03"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement03"]));
                drView["SecureElement04"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement04"]));
                drView["SecureElement05"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement05"]));
                drView["SecureElement06"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement06"]));
                drView["SecureElement07"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement07"]));
                drView["SecureElement08"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement08"]));
                drView["SecureElement09"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement09"]));
                drView["SecureElement10"] = StringSecurity.DecryptString(Format.GetStringByObject(drView["SecureElement10"]));
                drView["Notes"] = GetPromptString(drView["Notes"], "Notes");
                
                
                HyperLink hl = e.Row.FindControl("hl") as HyperLink;
                if(hl != null)
                {
                    // The link only runs page script with the URL built below.
                    hl.NavigateUrl = "javascript: void(0);";
                    
                    string systemType = Format.GetStringByObject(drView["SystemType"]);
                    string url = string.Empty;
                    
                    // Each type points at its own view page and key. For example, Server with
                    // ServerID 7 gives "...UC_OSServerView&ServerID=7". Other leaves url empty,
                    // and an unlisted type also leaves the link text unchanged.
                    switch (systemType)
                    {
                        case "Database":
                            url = string.Format("Content.aspx?Page=DatabaseManagement/DatabaseDetailView&ID={0}",drView["DatabaseDetailID"]);
                            hl.Text = systemType;
                            break;
                       
                        case "Application":
                            url = string.Format("Content.aspx?Page=APP_Database_Server/Application/UC_ApplicationView&ID={0}",drView["ApplicationID"]);
                            hl.Text = systemType;
                            break;
                        
                        case "Server":
                            url = string.Format("Content.aspx?Page=APP_Database_Server/Servers/UC_OSServerView&ServerID={0}",drView["ServerID"]);
                            hl.Text = systemType;
                            break;
                        
                        case "Other":
                            hl.Text = systemType;
                            break;
                    }
                     // For Other the script is called with an empty string.
                     hl.Attributes.Add("onclick", string.Format("SystemType('{0}')",url));
                }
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
        #region Condition
        
        // The always-true start lets optional filters be appended with " and ".
        string conditionText = @" 1 = 1 ";

        // Index 0 means no type filter.
        if (ddlSystemType.SelectedIndex > 0)
        {
            conditionText += string.Format(" and SystemType = '{0}'", ddlSystemType.SelectedValue);
        }
        
        #endregion

        // OS_Server is joined twice: dbser is the database's server, exposed as DataServerName,
        // and ser is the record's own server. The where clause is added only when DatabaseDetailID
        // is positive.
        string sql = string.Format(
            @"
select 
saf.*,det.InstanceName, det.DatabaseName,typ.DBVendor,typ.DBMS,
dbser.ServerName DataServerName,dbser.ServerID,
ser.ServerName, app.ApplicationName
from 
FZ_SecureElements saf left join DB_DatabaseDetail det on saf.DatabaseDetailID = det.ID
left join DB_DBMSType typ on det.DBMSTypeID = typ.ID 
left join OS_Server dbser on dbser.ServerID = det.ServerNameID
left join OS_Server ser on ser.ServerID = saf.ServerID
left join APP_Applications app on app.APPID = saf.ApplicationID
{0}
",
DatabaseDetailID > 0 ? " where saf.DatabaseDetailID = " + DatabaseDetailID : string.Empty);

        DataView dv = base.GetDataViewFromDataSet(GetService.SelectByText(sql));
           
        if (dv != null)
        {
            // Type filtering and sorting happen on the DataView in memory, not in SQL.
            dv.RowFilter = conditionText;
            dv.Sort = GetSortingString();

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
        // The key is read by row index on the current page.
        int iID = Format.GetIntByObject(gvList.DataKeys[e.RowIndex].Value);
        
        // On failure the grid is left as it is and no message is shown.
        if (GetService.DeleteByParameters(tableName, "ID = " + iID))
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
            // A double click opens the edit page for the row's key.
            e.Row.Attributes.Add("ondblclick ", string.Format("RowDBClickByMouse('Content.aspx?page=DBASafe/SecureElementsEdit&ID={0}')",
                gvList.DataKeys[e.Row.RowIndex].Value));
            // The last column is taken to be the delete column. The number in the prompt is the
            // 1-based position on the current page, so the third row reads "NO. 3" on any page.
            if (isDelete == true) { e.Row.Cells[gvList.Columns.Count - 1].Attributes.Add("onclick", "javascript:return confirm('Are you sure to delete NO. " + (e.Row.RowIndex + 1) + "?')"); }
            else { gvList.Columns[gvList.Columns.Count - 1].Visible = false; }
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // The new sort expression goes to the base class; the return value is not used, and
        // BindGridView reads the sort through the parameterless overload.
        GetSortingString(e.SortExpression);

        BindGridView();
    }
    protected void cmdSearch_Click(object sender, EventArgs e)
    {
        // Rebinds using the dropdown's current type filter.
        BindGridView();
    }
}
