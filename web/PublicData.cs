/*
 * Gathers static helpers that the web layer shares. It holds string constants, a navigation-link
 * struct and a date-picker struct whose shorter constructors fill in defaults, fixed ids and
 * format strings. It also gives access to the session user and a new Service instance, and
 * resolves upload paths from the UploadFile app setting. SaveFile writes an uploaded file under a
 * directory, and the WriteLog overloads hand exceptions or messages to ExceptionLog at a path from
 * the ExceptionLog setting. The enums at the end set numeric codes, so reordering their members
 * changes the values they map to.
 */
using System;
using System.Web;
using System.Configuration;
using System.IO;

using Raltatix.Tool;
using Raltatix.Service;

namespace Raltatix.Web
{
    public class PublicData
    {
        /// <summary>
        /// Each constant's value is the same as its own name, so renaming the constant does not
        /// change the key string unless the value is also edited.
        /// </summary>
        public const string USER_LOING_SESSION = "USER_LOING_SESSION";
        public const string ERROR_MESSAGE = "ERROR_MESSAGE";
        public const string NewUserOfAdmin = "NewUserOfAdmin";
        public const string SORT_STRING = "SORT_STRING";
        public const string AUTO_RUN = "AUTO_RUN";
        public const string UPLOAD_DATABASE = "UPLOAD_DATABASE";
        public const string IMPORT_DATA = "IMPORT_DATA";

        #region INTERNAL STRUCT
        /// <summary>
        /// 导航条链接对象
        /// </summary>
        public struct Navigate
        {
            public string text;    //超链接显示文本 
            public string url;    //超链接地址 
            public string target;  //激活方式 
            public string css;     //css样式
            public bool isLink;    //是超链接 

            /// <summary>
            /// Sets every field; the shorter constructors below default css, target and isLink.
            /// </summary>
            public Navigate(string text, string url, string target, string css, bool isLink)
            {
                this.text = text;
                this.url = url;
                this.target = target;
                this.css = css;
                this.isLink = isLink;
            }
            /// <summary>
            /// Always makes a link, with isLink true.
            /// </summary>
            public Navigate(string text, string url, string target, string css)
            {
                this.text = text;
                this.url = url;
                this.target = target;
                this.css = css;
                this.isLink = true;
            }
            /// <summary>
            /// Links built this way get the NavigateBarLinkCss class.
            /// </summary>
            public Navigate(string text, string url, string target)
            {
                this.text = text;
                this.url = url;
                this.target = target;
                this.css = "NavigateBarLinkCss";
                this.isLink = true;
            }
            /// <summary>
            /// Opens in the same frame, with target "_self", and uses the link CSS class.
            /// </summary>
            public Navigate(string text, string url)
            {
                this.text = text;
                this.url = url;
                this.target = "_self";
                this.css = "NavigateBarLinkCss";
                this.isLink = true;
            }
            /// <summary>
            /// Makes a plain text entry: empty url and target, the NavigateBarUnlinkCss class and
            /// isLink false.
            /// </summary>
            public Navigate(string text)
            {
                this.text = text;
                this.url = "";
                this.target = "";
                this.css = "NavigateBarUnlinkCss";
                this.isLink = false;
            }
        }

        /// <summary>
        /// 时间文本输入框
        /// </summary>
        public struct DateTextBox
        {
            public string inputFieldID;   //控件ID
            public string format;        //日历格式
            public string imgButton;       //打开日历按钮
            public bool isShowTime;      //显示时间 
            public bool isSingleClick;    //单击插入日历框 
            /// <summary>
            /// Sets how many months the calendar shows; the shorter constructors use 1.
            /// </summary>
            public int step;              //月份显示数,默认值为１

            public DateTextBox(string inputFieldID, string format, string imgButton, bool isShowTime, bool isSingleClick, int step)
            {
                this.inputFieldID = inputFieldID;
                this.format = format;
                this.imgButton = imgButton;
                this.isShowTime = isShowTime;
                this.isSingleClick = isSingleClick;
                this.step = step;
            }
            /// <summary>
            /// Uses the date-only format "%m-%d-%Y" (month, day, four-digit year), while isShowTime
            /// is still taken from the caller.
            /// </summary>
            public DateTextBox(string inputFieldID, string imgButton, bool isShowTime)
            {
                this.inputFieldID = inputFieldID;
                this.format = "%m-%d-%Y";
                this.imgButton = imgButton;
                this.isShowTime = isShowTime;
                this.isSingleClick = false;
                this.step = 1;
            }
            /// <summary>
            /// Adds hours and minutes to the format and always turns isShowTime on.
            /// </summary>
            public DateTextBox(string inputFieldID, string imgButton)
            {
                this.inputFieldID = inputFieldID;
                this.format = "%m-%d-%Y %H:%M";
                this.imgButton = imgButton;
                this.isShowTime = true;
                this.isSingleClick = false;
                this.step = 1;
            }
        }
        #endregion

