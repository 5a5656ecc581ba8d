/*
 * Wraps the Service.Service service-type methods in static calls, making a new Service for each
 * call. Reads come back as a DataView through Format.GetFromDataSet. BindDropDownList binds every
 * service type, with ServiceTypeName as text and ServiceTypeID as the value.
 */
using System.Data;

using Raltatix.Model;
namespace Raltatix.Web
{
    /// <summary>
    /// Web_CO_ServiceTypes 的摘要说明
    /// </summary>
    public class Web_CO_ServiceTypes
    {
        /// <summary>
        /// 获取所有的数据
        /// </summary>
        /// <returns></returns>
        public static DataView GetAllData()
        {
            Service.Service service = new Service.Service();
            // Returns every service type with no filter.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.CO_ServiceTypes_GetAllData());
            return dataList;
        }

        /// <summary>
        /// 通过ServiceTypeID获取数据
        /// </summary>
        /// <param name="serviceTypeID">主键</param>
        /// <returns></returns>
        public static DataView GetDataByPK(int serviceTypeID)
        {
            Service.Service service = new Service.Service();
            // The view holds the row whose key is serviceTypeID.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.CO_ServiceTypes_GetByPK(serviceTypeID));
            return dataList;
        }

        /// <summary>
        /// 插入一条新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int Insert(CO_ServiceTypesModel model)
        {
            Service.Service service = new Service.Service();
            // The int result comes straight from the service.
            int result = service.CO_ServiceTypes_Insert(model);
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool Update(CO_ServiceTypesModel model)
        {
            Service.Service service = new Service.Service();
            // Passes on the service's true or false result unchanged.
            bool result = service.CO_ServiceTypes_Update(model);
            return result;
        }

        /// <summary>
        /// 通过PK删除数据
        /// </summary>
        /// <param name="serviceTypeID">主键</param>
        /// <returns></returns>
        public static bool DeleteByPK(int serviceTypeID)
        {
            Service.Service service = new Service.Service();
            // Deletes by key through the service's delete method.
            bool result = service.CO_ServiceTypes_Delete(serviceTypeID);
            return result;
        }

        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl">下拉文本框</param>
        /// <param name="enabled">下拉文本框是否可用</param>
        public static void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl, bool enabled)
        {
            // Binds the full list; this helper has no condition parameter.
            DataView dataList = GetAllData();
            ddl.DataSource = dataList.ToTable();
            ddl.DataTextField = "ServiceTypeName";
            ddl.DataValueField = "ServiceTypeID";
            ddl.DataBind();
            // Only false is applied; true does not re-enable a list that is already disabled.
            if (enabled == false)
            {
                ddl.Enabled = enabled;
            }
        }

        public static void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl)
        {
            // Binds the full list and keeps it enabled.
            BindDropDownList(ddl, true);
        }
    }
}
