/*
 * Wraps the Service.Service product methods in static calls. Each call creates a new Service and
 * returns what the service returns; reads are turned into a DataView by Format.GetFromDataSet.
 * Every BindDropDownList overload ends in the three-argument version. That version filters all
 * products in memory with an optional RowFilter and binds ProductName as text and ProductID as the
 * value.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Model;

/// <summary>
///Web_COProducts 的摘要说明
/// </summary>

namespace Raltatix.Web
{
    public class Web_COProducts
    {
        /// <summary>
        /// 获取所有的产品
        /// </summary>
        /// <returns></returns>
        public static DataView GetAllData()
        {
            Service.Service service = new Service.Service();
            // Gets every product; the drop-down binding filters this result rather than the query.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.COProducts_GetAll());
            return dataList;
        }

        /// <summary>
        /// 通过PK获取数据
        /// </summary>
        /// <param name="productID">主键</param>
        /// <returns></returns>
        public static DataView GetDataByPK(int productID)
        {
            Service.Service service = new Service.Service();
            // The view holds the matching row for productID, if any.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.COProducts_GetByPK(productID));
            return dataList;
        }

        /// <summary>
        /// 通过供应通获取数据
        /// </summary>
        /// <param name="vendorID">供应商主键</param>
        /// <returns></returns>
        public static DataView GetDataByVendor(int vendorID)
        {
            Service.Service service = new Service.Service();
            // Uses the service's vendor lookup, with vendorID being the vendor's key.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.COProducts_GetByVendor(vendorID));
            return dataList;
        }

        /// <summary>
        /// 插入一条新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int Insert(CO_ProductsModel model)
        {
            Service.Service service = new Service.Service();
            // Passes on the service's int result unchanged; its meaning is set by the service.
            int result = service.COProducts_Insert(model);
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool Update(CO_ProductsModel model)
        {
            Service.Service service = new Service.Service();
            // The service's true or false result is passed through as is.
            bool result = service.COProducts_Update(model);
            return result;
        }

        /// <summary>
        /// 通过PK删除数据
        /// </summary>
        /// <param name="productID">主键</param>
        /// <returns></returns>
        public static bool DeleteByPK(int productID)
        {
            Service.Service service = new Service.Service();
            // Calls the service's delete by product ID.
            bool result = service.COProducts_DeleteByProductID(productID);
            return result;
        }

        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl">下拉文本框</param>
        /// <param name="condition">绑定条件</param>
        /// <param name="enabled">下拉文本框是否可用</param>
        public static void BindDropDownList(DropDownList ddl, string condition, bool enabled)
        {
            DataView dataList = GetAllData();
            // The condition uses DataView RowFilter syntax, such as "VendorID = 3", and an empty
            // string keeps every product.
            if (condition.Length > 0)
            {
                dataList.RowFilter = condition;
            }
            // ToTable copies only the rows the filter kept, in view order.
            ddl.DataSource = dataList.ToTable();
            ddl.DataTextField = "ProductName";
            ddl.DataValueField = "ProductID";
            ddl.DataBind();
            // Only false is applied; true leaves the current Enabled state as it is.
            if (enabled == false)
            {
                ddl.Enabled = enabled;
            }
        }
        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl">下拉文本框</param>
        /// <param name="condition">绑定条件</param>
        public static void BindDropDownList(DropDownList ddl, string condition)
        {
            // Keeps the list enabled.
            BindDropDownList(ddl, condition, true);
        }
        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl">下拉文本框</param>
        /// <param name="enabled">下拉文本框是否可用</param>
        public static void BindDropDownList(DropDownList ddl, bool enabled)
        {
            // Applies no filter.
            BindDropDownList(ddl, string.Empty, enabled);
        }
        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl">下拉文本框</param>
        public static void BindDropDownList(DropDownList ddl)
        {
            // Binds every product and leaves the list enabled.
            BindDropDownList(ddl, string.Empty, true);
        }
    }
}
