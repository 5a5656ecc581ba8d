/*
 * Parameter form for a database storage type report. Its only active step is the page permission
 * check in OnInit, which runs before base initialization.
 */
using System;

using Raltatix.Web;

public partial class UserControls_Report_DatabaseStorageTypeParameter : BasePage
{
    private const string currentPagePermissionName = "Report/DatabaseStorageTypeParameter";

    protected override void OnInit(EventArgs e)
    {
        base.IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {

        }
    }

    protected void cmdDatabases_Click(object sender, EventArgs e)
    {

    }
}
