using System;
using System.Web;


namespace Raltatix.Tool
{
    /// <summary>
    /// Paths 的摘要说明
    /// </summary>
    public class Paths
    {
        /*
         *
         * localhost/TestAPP/1.aspx?id=100
         * Request.ApplicationPath                      /TestAPP
         * Server.MapPath(Request.ApplicationPath)      d:/InetPub/wwwroot/TestAPP
         * Server.MapPath(".")                          d:/InetPub/wwwroot/TestAPP
         * Server.MapPath("")                           d:/InetPub/wwwroot/TestAPP
         * Request.Url.AbsoluteUri                      http://localhost/TestAPP/1.aspx?id=100
         * Request.Url.AbsolutePath                     /TestApp/1.aspx
         * 
         * Request.ApplicationPath 将返回应用程序的虚拟路径
         * Server.MapPath(Request.ApplicationPath) 将返回上述虚拟路径对应的物理路径
         * Server.MapPath(".") 或 Server.MapPath("") 的结果与 Server.MapPath(Request.ApplicationPath) 的结果相同。
         */

        /// <summary>
        /// 获取 应用程序根目录的 虚拟路径 字符串，
        /// 如果程序部署在根目录下范湖数值为 ""，如果在子目录下返回 形如 “/subappname” 类型的字符串
        /// </summary>
        public static string ApplicationPath()
        {
            // Requires an active request, since HttpContext.Current is null outside one. At the
            // site root ApplicationPath is "/", which becomes "". "/TestAPP" is returned
            // unchanged.
            string retValue = HttpContext.Current.Request.ApplicationPath;
            if (retValue.Length == 1)
            {
                retValue = "";
            }
            return retValue;
        }

        /// <summary>
        /// 获取 应用程序的 根目录，
        /// 如 http://localhost/subappname     则会返回 http://localhost/subappname
        /// 如 http://localhost/                则会返回 http://localhost
        /// </summary>
        public static string AllApplicationPath()
        {
            HttpRequest request = HttpContext.Current.Request;
            int nLastPos = request.Url.AbsoluteUri.LastIndexOf(request.Url.AbsolutePath);
            string strRetValue = request.Url.AbsoluteUri.Substring(0, nLastPos) + request.ApplicationPath;
            if (strRetValue.Length == 1)
            {
                strRetValue = "";
            }
            return strRetValue;
        }

        /// <summary>
        /// 获取当前路径的 物理 路径
        /// </summary>
        public static string CurrentPath()
        {
            // MapPath(".") resolves against the current request's directory, and the result is
            // lowercased.
            string tempStr = HttpContext.Current.Server.MapPath(".").ToLower();
            if (tempStr.Length == 1)
            {
                tempStr = "";
            }
            return tempStr;
        }

        /// <summary>
        /// 获取 应用程序根目录的 物理 路径 字符串，
        /// 如果程序部署在根目录下范湖数值为 ""，如果在子目录下返回 形如 “说有子目录在整个路径中部分” 类型的字符串
        /// </summary>
        public static string RootPath()
        {
            // Maps the application's virtual root to its physical folder, lowercased.
            string tempStr = HttpContext.Current.Server.MapPath(HttpContext.Current.Request.ApplicationPath).ToLower();
            if (tempStr.Length == 1)
            {
                tempStr = "";
            }
            return tempStr;
        }

        public Paths()
        {
        }

    }
}
