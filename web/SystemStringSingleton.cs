/*
 * Holds three file paths read once from application settings and mapped to physical server paths:
 * an error log and two notification mail files. The private constructor does the reading. The
 * Instance property creates the single object on first access under a lock and returns that same
 * object afterwards, so the paths come from whichever request context makes that first access.
 */
using System.Configuration;
using System.Web;

namespace Raltatix.Web
{
    /// <summary>
    /// 系统字符串单件类操作
    /// </summary>
    public sealed class SystemStringSingleton
    {
        private static readonly object padlock = new object();  //锁定线程
        private static SystemStringSingleton _instance;	        //类实例
        private string _logFilePath;	                        //错误日志路径
        private string _IssueEmailNotification;	                //Issue提醒邮件路径
        private string _ProjectEmailNotification;	            //Project提醒邮件路径

        /// <summary>
        /// 错误日志路径
        /// </summary>
        public string LogFilePath
        {
            get { return _logFilePath; }
            set { _logFilePath = value; }
        }

        /// <summary>
        /// Issue提醒邮件路径
        /// </summary>
        public string IssueEmailNotification
        {
            get { return _IssueEmailNotification; }
            set { _IssueEmailNotification = value; }
        }

        /// <summary>
        /// Project提醒邮件路径
        /// </summary>
        public string ProjectEmailNotification
        {
            get { return _ProjectEmailNotification; }
            set { _ProjectEmailNotification = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        private SystemStringSingleton()
        {
            // Any exception, such as a missing setting or no current HttpContext, is swallowed.
            // Paths set before the failure keep their values and the rest stay null, and because
            // the object is cached, the read is not retried.
            try
            {
                //获得错误日志文件路径
                string filePath = ConfigurationManager.AppSettings["ExceptionLog"];
                //获取到文件的全称（包括文件的路径名称）
                LogFilePath = HttpContext.Current.Server.MapPath(filePath);


                //获得Issue提醒邮件路径
                filePath = ConfigurationManager.AppSettings["IssueEmailNotification"];
                //获取到文件的全称（包括文件的路径名称）
                IssueEmailNotification = HttpContext.Current.Server.MapPath(filePath);


                //获得Project提醒邮件路径
                filePath = ConfigurationManager.AppSettings["ProjectEmailNotification"];
                //获取到文件的全称（包括文件的路径名称）
                ProjectEmailNotification = HttpContext.Current.Server.MapPath(filePath);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 类实例
        /// </summary>
        public static SystemStringSingleton Instance
        {
            get
            {
                // Every access takes the lock, not just the first, so two threads racing on first
                // use cannot build two instances.
                lock (padlock)
                {
                    if (_instance == null)
                    {
                        _instance = new SystemStringSingleton();
                    }
                    return _instance;
                }
            }
        }
    }
}
