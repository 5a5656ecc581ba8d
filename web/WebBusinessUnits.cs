/*
 * Fills a DropDownList from every DB_BusinessUnits row, with text and value columns chosen by the
 * caller.
 */
using System.Data;

using Raltatix.Tool;
using Raltatix.Service;

namespace Raltatix.Web
{
    /// <summary>
    /// WebBusinessUnits 的摘要说明
    /// </summary>
    public class WebBusinessUnits
    {
        public static void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl,string textField,string valueField)
        {
            Service.Service service = new Service.Service();
            // Passes an empty condition, so no filter is sent with the query.
            DataView dataList = Format.GetFromDataSet(service.SelectByParameters("*", "DB_BusinessUnits", string.Empty));
            if (dataList != null)
            {
                // Items come out ordered by Division, then Department, then Group.
                dataList.Sort = "Division,Department,Group";
                ddl.DataSource = dataList.ToTable();
                ddl.DataTextField = textField;
                ddl.DataValueField = valueField;
                ddl.DataBind();
            }
        }
        /// <summary>
        /// The value column defaults to UnitTypeID.
        /// </summary>
        public static void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl, string textField)
        {
            BindDropDownList(ddl, textField, "UnitTypeID");
        }
    }
}
