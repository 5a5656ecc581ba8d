/*
 * Static helpers for country records that pass reads, inserts, updates and deletes to a fresh
 * service instance, returning views for reads. BindDropDownList loads all countries, optionally
 * filters them, and binds the names as text with the IDs as values. The one-argument overload
 * binds every country to an enabled list.
 */
using System.Data;
using Raltatix.Data;
using Raltatix.Model;
using Raltatix.Service;
using Raltatix.Tool;
using System.Web.UI.WebControls;

namespace Raltatix.Web
{
    public class Web_CO_Country
    {
        public Web_CO_Country()
        {
        }

        public static DataView GetAllData()
        {
            Service.Service service = new Service.Service();
            return Format.GetFromDataSet(service.CO_Country_GetAllData());
        }

        public static DataView GetDataByPK(int id)
        {
            Service.Service service = new Service.Service();
            return Format.GetFromDataSet(service.CO_Country_GetByPK(id));
        }

        public static int Insert(CO_CountryModel model)
        {
            Service.Service service = new Service.Service();
            return service.CO_Country_Insert(model);
        }

        public static bool Update(CO_CountryModel model)
        {
            Service.Service service = new Service.Service();
            return service.CO_Country_Update(model);
        }

        public static bool DeleteByPK(int id)
        {
            Service.Service service = new Service.Service();
            return service.CO_Country_DeleteByPK(id);
        }

        public static void BindDropDownList(DropDownList ddl, string condition, bool enabled)
        {
            DataView dv = GetAllData();
            // A null view leaves the list unbound and its Enabled state unchanged.
            if (dv != null)
            {
                // The condition is a row filter expression and must not be null. For example, Name
                // LIKE 'A%' keeps countries whose name starts with A, and an empty string keeps
                // all.
                if (condition.Length > 0)
                {
                    dv.RowFilter = condition;
                }
                ddl.DataSource = dv.ToTable();
                ddl.DataTextField = "Name";
                ddl.DataValueField = "ID";
                ddl.DataBind();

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
