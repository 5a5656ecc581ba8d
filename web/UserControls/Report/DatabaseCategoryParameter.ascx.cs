/*
 * Checks the Report/DatabaseCategoryParameter permission during init, before base.OnInit runs, for
 * the database category report's parameter page.
 */
using System;
using Raltatix.Web;

public partial class UserControls_Report_DatabaseCategoryParameter : Raltatix.Web.BasePage
{
    #region Page / System

    private const string currentPagePermissionName = "Report/DatabaseCategoryParameter";

    #region Base Method

    protected override void OnInit(EventArgs e)
    {
        IsPermissionToVisit(currentPagePermissionName);

        base.OnInit(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
        }
    }

    #endregion

    #endregion

    protected void cmdDatabases_Click(object sender, EventArgs e)
    {
    }
}
