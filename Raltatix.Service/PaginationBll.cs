using System.Data;
using Raltatix.Data;

namespace Raltatix.Service
{
    /// <summary>
    /// 分页控制层
    /// </summary>
    public class PaginationBll : BaseBll
    {
        /// <summary>
        /// Each instance owns one data object, created once in the constructor and shared by every
        /// paging call on that instance.
        /// </summary>
        PaginationData myData;

        /// <summary>
        /// 无参构造函数
        /// </summary>
        public PaginationBll()
        {
            myData = new PaginationData();
        }

        /// <summary>
        /// 根据给定参数查询表信息
        /// </summary>        
        /// <param name="tableName">表名称</param>
        /// <param name="orderFiled">排序字段名</param>
        /// <returns>返回DataSet实例</returns>
        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex, int pageSize, string condition)
        {
            // Every overload forwards its arguments unchanged, so page numbering, defaults for
            // omitted page size or condition, and any validation rest with the data layer.
            return myData.GetDataByParameters(tableName, orderFiled, pageIndex,pageSize,condition);
        }

        /// <summary>
        /// 根据参数获取相应数据
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="orderFiled">排序字段</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="pageSize">页大小</param>
        /// <returns>返回数据集合</returns>
        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex, int pageSize)
        {
            return myData.GetDataByParameters(tableName, orderFiled, pageIndex, pageSize);
        }

        /// <summary>
        /// 根据参数获取相应数据
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="orderFiled">排序字段</param>
        /// <param name="pageIndex">当前页码</param>
        /// <returns>返回数据集合</returns>
        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex)
        {
            // Page size and condition are not supplied on this overload, so the data layer decides
            // what applies for them.
            return myData.GetDataByParameters(tableName, orderFiled, pageIndex);
        }


        /// <summary>
        /// 根据参数获取相应数据
        /// </summary>
        /// <param name="tableName">表名称</param>
        /// <param name="orderFiled">排序字段</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="condition">数据过滤条件</param>
        /// <returns>返回数据集合</returns>
        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex, string condition)
        {
            return myData.GetDataByParameters(tableName, orderFiled, pageIndex, condition);
        }

        /// <summary>
        /// 根据给定参数查询表信息
        /// </summary>        
        /// <param name="tableName">表名称</param>
        /// <param name="orderFiled">排序字段名</param>
        /// <returns>返回DataSet实例</returns>
        public DataSet GetDataByParameters(string tableName, string orderFiled, int pageIndex, int pageSize, string condition, bool orderType)
        {
            // Sort direction is passed as a bool; the other overloads leave the direction to the
            // data layer.
            return myData.GetDataByParameters(tableName, orderFiled, pageIndex, pageSize, condition, orderType);
        }

        /// <summary>
        /// 获取分页信息
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="pageSize">页大小</param>
        /// <param name="condition">条件</param>
        public DataSet GetPageInfo(string tableName, int pageSize,string condition)
        {
            // Uses the same table name and condition as the page queries so that page information
            // matches the data actually returned.
            return myData.GetPageInfo(tableName, pageSize,condition);
        }

    }//end of class
}
