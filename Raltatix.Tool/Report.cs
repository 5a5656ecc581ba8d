namespace Raltatix.Tool
{
    using System;
    using System.Collections;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// A report table: a header row of RowTitleList, column widths from ColumnWidthList (e.g.
    /// "150px"), one row per row of dtReport with its columns in order. Dates are written in the
    /// site's date layout. Without dtReport nothing is written.
    /// </summary>
    public class Report : WebControl
    {
        public ArrayList RowTitleList { get; set; }
        public ArrayList ColumnWidthList { get; set; }
        public DataTable dtReport { get; set; }

        public Report() : base(HtmlTextWriterTag.Table)
        {
            CssClass = "grid";
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (dtReport != null)
                base.Render(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write("<tr>");
            for (int i = 0; i < RowTitleList.Count; i++)
            {
                string width = ColumnWidthList != null && i < ColumnWidthList.Count ? Format.GetStringByObject(ColumnWidthList[i]) : "";
                writer.Write("<th style=\"width:{0}\">{1}</th>", HttpUtility.HtmlAttributeEncode(width), HttpUtility.HtmlEncode(Format.GetStringByObject(RowTitleList[i])));
            }
            writer.Write("</tr>");
            foreach (DataRow row in dtReport.Rows)
            {
                writer.Write("<tr>");
                foreach (object value in row.ItemArray)
                {
                    string text = value is DateTime ? ((DateTime)value).ToString("MM-dd-yyyy") : Format.GetStringByObject(value);
                    writer.Write("<td>{0}</td>", HttpUtility.HtmlEncode(text));
                }
                writer.Write("</tr>");
            }
        }
    }
}
