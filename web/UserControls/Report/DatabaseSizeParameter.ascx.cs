/*
 * Query form for the database size report; its only behaviour is the permission check for
 * "Report/DatabaseSizeParameter", made during initialization before the base class's init runs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Bll;
using Raltatix.Web;
using Microsoft.Reporting.WebForms;

/// <summary>
///Description：查询的条件录入界面
///</summary>
public partial class UserControls_Report_DatabaseSizeParameter : BasePage
{
    private const string currentPagePermissionName = "Report/DatabaseSizeParameter";

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);
        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    
    protected void cmdDatabases_Click(object sender, EventArgs e)
    {
    }
}
