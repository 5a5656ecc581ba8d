/*
 * Static methods that look up user details and bind user lists from Sys_Users data. Each lookup
 * creates its own Service, queries by key or company, and reads the first row of the first table.
 * Missing rows give empty strings or null rather than exceptions. BindDropDownList takes the
 * company from the current user in PublicData.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Model;
using Raltatix.Data;
using Raltatix.Tool;
namespace Raltatix.Web
{
    public class Web_Sys_Users
    {
        public Web_Sys_Users()
        { 
        }
        public static string GetUserNameByID(int ID)
        {
            string userName = string.Empty;
            Service.Service service = new Raltatix.Service.Service();
            Raltatix.Data.Sys_Users args = new Raltatix.Data.Sys_Users();
            args.ID = ID;
            DataView dv = service.Sys_Users_GetByPK(args).Tables[0].DefaultView;
            if (dv.Count > 0)
            {

                // The name is first and last name joined by a space, so "A" and "B" give "A B". A
                // found user with both names empty gives a single space, and an unknown ID gives
                // an empty string.
                userName = Format.GetStringByObject(dv[0]["FirstName"]) + " " + Format.GetStringByObject(dv[0]["LastName"]);
            }
            return userName;
        }
        public static string GetLoginIDByID(int ID)
        {
            string loginName = string.Empty;
            Service.Service service = new Raltatix.Service.Service();
            Raltatix.Data.Sys_Users args = new Raltatix.Data.Sys_Users();
            args.ID = ID;
            DataView dv = service.Sys_Users_GetByPK(args).Tables[0].DefaultView;
            if (dv.Count > 0)
            {
                loginName = Format.GetStringByObject(dv[0]["LoginName"]);
            }
            return loginName;
        }
        public static void BindDropDownList(DropDownList ddl)
        {
            BindDropDownList(ddl, string.Empty);
        }
        public static void BindDropDownList(DropDownList ddl, string condition)
        {
            Raltatix.Service.Service service = new Raltatix.Service.Service();
            Raltatix.Data.Sys_Users Sys_Users = new Raltatix.Data.Sys_Users();
            Sys_Users.CompanyID = Raltatix.Web.PublicData.GetUser.CompanyID;
            DataView dv = Format.GetFromDataSet(service.Sys_Users_GetByCompanyID(Sys_Users));
            if (dv != null)
            {
                // A non-empty condition replaces the IsDelete = 0 filter instead of combining with
                // it, so deleted users show up unless the condition excludes them too.
                dv.RowFilter = "IsDelete = 0";
                if (condition.Length > 0)
                {
                    dv.RowFilter = condition;
                }
                ddl.DataSource = dv.ToTable();
                ddl.DataTextField = "UserName";
                ddl.DataValueField = "ID";
                ddl.DataBind();
            }
        }
        public static bool? GetStatusByLoginNameAndCompanyID(string loginName, int CompanyID)
        {
            Service.Service service = new Raltatix.Service.Service();
            // Returns null when no user matches, so callers can tell an unknown login from an
            // inactive one.
            bool? isActive = null;
            Sys_Users Sys_Users = new Sys_Users();
            Sys_Users.LoginName = loginName;
            Sys_Users.CompanyID = CompanyID;
            DataView dv = service.Sys_Users_SelectByLoginNameAndCompanyID(Sys_Users).Tables[0].DefaultView;
            if (dv != null && dv.Count > 0)
            {
                isActive = Format.GetBoolByObject(dv[0]["IsActive"]);
            }
            return isActive;
        }
        public static void SetRole(int UserID, string RoleName, int CompanyID)
        {
            Raltatix.Data.Sys_RoleAndUser info = new Raltatix.Data.Sys_RoleAndUser();
            info.CompanyID = CompanyID;
            info.UserID = UserID;
            // The role is found by name inside the service call; only the user and company ids are
            // set on the link record.
            PublicData.GetService.Sys_RoleAndUser_InsertByRoleName(info, RoleName);
        }
    }
}
