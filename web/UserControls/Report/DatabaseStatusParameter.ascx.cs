/*
 * Parameter page for a database status report; it only checks access under
 * "Report/DatabaseStatusParameter", and both its first-load branch and its button handler are
 * empty.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Web;
using Raltatix.Web.UserControls;

public partial class UserControls_Report_DatabaseStatusParameter : Raltatix.Web.BasePage
{
    private const string currentPagePermissionName = "Report/DatabaseStatusParameter";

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
    protected void cmdDatabases_Click(object sender, EventArgs e)
    {
    }
}
