/*
 * Currency lookups where the object carries its own values: ID, Symbol, Name and Remark are plain
 * properties rather than a separate model, and each select method reads the one it needs.
 * SelectAll and SelectByPK call SqlHelper directly with the configured connection string, while
 * SelectByName goes through the BaseData helper. No GetParameter override is defined here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Raltatix.Model;
using Raltatix.Tool;

namespace Raltatix.Data
{
    #region dbo.CO_Currency
    [Serializable]
    public class COCurrency : BaseData
    {
        #region Model
        private int _id;
        private string _symbol;
        private string _name;
        private string _remark;
        
        public COCurrency()
        { 
        }

        public int ID
        {
            set { _id = value; }
            get { return _id; }
        }
        public string Symbol
        {
            set { _symbol = value; }
            get { return _symbol; }
        }
        public string Name
        {
            set { _name = value; }
            get { return _name; }
        }
        public string Remark
        {
            set { _remark = value; }
            get { return _remark; }
        }
        #endregion

        #region Fucntion

        /// <summary>
        /// 实体获得所有币种信息
        /// </summary>
        /// <returns></returns>
        public DataSet SelectAll()
        {
            string sql = "SP_COCurrency_SelectAll";
            return Raltatix.Data.SqlHelper.ExecuteDataset(Configuration.ConnectionString, CommandType.StoredProcedure, sql);
        }

        /// <summary>
        /// 实体获得币种信息
        /// </summary>
        public DataSet SelectByPK()
        {
            // Reads this.ID, so set it before calling; an unset ID is sent as 0. This call uses
            // the SqlHelper overload that takes no explicit CommandType.
            string sql = "SP_COCurrency_SelectByPK";
            SqlParameter[] paramPK = {
                new SqlParameter("@ID", this.ID)
                    	};
            return Raltatix.Data.SqlHelper.ExecuteDataset(Configuration.ConnectionString, sql, paramPK);
        }

        /// <summary>
        /// 实体通过币种名称获取币种信息
        /// </summary>
        /// <returns></returns>
        public DataSet SelectByName()
        {
            // Reads this.Name; an unset Name gives @Name a null value.
            string sql = "SP_COCurrency_SelectByName";
            SqlParameter[] paramName ={
                new SqlParameter("@Name",this.Name)
            };
            return this.SelectByParameter(sql, paramName);
        }
        #endregion
    }
    #endregion
}
