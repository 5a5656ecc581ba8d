/*
 * Wraps the Service.Service issue-resolution methods in static calls. Each call builds a new
 * Service and returns what the service gives back. Reads are turned into a DataView by
 * Format.GetFromDataSet, and writes return the service's int or bool unchanged.
 */
using System.Data;

using Raltatix.Model;
namespace Raltatix.Web
{
    /// <summary>
    /// IL_IssueResolution 的摘要说明
    /// </summary>
    public class Web_IL_IssueResolution
    {
        /// <summary>
        /// 获取所有的消息解决方法
        /// </summary>
        /// <returns></returns>
        public static DataView GetAllData()
        {
            Service.Service service = new Service.Service();
            // Returns every issue resolution with no filter.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.IL_IssueResolution_GetAllData());
            return dataList;
        }

        /// <summary>
        /// 通过ID获取数据
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public static DataView GetDataByPK(int id)
        {
            Service.Service service = new Service.Service();
            // The view holds the resolution whose key is id.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.IL_IssueResolution_GetByPK(id));
            return dataList;
        }

        /// <summary>
        /// 通过IssueID获取数据
        /// </summary>
        /// <param name="issueID">IssueID</param>
        /// <returns></returns>
        public static DataView GetDataByIssueID(int issueID)
        {
            Service.Service service = new Service.Service();
            // The issueID is passed to the service lookup keyed by issue detail ID, so it must be
            // an issue detail's key.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.IL_IssueResolution_GetByIssueDetailID(issueID));
            return dataList;
        }
        /// <summary>
        /// 插入一条新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int Insert(IL_IssueResolutionModel model)
        {
            Service.Service service = new Service.Service();
            // The int result comes straight from the service.
            int result = service.IL_IssueResolution_Insert(model);
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool Update(IL_IssueResolutionModel model)
        {
            Service.Service service = new Service.Service();
            // Passes on the service's true or false result unchanged.
            bool result = service.IL_IssueResolution_Update(model);
            return result;
        }

        /// <summary>
        /// 通过PK删除数据
        /// </summary>
        /// <param name="id">主键</param>
        /// <returns></returns>
        public static bool DeleteByPK(int id)
        {
            Service.Service service = new Service.Service();
            // Deletes one resolution by its key.
            bool result = service.IL_IssueResolution_DeleteByPK(id);
            return result;
        }
    }
}
