/*
 * Checks access under the "Report/DatabaseServerParameter" permission and, on first load, fills
 * ddlServer through WebOSServer.BindDropDownList, then inserts a "--" entry with an empty value at
 * the top.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Tool;

public partial class UserControls_Report_DatabaseServerParameter : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "Report/DatabaseServerParameter"; 
  
    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);       
    }

    #region Events
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Raltatix.Web.WebOSServer.BindDropDownList(ddlServer);
            ddlServer.Items.Insert(0, new ListItem("--", ""));
        }
    }
    
    protected void cmdDatabases_Click(object sender, EventArgs e)
    {
    }
    #endregion
}
