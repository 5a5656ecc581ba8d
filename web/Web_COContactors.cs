/*
 * Static helpers for contactor records. Each method creates its own service instance, reads come
 * back as views, and writes return the service result. BindDropDownList fills a drop-down with
 * organization names, either for one contactor type or for all, and the two shorter overloads
 * supply the defaults of all types and an enabled control.
 */
using System.Web;
using Raltatix.Service;
using Raltatix.Data;
using Raltatix.Model;
using System.Data;
using Raltatix.Tool;
using System.Web.UI.WebControls;

namespace Raltatix.Web
{
    /// <summary>
    ///Web_COContactors 的摘要说明
    /// </summary>
    public class Web_COContactors
    {
        public Web_COContactors()
        {
        }

        /// <summary>
        /// Private lookup of contactors of one type, used only by BindDropDownList.
        /// </summary>
        private static DataView GetContactors(int ContactorTypeID)
        {
            Service.Service service = new Service.Service();
            return Format.GetFromDataSet(service.COContactor_GetByType(ContactorTypeID));
        }

        public static DataView GetAllData()
        {
            Service.Service service = new Service.Service();
            return Format.GetFromDataSet(service.COContactor_GetAll());
        }

        public static DataView GetDataByPK(int contactorID)
        {
            Service.Service service = new Service.Service();
            return Format.GetFromDataSet(service.COContactor_GetSingle(contactorID));
        }

        public static int Insert(CO_ContactorModel model)
        {
            Service.Service service = new Service.Service();
            return service.COContactor_Insert(model);
        }

        public static bool Update(CO_ContactorModel model)
        {
            Service.Service service = new Service.Service();
            return service.COContactor_Update(model);
        }

        public static bool DeleteByPK(int ContactorID)
        {
            Service.Service service = new Service.Service();
            return service.COContactor_DeleteByContactorID(ContactorID);
        }

        public static void BindDropDownList(DropDownList ddl, int ContactorTypeID, bool enabled)
        {
            DataView dv = null;
            // A type ID of zero or below selects every contactor; for example, the 0 passed by the
            // one-argument overload leads to GetAllData.
            if (ContactorTypeID > 0)
            {
                dv = GetContactors(ContactorTypeID);
            }
            else
            {
                dv = GetAllData();
            }

            // A null view leaves the list unbound and its Enabled state untouched.
            if (dv != null)
            {
                // ToTable keeps the view's sort order, so items appear alphabetically by
                // organization name, with the ContactorID as each item's value.
                dv.Sort = "OrganizationName";
                ddl.DataSource = dv.ToTable();
                ddl.DataTextField = "OrganizationName";
                ddl.DataValueField = "ContactorID";
                ddl.DataBind();

                if (!enabled)
                {
                    ddl.Enabled = enabled;
                }
            }
        }

        public static void BindDropDownList(DropDownList ddl, int ContactorTypeID)
        {
            BindDropDownList(ddl, ContactorTypeID, true);
        }

        public static void BindDropDownList(DropDownList ddl)
        {
            BindDropDownList(ddl, 0, true);
        }
    }
}
