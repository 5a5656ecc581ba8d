/*
 * Shows the ERROR_MESSAGE request value, HTML-encoded, or a fixed text when it is empty. The
 * return button runs ReLogin() when there is a referrer and otherwise closes the window.
 */
using System.Web.UI;
using System;

public partial class Error : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
       
            if(null!=Request.UrlReferrer)
            {
                cmdReturn.Attributes.Add("onclick","ReLogin();");
            }
            else
            {
                cmdReturn.Value="Close";
                cmdReturn.Attributes.Add("onclick","self.close();");
            }

            // Request.Params searches the query string, form, cookies and server variables, so the
            // message may come from any of them.
            string _ErrorMessage=Raltatix.Tool.Format.GetStringByObject(Request.Params["ERROR_MESSAGE"]);
            if(_ErrorMessage.Length>0)
            {
                lblError.Text=Server.HtmlEncode(_ErrorMessage);
            }
            else
            {
                lblError.Text="Unknown error!";
            }
        }
    }
}
