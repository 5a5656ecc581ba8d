/*
 * Binds role lists for the current user's company and creates one role row per DefaultRoles enum
 * value for a new company.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Service;
using Raltatix.Data;
using Raltatix.Tool;
namespace Raltatix.Web
{
    /// <summary>
    /// Web_Sys_Roles 的摘要说明
    /// </summary>
    public class Web_Sys_Roles
    {
        public Web_Sys_Roles()
        {
        }
        public static void BindDropDownList(DropDownList ddl)
        {
            Raltatix.Service.Service service = new Service.Service();
            // Only the first table of the result is used, and an empty result leaves the list
            // unbound.
            DataView dv = service.Sys_Roles_GetByCompanyID(PublicData.GetUser.CompanyID).Tables[0].DefaultView;
            if (dv != null && dv.Count > 0)
            {
                ddl.DataSource = dv.ToTable();
                ddl.DataTextField = "Name";
                ddl.DataValueField = "ID";
                ddl.DataBind();
            }
        }
        /// <summary>
        /// 初始化数据，在创建新master时调用
        /// </summary>
        public void InitSystemRoles(int companyID)
        {
            // One Sys_Roles object is reused: each pass overwrites its fields and calls Insert,
            // with Name and Description both set to the enum value's text and CreateUserID set to
            // 0.
            object[] roles = MyEnum.GetArrayFromEnum<PublicData.DefaultRoles>();
            Sys_Roles info = new Sys_Roles();
            for (int i = 0; i < roles.Length; i++)
            {
                info.CompanyID = companyID;
                info.CreateUserID = 0;//系统自动创建
                info.Description = Format.GetStringByObject(roles[i]);
                info.Name = Format.GetStringByObject(roles[i]);
                info.Insert(null);
            }
        }

        /// <summary>
        /// 设置公司master角色的默认权限
        /// </summary>
        /// <param name="companyID">公司ID</param>
        /// <param name="userID">系统或创建公司的用户账号名</param>
        public void SetDefaultPermissionOfRole(int companyID, int userID)
        {
        }

    }
}
