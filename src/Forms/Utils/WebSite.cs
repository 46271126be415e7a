using System;
using System.Configuration;
using System.IO;

namespace Com.TELMEBEX.Forms.Utils
{
    /// <summary>
    /// 网站: the web pages the program shows, their addresses from the settings. An address that is
    /// no URL names a page file in the program's folder.
    /// </summary>
    public static class WebSite
    {
        public static string HomeList { get { return Address("WebHomeList"); } }
        public static string CPasswd { get { return Address("WebCPasswd"); } }
        public static string UploadPage { get { return Address("WebUploadPage"); } }

        private static string Address(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null || value.Contains("://")) return value;
            return new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value)).AbsoluteUri;
        }
    }
}
