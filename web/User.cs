/*
 * Authenticates a user by login name, password and company against the user table, keeps the
 * logged-in instance in session, and answers identity and permission questions for the base user
 * type. Login fills a private user record through BindData and, on success, stores this object
 * under a session key. UserID and GetUserProperty fall back to the session copy when this instance
 * has no record. The permission and super-user checks give full rights to the ADMINISTRATOR login
 * name and otherwise ask the service for role data.
 */
using System;

using System.Web.SessionState;
using System.Reflection;
using System.Data;

using Raltatix.Data;
using Raltatix.Service;
using Raltatix.Tool;
using System.Web;

namespace Raltatix.Web
{
    /// <summary>
    /// 使用红叶作为权限依据
    /// </summary>
    public class User : Raltatix.Tool.User
    {
        public User()
        { }
        /// <summary>
        /// Holds the matched user row after a successful bind. It is null before any bind and after
        /// a failed one, and Login relies on that null to report failure.
        /// </summary>
        private Sys_Users sys_user;
        /// <summary>
        /// Reuses the existing record object if there is one. Whatever the outcome, the record ends
        /// up either filled from the matching row or null.
        /// </summary>
        private void BindData(string userName, string password, int CompanyID)
        {
            Service.Service svc = new Raltatix.Service.Service();

            if (sys_user == null) { sys_user = new Raltatix.Data.Sys_Users(); }
            sys_user.LoginName = userName;
            sys_user.LoginPassword = password;
            sys_user.CompanyID = CompanyID;

            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.Sys_Users_SelectByLoginNameAndCompanyID(sys_user));
            if (dv != null)
            {
                // Applying the filter before the password check means rows marked as deleted can
                // never match, even when they come first.
                dv.RowFilter = "IsDelete = 0";
                // Only the first undeleted row is checked. If several undeleted rows share the
                // login name and company, the later ones are ignored, and a wrong password fails
                // even if a later row would match.
                if (dv.Count > 0 && password.CompareTo(dv[0]["LoginPassword"]) == 0)
                {
                    sys_user.ID = Format.GetIntByObject(dv[0]["ID"]);
                    sys_user.CellPhone = Format.GetStringByObject(dv[0]["CellPhone"]);
                    sys_user.LoginName = Format.GetStringByObject(dv[0]["LoginName"]);
                    sys_user.City = Format.GetStringByObject(dv[0]["City"]);
                    sys_user.Country = Format.GetStringByObject(dv[0]["Country"]);
                    sys_user.CreateDate = Format.GetStringByObject(dv[0]["CreateDate"]);
                    sys_user.CreateUserID = Format.GetIntByObject(dv[0]["CreateUserID"]);
                    sys_user.CurrentStatus = Format.GetStringByObject(dv[0]["CurrentStatus"]);
                    sys_user.CurrentStatusOfReason = Format.GetStringByObject(dv[0]["CurrentStatusOfReason"]);
                    sys_user.DeleteDate = Format.GetStringByObject(dv[0]["DeleteDate"]);
                    sys_user.EmailAddress = Format.GetStringByObject(dv[0]["EmailAddress"]);
                    sys_user.EmployeeId = Format.GetStringByObject(dv[0]["EmployeeId"]);					
                    sys_user.Ext = Format.GetStringByObject(dv[0]["Ext"]);
                    sys_user.FirstName = Format.GetStringByObject(dv[0]["FirstName"]);
                    sys_user.HomeAddressLine1 = Format.GetStringByObject(dv[0]["HomeAddressLine1"]);
                    sys_user.HomeAddressLine2 = Format.GetStringByObject(dv[0]["HomeAddressLine2"]);
                    sys_user.HomePhone1 = Format.GetStringByObject(dv[0]["HomePhone1"]);
                    sys_user.HomePhone2 = Format.GetStringByObject(dv[0]["HomePhone2"]);
                    sys_user.IsActive = Format.GetBoolByObject(dv[0]["IsActive"]);
                    sys_user.LastName = Format.GetStringByObject(dv[0]["LastName"]);
                    sys_user.MailStop = Format.GetStringByObject(dv[0]["MailStop"]);
                    sys_user.MiddleInitial = Format.GetStringByObject(dv[0]["MiddleInitial"]);
                    sys_user.Notes = Format.GetStringByObject(dv[0]["Notes"]);
                    sys_user.OfficeAddressLine1 = Format.GetStringByObject(dv[0]["OfficeAddressLine1"]);
                    sys_user.OfficeAddressLine2 = Format.GetStringByObject(dv[0]["OfficeAddressLine2"]);
                    sys_user.Pager = Format.GetStringByObject(dv[0]["Pager"]);
                    sys_user.PhoneOffice = Format.GetStringByObject(dv[0]["PhoneOffice"]);
                    sys_user.PrivateCity = Format.GetStringByObject(dv[0]["PrivateCity"]);
                    sys_user.PrivateCountry = Format.GetStringByObject(dv[0]["PrivateCountry"]);
                    sys_user.PrivateEmailAddress = Format.GetStringByObject(dv[0]["PrivateEmailAddress"]);
                    sys_user.PrivateState = Format.GetStringByObject(dv[0]["PrivateState"]);
                    sys_user.PrivateZip = Format.GetStringByObject(dv[0]["PrivateZip"]);
                    sys_user.Specialty = Format.GetStringByObject(dv[0]["Specialty"]);
                    sys_user.State = Format.GetStringByObject(dv[0]["State"]);
                    sys_user.Title = Format.GetStringByObject(dv[0]["Title"]);
                    sys_user.UpdateDate = Format.GetStringByObject(dv[0]["UpdateDate"]);
                    sys_user.Zip = Format.GetStringByObject(dv[0]["Zip"]);

                    //被遗漏的
                    sys_user.Type = Raltatix.Tool.Format.GetIntByObject(dv[0]["Type"]);
                    sys_user.MessagePassword = Raltatix.Tool.Format.GetStringByObject(dv[0]["MessagePassword"]);
                    // Replaces the queried company with the value stored in the row.
                    sys_user.CompanyID = Raltatix.Tool.Format.GetIntByObject(dv[0]["CompanyID"]);
                }
                else
                {
                    sys_user = null;
                }
            }
            else
            {
                sys_user = null;
            }
        }
        /// <summary>
        /// Set only by a successful Login or by the CompanyID setter.
        /// </summary>
        private int _companyID;
        /// <summary>
        /// Returns true only when BindData left a record; any exception is logged and reported as a
        /// failed login. On success it remembers the company and stores this instance under the
        /// session key that GetUser reads, replacing any user stored there before.
        /// </summary>
        public bool Login(string userName, string password, int CompanyID)
        {
            try
            {
                BindData(userName, password, CompanyID);
                if (sys_user == null) 
                {
                    return false;
                }
                else 
                {
                    _companyID = CompanyID;
                    HttpContext.Current.Session["USER_LOING_SESSION"] = this;
                    return true; 
                }
            }
            catch (Exception e) 
            {
                PublicData.WriteLog(e);
                return false; 
            }
        }
        private void GetUser(string userName, string password, int CompanyID)
        {
            BindData(userName, password, CompanyID);
        }

