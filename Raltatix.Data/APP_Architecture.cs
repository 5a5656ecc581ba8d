/*
 * Data access for application architecture records. The class wraps one model object and runs
 * named stored procedures through BaseData. GetParameter turns each public property of the model
 * into a SqlParameter of the same name by reflection. Insert and Update pass only a procedure name
 * to the base class, so the GetParameter override is the only source of values this class gives
 * them. Insert stores the returned key in model.ID, so it needs a non-null model.
 */
using System.Data;
using System.Data.SqlClient;
using System;
using System.Reflection;


namespace Raltatix.Data
{

    /// <summary>APP_Architecture 数据访问类:Application Architecture
    /// </summary>
    public class APP_Architecture : BaseData
    {
        /// <summary>
        /// Only GetParameter and Insert read this model. SelectByPK and DeleteByPK take their key
        /// as an argument instead.
        /// </summary>
        private Raltatix.Model.APP_ArchitectureModel model;

        public APP_Architecture(Raltatix.Model.APP_ArchitectureModel model)
        {
            this.model = model;
        }

        #region 取参数组函数
        /// <summary>取参数组:model为空时返回null</summary>
        protected override SqlParameter[] GetParameter()
        {

            if (model == null) return null;
            System.Type type = model.GetType();
            // Each public property yields one parameter named after it. For example, property ID
            // becomes @ID, so the procedure must accept every property name.
            PropertyInfo[] Fields = type.GetProperties();
            SqlParameter[] Parameters = new SqlParameter[Fields.Length];
            for (int i = 0; i < Fields.Length; i++)
            {
                string name = Fields[i].Name;
                object value = Fields[i].GetValue(model, null);
                if (value is DateTime)
                {
                    // Boxed DateTime equality compares ticks, so unset dates at either end of the
                    // range are sent as null. A null Value, unlike DBNull.Value, makes ADO.NET
                    // leave the parameter out, so the procedure's default applies.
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

        public System.Data.DataSet SelectAll()
        {
            string strSql = "SP_APP_Architecture_GetList";
            return SelectByParameter(strSql);
        }
        public DataSet SelectByPK(int id)
        {
            string strSql = "SP_APP_Architecture_GetByPK";
            SqlParameter[] pram = new SqlParameter[]{new SqlParameter("@ID", id)};
            return SelectByParameter(strSql, pram);
        }



        public bool DeleteByPK(int id)
        {
            string strSql = "SP_APP_Architecture_DeleteByPK";
            SqlParameter[] pram = new SqlParameter[] { 
                                                            new SqlParameter("@ID", id)
         							};
            return DeleteByParameter(strSql, pram);
        }

        public int Insert()
        {
            string strSql = "SP_APP_Architecture_Add";
            // The base Insert result overwrites model.ID. A later Update on the same object then
            // targets the new row.
            model.ID = Insert(strSql);
            return model.ID;
        }
        public bool Update()
        {
            string strSql = "SP_APP_Architecture_Update";
            return Update(strSql);

        }

        #endregion




    }
}
