/*
 * Data access for license renewal records, wrapping one model object and calling named stored
 * procedures through BaseData. Unlike the other data classes, the key here is RenewalID: reads and
 * deletes send it as @RenewalID, and Insert stores the new key in model.RenewalID. Insert and
 * Update give the base class only a procedure name, and this class supplies their values through
 * GetParameter, which reflects every public model property into a parameter. Insert dereferences
 * the model, so a null model fails there.
 */
using System.Data;
using System.Data.SqlClient;
using System;
using System.Reflection;

namespace Raltatix.Data.License
{

    /// <summary>APP_LicenseRenewals 数据访问类:Application License Renewals
    /// </summary>
    public class APP_LicenseRenewals : BaseData
    {
        private Raltatix.Model.APP_LicenseRenewalsModel model;

        public APP_LicenseRenewals(Raltatix.Model.APP_LicenseRenewalsModel model)
        {
            this.model = model;
        }

        #region 取参数组函数
        /// <summary>取参数组（返回值SqlParameter[]）model为空时返回null</summary>
        /// <returns>SqlParameter[]</returns>
        protected override SqlParameter[] GetParameter()
        {

            // Without a model there is nothing to reflect over, so null stands for no parameters.
            if (model == null) return null;
            System.Type type = model.GetType();
            PropertyInfo[] Fields = type.GetProperties();
            // One slot is made per property, and each is filled in property order.
            SqlParameter[] Parameters = new SqlParameter[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                string name = Fields[i].Name;
                object value = Fields[i].GetValue(model, null);
                if (value is DateTime)
                {
                    // Extreme DateTime values are treated as unset and sent as null. ADO.NET
                    // leaves out a parameter whose Value is null, so the procedure's default
                    // applies.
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

            string strSql = "SP_APP_LicenseRenewals_SelectAll";
            return SelectByParameter(strSql);
        }

        /// <summary>按主键查询一条记录</summary>
        /// <returns>运行结果表</returns>
        public DataSet SelectByPK(int renewalID)
        {

            string strSql = "SP_APP_LicenseRenewals_SelectByPK";
            // The key travels as @RenewalID, so the procedure must declare that name rather than
            // @ID.
            SqlParameter[] pram = new SqlParameter[]{
                                                        new SqlParameter("@RenewalID", renewalID)
         							};
            return SelectByParameter(strSql, pram);
        }



        /// <summary>按主键删除一条记录</summary>
        /// <returns>成功：true 失败：false</returns>
        public bool DeleteByPK(int renewalID)
        {

            // Deleting uses the _Delete procedure with the same @RenewalID key that SelectByPK
            // sends.
            string strSql = "SP_APP_LicenseRenewals_Delete";
            SqlParameter[] pram = new SqlParameter[]{
                                                            new SqlParameter("@RenewalID", renewalID)
         							};
            return DeleteByParameter(strSql, pram);
        }

        /// <summary>增加一条记录</summary>
        /// <returns>成功返回ID,不成功返回0</returns>
        public int Insert()
        {

            string strSql = "SP_APP_LicenseRenewals_Add";
            // The base result, 0 on failure per the summary, overwrites model.RenewalID. A later
            // Update on this object uses that key.
            model.RenewalID = Insert(strSql);
            return model.RenewalID;
        }

        /// <summary>修改记录</summary>
        /// <returns>成功：true 失败：false</returns>
        public bool Update()
        {

            string strSql = "SP_APP_LicenseRenewals_Update";
            return Update(strSql);
        }


        #endregion

    }
    /*END APP_LicenseRenewals*/
}
