/*
 * Edits one role in Sys_Roles. On the first request Page_Load reads the ID query parameter into
 * view state, loads the role and fills name and description. It makes the name read-only for the
 * built-in roles in defaultRole and sets up the Return button from the referrer. On postback
 * cmdStore_Click rejects a duplicate name and fills creator and company from the base page. It
 * then updates when iID is positive, or inserts and stores the returned ID.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Tool;
using Raltatix.Web;

public class UserControls_User_UC_RoleEdit : BasePage
{
    private string tableName = "Sys_Roles";
    private const string currentPagePermissionName = "";
    /// <summary>
    /// Leading and trailing commas let IndexOf match whole names only. ",RegularDBA," is found,
    /// while a role named "DBA" searches for ",DBA," and is not found.
    /// </summary>
    private string defaultRole = ",EnterpriseDBA,RegularDBA,GuestDBA,";

    protected TextBox txtName;
    protected TextBox txtDescription;
    protected Button cmdStore;
    protected HtmlInputButton cmdReturn;

	protected override void OnInit(EventArgs e)
	{
        IsPermissionToVisit(currentPagePermissionName, cmdStore);
		base.OnInit(e);
	}

	public int iID
	{
		get 
		{			
			// Without a stored value the ID is -1, so a page opened without an ID parameter takes
			// the insert path.
			if(ViewState["iID"] == null)
			{
				return -1;
			}
			else
			{
				return int.Parse(ViewState["iID"].ToString().Trim());
			}
		}
		set
		{
			ViewState["iID"] = value;
		}
	}

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            if (Request.UrlReferrer != null)
            {
                cmdReturn.Attributes.Add("onclick", "window.location.href='" + HttpUtility.JavaScriptStringEncode(Format.GetStringByObject(Request.UrlReferrer)) + "';");
            }
            else
            {
                cmdReturn.Value = "Close";
                cmdReturn.Attributes.Add("onclick", "self.close();");
            }

			if (Request.Params["ID"] != null)
			{
				iID = Format.GetIntByObject(Request.Params["ID"]);
			}
            
			//init controls
			if (iID > 0)
			{
				Raltatix.Data.Sys_Roles sysRoles = new Raltatix.Data.Sys_Roles();
				sysRoles.ID = iID;
                System.Data.DataView dvList = base.GetService.Sys_Roles_GetByPK(sysRoles).Tables[0].DefaultView;
				if (dvList != null && dvList.Count > 0)
				{
					txtName.Text = Format.GetStringByObject(dvList[0]["Name"]);
                    // The match is case-sensitive, so only the exact built-in names are locked.
                    if (defaultRole.IndexOf("," + txtName.Text + ",") > -1)
                    {
                        txtName.ReadOnly = true;
                    }

					txtDescription.Text = Format.GetStringByObject(dvList[0]["Description"]);	
				}
			}
		}
	}

	protected void cmdStore_Click(object sender, EventArgs e)
	{
        if (!Page.IsValid)
        {
            return;
        }

        Raltatix.Data.Sys_Roles sysRoles = new Raltatix.Data.Sys_Roles();
		// This is a case-insensitive name match against rows whose ID differs from iID or is not
		// positive. For a new role iID is -1, so every row with that name counts as a duplicate.
		DataView dv = base.GetDataViewFromDataSet(
            base.GetService.SelectByParameters("1", tableName, string.Format("upper(Name) = upper('{0}') and (ID <> {1} or ID <= 0)", Sql.FilterInsertString(txtName.Text.Trim()), iID)));
		if (dv != null && dv.Count > 0)
        {
            base.GenerateClientAlerm(this.Page, "Error: Data Already Exists.", false);
			return;
		}
		
		sysRoles.Name = txtName.Text.Trim();
		sysRoles.Description = txtDescription.Text.Trim();
		sysRoles.CreateUserID = base.UserID;
		sysRoles.CompanyID = base.CompanyID;

		if (iID > 0)
		{
			sysRoles.ID = iID;
            if (base.GetService.Sys_Roles_Update(sysRoles))
            {
                base.GenerateClientAlerm(ProjectTextFactory.GetValueByTag("update_successfully"));
            }
            else
            {
               base.GenerateClientAlerm(ProjectTextFactory.GetValueByTag("update_unsuccessfully"));
            }
		}
		else
		{
            // Storing the returned ID makes a second click update this role instead of inserting
            // it again.
            iID = base.GetService.Sys_Roles_Insert(sysRoles);
			if (iID > 0)
			{
                base.GenerateClientAlerm(ProjectTextFactory.GetValueByTag("insert_successfully"));
			}
			else
			{
                base.GenerateClientAlerm(ProjectTextFactory.GetValueByTag("insert_unsuccessfully"));
			}
		}
	}
}
