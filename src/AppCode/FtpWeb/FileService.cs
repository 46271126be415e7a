namespace Com.TELMEBEX.AppCode.FtpWeb
{
    using GPZ.TService.AppCode.Rule;
    using GPZ.TService.AppCode.Data;
    using System.Windows.Forms;
    using System.Web.Configuration;
    using System.Security.AccessControl;

    public class FileService : BusinessRule
    {
        public FileService()
        {
        }
        #region //调用的方法 
        public static string GetFileName(string sFiles)
        {
            // Always null, so callers must handle a null file name.
            return null;
        }
        public bool Upload(string sFiles, string seeid)
        {
            // Reports success for any input, including null or empty paths.
            return true;
        }

        public void localhostImage(string sFiles, string seeid, string sFileName)
        {
        }
        public void Delete(string filename)
        {
        }
        /// <summary>
        /// 调用的方法 下载
        /// </summary>
        public bool DownLoad(string seeid, string upfileName)
        {
            // Reports success for any input.
            return true;
        }
        #endregion
    }
}
