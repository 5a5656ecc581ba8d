/*
 * Shows every role of the current company with a checkbox and saves which roles may access one
 * resource, identified by the ID and type query strings. InitGridView loads the existing grants
 * into dvRoleAndResource before binding the roles, so RowDataBound can tick the roles already
 * granted. cmdStore_Click replaces the grants wholesale. It deletes every Sys_RoleAndResource row
 * for this type, resource and company, then inserts one row per ticked role.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


using Raltatix.Web;
using Raltatix.Tool;

public partial class UserControls_Common_GrantAccess : Raltatix.Web.BasePage
{
    #region Common

    private const string currentPagePermissionName = "";
    private string tableName = "Sys_RoleAndResource";
    /// <summary>
    /// OID
    /// </summary>
    public int iID { get { return Format.GetIntByObject(ViewState["iID"]); } set { ViewState["iID"] = value; } }

    /// <summary>
    /// 对应的配置 类型
    /// </summary>
    public string Type { get { return Format.GetStringByObject(ViewState["Type"]); } set { ViewState["Type"] = value; } }

    #endregion

    protected override void OnInit(EventArgs e)
    {
        // Access checks run before base initialisation, and the permission name passed is the
        // empty constant above.
        IsPermissionToVisit(currentPagePermissionName);
        IsTrialToVisit(cmdStore);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            SetGridViewWidth(gvList);

            if (Request.Params["ID"] != null)
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (Request.Params["type"] != null)
            {
                Type = Format.GetStringByObject(Request.Params["type"]);
            }
            // A missing or non-positive ID, or an empty type, sends the user to the error page.
            // Response.Redirect with one argument ends the response, so the grid is not loaded.
            if (iID <= 0 || Type.Length <= 0)
            {
                Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query strings have error."));
            }
            InitGridView();
        }
    }

    /// <summary>
    /// 角色权限分配的当前角色
    /// </summary>
    /// <param name="type"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    private System.Data.DataView GetRoleAndResource(string type, int id)
    {
        // Single quotes in the type are doubled so the value stays inside its SQL literal; for
        // example, a'b becomes a''b. The resource ID is compared as quoted text.
        string condition = string.Format("Type = '{0}' and Resource = '{1}' and CompanyID = {2}", type.Replace("'", "''"), id, PublicData.companyID);
        DataView dvData = GetDataViewFromDataSet(GetService.SelectByParameters("*", "Sys_RoleAndResource", condition));
        return dvData;
    }

    /// <summary>
    /// Filled by InitGridView just before binding and read by RowDataBound. It is null on requests
    /// that do not rebind.
    /// </summary>
    DataView dvRoleAndResource;

    /// <summary>
    /// 初始化GridView
    /// </summary>
    private void InitGridView()
    {
        dvRoleAndResource = GetRoleAndResource(Type, iID);

        DataView dvData = GetDataViewFromDataSet(GetService.Sys_Roles_GetByCompanyID(PublicData.companyID));
        // With no roles the grid is not bound and keeps its earlier rows.
        if (dvData != null && dvData.Count > 0)
        {
            dvData.Sort = GetSortingString();
            gvList.DataSource = dvData;
            gvList.DataBind();
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Only the rows now in the grid are considered. With none, there is nothing to save and
        // the existing grants are kept.
        int gridCount = gvList.Rows.Count;
        if (gridCount <= 0)
        {
            return;
        }

        if (iID <= 0 || Type.Length <= 0)
        {
            Response.Redirect(string.Format("~/Error.aspx?{0}={1}", "ERROR_MESSAGE", "Query strings have error."));
            return;
        }

        //Delete next
        string strConditionWhere = string.Format("Type = '{0}' and Resource = '{1}' and CompanyID = {2}", Type.Replace("'", "''"), iID, PublicData.companyID);

        // The delete runs first so that the inserts below become the complete set. If it reports
        // failure, nothing is inserted.
        bool result = GetService.DeleteByParameters(tableName, strConditionWhere);

        if (result)
        {
            //Add next
            Hashtable hash = new Hashtable();
            // One table is reused for every insert, and only RoleID changes from row to row.
            hash["Type"] = Type;
            hash["Operation"] = "YYYY";
            hash["IsAccess"] = true;
            hash["Resource"] = iID;
            hash["CompanyID"] = PublicData.companyID;

            bool saveResult = true;
            for (int i = 0; i < gridCount; i++)
            {
                // Each row's template must hold a CheckBox "cb" and a HiddenField "hid" carrying
                // the role ID.
                CheckBox cb = (CheckBox)gvList.Rows[i].FindControl("cb");
                if (cb.Checked)
                {
                    HiddenField hid = (HiddenField)gvList.Rows[i].FindControl("hid");
                    hash["RoleID"] = Format.GetIntByString(hid.Value);

                    int t = GetService.InsertByText(Sql.GetInsertSql(tableName, hash));
                    // A failed insert marks the save as failed, but the loop goes on. With three
                    // ticked roles and the second failing, the first and third are stored and the
                    // error alert is shown.
                    if (t <= 0)
                    {
                        if (saveResult)
                        {
                            saveResult = false;
                        }
                    }
                }
            }
            if (saveResult)
            {
                GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_successfully"));
            }
            else
            {
                GenerateClientAlerm(this.Page, "Some error happened.");
            }
        }
        else
        {
            GenerateClientAlerm(this.Page, ProjectTextFactory.GetValueByTag("save_unsuccessfully"));
        }
    }

    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");

            DataRowView dvData = e.Row.DataItem as DataRowView;
            if (dvData != null)
            {
                // The EnterpriseDBA role, matched case-insensitively, is always ticked, and the
                // grant lookup is skipped for it.
                if (Format.GetStringByObject(dvData["Name"]).Equals("EnterpriseDBA", StringComparison.OrdinalIgnoreCase))
                {
                    CheckBox cb = (CheckBox)e.Row.FindControl("cb");
                    cb.Checked = true;
                    return;
                }

                if (dvRoleAndResource != null)
                {
                    HiddenField hid = (HiddenField)e.Row.FindControl("hid");

                    // A linear search of the existing grants for this row's role ID, where the
                    // first match ticks the box.
                    for (int i = 0; i < dvRoleAndResource.Count; i++)
                    {
                        if (hid.Value.Trim() == Format.GetStringByObject(dvRoleAndResource[i]["RoleID"]))
                        {
                            CheckBox cb = (CheckBox)e.Row.FindControl("cb");
                            cb.Checked = true;
                            break;
                        }
                    }
                }
            }
        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Rebuilding reloads the grants as well, so ticks made before sorting are replaced by the
        // stored ones.
        GetSortingString(e.SortExpression);
        InitGridView();
    }
}
