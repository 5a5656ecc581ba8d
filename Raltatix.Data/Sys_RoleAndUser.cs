/*
 * Holds one Sys_RoleAndUser link between a role and a user and maps it to stored procedures, with
 * execution handed to BaseData. Lookups and deletes key on RoleID or UserID alone, so one object
 * can clear every link on one side. A role can also be addressed by name, sent together with
 * UserID and CompanyID. Insert goes through the GetParameter override and stores the returned key
 * in ID, while InsertByRoleName builds its own parameters. The name-based methods pass null for
 * the transaction, so they cannot join a caller's transaction.
 */
using System.Data;
using System.Data.SqlClient;

namespace Raltatix.Data
{
	/// <summary>
	///   数据层：用户角色关系表数据。
	/// </summary>
	public class Sys_RoleAndUser : BaseData
	{
		private int _id;
		private int _roleid;
		private int _userid;
        /// <summary>
        /// CompanyID is sent only by GetParameter and the two role-name methods; the RoleID and
        /// UserID methods leave it out.
        /// </summary>
        private int _CompanyID;

		public Sys_RoleAndUser()
		{
		}
		/// <summary>
        /// 获取或设置 顺序号字段。
		/// </summary>
		public int ID
        {
            get { return _id; }
            set { _id = value;}
        }
		/// <summary>
        /// 获取或设置 角色ID字段。
		/// </summary>
		public int RoleID
        {
            get { return _roleid; }
            set { _roleid = value;}
        }
		/// <summary>
        /// 获取或设置 用户ID字段。
		/// </summary>
		public int UserID
        {
            get { return _userid; }
            set { _userid = value;}
        }

        /// <summary>
        /// 获取数据操作表的公司代码。
        /// </summary>
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; }
        }

        /// <summary>
        /// 获得操作参数数组。
        /// </summary>
        protected override SqlParameter[] GetParameter()
        {
            // Overrides BaseData's builder with four columns, filled by index below. RoleName is
            // not among them, which is why the role-name methods build their own arrays.
            SqlParameter[] p = {
                        new SqlParameter("@ID",SqlDbType.Int),
						new SqlParameter("@RoleID",SqlDbType.Int),
						new SqlParameter("@UserID",SqlDbType.Int),
                        new SqlParameter("@CompanyID",SqlDbType.Int)
					};
            p[0].Value = ID;
            p[1].Value = RoleID;
            p[2].Value = UserID;
            p[3].Value = CompanyID;
            return p;
        }

        /// <summary>
        /// 通过角色ID获取数据集。
        /// </summary>
        /// <returns>DataSet</returns>
        public DataSet SelectByRoleID()
        {
            string spName = "SP_Sys_RoleAndUser_SelectByRoleID";

            // Only RoleID is sent. CompanyID is not, so the result is not narrowed by company
            // here.
            SqlParameter[] pars = new SqlParameter[] {
                                            new SqlParameter("@RoleID",RoleID)
                                        };

            return SelectByParameter(spName, pars);
        }

        /// <summary>
        /// 通过用户ID获取数据集。
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByUserID()
        {
            string spName = "SP_Sys_RoleAndUser_SelectByUserID";

            // Only UserID is sent, with the same lack of a company filter as SelectByRoleID.
            SqlParameter[] pars = new SqlParameter[] {
                                            new SqlParameter("@UserID",UserID)
                                        };

            return SelectByParameter(spName, pars);
        }

        /// <summary>
        /// 通过角色表主键删除角色下的用户数据，存储过程名：SP_Sys_RoleAndUser_DeleteByRoleID
        /// </summary>
        /// <param name="tran">事物对象。</param>
        public bool DeleteByRoleID(IDbTransaction tran = null)
        {
            string sp = "SP_Sys_RoleAndUser_DeleteByRoleID";

            // Links are removed by RoleID alone; ID, UserID and CompanyID are ignored.
            SqlParameter[] pars = new SqlParameter[] {
											new SqlParameter("@RoleID",RoleID)
											};

            return DeleteByParameter(tran, sp, pars);
        }
        /// <summary>
        /// 通过用户表主键删除用户下的角色数据，存储过程名：SP_Sys_RoleAndUser_DeleteByUserID
        /// </summary>
        /// <param name="tran">事物对象。</param>
        public bool DeleteByUserID(IDbTransaction tran = null)
        {
            string sp = "SP_Sys_RoleAndUser_DeleteByUserID";

            // The mirror of DeleteByRoleID: links are removed by UserID alone, and the other
            // properties are ignored.
            SqlParameter[] pars = new SqlParameter[] {
											new SqlParameter("@UserID",UserID)
											};

            return DeleteByParameter(tran, sp, pars);
        }

        /// <summary>
        /// 根据UserID和RoleName来删除数据，存储过程名：SP_Sys_RoleAndUser_DeleteByUserIDAndRoleName。
        /// </summary>
        /// <param name="RoleName">角色名称</param>
        public bool DeleteByUserIDAndRoleName(string RoleName)
        {
            string sp = "SP_Sys_RoleAndUser_DeleteByUserIDAndRoleName";

            // Here CompanyID goes with the role name, unlike the ID-based deletes above.
            SqlParameter[] pars = new SqlParameter[] {
											new SqlParameter("@UserID",UserID),
                                            new SqlParameter("@RoleName",RoleName),
                                            new SqlParameter("@CompanyID",CompanyID)
											};

            // Null is passed for the transaction, so this delete cannot take part in a caller's
            // transaction.
            return base.DeleteByParameter(null, sp, pars);
        }

        /// <summary>
        /// 插入数据，存储过程名：SP_Sys_RoleAndUser_Insert。
        /// </summary>
        /// <param name="tran">事物对象。</param>
        public int Insert(IDbTransaction tran = null)
        {
            string sp = "SP_Sys_RoleAndUser_Insert";

            // The base result becomes ID and is also returned.
            ID = Insert(tran, sp);

            return ID;
        }

        /// <summary>
        /// 插入数据，存储过程名：SP_Sys_RoleAndUser_InsertByRoleName
        /// </summary>
        /// <param name="RoleName">角色名</param>
        /// <returns></returns>
        public bool InsertByRoleName(string RoleName)
        {
            string sp = "SP_Sys_RoleAndUser_InsertByRoleName";

            // @ID is taken from the current ID, which is 0 on a fresh object. The method returns
            // Execute's boolean, not a new key, so ID is left unchanged.
            SqlParameter[] pars = new SqlParameter[] {
											new SqlParameter("@ID",ID),
											new SqlParameter("@RoleName",RoleName),
											new SqlParameter("@UserID",UserID),
                                            new SqlParameter("@CompanyID",CompanyID)
										};

            return Execute(null, sp, pars);
            
        }
	}
}
