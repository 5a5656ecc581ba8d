/*
 * HTTP module that redirects any request lacking the "USER_LOING_SESSION" session value to
 * Timeout.aspx, unless the path matches one of the excluded pages. It hooks AcquireRequestState,
 * the first point at which session state is available. Check tests the upper-cased path against
 * fixed substrings.
 */
using System;
using System.Web;

namespace Raltatix.Web
{
    public class RaltatixModule : IHttpModule
    {
        #region IHttpModule 成员

        /// <summary>
        /// 类初始化函数.
        /// </summary>
        /// <param name="application">
        /// Web 应用程序.
        /// </param>
        public void Init(HttpApplication application)
        {
            // 请求状态。
            application.AcquireRequestState +=
                new EventHandler(Application_AcquireRequestState);
        }

        /// <summary>
        /// 检查Session是否超时.
        /// </summary>
        private void Application_AcquireRequestState(object source, EventArgs e)
        {
            // On requests without session state, reading app.Session throws, and the empty catch
            // lets those requests through unchecked.
            try
            {
                HttpApplication app = (HttpApplication)source;
                // The path is upper-cased so the plain IndexOf tests below match regardless of
                // case.
                string strUrl = app.Request.Url.AbsolutePath.ToUpper();
                if (app.Session["USER_LOING_SESSION"] == null &&
                    Check(strUrl))
                {
                    // Passing true ends the response after the redirect.
                    app.Response.Redirect("~/Timeout.aspx", true);
                    app.Response.End();
                }
            }
            catch { }
        }

        /// <summary>
        /// 检查地址是否要排除.
        /// </summary>
        /// <param name="url">
        /// 地址.
        /// </param>
        /// <returns>
        /// 真则是，假则否.
        /// </returns>
        private bool Check(string url)
        {
            // Returns true, meaning a login is required, only when the path contains none of the
            // substrings. Matching is by substring, so any path containing "TEST" anywhere, such
            // as one under a CONTESTS folder, is excluded.
            bool result = false;

            if (url.IndexOf("UC_USERLOGIN") == -1 &&
                url.IndexOf("UC_USERREGISTER") == -1 &&
                url.IndexOf("FORGOTPASSWORD") == -1 &&
                url.IndexOf("FORGOTPASSWORDBYEMAIL") == -1 &&
                url.IndexOf("TEST") == -1 &&
                url.IndexOf("TIMEOUT.ASPX") == -1 &&
                url.IndexOf("LOGIN.ASPX") == -1 &&
                url.IndexOf("ERROR.ASPX") == -1 &&
                url.IndexOf("TEST.ASPX") == -1 &&
                url.IndexOf("TEST1.ASPX", StringComparison.OrdinalIgnoreCase) == -1 &&
                url.IndexOf("REGISTER.ASPX", StringComparison.OrdinalIgnoreCase) == -1 &&
                url.IndexOf("DeleteUsers.aspx", StringComparison.OrdinalIgnoreCase) == -1 &&
                url.IndexOf("RegisterUser.aspx", StringComparison.OrdinalIgnoreCase) == -1)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// The module holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}
