/*
 * Code-behind for a user control derived from BasePage; its Page_Load is empty, so it adds no
 * server-side logic of its own.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
using Raltatix.Web;

public partial class UserControls_Top : BasePage
{
    #region Protected Events
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion
}
