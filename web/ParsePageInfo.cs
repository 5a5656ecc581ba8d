/*
 * Reads paging metadata from the first row of a DataView, choosing the column by the name of a
 * Fields enum member.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Raltatix.Tool;

namespace Raltatix.Web
{
    /// <summary>
    /// ParsePageInfo 的摘要说明
    /// </summary>
    public class ParsePageInfo
    {
        /// <summary>
        /// Member names must match the column names exactly, because GetValue looks columns up with
        /// ToString(); for example, Fields.totalRows reads the column "totalRows".
        /// </summary>
        public enum Fields
        {
            tableName = 1,
            totalRows,
            totalPages,
            pageSize,
            condition
        }

        DataView dv;
        public ParsePageInfo(DataView pageInfo)
        {
            dv = pageInfo;
        }
        public string GetValue(Fields fields)
        {
            string strValue = string.Empty;
            // A null or empty view gives string.Empty, and a missing column throws, which the
            // catch also turns into string.Empty.
            if (dv != null && dv.Count > 0)
            {
                try
                {
                    strValue = Format.GetStringByObject(dv[0][fields.ToString()]);
                }
                catch { }
            }
            return strValue;

        }
    }
}
