/*
 * When there is a referrer, the return button sends the browser back to it; the URL is
 * JavaScript-encoded because it sits inside a quoted script literal.
 */
using System;
using System.Web;

public partial class GrabLocalDBInfo : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (null != Request.UrlReferrer)
        {
            btReturn.Attributes.Add("onclick","window.location.href='"+HttpUtility.JavaScriptStringEncode(Request.UrlReferrer.ToString())+"';");
        }
    }
}
