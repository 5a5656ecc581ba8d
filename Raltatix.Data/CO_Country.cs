/*
 * Country records use the UP_CO_Country procedures, wrapping a CO_CountryModel. GetParameter
 * converts the model's public properties by reflection into @-named parameters for Insert and
 * Update, which pass only a procedure name to BaseData. SelectByPK and DeleteByPK build their own
 * @ID parameter from the argument, and SelectAll sends none, so these three do not depend on the
 * model.
 */
using System;
using Raltatix.Model;
using Raltatix.Tool;
using System.Data;
using System.Data.SqlClient;
using Raltatix.Data;

namespace Raltatix.Data
{
    public class CO_Country : BaseData
    {
        /// <summary>
        /// Supplied by the constructor. Insert writes the new ID onto it, and GetParameter yields
        /// null parameters when it is null.
        /// </summary>
        private CO_CountryModel model = null;

        public CO_Country(CO_CountryModel model)
        {
            this.model = model;
        }
        
        /// <summary>
        /// 获取CO_Country的参数信息
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] GetParameter()
        {
            SqlParameter[] param = null;
            if (model != null)
            {
                Type type = model.GetType();
                System.Reflection.PropertyInfo[] propArr = type.GetProperties();
                // The array length equals the number of public properties, and each slot is filled
                // in the loop. With a model of three properties, three parameters are sent, e.g.
                // @ID, @Name and one per remaining property.
                param = new SqlParameter[propArr.Length];
                for (int i = 0; i < propArr.Length; i++)
                {
                    string name = propArr[i].Name;
                    Object value = propArr[i].GetValue(model, null);
                    if (value is DateTime)
                    {
                        // Either DateTime extreme is replaced by null, so an unset date is not
                        // sent as MinValue.
                        if (value.Equals(System.DateTime.MinValue) || value.Equals(System.DateTime.MaxValue))
                        {
                            value = null;
                        }
                    }
                    param[i] = new SqlParameter(String.Format("@{0}", name), value);
                }
            }
            return param;
        }

        /// <summary>
        /// 获取所有的国家信息
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string proName = "UP_CO_Country_SelectAll";
            return this.SelectByParameter(proName);
        }

        /// <summary>
        /// 通过国家ID查询返回数据集
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DataSet SelectByPK(int id)
        {
            string proName = "UP_CO_Country_SelectByPK";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@ID",id)
            };
            return this.SelectByParameter(proName, param);
        }

        /// <summary>
        /// 通过国家ID删除该条记录
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeleteByPK(int id)
        {
            string proName = "UP_CO_Country_DeleteByPK";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@ID",id)
            };
            return this.DeleteByParameter(proName, param);
        }

        /// <summary>
        /// 添加国家信息
        /// </summary>
        /// <returns></returns>
        public int Insert()
        {
            string proName = "UP_CO_Country_Insert";
            // The base Insert result becomes model.ID and is returned, e.g. 12 sets ID to 12.
            model.ID=this.Insert(proName);
            return model.ID;
        }

        /// <summary>
        /// 修改国家信息
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            string proName = "UP_CO_Country_Update";
            return this.Update(proName);
        }

    }
}
