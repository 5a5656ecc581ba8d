/*
 * Data access for license records, wrapping one model object and calling SP_APP_Licenses
 * procedures through BaseData. The key is LicenseID. SelectByPK and DeleteByPK take it as an
 * argument named ID and send it as @LicenseID, and Insert writes the new key into model.LicenseID.
 * Insert and Update pass only a procedure name, and this class supplies their values through
 * GetParameter, which reflects every public model property into a same-named parameter.
 */
using System.Data;
using System.Data.SqlClient;
using System;
using System.Reflection;

namespace Raltatix.Data.License
{

    /// <summary>App_Licenses 数据访问类:Application Licenses
    /// </summary>
    public class App_Licenses : BaseData
    {
        private Raltatix.Model.App_LicensesModel model;

        public App_Licenses(Raltatix.Model.App_LicensesModel model)
        {
            this.model = model;
        }

        #region 取参数组函数
        /// <summary>取参数组:model为空时返回null</summary>
        protected override SqlParameter[] GetParameter()
        {

            // A missing model gives null rather than an empty array, so no parameters are
            // produced.
            if (model == null) return null;
            System.Type type = model.GetType();
            PropertyInfo[] Fields = type.GetProperties();
            // Each property fills one slot in reflection order. For example, LicenseID becomes
            // @LicenseID.
            SqlParameter[] Parameters = new SqlParameter[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                string name = Fields[i].Name;
                object value = Fields[i].GetValue(model, null);
                if (value is DateTime)
                {
                    // Dates at either extreme are sent as null. ADO.NET does not send a
                    // null-valued parameter, so the procedure's default is used.
                    if (value.Equals(DateTime.MinValue) || value.Equals(DateTime.MaxValue))
                    {
                        value = null;
                    }
                }
                Parameters[i] = new SqlParameter(string.Format("@{0}", name), value);
            }
            return Parameters;
        }




        #endregion

        #region 增删改查函数
        /// <summary>查询所有记录</summary>
        /// <returns>运行结果表</returns>
        public DataSet SelectAll()
        {

            string strSql = "SP_APP_Licenses_SelectAll";
            return SelectByParameter(strSql);
        }

        /// <summary>按主键查询一条记录</summary>
        /// <returns>运行结果表</returns>
        public DataSet SelectByPK(int ID)
        {

            string strSql = "SP_APP_Licenses_SelectByPK";
            // The argument is named ID, but the procedure receives it as @LicenseID.
            SqlParameter[] pram = new SqlParameter[]{
                                                        new SqlParameter("@LicenseID", ID)
         							};
            return SelectByParameter(strSql, pram);
        }



        /// <summary>按主键删除一条记录</summary>
        /// <returns>成功：true 失败：false</returns>
        public bool DeleteByPK(int ID)
        {

            string strSql = "SP_APP_Licenses_Delete";
            // This uses the same @LicenseID key as SelectByPK, with the _Delete procedure.
            SqlParameter[] pram = new SqlParameter[]{
                                                            new SqlParameter("@LicenseID", ID)
         							};
            return DeleteByParameter(strSql, pram);
        }

        /// <summary>增加一条记录</summary>
        /// <returns>成功返回ID,不成功返回0</returns>
        public int Insert()
        {

            string strSql = "SP_APP_Licenses_Add";
            // The key the base returns, 0 on failure per the summary, replaces model.LicenseID.
            model.LicenseID = Insert(strSql);
            return model.LicenseID;
        }

        /// <summary>修改记录</summary>
        /// <returns>成功：true 失败：false</returns>
        public bool Update()
        {

            string strSql = "SP_APP_Licenses_Update";
            return Update(strSql);
        }


        #endregion

    }
    /*END App_Licenses*/
}
