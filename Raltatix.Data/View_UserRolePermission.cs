/*
 * Runs one lookup of user-role-permission data by user ID and permission name. It has no model,
 * fields or GetParameter override, so its values travel only as the two explicit parameters.
 */
using System.Data;
using System.Data.SqlClient;

namespace Raltatix.Data
{
	public class View_UserRolePermission:BaseData
	{
		#region 构造方法
		public View_UserRolePermission()
		{
		}
		#endregion



        #region select method

		#region 按当前用户和权限查询
		/// <summary>
		/// 按当前用户和权限查询
		/// </summary>
		/// <param name="UserID">'@UserID'</param>
		/// <param name="PermissionName">'@PermissionName'</param>
		public DataSet SelectByUserIDAndPermissionName(int UserID,
string PermissionName)
		{                       
			string proName = "SP_View_UserRolePermission_SelectByUserIDAndPermissionName";
			SqlParameter[] parameter = new SqlParameter[] {
new SqlParameter("@UserID",UserID),
new SqlParameter("@PermissionName",PermissionName)
};
            // Both arguments are passed as given, and a null PermissionName is not replaced.
            return SelectByParameter(proName,parameter);
		}
        #endregion

		#endregion
	}
}
