/*
 * Fills a drop-down list with applications joined to their product details. The list can be
 * filtered with a row condition and disabled, and the parameterless overload binds every
 * application by ApplicationName.
 */
using System;

using System.Data;

namespace Raltatix.Web
{
    public class WebAPP_Applications
    {
        public WebAPP_Applications()
        {
        }

        public static void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl, string dataTextField, string condition, bool enabled)
        {
            // Doubling any closing bracket keeps the column name inside the bracketed identifier,
            // so a]b becomes [a]]b]. A null field name becomes empty.
            string orderField = (dataTextField ?? string.Empty).Replace("]", "]]");
            string strText = string.Format(@"
select app.*, pro.ProductName, pro.ProductVersion, pro.ProductEdition, pro.ProductSuit from APP_Applications app left join CO_Products pro on app.ProductID = pro.ProductID order by [{0}]
", orderField);

            Raltatix.Service.Service svc = new Raltatix.Service.Service();
            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByText(strText));

            if (dv != null)
            {
                if (condition.Length > 0) { dv.RowFilter = condition; }

                // ToTable copies rows in the view's order, so the list follows ProductName order
                // rather than the SQL order.
                dv.Sort = "ProductName";

                ddl.DataSource = dv.ToTable();
                ddl.DataTextField = dataTextField;
                ddl.DataValueField = "APPID";
                ddl.DataBind();

                // This only disables the list; passing true leaves the current Enabled state
                // unchanged.
                if (!enabled) { ddl.Enabled = enabled; }
            }
        }
        public static void BindDropDownList(System.Web.UI.WebControls.DropDownList ddl)
        {
            BindDropDownList(ddl, "ApplicationName", string.Empty, true);
        }
    }
}
