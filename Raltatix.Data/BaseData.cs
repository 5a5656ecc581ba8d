/*
 * Shared data-access base: calls go through SqlHelper, either on a fresh SqlConnection built from
 * the RaltatixConnection connection string or on a caller's SqlTransaction. Subclasses supply
 * their record's parameters by overriding GetParameter, which Insert and Update call. The select,
 * delete and execute helpers take explicit parameters instead. The database calls catch
 * exceptions, pass them to WriteLog and report failure through the return value (null, false or
 * -1) instead of throwing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;


namespace Raltatix.Data
{
    public class BaseData
    {
        /// <summary>
        /// SqlConnection
        /// </summary>
        public SqlConnection Connection
        {
            get
            {
                // A new SqlConnection is built on each read, so each call gets its own connection
                // object. An empty connection string yields null instead.
                string constr = ConfigurationManager.ConnectionStrings["RaltatixConnection"].ConnectionString;
                if (constr.Length > 0)
                    return new SqlConnection(constr);
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// GetParameter
        /// </summary>
        /// <returns></returns>
        protected virtual SqlParameter[] GetParameter()
        {
            // This is the default for subclasses that do not override. Insert and Update then pass
            // a null parameter list, and Update skips its output check.
            return null;
        }

        /// <summary>
        /// GetSqlParameter
        /// </summary>
        /// <returns></returns>
        private SqlParameter[] GetSqlParameter(params object[] parameters)
        {
            // Each argument is cast back to SqlParameter. When a subclass passes a SqlParameter[]
            // as the params argument, C# uses that array itself, so every element is already a
            // SqlParameter. An element of any other type throws InvalidCastException. With no
            // extra arguments the result is an empty array, not null.
            SqlParameter[] sqlParameter = null;
            if (parameters != null)
            {
                sqlParameter = new SqlParameter[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    sqlParameter[i] = (SqlParameter)parameters[i];
                }
            }
            return sqlParameter;
        }

        /// <summary>
        /// GetModel
        /// </summary>
        /// <returns></returns>
        protected virtual object GetModel(DataRowView drv)
        {
            return null;
        }

        /// <summary>
        /// SelectByParameter
        /// </summary>
        /// <returns></returns>
        protected DataSet SelectByParameter(string storedProcedure, params object[] parameters)
        {
            try
            {
                // GetSqlParameter runs inside this try, so a cast failure is logged and null
                // returned like any query error. Callers must check the DataSet for null.
                return SqlHelper.ExecuteDataset(this.Connection, CommandType.StoredProcedure, storedProcedure, GetSqlParameter(parameters));
            }
            catch (Exception ex)
            {
                // 写日志
                this.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// This overload uses the given connection string instead of the configured one.
        /// </summary>
        protected DataSet SelectByText(string  connection,string sql)
        {
            try 
             { 
               return  SqlHelper.ExecuteDataset(connection, CommandType.Text, sql);
            }
            catch (Exception ex) 
            { 
              this.WriteLog(ex); 
             return null; 
            }   

        }

        protected DataSet SelectByText(string sql)
        {
            try {  return SqlHelper.ExecuteDataset(this.Connection, CommandType.Text, sql); }
            catch (Exception ex) { this.WriteLog(ex); return null; }
        }

        /// <summary>
        ///  DeleteByParameter
        /// </summary>
        /// <param name="storedProcedure"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected bool DeleteByParameter(string storedProcedure, params object[] parameters)
        {
            // GetSqlParameter runs here outside any try, so a non-SqlParameter argument throws to
            // the caller instead of returning false.
            return DeleteByParameter(null, storedProcedure, GetSqlParameter(parameters));
        }

        /// <summary>
        /// ExecuteSql
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        protected bool ExecuteByText(string sql)
        {
            try
            {
                int result = SqlHelper.ExecuteNonQuery(this.Connection, CommandType.Text, sql);
                // Success means at least one row was affected. A statement that runs but changes
                // no rows returns false.
                return result > 0;
            }
            catch (Exception e)
            {
                WriteLog(e);
                return false;
            }
        }

        /// <param name="sql"></param>
        /// <param name="id"></param>
        protected bool InsertByText(string sql, out int id)
        {
            try
            {
                object obj = SqlHelper.ExecuteScalar(this.Connection, CommandType.Text, sql);
                // The scalar produced by the SQL text becomes the id. An id of 0 or below counts
                // as failure, and an exception sets id to 0.
                id = Tool.Format.GetIntByObject(obj);
                return id > 0;
            }
            catch (Exception e)
            {
                WriteLog(e);
                id = 0;
                return false;
            }
        }

        /// <summary>
        /// DeleteByParameter with transaction
        /// </summary>
        /// <param name="storedProcedure"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        protected bool DeleteByParameter(IDbTransaction tran, string storedProcedure, SqlParameter[] paras)
        {
            try
            {
                string sp = storedProcedure;
                if (tran == null)
                    SqlHelper.ExecuteNonQuery(this.Connection, CommandType.StoredProcedure, sp, paras);
                else
                    SqlHelper.ExecuteNonQuery((SqlTransaction)tran, CommandType.StoredProcedure, sp, paras);
                // True only means no exception was raised. The number of rows affected is not
                // checked.
                return true;
            }
            catch (Exception e)
            {
                WriteLog(e);
                return false;
            }
        }

        /// <summary>
        /// Insert only 1 table.return new id
        /// </summary>
        /// <param name="storedProcedure"></param>
        /// <returns></returns>
        protected int Insert(IDbTransaction tran, string storedProcedure)
        {
            try
            {
                string sp = storedProcedure;
                // Parameters come from the subclass override, so the record must be filled before
                // this call.
                SqlParameter[] paras = this.GetParameter();
                int newID = 0;
                if (tran == null)
                    newID = Tool.Format.GetIntByObject(SqlHelper.ExecuteScalar(this.Connection, CommandType.StoredProcedure, sp, paras));
                else
                    newID = Tool.Format.GetIntByObject(SqlHelper.ExecuteScalar((SqlTransaction)tran, CommandType.StoredProcedure, sp, paras));
                return newID;
            }
            catch (Exception e)
            {
                WriteLog(e);
                // -1 marks an exception. Any other value, including 0, is what the procedure
                // returned, converted by Tool.Format.GetIntByObject.
                return -1;
            }
        }

        protected int Insert(string storedProcedure)
        {
            return this.Insert(null, storedProcedure);
        }

        /// <summary>
        /// update only 1 table
        /// </summary>
        /// <param name="storedProcedure"></param>
        /// <returns></returns>
        protected bool Update(IDbTransaction tran, string storedProcedure)
        {
            SqlParameter[] paras = this.GetParameter();
            if (paras != null && paras.Length > 0)
            {
                try
                {
                    // The first parameter becomes InputOutput so the procedure can write a value
                    // back into it. Subclasses must therefore keep their key parameter at index 0.
                    // The empty catch ignores any failure to set the direction.
                    paras[0].Direction = ParameterDirection.InputOutput;
                }
                catch { }
            }
            bool flag = this.Execute(tran, storedProcedure, paras);
            if (paras != null && paras.Length > 0)
            {
                int intPara = Tool.Format.GetIntByObject(paras[0].Value);
                // A negative value written back into parameter 0 turns an error-free run into
                // false. For example, if the procedure sets @ID to -1, Update returns false. The
                // direction check skips this test when the direction was not set.
                if (intPara < 0 && paras[0].Direction == ParameterDirection.InputOutput)
                {
                    flag = false;
                }
            }
            return flag;
        }

        protected bool Update(string storedProcedure)
        {
            return Update(null, storedProcedure);
        }

        /// <summary>
        /// 若出现问题，交给异常处理对象处理
        /// </summary>
        /// <param name="exp">问题的描述</param>
        private void WriteLog(Exception exp)
        {
            // Apart from the empty catch in Update, each catch in this class passes its exception
            // here, to the handler object ExceptionFactory creates.
            ExceptionFactory.CreateExceptionDealObject().DealException(exp);
        }

        protected bool Execute(IDbTransaction tran, string storedProcedure, params SqlParameter[] paras)
        {
            try
            {
                if (tran == null)
                    SqlHelper.ExecuteNonQuery(this.Connection, CommandType.StoredProcedure, storedProcedure, paras);
                else
                    SqlHelper.ExecuteNonQuery((SqlTransaction)tran, CommandType.StoredProcedure, storedProcedure, paras);
                // Update relies on this flag before checking its output parameter.
                return true;
            }
            catch (Exception e)
            {
                this.WriteLog(e);
                return false;
            }
        }

        protected bool Execute(string storedProcedure)
        {
            // An empty array rather than null is passed for procedures that take no parameters.
            return this.Execute(null, storedProcedure, new SqlParameter[] { });
        }

        protected object ExecuteScalar(string storedProcedure, params object[] parameters)
        {
            return ExecuteScalar(null, storedProcedure, parameters);
        }

        protected object ExecuteScalar(IDbTransaction tran, string storedProcedure, params object[] parameters)
        {
            object objScalar;
            try
            {
                if (tran == null)
                    objScalar = SqlHelper.ExecuteScalar(this.Connection, CommandType.StoredProcedure, storedProcedure, GetSqlParameter(parameters));
                else
                    objScalar = SqlHelper.ExecuteScalar((SqlTransaction)tran, CommandType.StoredProcedure, storedProcedure, GetSqlParameter(parameters));
            }
            catch (Exception e)
            {
                WriteLog(e);
                // Any exception gives a null result, so callers see the same value for a failed
                // call and an empty scalar.
                objScalar = null;
            }
            return objScalar;
        }
    }
}
