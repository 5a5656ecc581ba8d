/*
 * Wraps the Service.Service lessons-learned methods in static calls, making a new Service for each
 * call. Reads return a DataView through Format.GetFromDataSet, and writes return the service's
 * result unchanged.
 */
using System.Data;

using Raltatix.Model;
namespace Raltatix.Web
{
    /// <summary>
    /// IL_LessonsLearned 的摘要说明
    /// </summary>
    public class Web_IL_LessonsLearned
    {
        /// <summary>
        /// 获取所有的数据
        /// </summary>
        /// <returns></returns>
        public static DataView GetAllData()
        {
            Service.Service service = new Service.Service();
            // Returns every lessons-learned row with no filter.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.IL_LessonsLearned_GetAllData());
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
            // The view holds the row whose key is id.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.IL_LessonsLearned_GetByPK(id));
            return dataList;
        }

        /// <summary>
        /// 插入一条新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int Insert(IL_LessonsLearnedModel model)
        {
            Service.Service service = new Service.Service();
            // The int result comes straight from the service.
            int result = service.IL_LessonsLearned_Insert(model);
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool Update(IL_LessonsLearnedModel model)
        {
            Service.Service service = new Service.Service();
            // Passes on the service's true or false result unchanged.
            bool result = service.IL_LessonsLearned_Update(model);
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
            // Deletes one row by its key.
            bool result = service.IL_LessonsLearned_DeleteByPK(id);
            return result;
        }
    }
}
