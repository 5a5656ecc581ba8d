/*
 * Reads currency records through the service layer and returns them as views: all currencies, one
 * by ID, or those matching a name. Each int or string overload builds a COCurrency with only that
 * one property set and passes it to the object overload, which makes the service call.
 */
using System.Web;
using Raltatix.Service;
using Raltatix.Data;
using System.Data;

namespace Raltatix.Web
{
    public class Web_COCurrency
    {
        public Web_COCurrency()
        {
        }
        /// <summary>
        /// 获取全部货币
        /// </summary>
        /// <returns>DataView视图,全部货币</returns>
        public static DataView GetAllData()
        {
            Service.Service service = new Service.Service();
            // Unlike the other helpers, this reads Tables[0] directly rather than through Format,
            // so the returned data set must hold at least one table.
            DataView dv = new DataView(service.COCurrency_GetAllData().Tables[0]);
            return dv;
        }
        /// <summary>
        /// 获取单个货币
        /// </summary>
        /// <param name="obj">货币对象</param>
        /// <returns>DataView视图,单个货币</returns>
        public static DataView GetByPK(COCurrency obj)
        {
            Service.Service service = new Service.Service();
            // DefaultView is the table's own view, whereas GetAllData builds a separate DataView
            // over its table.
            return service.COCurrency_GetByPK(obj).Tables[0].DefaultView;
        }

        /// <summary>
        /// 获取单个货币
        /// </summary>
        /// <param name="id">货币ID</param>
        /// <returns>DataView视图,单个货币</returns>
        public static DataView GetByPK(int id)
        {
            COCurrency obj = new COCurrency();
            obj.ID = id;
            return GetByPK(obj);
        }

        /// <summary>
        /// 根据国家获取货币
        /// </summary>
        /// <param name="obj">货币对象</param>
        /// <returns>DataView视图,单个货币</returns>
        public static DataView SelectByName(COCurrency obj)
        {
            Service.Service service = new Service.Service();
            return service.COCurrency_SelectByName(obj).Tables[0].DefaultView;
        }

        /// <summary>
        /// 根据国家获取货币
        /// </summary>
        /// <param name="name">国家名</param>
        /// <returns>DataView视图,单个货币</returns>
        public static DataView SelectByName(string name)
        {
            COCurrency obj = new COCurrency();
            obj.Name = name;
            return SelectByName(obj);
        }
    }
}
