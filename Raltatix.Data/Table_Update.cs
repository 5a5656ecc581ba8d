/*
 * Runs updates through BaseData in two ways. One is the SP_Table_Update procedure, given a table
 * name plus content and condition strings; the other is a raw SQL statement. DynamicUpdate reads
 * an output code back from the procedure and turns a negative code into false.
 */
using System.Data;
using System.Data.SqlClient;
using Raltatix.Tool;

namespace Raltatix.Data
{
    /// <summary>
    /// 数据库表更新数据类，用于修改数据用。
    /// </summary>
    public class Table_Update:BaseData
    {
        public Table_Update()
        { }

        /// <summary>
        /// 动态更新表数据。
        /// </summary>
        /// <param name="table">表名</param>
        /// <param name="content">更新内容</param>
        /// <param name="condition">更新条件</param>
        /// <returns>true or false</returns>
        public bool DynamicUpdate(string table, string content, string condition)
        {
            string sp = "SP_Table_Update";

            int returnValue = 0;

            SqlParameter[] pars = new SqlParameter[] {
                                                    new SqlParameter("@ReturnValue",returnValue),
                                                    new SqlParameter("@Table",table),
                                                    new SqlParameter("@Content",content),
                                                    new SqlParameter("@Condition",condition)
                                                    };
            // @ReturnValue is switched to Output after construction, and its initial 0 only sets
            // up an int parameter. The value read back after Execute can override the result.
            pars[0].Direction = ParameterDirection.Output;

            bool result =  Execute(null, sp, pars);

            if (null != pars && pars.Length > 0)
            {
                returnValue = Format.GetIntByObject(pars[0].Value);
                // A negative code turns a true result into false, while zero or positive leaves
                // Execute's result as is. For example, if Execute returns true and @ReturnValue
                // comes back -1, the method returns false.
                if (returnValue < 0 && pars[0].Direction == ParameterDirection.Output)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 直接通过sql语句更新数据。
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns>true or false</returns>
        public bool UpdateByText(string sql)
        {
            // The statement goes to the base ExecuteByText unchanged, and its result is returned.
            return base.ExecuteByText(sql);
        }
    }
}
