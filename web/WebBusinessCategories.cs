/*
 * Fills a DropDownList from the CO_Category table, showing the Category column as text and the ID
 * column as the value. The two-argument overload applies no condition and leaves the list enabled.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Tool;
using Raltatix.Service;

/// <summary>
///BusinessCategories 的摘要说明
/// </summary>
/// 

namespace Raltatix.Web
{
    public class WebBusinessCategories
    {
        public static void BindDropDownList(DropDownList ddl, string condition, bool enabled)
        {
            Service.Service service = new Service.Service();
            // The caller's condition is passed to SelectByParameters, with "Category" as the
            // fourth argument.
            DataView dataList = Format.GetFromDataSet(service.SelectByParameters("*", "CO_Category", condition, "Category"));
            // A null result leaves the list's existing items and bindings untouched.
            if (dataList != null)
            {
                // The DataView is sorted by Category again before ToTable, so the items come out
                // in that order.
                dataList.Sort = "Category";
                ddl.DataSource = dataList.ToTable();
                ddl.DataTextField = "Category";
                ddl.DataValueField = "ID";
                ddl.DataBind();
                // Only false is applied; passing true does not re-enable a list that was already
                // disabled.
                if (enabled == false)
                {
                    ddl.Enabled = enabled;
                }
            }
        }

        public static void BindDropDownList(DropDownList ddl)
        {
            BindDropDownList(ddl, string.Empty, true);
        }
    }
}
