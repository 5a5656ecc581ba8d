/*
 * Logout page: the first load makes the response uncacheable, sets up the return button, and sends
 * anyone without a session to Timeout.aspx. The logout button removes the session entry and
 * redirects there as well.
 */
using System.Web.UI;
using System;

public partial class Logout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            //安全登出
            Response.Buffer=true;
            // An expiry in the past plus no-cache keeps the browser from showing a stored copy of
            // this page later.
            Response.ExpiresAbsolute=DateTime.Now.AddSeconds(-1);
            Response.Expires=0;
            Response.CacheControl="no-cache";

            // With a referrer, the button goes to Default.aspx; otherwise it closes the window.
            if(null!=Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick","window.location.href='Default.aspx';");
            }
            else
            {
                cmdReturn.Value="Close";
                cmdReturn.Attributes.Add("onclick","self.close();");
            }

            if(null==Session["USER_LOING_SESSION"])
            {
                Response.Redirect("Timeout.aspx?isshow=false",true);
            }
        }
    }

    protected void cmdLogout_Click(object sender, System.EventArgs e)
    {
        Session.Remove("USER_LOING_SESSION");
        Response.Redirect("Timeout.aspx?isshow=false",true);
    }
}
