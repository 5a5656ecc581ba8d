/*
 * Offers paged reads through two stored procedures. Four convenience overloads fill in defaults
 * and all end in the six-argument GetDataByParameters. GetPageInfo queries a separate procedure
 * with the table, page size and condition.
 */
using System.Data;
using System.Data.SqlClient;

namespace Raltatix.Data
{
    public class PaginationData : BaseData
    {
        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex, int pageSize, string condition)
        {
            // Keeps the caller's page size and condition and defaults orderType to false.
            return this.GetDataByParameters(tableName, orderFiled, pageIndex, pageSize, condition, false);
        }

        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex, int pageSize)
        {
            return this.GetDataByParameters(tableName, orderFiled, pageIndex, pageSize, string.Empty, false);
        }

        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex)
        {
            // For example, GetDataByParameters("T", "F", 3) runs with page size 10, an empty
            // condition and orderType false.
            return this.GetDataByParameters(tableName, orderFiled, pageIndex, 10, string.Empty, false);
        }

        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex, string condition)
        {
            return this.GetDataByParameters(tableName, orderFiled, pageIndex, 10, condition, false);
        }

        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex, int pageSize, string condition, bool orderType)
        {
            string ProcName = "UP_GetRecordFromPage";
            SqlParameter[] parameter = new SqlParameter[]{ new SqlParameter("@tableName", tableName),
                                                           new SqlParameter("@orderFieldName",orderFiled),
                                                           new SqlParameter("@PageSize",pageSize),
                                                           new SqlParameter("@PageIndex",pageIndex),
                                                           new SqlParameter("@IsCount",false),
                                                           new SqlParameter("@OrderType",orderType),
                                                           new SqlParameter("@strWhere",condition)
                                                         };

            return SelectByParameter(ProcName, parameter);
        }

        /// <summary>
        /// Has no defaults and no ordering arguments. Pass it the same table, page size and
        /// condition as the row query so the two calls describe the same data set.
        /// </summary>
        public DataSet GetPageInfo(string tableName, int pageSize, string condition)
        {
            string ProcName = "UP_GetInfoFromPage";
            SqlParameter[] parameter = new SqlParameter[]{ new SqlParameter("@tableName", tableName),
                                                           new SqlParameter("@PageSize",pageSize),
                                                           new SqlParameter("@Condition", condition) 
                                                         };

            return SelectByParameter(ProcName, parameter);
        }
    }
}
