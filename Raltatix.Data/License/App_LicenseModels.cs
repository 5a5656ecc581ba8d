/*
 * License model records are handled around an App_LicenseModelsModel passed to the constructor.
 * Insert and Update rely on the reflection-based GetParameter and pass only a procedure name to
 * BaseData. Insert stores the new key in LicenseModelID. SelectByPK and DeleteByPK build a
 * @LicenseModelID parameter from their argument, and SelectAll sends none, so those work without
 * the model.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Raltatix.Data;
using Raltatix.Model;

namespace Raltatix.Data.License
{
    public class APP_LicenseModels : BaseData
    {
        /// <summary>
        /// Set by the constructor. A null model makes GetParameter return null, and Insert needs a
        /// non-null model.
        /// </summary>
        private App_LicenseModelsModel model = null;
        public APP_LicenseModels(App_LicenseModelsModel model)
        {
            this.model = model;
        }
        /// <summary>
        /// 获取当前数据
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] GetParameter()
        {
            SqlParameter[] param = null;
            if (model != null)
            {
                Type type = model.GetType();
                System.Reflection.PropertyInfo[] propArr = type.GetProperties();
                param = new SqlParameter[propArr.Length];
                // One parameter per public property of the model's runtime type, each named "@"
                // plus the property name; a model with four properties yields four parameters.
                for (int i = 0; i < propArr.Length; i++)
                {
                    string name = propArr[i].Name;
                    Object value = propArr[i].GetValue(model, null);
                    if (value is DateTime)
                    {
                        // Both DateTime extremes become null before the parameter is built.
                        if(value.Equals(System.DateTime.MinValue) || value.Equals(System.DateTime.MaxValue)){
                            value=null;
                        }
                    }
                    param[i] = new SqlParameter(String.Format("@{0}", name), value);
                }
            }
            return param;
        }

        /// <summary>
        /// 获得所有数据集
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string proName = "SP_App_LicenseModels_SelectAll";
            return this.SelectByParameter(proName);
        }

        /// <summary>
        /// 根据主键获得数据集
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByPK(int ID)
        {
            string proName = "SP_App_LicenseModels_SelectByPK";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@LicenseModelID",ID)
            };
            return this.SelectByParameter(proName, param);
        }

        /// <summary>
        /// 通过ID删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByPK(int ID)
        {
            string proName = "SP_App_LicenseModels_Delete";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@LicenseModelID",ID)
            };
            return this.DeleteByParameter(proName, param);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public int Insert()
        {
            string proName = "SP_App_LicenseModels_Add";
            // The base Insert result becomes LicenseModelID and is returned, e.g. 3 sets both.
            this.model.LicenseModelID=this.Insert(proName);
            return model.LicenseModelID;
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool Update()
        {
            string proName = "SP_App_LicenseModels_Update";
            return this.Update(proName);
        }
    }
}
