/*
 * Fills a DropDownList with OS_Server rows, showing ServerName as text and ServerID as the value.
 * Any filtering happens in memory after all rows are fetched.
 */
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Raltatix.Tool;
using Raltatix.Service;

using Raltatix.Model;

namespace Raltatix.Web
{
    public class WebOSServer
    {
        public static void BindDropDownList(DropDownList ddl, string condition, bool enabled)
        {
            Service.Service service = new Service.Service();
            // Passes "1 = 1" as the condition, so every server row is fetched whatever the caller
            // asked for.
            DataView dataList = Format.GetFromDataSet(service.SelectByParameters("*","OS_Server","1 = 1","ServerName"));
            if (dataList != null)
            {
                if (condition.Length > 0)
                {
                    // The condition is a DataView RowFilter expression applied in memory, for
                    // example "ServerName LIKE 'DB%'".
                    dataList.RowFilter = condition;
                }
                dataList.Sort = "ServerName";
                ddl.DataSource = dataList.ToTable();
                ddl.DataTextField = "ServerName";
                ddl.DataValueField = "ServerID";
                ddl.DataBind();
                // Only false is applied; true leaves the current Enabled state alone.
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
