/*
 * Fills a DropDownList from the CO_Compliance table, showing the Compliance column and posting the
 * ID column.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Raltatix.Tool;
namespace Raltatix.Web
{
    public class WebCOCompliance
    {
        public WebCOCompliance()
        {
        }
        public static void BindDropDownList(DropDownList ddl, string condition, bool enabled)
        {
            Raltatix.Service.Service service = new Raltatix.Service.Service();
            // condition is passed through to the service as the filter; the short overload sends
            // an empty string.
            DataView dv = Format.GetFromDataSet(service.SelectByParameters("*", "CO_Compliance", condition, "Compliance"));
            if (dv != null)
            {
                ddl.DataSource = dv.ToTable();
                ddl.DataTextField = "Compliance";
                ddl.DataValueField = "ID";
                ddl.DataBind();
                // Only disabling is applied: passing true leaves the control's existing Enabled
                // state unchanged. When the query returns no view, the list is not bound at all.
                if (!enabled)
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
