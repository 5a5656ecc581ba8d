/*
 * Assigns roles to a user through a grid of the company's roles with a checkbox per row, ticking
 * the roles the user already holds. On first load the user ID comes from the request; on the store
 * and cmdGetRoles postbacks it is read from hidUserID into the view-state iID. InitGridView loads
 * the user's current roles into dvRoleAndUser before binding, and gvList_RowDataBound reads that
 * view while each row is created. Saving removes all of the user's role links and then inserts one
 * link for each checked row.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Data;
using Raltatix.Web;

public partial class UserControls_User_UC_SetRoleToUser : BasePage
{
    private const string currentPagePermissionName = "System/UC_SetRoleToUser";

    /// <summary>
    /// View-state record ID; -1 when unset.
    /// </summary>
    public int iID
    {
        get
        {
            if (ViewState["iID"] == null)
            {
                return -1;
            }
            return int.Parse(ViewState["iID"].ToString().Trim());
        }
        set
        {
            ViewState["iID"] = value;
        }
    }

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);
        // Trial check receives cmdStore after the permission check and before base initialisation.
        IsTrialToVisit(cmdStore);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            txtUserName.Attributes.Add("ReadOnly", "ReadOnly");
            SetGridViewWidth(gvList);

            if ((Request.Params["ID"] != null))
            {
                iID = Format.GetIntByObject(Request.Params["ID"]);
            }
            if (iID > 0)
            {
                // The postback handlers read the user ID from this hidden field, not from the
                // request.
                hidUserID.Value = iID.ToString();

                InitUserInfo();
            }
            // Binds the role grid even when no user ID was given.
            InitGridView();
        }
    }
    private void InitUserInfo()
    {
        Sys_Users userInfo = new Sys_Users();
        userInfo.ID = iID;

        DataView dv = GetService.Sys_Users_GetByPK(userInfo).Tables[0].DefaultView;
        if (dv != null && dv.Count > 0)
        {
            // Shows the user's names with a link that opens the profile view for this ID.
            lblUserInfo.Text = string.Format(" Username: <u>{0} {1}</u>; <a href=\"#\" onclick='OpenUrl(\"Content.aspx?page=UC_PersonalProfileView&amp;ID={2}\")'><u>More..</u></a>", dv[0]["FirstName"], dv[0]["LastName"], iID);
        }
    }

    /// <summary>
    /// Set by InitGridView just before DataBind so row binding can tick held roles; not kept in
    /// view state, so it is null on postbacks until InitGridView runs again.
    /// </summary>
    protected DataView dvRoleAndUser;
    private DataView GetRoleAndUser()
    {
        Sys_RoleAndUser roleAndUser = new Sys_RoleAndUser();
        roleAndUser.UserID = iID;
        DataView dv = GetService.Sys_RoleAndUser_GetByUserID(roleAndUser).Tables[0].DefaultView;
        return dv;
    }

    private void InitGridView()
    {
        dvRoleAndUser = GetRoleAndUser();
        DataView dv = GetService.Sys_Roles_GetByCompanyID(CompanyID).Tables[0].DefaultView;
        if (dv != null && dv.Count > 0)
        {
            // The grid is rebound only when the company has roles; otherwise it keeps its previous
            // rows.
            dv.Sort = GetSortingString();
            gvList.DataSource = dv;
            gvList.DataBind();
        }
    }

    protected void cmdStore_Click(object sender, EventArgs e)
    {
        // Rows come from the grid as restored on postback; an empty grid means nothing is saved.
        int count = gvList.Rows.Count;
        if (count <= 0)
        {
            return;
        }
        iID = Format.GetIntByString(hidUserID.Value);
        if (iID <= 0)
        {
            GenerateClientAlerm("There is not any user.");
            return;
        }
        InitUserInfo();

        ArrayList arrRoleIDs = new ArrayList();

        // Collects the trimmed hidden role ID of each checked row, read from the "cb" and "hid"
        // template controls.
        for (int i = 0; i < count; i++)
        {
            CheckBox cbCheck = (CheckBox)gvList.Rows[i].FindControl("cb");
            if (cbCheck.Checked)
            {
                HiddenField hidID = (HiddenField)gvList.Rows[i].FindControl("hid");
                arrRoleIDs.Add(hidID.Value.Trim());
            }
        }

        bool isInsertSucess = true;

        Sys_RoleAndUser roleAndUser = new Sys_RoleAndUser();
        roleAndUser.UserID = iID;
        roleAndUser.CompanyID = CompanyID;

        // The inserts run only if the delete returns true. A failed insert stops the loop, so with
        // three roles checked and the second failing, only the first is linked. If the delete
        // fails, no alert is shown.
        if (GetService.Sys_RoleAndUser_DeleteByUserID(roleAndUser))
        {
            for (int i = 0; i < arrRoleIDs.Count; i++)
            {
                roleAndUser.RoleID = Format.GetIntByObject(arrRoleIDs[i]);
                if (GetService.Sys_RoleAndUser_Insert(roleAndUser) <= 0)
                {
                    WriteLog("Set roles to users unsuccessfully!");
                    GenerateClientAlerm(ProjectTextFactory.GetValueByTag("insert_unsuccessfully"));
                    isInsertSucess = false;
                    break;
                }
            }

            if (isInsertSucess)
            {
                GenerateClientAlerm(ProjectTextFactory.GetValueByTag("insert_successfully"));
            }
        }
    }
    protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            e.Row.Attributes.Add("onclick", "RowClickByMouse(this)");
            e.Row.Attributes.Add("onmouseout", "RowOutByMouse(this)");
            e.Row.Attributes.Add("onmouseover", "RowOverByMouse(this)");

            // Scans every role the user holds, comparing the row's hidden value with RoleID as
            // strings, and stops at the first match.
            if (dvRoleAndUser != null)
            {
                HiddenField hidID = (HiddenField)e.Row.FindControl("hid");
                for (int i = 0; i < dvRoleAndUser.Count; i++)
                {
                    if (hidID.Value.Trim() == Format.GetStringByObject(dvRoleAndUser[i]["RoleID"]))
                    {
                        CheckBox cb = (CheckBox)e.Row.FindControl("cb");
                        cb.Checked = true;
                        return;
                    }
                }
            }

        }
    }

    protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
    {
        // Passes the clicked column to GetSortingString, then rebinds so InitGridView applies the
        // sort.
        GetSortingString(e.SortExpression);
        InitGridView();
    }
    protected void cmdGetRoles_Click(object sender, EventArgs e)
    {
        // Reloads the user label and role ticks for the ID in hidUserID without saving anything.
        iID = Format.GetIntByString(hidUserID.Value);
        InitUserInfo();
        InitGridView();
    }
}
