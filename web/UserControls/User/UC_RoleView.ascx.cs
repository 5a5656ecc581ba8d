/*
 * Shows one role read-only. On the first request it points the Return button at the referring
 * page, or turns it into a Close button when there is none. When an ID parameter is present, it
 * loads that role from Sys_Roles into the name and description labels.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Raltatix.Web;
using Raltatix.Tool;

public class UserControls_User_UC_RoleView : BasePage
{
    private const string currentPagePermissionName = "";

    protected Label lblName;
    protected Label lblDescription;
    protected HtmlInputButton cmdReturn;

	protected override void OnInit(EventArgs e)
	{
        // Only the permission name is passed; this page has no button to hand to the check.
        IsPermissionToVisit(currentPagePermissionName);
		base.OnInit(e);
	}

    /// <summary>
    /// Handles the Load event of the Page control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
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

            // Without an ID parameter the labels stay empty. The ID is not kept in view state
            // because no postback uses it.
            if (Request.Params["ID"] != null)
            {
                int itemId = Format.GetIntByObject(Request.Params["ID"]);
                Raltatix.Data.Sys_Roles sysRoles = new Raltatix.Data.Sys_Roles();
                sysRoles.ID = itemId;
                System.Data.DataView dv = base.GetService.Sys_Roles_GetByPK(sysRoles).Tables[0].DefaultView;

                if (dv != null && dv.Count > 0)
                {
                    lblName.Text = Format.GetStringByObject(dv[0]["Name"]);
                    lblDescription.Text = Format.GetStringByObject(dv[0]["Description"]);
                }
            }
        }
    }
}
