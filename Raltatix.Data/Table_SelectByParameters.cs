/*
 * Four strings (Tables, Columns, Condition, Sort) are forwarded to SP_Table_SelectByParameters.
 * The properties are set first, and SelectByParameters then reads them through GetParameter. Two
 * SelectByText overloads pass raw SQL straight to the base class.
 */
using System.Data;
using System.Data.SqlClient;

namespace Raltatix.Data
{
    public class Table_SelectByParameters : BaseData
    {
        private string _Tables;
        private string _Columns;
        private string _Condition;
        private string _Sort;
        public Table_SelectByParameters()
        {
        }
        public string Tables
        {
            set { _Tables = value; }
            get { return _Tables; }
        }
        public string Columns
        {
            set { _Columns = value; }
            get { return _Columns; }
        }
        public string Condition
        {
            set { _Condition = value; }
            get { return _Condition; }
        }
        public string Sort
        {
            set { _Sort = value; }
            get { return _Sort; }
        }


        #region  获取参数
        protected override SqlParameter[] GetParameter()
        {
            // All four are NVarChar, and an unset property sends a null value.
            SqlParameter[] parameters = {
					new SqlParameter("@Tables", SqlDbType.NVarChar),
					new SqlParameter("@Columns", SqlDbType.NVarChar),
					new SqlParameter("@Condition", SqlDbType.NVarChar),
					new SqlParameter("@Sort", SqlDbType.NVarChar)};
            parameters[0].Value = Tables;
            parameters[1].Value = Columns;
            parameters[2].Value = Condition;
            parameters[3].Value = Sort;
            return parameters;

        }

        #endregion

        #region  method
        public DataSet SelectByParameters()
        {

            string proName = @"SP_Table_SelectByParameters";
            // Called explicitly here, and the array is passed on, so the values are those set at
            // call time.
            SqlParameter[] paramArr = GetParameter();
            return this.SelectByParameter(proName, paramArr);
        }

        public DataSet SelectByText(string sql)
        {
            // base. is required: without it the call would bind to this same method and recurse
            // endlessly.
            return base.SelectByText(sql);
        }

        public DataSet SelectByText(string connection, string sql)
        {
            // Same forwarding as above, with a connection string chosen by the caller instead of
            // the configured one.
            return base.SelectByText(connection, sql);
        }
        #endregion
    }
}