        /// <summary>
        /// Fixed at 1 and read-only at run time, so any change requires rebuilding.
        /// </summary>
        public static readonly int ProductType = 1;
        public static readonly int companyID = 1;

        /// <summary>
        /// Holds a length limit of 50 for notes.
        /// </summary>
        public static readonly int noteMaxLenght = 50;

        public static string CommonFormatDatetimeString
        {
            // A .NET custom format, with month first, then day, then a four-digit year, joined by
            // dashes.
            get { return "MM-dd-yyyy"; }
        }

        public static string CommonFormatTimeString
        {
            // Uses a 24-hour clock with seconds.
            get { return "HH:mm:ss"; }
        }

        public static User GetUser
        {
            get
            {
                // Reads the user from the current request's session on each access, so it works
                // only while HttpContext.Current exists.
                return User.GetUser(HttpContext.Current.Session);
            }
        }
        public static Service.Service GetService
        {
            get
            {
                // Each access builds a new Service, with no caching between calls.
                return new Service.Service();
            }
        }
        /// <summary>
        /// Maps the UploadFile setting to a physical path that always ends in a backslash. For
        /// example, "~/Upload" becomes the mapped folder plus "\\". An empty setting skips mapping
        /// and gives just "\\".
        /// </summary>
        public static string UploadFilePath
        {
            get
            {
                string strPath = string.Empty;
                string s = ConfigurationManager.AppSettings["UploadFile"];

                if (s.Length > 0)
                {
                    strPath = HttpContext.Current.Server.MapPath(s);
                }
                if (!strPath.EndsWith("\\"))
                {
                    strPath += "\\";
                }
                return strPath;
            }
        }

        public static string VirtualUploadFilePath
        {
            get
            {
                return ConfigurationManager.AppSettings["UploadFile"];
            }
        }
        /// <summary>
        /// Swaps every "~" in the setting for the value of Paths.AllApplicationPath(), so the
        /// client can use the path.
        /// </summary>
        public static string ClientUploadFilePath
        {
            get
            {
                string str = ConfigurationManager.AppSettings["UploadFile"];

                return str.Replace("~", Paths.AllApplicationPath());
            }
        }
        /// <summary>
        /// Returns true only after SaveAs succeeds. A null or zero-length upload, or any exception,
        /// including a failed directory creation, gives false.
        /// </summary>
        public static bool SaveFile(HttpPostedFile file, string directory, string fileName)
        {
            bool result = false;
            directory = directory.Trim();
            fileName = fileName.Trim();
            // Only one trailing backslash is removed from the file name.
            if (fileName.EndsWith("\\"))
            {
                fileName = fileName.Substring(0, fileName.Length - 1);
            }
            if (file != null && file.ContentLength > 0)
            {
                try
                {
                    // Creates any missing folders in the directory path before saving.
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }

                    string filePath = string.Empty;
                    // The four branches join the parts with exactly one backslash. "C:\\Up\\" +
                    // "\\a.txt", "C:\\Up\\" + "a.txt", "C:\\Up" + "\\a.txt" and "C:\\Up" + "a.txt"
                    // all give "C:\\Up\\a.txt".
                    if (directory.EndsWith("\\") && fileName.StartsWith("\\"))
                    {
                        filePath = directory + fileName.Substring(1);
                    }
                    else if (directory.EndsWith("\\") && !fileName.StartsWith("\\"))
                    {
                        filePath = directory + fileName;
                    }
                    else if (!directory.EndsWith("\\") && fileName.StartsWith("\\"))
                    {
                        filePath = directory + fileName;
                    }
                    else if (!directory.EndsWith("\\") && !fileName.StartsWith("\\"))
                    {
                        filePath = directory + "\\" + fileName;
                    }
                    if (filePath.Length > 0)
                    {
                        file.SaveAs(filePath);
                        result = true;
                    }
                }
                catch { }
            }
            return result;
        }

