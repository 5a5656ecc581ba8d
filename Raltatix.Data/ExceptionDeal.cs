/*
 * Writes a caught exception to the log file named by the ExceptionLog app setting, resolved under
 * the web application's root folder. With no setting, the exception is not logged.
 */
using System;
using System.Web;
using System.Configuration;
using Raltatix.Tool;

namespace Raltatix.Data
{
    /// <summary>
    /// 程序集Fuzon.Data的异常处理的具体处理类，该类使用异常处理模式。
    /// </summary>
	public class ExceptionDeal : IExceptionDeal
	{
        /// <summary>
        /// 异常处理的具体方法。
        /// </summary>
        /// <param name="exp">异常对象</param>
        public void DealException(Exception exp)
        {
            string fileLog = ConfigurationManager.AppSettings["ExceptionLog"];

            if (!string.IsNullOrEmpty(fileLog))
            {
                // Leading '~' and '/' are stripped so Path.Combine does not treat the setting as a
                // rooted path. For example, "~/Logs/err.txt" becomes "Logs/err.txt" under the app
                // root.
                string fileName = System.IO.Path.Combine(HttpRuntime.AppDomainAppPath, fileLog.TrimStart('~', '/'));
                ExceptionLog.WriteLog(exp, fileName);
            }
        }
	}
}
