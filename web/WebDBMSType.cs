/*
 * Binds a drop-down list to all rows of the DBMS type table. One overload uses caller-chosen text
 * and value columns sorted by vendor. The other, when isUnion is true, shows a combined label made
 * from vendor and DBMS. If the service returns no view, the list is left untouched.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Raltatix.Data;
using Raltatix.Tool;

namespace Raltatix.Web
{
    public class WebDBMSType
    {
        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="textField"></param>
        /// <param name="valueField"></param>
        public static void BindDropDownList(DropDownList ddl, string textField, string valueField)
        {
            Raltatix.Service.Service svc = new Raltatix.Service.Service();
            // The view's sort on DBVendor sets the bound order, because ToTable copies the rows in
            // view order.
            DataView dvMainTable = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByParameters("*", "DB_DBMSType", string.Empty,"ID"));
            if (dvMainTable != null)
            {
                dvMainTable.Sort = "DBVendor";
                ddl.DataSource = dvMainTable.ToTable();
                ddl.DataTextField = textField;
                ddl.DataValueField = valueField;
                ddl.DataBind();
            }
        }
        /// <summary>
        /// 绑定下拉列表
        /// </summary>
        /// <param name="ddl"></param>
        /// <param name="valueField"></param>
        public static void BindDropDownList(DropDownList ddl, string valueField, bool isUnion)
        {
            if (isUnion)
            {
                Raltatix.Service.Service svc = new Raltatix.Service.Service();
                DataView dvMainTable = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByParameters("*", "DB_DBMSType", string.Empty, "DBVendor"));
                if (dvMainTable != null)
                {
                    // Adding the computed Name column changes the fetched table itself. Each row
                    // reads as vendor, arrow, DBMS, so vendor X with DBMS Y shows as "X -> Y".
                    dvMainTable.Table.Columns.Add("Name");
                    dvMainTable.Table.Columns["Name"].Expression = "DBVendor + ' -> ' + DBMS";

                    ddl.DataSource = dvMainTable.ToTable();
                    ddl.DataTextField = "Name";
                    ddl.DataValueField = valueField;
                    ddl.DataBind();
                }
            }
            else
            {
                // With isUnion false, the vendor column becomes the text and valueField stays the
                // value.
                BindDropDownList(ddl, "DBVendor", valueField);
            }
        }
    }
}
