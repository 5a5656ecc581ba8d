/*
 * Wraps the Service.Service state methods in static calls, making a new Service for each call.
 * Lookups return a DataView through Format.GetFromDataSet. BindDropDownList fills the list with
 * the states of one country, or with a single placeholder when there are none.
 */
using System.Data;

using Raltatix.Model;
namespace Raltatix.Web
{
    /// <summary>
    /// Web_CO_State 的摘要说明
    /// </summary>
    public class Web_CO_State
    {
        /// <summary>
        /// 通过国家ID获取数据
        /// </summary>
        /// <param name="countryID">国家ID</param>
        /// <returns></returns>
        public static DataView GetByCountryID(int countryID)
        {
            Service.Service service = new Service.Service();
            // Returns the states for one country.
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.CO_State_GetByCountryID(countryID));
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
            DataView dataList = Raltatix.Tool.Format.GetFromDataSet(service.CO_State_GetByPK(id));
            return dataList;
        }

        /// <summary>
        /// 插入一条新数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static int Insert(CO_StateModel model)
        {
            Service.Service service = new Service.Service();
            // The int result comes straight from the service.
            int result = service.CO_State_Insert(model);
            return result;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static bool Update(CO_StateModel model)
        {
            Service.Service service = new Service.Service();
            // The service's true or false result is passed on unchanged.
            bool result = service.CO_State_Update(model);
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
            // Deletes one state by its key.
            bool result = service.CO_State_DeleteByPK(id);
            return result;
        }

        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl">下拉文本框</param>
        /// <param name="countryID">国家ID</param>
        /// <param name="enabled">是否可用</param>
        public static void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl, int countryID, bool enabled)
        {
            DataView dataList = null;
            // A countryID of 0 or less skips the query, and dataList stays null.
            if (countryID > 0)
            {
                dataList = GetByCountryID(countryID);
            }
            // Binds Name as text and ID as the value. A null or empty result instead gives a
            // single "--" item with value "0". For example, countryID 0 always produces just the
            // placeholder.
            if (dataList != null && dataList.Count > 0)
            {
                ddl.DataSource = dataList.ToTable();
                ddl.DataTextField = "Name";
                ddl.DataValueField = "ID";
                ddl.DataBind();
                // Enabled is applied only on the bound path; the placeholder path leaves it alone.
                if (enabled == false)
                {
                    ddl.Enabled = enabled;
                }
            }
            else
            {
                // Old items are cleared first, so the placeholder is the list's only entry.
                ddl.Items.Clear();
                ddl.Items.Add(new System.Web.UI.WebControls.ListItem("--", "0"));
            }
        }
    }
}