        /// <summary>
        /// 获取用户id
        /// </summary>
        public int UserID
        {
            // When this instance has no record, it reads the user stored in session at login. That
            // session user must exist and have a record, because its record is read directly.
            get
            {
                if (sys_user != null)
                {
                    return sys_user.ID; 
                }
                else
                {
                    User user = GetUser(HttpContext.Current.Session);
                    return user.sys_user.ID;
                }
            }
        }

        /// <summary>
        /// 解决登陆验证问题，之前使用同一个session对象，异常错误
        /// </summary>
        public int CompanyID
        {
            get { return _companyID; }
            set { _companyID = value; }
        }

        /// <summary>
        /// 获得用户一些属性值
        /// </summary>
        /// <param name="field"></param>
        /// <returns></returns>
        public string GetUserProperty(string field)
        {
            // Reads a property of the user record by its exact public property name through
            // reflection. The name lookup is case-sensitive, so "LoginName" returns the login name
            // while "loginname" finds nothing. An unknown name, a missing session user or any
            // other failure returns an empty string.
            try
            {
                // Copies the session user's record into this instance, so later calls skip the
                // session lookup.
                if (sys_user == null)
                {
                    User user = GetUser(HttpContext.Current.Session);
                    sys_user = user.sys_user;
                }

                Type t = sys_user.GetType();

                PropertyInfo propertyInfo = t.GetProperty(field);
                object obj = propertyInfo.GetValue(sys_user, null);

                return Format.GetStringByObject(obj);
            }
            catch { return ""; }
        }

        //
        // 摘要:
        //     获取用户的唯一标识。
        public override string GetUserID()
        {
            // Converts UserID to text, so it inherits the same session fallback.
            return UserID.ToString();
        }

