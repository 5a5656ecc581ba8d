/*
 * Reads the database connection string shared by the data classes.
 */
using System.Configuration;
using System.Web;

namespace Raltatix.Data
{
    /// <summary>
    /// 组件配置
    /// </summary>
    public class Configuration
    {
        /// <summary>
        /// 获取配置文件中数据库连接字符串
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                // Read on every access from the RaltatixConnection entry; if the entry is absent,
                // the indexer returns null and this line throws.
                string temp = ConfigurationManager.ConnectionStrings["RaltatixConnection"].ConnectionString;
                return temp;
            }
        }
    }
}
