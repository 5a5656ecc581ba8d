/*
 * Parameter form for database growth tracking. After the page permission check, the first load
 * binds the database vendor list and inserts a "--" entry with value "0" at index 0.
 */
using System;

using Raltatix.Web;

public partial class UserControls_Report_DatabaseGrowthTrackingParameter : BasePage
{
    private const string currentPagePermissionName = "Report/DatabaseGrowthTrackingParameter";

    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            WebDBMSType.BindDropDownList(this.ddlDBVendor, "ID", true);
            this.ddlDBVendor.Items.Insert(0, new System.Web.UI.WebControls.ListItem("--", "0"));
        }
    }

    protected void cmdDatabases_Click(object sender, EventArgs e)
    {

    }
}
