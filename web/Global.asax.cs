/*
 * Runs the site's startup and shutdown hooks. At startup it reads the DateTimeAlert path from
 * appSettings, maps it to a physical path, builds the alert, registers two activity objects and
 * starts it, then binds permission data and initializes system roles for PublicData.companyID. At
 * shutdown it stops that alert, and at session end it clears two login-related session keys.
 */
using Raltatix.Tool;
using Raltatix.Web;
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;

namespace ASP
{
    public class global_asax : System.Web.HttpApplication
    {

        /// <summary>
        /// Assigned only in Application_Start; it stays null if startup throws before the
        /// constructor returns, which is why Application_End checks it.
        /// </summary>
        DateTimeAlert dateTimeAlert;

        void Application_Start(object sender, EventArgs e)
        {
            // 在应用程序启动时运行的代码
            var systemStringSingleton = SystemStringSingleton.Instance;

            string filePath = Format.GetStringByObject(ConfigurationManager.AppSettings["DateTimeAlert"]);
            // The appSettings value is a virtual path, so MapPath turns it into a server file path
            // before it reaches DateTimeAlert.
            string dateTimeMapPath = System.Web.HttpContext.Current.Server.MapPath(filePath);
            this.dateTimeAlert = new DateTimeAlert(dateTimeMapPath);
            // Both activity objects are registered before Start is called.
            this.dateTimeAlert.Register(new WebILFollowUpActivities());
            this.dateTimeAlert.Register(new WebCOProjectActivities());
            this.dateTimeAlert.Start();
            Permission p = new Permission();
            p.BindData();
            //初始化系统角色
            Web_Sys_Roles bll = new Web_Sys_Roles();
            bll.InitSystemRoles(PublicData.companyID);
        }

        void Application_End(object sender, EventArgs e)
        {
            if (this.dateTimeAlert != null)
            {
                this.dateTimeAlert.Stop();
            }
            //  在应用程序关闭时运行的代码

        }

        void Application_Error(object sender, EventArgs e)
        {
            // 在出现未处理的错误时运行的代码

        }

        void Session_Start(object sender, EventArgs e)
        {
            // 在新会话启动时运行的代码

        }

        void Session_End(object sender, EventArgs e)
        {
            // 在会话结束时运行的代码。 
            // 注意: 只有在 Web.config 文件中的 sessionstate 模式设置为
            // InProc 时，才会引发 Session_End 事件。如果会话模式设置为 StateServer 
            // 或 SQLServer，则不会引发该事件。
            Session.Remove("USER_LOING_SESSION");//清空用户登录验证session
            Session.Remove("UserInfo"); //清空当前用户登录session
        }

    }
}
