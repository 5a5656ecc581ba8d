/*
 * Checks whether a connection string can open a database connection, returning false instead of
 * throwing when Open fails.
 */
using System.Data.SqlClient;

namespace Raltatix.Data
{
    public class Common : BaseData
    {
        /// <summary>
        /// 检查数据库连接是否可用
        /// </summary>
        /// <param name="connectionString">待检查的连接字符串</param>
        /// <returns>boolean</returns>
        public bool CheckConnectionString(string connectionString)
        {
            bool result = false;
            // 避免return使用完的SqlConnection不能Close引起错误
            using (SqlConnection sqlconn = new SqlConnection(connectionString))
            {
                try
                {
                    // Any exception from Open, such as an unreachable server, failed login or
                    // timeout, is swallowed and leaves result false.
                    sqlconn.Open();
                    result = true;
                }
                catch
                {
                }
            }
            return result;
        }
    }
}
