/*
 * Contact list records are read and written through stored procedures by wrapping a
 * CL_ContactListModel given to the constructor. GetParameter uses reflection to turn every public
 * property of the model into an @-named SqlParameter. Insert and Update pass only a procedure name
 * to the BaseData helpers and build no parameters of their own. Delete and select take the key as
 * an argument and build a single @ContactID parameter, so they do not read the model at all.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Raltatix.Data;
using Raltatix.Model;

namespace Raltatix.Data
{
    public class CL_ContactList : BaseData
    {
        /// <summary>
        /// Set once by the constructor. GetParameter returns null when it is null, and Insert needs
        /// it non-null because the new key is written onto it.
        /// </summary>
        private CL_ContactListModel model = null;
        public CL_ContactList(CL_ContactListModel model)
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
                // One parameter per public property, inherited ones included, each named "@" plus
                // the property name. Adding or renaming a model property changes what the
                // procedures receive.
                param = new SqlParameter[propArr.Length];
                for (int i = 0; i < propArr.Length; i++)
                {
                    string name = propArr[i].Name;
                    Object value = propArr[i].GetValue(model, null);
                    // DateTime.MinValue and MaxValue are sent as a null value instead, e.g. an
                    // unset DateTime property holds MinValue and goes out as null. Other dates,
                    // and nulls from nullable properties, pass through unchanged.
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
        /// 保存
        /// </summary>
        /// <returns></returns>
        public int Insert()
        {
            string proName = "SP_CL_ContactList_ADD";
            // The int from the base Insert is written to ContactID and also returned, e.g. a
            // result of 42 sets ContactID to 42 and returns 42.
            this.model.ContactID = this.Insert(proName);
            return model.ContactID;
        }
        /// <summary>
        /// 更新
        /// </summary>
        public bool Update()
        {
            string proName = "SP_CL_ContactList_Update";
            return this.Update(proName);
        }

        /// <summary>
        /// 通过ID删除
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool DeleteByPK(int ID)
        {
            string proName = "SP_CL_ContactList_Delete";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@ContactID",ID)
            };
            return this.DeleteByParameter(proName, param);
        }
        /// <summary>
        /// 返回数据集
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByPK(int ID)
        {
            string proName = "SP_CL_ContactList_GetModel";
            SqlParameter[] param = new SqlParameter[] { 
                new SqlParameter("@ContactID",ID)
            };
            return this.SelectByParameter(proName, param);
        }

        /// <summary>
        /// 返回数据集
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string proName = "SP_CL_ContactList_GetList";
            return this.SelectByParameter(proName);
        }
    }
}