        /// <summary>
        /// 得到User对象
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        public static User GetUser(HttpSessionState session)
        {
            // The cast gives null when nothing is stored under the key and throws when an object
            // of another type is stored there.
            return (User)session["USER_LOING_SESSION"];
        }
        /// <summary>
        /// 存储User对象
        /// </summary>
        /// <param name="session"></param>
        /// <param name="user"></param>
        public static void SetUser(HttpSessionState session, User user)
        {
            // Uses the same key that Login writes.
            session["USER_LOING_SESSION"] = user;
        }

        //
        // 摘要:
        //     通过用户标识与权限模块名称来获取权限字符串。
        //
        // 参数:
        //   userId:
        //     用户标识。
        //
        //   permissionName:
        //     权限模块名称。
        //
        //   defaultPermission:
        //     默认的权限字符串。
        //
        // 返回结果:
        //     权限字符串。
        public override string GetPermissionByName(string userId, string permissionName, string defaultPermission)
        {
            string permissionString = string.Empty;

            bool isAdmin = false;

            // Admin detection uses this instance's own login name, not the userId argument.
            string loginName = GetUserProperty("LoginName");
            if (loginName.Equals("ADMINISTRATOR", StringComparison.OrdinalIgnoreCase))
            {
                isAdmin = true;
            }

            if (isAdmin)
            {
                // An administrator gets "YYY" whatever the module or the default is.
                permissionString = "YYY";
            }
            else
            {
                // An empty default becomes "NNN", which is returned when no permission rows are
                // found.
                if (defaultPermission.Length <= 0) { defaultPermission = "NNN"; }

                Service.Service svc = new Raltatix.Service.Service();

                // The service result must contain at least one table.
                DataTable dt = svc.View_UserRolePermission_GetByUserIDAndPermissionName(Format.GetIntByString(userId), permissionName).Tables[0];
                DataView dv = dt.DefaultView;

                if (dv != null && dv.Count > 0)
                {
                    // Several role rows are combined from left to right with PermissionString's &
                    // operator, so rows A, B and C give (A & B) & C. A single row is used as it
                    // is.
                    PermissionString currendPermission = new PermissionString(Format.GetStringByObject(dv[0]["Permission"]));
                    PermissionString realPermission = currendPermission;
                    if (dv.Count > 1)
                    {
                        for (int i = 1; i < dv.Count; i++)
                        {
                            PermissionString otherPermission = new PermissionString(Format.GetStringByObject(dv[i]["Permission"]));
                            realPermission = realPermission & otherPermission;
                        }
                    }

                    // If the combined value is null, the default is returned instead.
                    if (realPermission != null) { permissionString = realPermission.Permission; }
                    else { permissionString = defaultPermission; }
                }
                else
                {
                    permissionString = defaultPermission;
                }
            }

            return permissionString;
        }
        //
        // 摘要:
        //     检查用户是否是超级用户。
        //
        // 参数:
        //   userId:
        //     用户标识。
        //
        // 返回结果:
        //     用户是否是超级用户。
        public override bool IsSuperManager(string userId)
        {
            bool isSuperManager = false;

            // Reports a super manager when this instance's login name is ADMINISTRATOR. Otherwise
            // it checks userId's roles and reports one when any role name equals the text of the
            // EnterpriseDBA default role, ignoring case; the loop stops at the first match.
            string loginName = GetUserProperty("LoginName");
            if (loginName.Equals("ADMINISTRATOR", StringComparison.OrdinalIgnoreCase))
            {
                isSuperManager = true;
            }
            else
            {
                Service.Service svc = new Raltatix.Service.Service();

                Sys_RoleAndUser sys_RoleAndUser = new Raltatix.Data.Sys_RoleAndUser();
                sys_RoleAndUser.UserID = Format.GetIntByString(userId);

                DataView dv = svc.Sys_RoleAndUser_GetByUserID(sys_RoleAndUser).Tables[0].DefaultView;
                for (int i = 0; i < dv.Count; i++)
                {
                    if (Format.GetStringByObject( dv[i]["RoleName"] ).Equals((PublicData.DefaultRoles.EnterpriseDBA).ToString(),StringComparison.OrdinalIgnoreCase))
                    {
                        isSuperManager = true;
                        break;
                    }
                }
            }

            return isSuperManager;
        }

        public DataView GetRoles(string userId)
        {
            // Returns userId's role rows as a view, without checking any login name.
            Service.Service svc = new Raltatix.Service.Service();

            Sys_RoleAndUser sys_RoleAndUser = new Raltatix.Data.Sys_RoleAndUser();
            sys_RoleAndUser.UserID = Format.GetIntByString(userId);

            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.Sys_RoleAndUser_GetByUserID(sys_RoleAndUser));

            return dv;
        }
    }
}
