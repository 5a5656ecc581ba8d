// Stand-in for Microsoft's ReportViewer web control (Microsoft.ReportViewer.WebForms, which cannot
// be had here). A plain control: it reads from the .rdlc at LocalReport.ReportPath the fields of
// the data set named like each data source, and writes that data source's rows as a table of
// those fields (taken from the rows' properties). The rest of the report definition is ignored.
using System.Collections;
using System.Collections.ObjectModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

namespace Microsoft.Reporting.WebForms
{
    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class LocalReport
    {
        private readonly ReportDataSourceCollection dataSources = new ReportDataSourceCollection();

        public string ReportPath { get; set; }
        public ReportDataSourceCollection DataSources { get { return dataSources; } }
    }

    public class ReportViewer : WebControl
    {
        private readonly LocalReport localReport = new LocalReport();

        public ReportViewer() : base(HtmlTextWriterTag.Div)
        {
        }

        public LocalReport LocalReport { get { return localReport; } }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (string.IsNullOrEmpty(localReport.ReportPath)) return;
            XmlDocument rdlc = new XmlDocument();
            rdlc.Load(localReport.ReportPath);
            XmlNamespaceManager ns = new XmlNamespaceManager(rdlc.NameTable);
            ns.AddNamespace("r", rdlc.DocumentElement.NamespaceURI);
            foreach (ReportDataSource source in localReport.DataSources)
            {
                XmlNodeList fields = rdlc.SelectNodes("//r:DataSet[@Name='" + source.Name + "']/r:Fields/r:Field", ns);
                writer.Write("<table class=\"grid\"><tr>");
                foreach (XmlElement field in fields)
                    writer.Write("<th>{0}</th>", HttpUtility.HtmlEncode(field.GetAttribute("Name")));
                writer.Write("</tr>");
                foreach (object row in (IEnumerable)source.Value)
                {
                    writer.Write("<tr>");
                    foreach (XmlElement field in fields)
                    {
                        object value = row.GetType().GetProperty(field["DataField", ns.LookupNamespace("r")].InnerText).GetValue(row, null);
                        writer.Write("<td>{0}</td>", HttpUtility.HtmlEncode(System.Convert.ToString(value)));
                    }
                    writer.Write("</tr>");
                }
                writer.Write("</table>");
            }
        }
    }
}
