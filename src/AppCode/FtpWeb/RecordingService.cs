using System.Windows.Forms;
using System.ServiceProcess;
using SmsFilter;
using Com.TELMEBEX;
using Com.TELMEBEX.AppCode.FtpWeb;

namespace Com.TELMEBEX.AppCode.FtpWeb
{
    public class RecordingService
    {
        private string fileSuffix;
        private string fileName;
        private string fileSize;
        private string filePath;
        private string remoteFile;
        private string localFile;
        public RecordingService()
        {

        }

        

        public static string GetFileName(string sFiles)
        {


            return "";
        }	

        public bool DownLoad

          (
            string upfileName, string toFiles)
        {
            return true;
        }

    }
}
