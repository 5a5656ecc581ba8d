/*
 * Parameter form for a database-by-application report. After the page permission check, the first
 * load fills the application list and puts a "--" entry with an empty value at the top.
 */
using System;

using Raltatix.Web;

public partial class UserControls_Report_DatabaseApplicationParameter : BasePage
{
    private const string currentPagePermissionName = "Report/DatabaseApplicationParameter";

    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            WebAPP_Applications.BindDropDownList(this.ddlApplication);
            this.ddlApplication.Items.Insert(0, new System.Web.UI.WebControls.ListItem("--", ""));
        }
    }

    protected void cmdDatabases_Click(object sender, EventArgs e)
    {

    }
}