        public static string MailSubject
        {
            get
            {
                // Returns null when the mail-subject key is absent.
                string _subject = System.Configuration.ConfigurationManager.AppSettings["mail-subject"];
                return _subject;
            }
        }

        // write exception file
        public static void WriteLog(Exception exp)
        {
            string _exceptionLog = ConfigurationManager.AppSettings["ExceptionLog"];
            // An empty ExceptionLog setting turns logging off.
            if (_exceptionLog.Length > 0)
            {
                // Strips every leading '~' and '/' and joins the rest to the application's
                // physical root, so this overload needs no HttpContext. For example,
                // "~/Log/err.txt" becomes the root plus "Log/err.txt".
                string path = System.IO.Path.Combine(HttpRuntime.AppDomainAppPath, _exceptionLog.TrimStart('~', '/'));
                ExceptionLog.WriteLog(exp, path);
            }
        }

        public static void WriteLog(string message)
        {
            string _exceptionLog = ConfigurationManager.AppSettings["ExceptionLog"];
            if (_exceptionLog.Length > 0)
            {
                // Unlike the Exception overload, this one maps through Server.MapPath and needs a
                // current request.
                string path = HttpContext.Current.Server.MapPath(_exceptionLog);
                ExceptionLog.WriteLog(message, path);
            }
        }

        #region enum type

        public static readonly string americaName = "United States of America";

        /// <summary>
        /// 默认的角色
        /// </summary>
        public enum DefaultRoles
        {
            /// <summary>
            /// Numbering starts at 1, so RegularDBA is 2 and GuestDBA is 3.
            /// </summary>
            EnterpriseDBA = 1,
            RegularDBA,
            GuestDBA
        }

        /// <summary>
        /// 默认卷夹的类型
        /// </summary>
        public enum FoldType
        {
            ProductRelatedDocument = 1,
            LicenseInventory,
            TrackLicenseUsage,
            LicenseRenewals,
            IssueDetails,
            IssueFollowUpActivities,
            IssueResolution,
            LessonsLearned,
            Application,
            ApplicationArchitecture,
            ManageServers,
            MTTRActivity,
            DatabaseBackups,
            DatabaseJobs,
            DataAcquisition,
            DataArchiving,
            DataPurging,
            DataRetention,
            DataRetentionPolicyDocument,
            DatabaseAuditCompliance,
            DatabaseDetail,
            DisasterRecoveryPlan,
            ProjectDetail,
            ProjectActivities,
			/// <summary>
			/// Values run from 1 in declaration order, so LicenseInventory is 2 and
			/// ProductDocuments is 25; inserting a member shifts every later number.
			/// </summary>
			ProductDocuments
        }

        public enum SystemType
        {
            /// <summary>
            /// No explicit values, so Database is 0 and Other is 3.
            /// </summary>
            Database,
            Application,
            Server,
            Other
        }

        /// <summary>
        /// 联系人的类别
        /// </summary>
        public enum ContactorType
        {
            /// <summary>
            /// Vendor is 1 and Client is 2.
            /// </summary>
            Vendor = 1,     //供应管理人员
            Client          //用户对象
        }

        /// <summary>
        /// 扣押用户的权限项
        /// </summary>
        public enum GrantAccessType
        {
            /// <summary>
            /// Each value is explicit, from 0 to 3.
            /// </summary>
            PasswordManagement = 0,
            IssueDetail = 1,
            ProductKeys = 2,
            TechnicalSupport = 3
        }

        /// <summary>
        /// 权限的类型
        /// </summary>
        public enum PermissionType
        {
            /// <summary>
            /// Read is 1, Add 2, Modify 3 and Delete 4.
            /// </summary>
            Read = 1,
            Add,
            Modify,
            Delete
        }

        /// <summary>
        /// 导入数据的结果
        /// </summary>
        public enum ImportingDataResult
        {
            /// <summary>
            /// Bad_Data is 1, up to Failed at 5.
            /// </summary>
            Bad_Data = 1,
            Pending,
            Updated,
            Inserted,
            Failed
        }

        /// <summary>
        /// 数据库的版本
        /// </summary>
        public enum MSSQLVersion
        {
            /// <summary>
            /// Starts at 0, so UnDefined is 2.
            /// </summary>
            SQL2000,
            SQL2005,
            UnDefined
        }

        /// <summary>
        /// 增长的数字的类型
        /// </summary>
        public enum IncreaseNumberType
        {
            /// <summary>
            /// The only member, set to 0.
            /// </summary>
            EmployeeID = 0
        }
        #endregion
    }
}
