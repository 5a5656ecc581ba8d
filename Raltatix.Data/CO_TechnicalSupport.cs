/*
 * Technical support records are wrapped in a CO_TechnicalSupportModel from the constructor. Insert
 * and Update send the model by way of the reflection-based GetParameter and pass only a procedure
 * name to BaseData. Every delete and select builds its own single parameter from its argument.
 * Besides @TechnicalSupportID, some operations key on @ProductID, so a product's support records
 * can be read or removed together. Insert writes the new key back onto the model.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Raltatix.Model;
using Raltatix.Data;

namespace Raltatix.Data
{
    public class CO_TechnicalSupport : BaseData
    {
        private CO_TechnicalSupportModel model = null;
        public CO_TechnicalSupport(CO_TechnicalSupportModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// Null when the model is null. Otherwise each public property becomes "@" plus its name
        /// with its current value, so the procedures' parameter names must follow the model.
        /// </summary>
        protected override SqlParameter[] GetParameter()
        {
            SqlParameter[] param = null;
            if (model != null)
            {
                Type type = model.GetType();
                System.Reflection.PropertyInfo[] propArr = type.GetProperties();
                param = new SqlParameter[propArr.Length];
                for (int i = 0; i < propArr.Length; i++)
                {
                    string name = propArr[i].Name;
                    Object value = propArr[i].GetValue(model, null);
                    // A boxed DateTime equal to MinValue or MaxValue is sent as null. Other values
                    // pass through unchanged.
                    if (value is DateTime)
                    {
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
        /// 添加技术支持信息
        /// </summary>
        /// <returns></returns>
        public int Insert()
        {
            string proName = "SP_COTechnicalSupport_Insert";
            // The base Insert result is assigned to TechnicalSupportID and returned, e.g. 5
            // becomes both.
            model.TechnicalSupportID=this.Insert(proName);
            return model.TechnicalSupportID;
        }

        /// <summary>
        /// 修改技术支持信息
        /// </summary>
        /// <returns></returns>
        public bool Update()
        {
            string proName = "SP_COTechnicalSupport_Update";
            return this.Update(proName);
        }

        /// <summary>
        /// 通过主键删除技术支持信息
        /// </summary>
        /// <param name="technicalSupportID"></param>
        /// <returns></returns>
        public bool DeleteByPK(int technicalSupportID)
        {
            string proName = "SP_COTechnicalSupport_DeleteByPK";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@TechnicalSupportID",technicalSupportID)
            };
            return this.DeleteByParameter(proName, param);
        }

        /// <summary>
        /// 通过服务单ID删除技术支持信息
        /// </summary>
        /// <param name="productID"></param>
        /// <returns></returns>
        public bool DeleteByProductID(int productID)
        {
            // Targets records by ProductID instead of by the record key. The bool is whatever
            // DeleteByParameter reports.
            string proName = "SP_COTechnicalSupport_DeleteByProductID";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@ProductID",productID)
            };
            return this.DeleteByParameter(proName, param);
        }

        /// <summary>
        /// 获取所有技术支持信息
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string proName = "SP_COTechnicalSupport_SelectAll";
            return this.SelectByParameter(proName);
        }

        /// <summary>
        /// 通过主键获取技术支持信息
        /// </summary>
        /// <param name="technicalSupportID"></param>
        /// <returns></returns>
        public DataSet SelectByPK(int technicalSupportID)
        {
            string proName = "SP_COTechnicalSupport_SelectByPK";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@TechnicalSupportID",technicalSupportID)
            };
            return this.SelectByParameter(proName, param);
        }

        /// <summary>
        /// 通过服务单号获取技术支持信息
        /// </summary>
        /// <param name="productID"></param>
        /// <returns></returns>
        public DataSet SelectByProductID(int productID)
        {
            // Same lookup by ProductID as the delete above, returning the matching rows as a
            // DataSet.
            string proName = "SP_COTechnicalSupport_SelectByProductID";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@ProductID",productID)
            };
            return this.SelectByParameter(proName, param);
        }
    }
}
