namespace Raltatix.Tool
{
    using System.Xml;

    /// <summary>
    /// An XML file loaded from disk, read by XPath.
    /// </summary>
    public class XmlDoc
    {
        private XmlDocument doc = new XmlDocument();

        public XmlDoc(string fileName)
        {
            doc.Load(fileName);
        }

        public XmlNode GetRoot()
        {
            return doc.DocumentElement;
        }

        public XmlNode GetXmlNode(string xpath)
        {
            return doc.SelectSingleNode(xpath);
        }

        public XmlNodeList GetXmlNodeList(string xpath)
        {
            return doc.SelectNodes(xpath);
        }
    }
}
