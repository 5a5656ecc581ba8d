/*
 * Binds a drop-down list to project details, showing ProjectName as the text and ID as the value,
 * after an optional row filter. The list can be disabled here but is never re-enabled.
 */
using System.Web;

using Raltatix.Data;
using Raltatix.Service;
using Raltatix.Tool;

using System.Data;
using System.Web.UI.WebControls;

namespace Raltatix.Web
{
    public class WebProjectDetail
    {
        public WebProjectDetail()
        {
        }

        public static void BindDropDownList(DropDownList ddl, string condition, bool enabled)
        {
            Service.Service svc = new Service.Service();
            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByParameters("*", "CO_ProjectDetail", "1=1"));

            if (dv != null)
            {
                // The condition uses DataView RowFilter syntax on the fetched columns, not SQL. An
                // empty string keeps every row.
                if (condition.Length > 0) { dv.RowFilter = condition; }

                ddl.DataSource = dv.ToTable();
                ddl.DataTextField = "ProjectName";
                ddl.DataValueField = "ID";
                ddl.DataBind();

                if (!enabled) { ddl.Enabled = enabled; }
            }
        }
        public static void BindDropDownList(DropDownList ddl)
        {
            BindDropDownList(ddl, string.Empty, true);
        }
    }
}
