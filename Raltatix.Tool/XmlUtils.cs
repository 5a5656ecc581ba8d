namespace Raltatix.Tool
{
    using System.Xml;

    /// <summary>
    /// Null-safe reads of XML nodes.
    /// </summary>
    public class XmlUtils
    {
        /// <summary>
        /// The attribute's value, or "" when the node or the attribute is missing.
        /// </summary>
        public static string GetAttributeValue(XmlNode node, string name)
        {
            if (node == null || node.Attributes == null || node.Attributes[name] == null)
                return "";
            return node.Attributes[name].Value;
        }

        public static XmlNodeList GetXmlNodeList(XmlNode node, string xpath)
        {
            return node == null ? null : node.SelectNodes(xpath);
        }

        public static string GetXmlNodeText(XmlNode node)
        {
            return node == null ? "" : node.InnerText.Trim();
        }
    }
}
