/*
 * Wraps one APP_ApplicationsModel and runs the SP_APP_Applications stored procedures through the
 * BaseData helpers. Select and delete take the key as an argument. Insert and Update build their
 * parameters in GetParameter, which BaseData calls back, by reflecting over every public property
 * of the held model. Insert writes the returned value into the model's APPID, so the caller's
 * model object holds the new key after the call.
 */
using System;
using Raltatix.Model;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;


namespace Raltatix.Data
{
    /// <summary>
    /// APP_ApplicationsDAL
    /// </summary>
    public class APP_Applications:BaseData
    {
        /// <summary>
        /// Model
        /// </summary>
        APP_ApplicationsModel model;
        /// <summary>
        /// The model is kept by reference and read only when a call runs, so Insert and Update send
        /// its values as they are at call time.
        /// </summary>
        public APP_Applications(Raltatix.Model.APP_ApplicationsModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// GetParameter
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] GetParameter()
        {
            SqlParameter[] paras = null;

            // With no model the method returns null, and BaseData.Insert or Update then passes
            // null as the parameter list.
            if (this.model != null)
            {
                Type type = this.model.GetType();
                PropertyInfo[] propInfos = type.GetProperties();

                // There is one parameter per public property, named "@" plus the property name, so
                // APPID becomes @APPID. The procedure's parameter names must match the model's
                // property names.
                paras = new SqlParameter[propInfos.Length];
                for (int i = 0; i < propInfos.Length; i++)
                {
                    string paraName = propInfos[i].Name;
                    object obj = propInfos[i].GetValue(this.model, null);
                    if (obj is DateTime)
                    {
                        // DateTime.MinValue (an unset DateTime) and MaxValue are replaced by null
                        // rather than sent as dates. MinValue lies outside the SQL Server datetime
                        // range.
                        if (obj.Equals(DateTime.MinValue) || obj.Equals(DateTime.MaxValue))
                        {
                            obj = null;
                        }
                    }
                    paras[i] = new SqlParameter(string.Format("@{0}", paraName), obj);
                }
            }

            return paras;
        }

        /// <summary>
        /// SelectAll
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string storedProcedure = "SP_APP_Applications_SelectAll";

            // No extra arguments are given, so BaseData sends an empty parameter array.
            return this.SelectByParameter(storedProcedure);
        }

        /// <summary>
        /// SelectByPK
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByPK(int id)
        {
            string storedProcedure = "SP_APP_Applications_SelectByPK";
            SqlParameter[] paras = 
            {
                new SqlParameter("@APPID",id)
            };

            return this.SelectByParameter(storedProcedure, paras);

        }

        /// <summary>
        /// DeleteByPK
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByPK(int id)
        {
            string storedProcedure = "SP_APP_Applications_DeleteByPK";
            SqlParameter[] paras = 
            {
                new SqlParameter("@APPID",id)
            };

            // The result is true whenever the procedure runs without an exception, even if no row
            // had this key.
            return base.DeleteByParameter(storedProcedure, paras);

        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <returns></returns>
        public int Insert()
        {
            string storedProcedure = "SP_APP_Applications_Insert";

            // BaseData.Insert returns -1 if the call throws, so APPID becomes -1 on failure.
            // Otherwise it is the procedure's scalar result converted to int.
            this.model.APPID = this.Insert(storedProcedure);
            return model.APPID;

        }

        /// <summary>
        /// Update
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            string storedProcedure = "SP_APP_Applications_UpdateByPK";

            return this.Update(storedProcedure);
        }

    }
}
