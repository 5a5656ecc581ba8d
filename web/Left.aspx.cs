/*
 * Fills the menu tree and the name labels for a signed-in user, and sends anyone without a
 * USER_LOING_SESSION session entry to Login.aspx.
 */
using System.Web.UI.WebControls;
using System.Web.UI;
using System;
using System.Configuration;

public partial class Left : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if(null==Session["USER_LOING_SESSION"])
        {
            // Passing true ends the response, so the rest of Page_Load never runs for a missing
            // session.
            Response.Redirect("Login.aspx",true);
        }
        if (!IsPostBack)
        {
 
            //获得菜单文件配置
             string MenuFilePath = ConfigurationManager.AppSettings["menu"];
             // A blank menu setting stops here, leaving the menu and the labels empty.
             if(MenuFilePath.Trim().Length<=0)
             {
                    return;
             }
             string mapfile = Server.MapPath(MenuFilePath);
            
            //创建菜单对象
            Raltatix.Tool.Menu _M = new Raltatix.Tool.Menu(mapfile);

            //取出用户对象
            Raltatix.Web.User u = Raltatix.Web.User.GetUser(Session);
           
            _M.SetMenu(dvMenu,u.UserID, true);//没有子菜单的生成连接            
            // Each label shows the named property of the user read from the session.
            lblFirstName.Text=u.GetUserProperty("FirstName");
            lblLastName.Text=u.GetUserProperty("LastName");
            lblLoginName.Text=u.GetUserProperty("LoginName");
        }
    }
}
