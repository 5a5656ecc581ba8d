/*
 * Code-behind for a user control whose only handler, Page_Load, is empty, so it runs no
 * server-side logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class UserControls_Bottom : System.Web.UI.UserControl
{
    #region Protected Events
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion
}
