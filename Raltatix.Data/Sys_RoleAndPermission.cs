/*
 * Role-to-permission links are stored on the object itself (ID, RoleID, PermissionID, Operation,
 * CompanyID) instead of in a wrapped model. GetParameter lists those five as typed parameters.
 * SelectByRoleID and DeleteByRoleID build a single @RoleID from the current RoleID. DeleteByRoleID
 * and Insert take an optional IDbTransaction that is handed to the base overloads.
 * InsertByPermissionName builds its own parameter set that names the permission by text.
 */
using System.Data;
using System.Data.SqlClient;
using Raltatix.Data;

namespace Raltatix.Data
{
    #region Sys_RoleAndPermission:

    public class Sys_RoleAndPermission : BaseData
    {
        #region Model

        private int _id;
        private int _roleid;
        private int _permissionid;
        private string _operation;
        private int _CompanyID;

        public Sys_RoleAndPermission()
        { }

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public int RoleID
        {
            set { _roleid = value; }
            get { return _roleid; }
        }
        public int PermissionID
        {
            set { _permissionid = value; }
            get { return _permissionid; }
        }
        public string Operation
        {
            set { _operation = value; }
            get { return _operation; }
        }
        public int CompanyID
        {
            set { _CompanyID = value; }
            get { return _CompanyID; }
        }

        #endregion Model

        #region Method

        protected override SqlParameter[] GetParameter()
        {
            SqlParameter[] param = {
				new SqlParameter("@ID", SqlDbType.Int),
				new SqlParameter("@RoleID", SqlDbType.Int),
				new SqlParameter("@PermissionID", SqlDbType.Int),
				new SqlParameter("@Operation", SqlDbType.NVarChar),
				new SqlParameter("@CompanyID", SqlDbType.Int)			
			};
            param[0].Value = this.ID;
            param[1].Value = this.RoleID;
            param[2].Value = this.PermissionID;
            param[3].Value = this.Operation;
            param[4].Value = this.CompanyID;
            return param;
        }


        ///<summary>
        ///通过roleid得到所有权限
        ///</summary>
        public DataSet SelectByRoleID()
        {
            string proName = "SP_Sys_RoleAndPermission_SelectByRoleID";
            SqlParameter[] pram ={ 
                                     new SqlParameter("@RoleID",this.RoleID)
                                 };
            return this.SelectByParameter(proName, pram);
        }


        ///<summary>
        ///通过roleid删除
        ///</summary>
        public bool DeleteByRoleID(IDbTransaction tran = null)
        {
            string proName = "SP_Sys_RoleAndPermission_DeleteByRoleID";
            SqlParameter[] pram ={ 
                                     new SqlParameter("@RoleID",this.RoleID)
                                 };
            return this.DeleteByParameter(tran, proName, pram);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Insert(IDbTransaction tran = null)
        {
            string proName = "SP_Sys_RoleAndPermission_Insert";
            // The base Insert result replaces this.ID, e.g. 7 sets ID to 7 and returns 7.
            this.ID = this.Insert(tran, proName);
            return this.ID;
        }



        ///<summary>
        ///添加(覆盖默认生成器)
        /// </summary>
        public bool InsertByPermissionName(string PermissionName)
        {
            string proName = "SP_Sys_RoleAndPermission_InsertByPermissionName";
            // Sends @PermissionName in place of @PermissionID, so the PermissionID property is not
            // used here. The other four values come from the properties.
            SqlParameter[] pram ={
                                     new SqlParameter("@ID",this.ID),
                                     new SqlParameter("@RoleID",this.RoleID),
                                     new SqlParameter("@PermissionName",PermissionName),
                                     new SqlParameter("@Operation",this.Operation),
                                     new SqlParameter("@CompanyID",this.CompanyID)
                                 };
            // A null transaction is passed, so this insert never joins a caller's transaction.
            return Execute(null, proName, pram);
        }
        #endregion  Method
    }
    #endregion Sys_RoleAndPermission

}
