/*
 * Static helpers for contact records. Each call goes to a new service instance, and reads turn the
 * returned data sets into views. BindDropDownList fills a drop-down list of contacts shown by full
 * name.
 */
using System.Web;
using Raltatix.Service;
using Raltatix.Model;
using System.Data;
using Raltatix.Tool;
using System.Web.UI.WebControls;

namespace Raltatix.Web
{
    /// <summary>
    ///Web_CL_ContactList 的摘要说明
    /// </summary>
    public class Web_CL_ContactList
    {
        public Web_CL_ContactList()
        {
        }

        public static DataView GetAllData()
        {
            Service.Service service = new Service.Service();
            DataView dv = Format.GetFromDataSet(service.CL_ContactList_GetAll());
            return dv;
        }

        public static DataView GetDataByPK(int ID)
        {
            Service.Service service = new Service.Service();
            DataView dv = Format.GetFromDataSet(service.CL_ContactList_GetByID(ID));
            return dv;
        }

        public static int Insert(CL_ContactListModel model)
        {
            Service.Service service = new Service.Service();
            return service.CL_ContactList_Insert(model);
        }

        public static bool Update(CL_ContactListModel model)
        {
            Service.Service service = new Service.Service();
            return service.CL_ContactList_Update(model);
        }

        public static bool DeleteByPK(int ID)
        {
            Service.Service service = new Service.Service();
            return service.CL_ContactList_DeleteByID(ID);
        }

        /// <summary>
        /// The condition is a DataView row filter expression and must not be null; an empty string
        /// keeps every row.
        /// </summary>
        public static void BindDropDownList(DropDownList ddl, string condition, bool enabled)
        {
            DataView dv = GetAllData();
            if (condition.Length > 0)
            {
                dv.RowFilter = condition;
            }

            // The computed column is added to the underlying table, so a contact with FirstName
            // Ann and LastName Lee shows as Ann Lee. ToTable then copies only the rows that pass
            // the filter.
            dv.Table.Columns.Add("Name", typeof(string));
            dv.Table.Columns["Name"].Expression = "FirstName + ' ' + LastName";
            ddl.DataSource = dv.ToTable();
            ddl.DataTextField = "Name";
            ddl.DataValueField = "ContactID";
            ddl.DataBind();

            // Enabled is only ever set to false here; passing true leaves the control's current
            // state as it is.
            if (!enabled)
            {
                ddl.Enabled = enabled;
            }
        }

        public static void BindDropDownList(DropDownList ddl)
        {
            BindDropDownList(ddl, string.Empty, true);
        }
    }
}
