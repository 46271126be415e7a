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
        public XmlRule( string xmlFile )
        {}

        private string FormatNodePath(string e)
        {
            return string.Empty;
        }
        public string getXmlNodeValue(string xmlNode)
        {
            return string.Empty;
        }

        public string getXmlNodePropertiesValue(string xmlNode, string Properties)
        {
            return string.Empty;
        }

        public string getXmlNodePropertiesValue(string xmlNode, string Properties, string PropertiesValues)
        {
            return string.Empty;
        }
	}
}
