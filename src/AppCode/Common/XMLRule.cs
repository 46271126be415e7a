using System.IO;
using System.Xml;

namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// Looks up element values and attributes in the XML settings file named in the constructor.
    /// PathType is a plain auto-property, null until set.
    /// </summary>
    public class XmlRule
    {
        private string xmlFilePath;
        private string rootPath;
        public string PathType
        {
            get;
            set;
        }
        private XmlDocument document = new XmlDocument();

        /// <summary>
        /// A relative file name is taken from the program's folder.
        /// </summary>
        public XmlRule( string xmlFile )
        {
            xmlFilePath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, xmlFile);
            document.Load(xmlFilePath);
            rootPath = "/" + document.DocumentElement.Name;
        }

        /// <summary>
        /// "a/b", "a.b" or "a\b" below the root element becomes the XPath "/root/a/b"; a path starting
        /// with "/" is used as given.
        /// </summary>
        private string FormatNodePath(string xmlNode)
        {
            if (xmlNode.StartsWith("/")) return xmlNode;
            return rootPath + "/" + xmlNode.Replace('.', '/').Replace('\\', '/');
        }

        /// <summary>
        /// The text of the node, "" when there is no such node.
        /// </summary>
        public string getXmlNodeValue(string xmlNode)
        {
            XmlNode node = document.SelectSingleNode(FormatNodePath(xmlNode));
            return node == null ? string.Empty : node.InnerText;
        }

        /// <summary>
        /// The attribute of the node, "" when the node or the attribute is missing.
        /// </summary>
        public string getXmlNodePropertiesValue(string xmlNode, string Properties)
        {
            XmlElement node = document.SelectSingleNode(FormatNodePath(xmlNode)) as XmlElement;
            return node == null ? string.Empty : node.GetAttribute(Properties);
        }

        /// <summary>
        /// The text of the first node at the path whose attribute Properties equals PropertiesValues.
        /// </summary>
        public string getXmlNodePropertiesValue(string xmlNode, string Properties, string PropertiesValues)
        {
            foreach (XmlNode node in document.SelectNodes(FormatNodePath(xmlNode)))
            {
                XmlElement element = node as XmlElement;
                if (element != null && element.GetAttribute(Properties) == PropertiesValues) return element.InnerText;
            }
            return string.Empty;
        }
	}
}
