/*
 * Reads issue detail rows through the shared service, either all rows, by ID or by IssueDetailID.
 * It binds a drop-down list to them with IssueName as the text and ID as the value.
 */
using System.Web;

using Raltatix.Data;
using Raltatix.Service;
using Raltatix.Tool;

using System.Data;
using System.Web.UI.WebControls;

namespace Raltatix.Web
{
    public class Web_IL_IssueDetails
    {
        public Web_IL_IssueDetails() { }

        public static DataView GetAllData()
        {
            Raltatix.Service.Service svc = new Raltatix.Service.Service();
            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByParameters("*", "IL_IssueDetails", "1 = 1"));
            return dv;
        }
        public static DataView GetDataByPK(int ID)
        {
            Raltatix.Service.Service svc = new Raltatix.Service.Service();
            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByParameters("*", "IL_IssueDetails", string.Format("ID = {0}", ID)));

            return dv;
        }
        public static DataView GetLogDataByIssueID(int issueID)
        {
            Raltatix.Service.Service svc = new Raltatix.Service.Service();
            // Filters the same issue table by its IssueDetailID column, using the supplied issue
            // ID.
            DataView dv = Raltatix.Tool.Format.GetFromDataSet(svc.SelectByParameters("*", "IL_IssueDetails", string.Format("IssueDetailID = {0}", issueID)));

            return dv;
        }

        private static void BindDropDownList(DropDownList ddl, string condition, bool enabled)
        {
            // The view from GetAllData is used directly, so it must not be null.
            DataView dv = GetAllData();

            if (condition.Length > 0) { dv.RowFilter = condition; }

            ddl.DataSource = dv.ToTable();
            ddl.DataTextField = "IssueName";
            ddl.DataValueField = "ID";
            ddl.DataBind();

            // This only disables the list; passing true leaves Enabled as it was.
            if (!enabled) { ddl.Enabled = enabled; }
        }
        /// <summary>
        /// The public overloads reach the private one with an empty condition, so callers outside
        /// always bind every row.
        /// </summary>
        public static void BindDropDownList(DropDownList ddl, bool enabled)
        {
            BindDropDownList(ddl, string.Empty, enabled);
        }
        public static void BindDropDownList(DropDownList ddl)
        {
            BindDropDownList(ddl, true);
        }
    }
}
