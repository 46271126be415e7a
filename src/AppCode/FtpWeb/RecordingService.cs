/*
 * Gives recording files a thin front over the file layer: GetFileName passes its argument straight
 * through to FileService, and DownLoad copies a named file from the store's Recording folder to a
 * local path and returns FileStore.Get's result.
 */
using System.Windows.Forms;
using System.ServiceProcess;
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

        

        /// <summary>
        /// Static, so callers need no instance; the result is exactly what FileService.GetFileName
        /// gives for sFiles.
        /// </summary>
        public static string GetFileName(string sFiles)
        {


            return FileService.GetFileName(sFiles);
        }	

        public bool DownLoad

          (
            string upfileName, string toFiles)
        {
            // The recording upfileName of the store's Recording folder, saved as toFiles.
            return FileStore.Get(FileStore.Of("Recording", upfileName), toFiles);
        }

    }
}
