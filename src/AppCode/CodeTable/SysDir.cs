/*
 * Builds the absolute paths of the program's working folders as properties that join a Data folder
 * under the startup folder with one or two subfolder names. Each property recomputes its path from
 * the current Root on every read, so reassigning Root moves every folder at once. Nothing here
 * creates the folders on disk.
 */
using System.IO;
using System.Windows.Forms;

namespace Com.TELMEBEX.AppCode.CodeTable
{
    /// <summary>
    /// 系统目录: the working folders of the program, under the program's folder.
    /// </summary>
    public static class SysDir
    {
        /// <summary>
        /// Public and not readonly, so any code may reassign it, and every later read of a path
        /// property follows the new value; Application.StartupPath is the folder of the running
        /// executable.
        /// </summary>
        public static string Root = Path.Combine(Application.StartupPath, "Data");

        /// <summary>
        /// Two parts nest under Root, e.g. with Root at &lt;startup&gt;\Data this yields
        /// &lt;startup&gt;\Data\BackUp\BackUp.
        /// </summary>
        public static string BackUpPath { get { return Sub("BackUp", "BackUp"); } }
        /// <summary>
        /// Properties that share a first part, such as the four Market ones, are sibling folders
        /// under Root\Market.
        /// </summary>
        public static string MarketPayPath { get { return Sub("Market", "Pay"); } }
        public static string MarketResearchPath { get { return Sub("Market", "Research"); } }
        public static string MarketVisitPath { get { return Sub("Market", "Visit"); } }
        public static string MarketVisitReportPath { get { return Sub("Market", "VisitReport"); } }
        public static string ExportPath { get { return Sub("Export"); } }
        public static string UnzipPath { get { return Sub("Unzip"); } }
        public static string SaleScopePath { get { return Sub("SaleScope"); } }
        public static string UplaodFilePath { get { return Sub("UploadFile"); } }
        public static string VisitReschedulePath { get { return Sub("Visit", "Reschedule"); } }
        public static string DataVerify { get { return Sub("DataVerify"); } }
        public static string EmailPath { get { return Sub("Email", "Mail"); } }
        public static string EmailDownloadPath { get { return Sub("Email", "Download"); } }
        public static string EmailAccessoryPath { get { return Sub("Email", "Accessory"); } }
        public static string SilkPath { get { return Sub("Silk"); } }
        public static string TrackingPath { get { return Sub("Tracking"); } }
        public static string MSGreplyPath { get { return Sub("MSGreply"); } }
        public static string ReturnedGoods { get { return Sub("Goods", "Returned"); } }
        public static string NoSaledGoods { get { return Sub("Goods", "NoSaled"); } }
        public static string ScanPhotoPath { get { return Sub("ScanPhoto"); } }
        public static string ScanCMRBackUP { get { return Sub("ScanCMRBackUP"); } }
        public static string ActualPath { get { return Sub("Actual"); } }
        public static string ProductBasePath { get { return Sub("ProductBase"); } }
        public static string DeliveryAcceptPath { get { return Sub("DeliveryAccept"); } }
        public static string OAuploadPath { get { return Sub("OA", "upload"); } }
        public static string OAimportPath { get { return Sub("OA", "import"); } }
        public static string OAbackupPath { get { return Sub("OA", "backup"); } }
        public static string OAErrosPath { get { return Sub("OA", "Erros"); } }

        /// <summary>
        /// Applies Path.Combine once per part, in order, starting from Root; with no parts it
        /// returns Root itself. A rooted part would make Path.Combine drop everything before it,
        /// but every caller here passes relative names.
        /// </summary>
        private static string Sub(params string[] parts)
        {
            string path = Root;
            foreach (string part in parts) path = Path.Combine(path, part);
            return path;
        }
    }
}
