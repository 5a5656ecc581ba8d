/*
 * Generic deletes are run here. Delete sends a table name and condition to SP_Table_Delete and
 * checks an output code, while DeleteByText hands SQL text to the base class as given.
 */
using System.Data;
using System.Data.SqlClient;
using Raltatix.Tool;
using Raltatix.Model;

namespace Raltatix.Data
{
    public class Table_Delete : BaseData
    {
        /// <summary>
        /// 根据提供的条件删除数据库中某一数据表的相关数据信息
        /// </summary>
        /// <param name="table"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public bool Delete( string table, string condition)
        {
            string proName = @"SP_Table_Delete";
            int returnValue = 0;
            SqlParameter[] param = new SqlParameter[]
          {
            new SqlParameter("@ReturnValue",returnValue),
            new SqlParameter("@Table",table),
            new SqlParameter("@Condition",condition)
          };
            // Must be set before Execute so the procedure's @ReturnValue is read back into
            // param[0].Value.
            param[0].Direction = ParameterDirection.Output;
            bool result = Execute(null, proName, param);
            if (param != null && param.Length > 0)
            {
                returnValue = Format.GetIntByObject(param[0].Value);
                // A negative code overrides Execute's result, e.g. -1 gives false even when
                // Execute returned true. Zero or a positive code keeps Execute's result.
                if (returnValue < 0 && param[0].Direction == ParameterDirection.Output)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 根据提供的条件删除数据库中某一数据表的相关数据信息
        /// </summary>
        /// <param name="sql">字符串</param>
        /// <returns>boolean</returns>
        public bool DeleteByText(string sql)
        {
            return ExecuteByText(sql);
        }
    }
}
