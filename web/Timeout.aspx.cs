/*
 * Clears the USER_LOING_SESSION entry on first load and exposes the isshow request value through
 * the protected isShow field.
 */
using System;

public partial class Timeout : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            isShow=Raltatix.Tool.Format.GetStringByObject(Request.Params["isshow"]);
            Session.Remove("USER_LOING_SESSION");
        }
    }
    protected string isShow=string.Empty;
}
