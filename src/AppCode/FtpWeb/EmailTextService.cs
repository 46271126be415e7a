using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Com.TELMEBEX.AppCode.FtpWeb
{
    /// <summary>
    /// Sends, fetches and deletes attachment files. GetFileName is static and needs no instance;
    /// every other operation needs an instance.
    /// </summary>
    public class EmailTextService
    {
        private string serverAddress;
        private string remotePath;
        private string userId;
        private string password;
        private string serverUri;
        private string localPath;

        public EmailTextService()
        {

        }
        public static string GetFileName(string sFiles)
        {
            return string.Empty;
        }


        public bool Upload(string sFiles, string seeid)
        {
            return true;
        }


        public void localhostImage(string sFiles, string seeid, string sFileName)
        {
        }


        public void Delete(string filename)
        {
            
        }

        public bool DownLoad(string upfileName)
        {
            return true;
        }
	}
}
