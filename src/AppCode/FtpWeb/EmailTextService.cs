/*
 * Stores mail files in a remote store and fetches them back into the local mail download folder.
 * Stored files sit under the fixed "Email" folder, with one subfolder per seeid. The constructor
 * reads its settings once. Every method then builds the remote name with FileStore.Of, passing
 * remotePath first, and leaves the transfer itself to FileStore.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System;
using System.Configuration;
using System.IO;
using Com.TELMEBEX.AppCode.CodeTable;

namespace Com.TELMEBEX.AppCode.FtpWeb
{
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
            serverUri = FileStore.Server;
            // The Uri constructor throws when FileStore.Server is null or not an absolute URI, so
            // the service cannot be created without it.
            serverAddress = new Uri(serverUri).Host;
            userId = ConfigurationManager.AppSettings["FtpUser"];
            password = ConfigurationManager.AppSettings["FtpPassword"];
            remotePath = "Email";
            localPath = SysDir.EmailDownloadPath;
        }
        public static string GetFileName(string sFiles)
        {
            return FileService.GetFileName(sFiles);
        }


        public bool Upload(string sFiles, string seeid)
        {
            // The file goes to Email/seeid under the name GetFileName takes from sFiles, so two
            // uploads with the same seeid and name target the same remote name.
            return FileStore.Put(sFiles, FileStore.Of(remotePath, seeid, GetFileName(sFiles)));
        }


        public void localhostImage(string sFiles, string seeid, string sFileName)
        {
            // Same target folder as Upload, but under the caller's name sFileName, and the result
            // of FileStore.Put is dropped.
            FileStore.Put(sFiles, FileStore.Of(remotePath, seeid, sFileName));
        }


        /// <summary>
        /// filename: the stored name under the Email folder, "seeid/name".
        /// </summary>
        public void Delete(string filename)
        {
            FileStore.Remove(FileStore.Of(remotePath, filename));
        }

        /// <summary>
        /// upfileName: the stored name under the Email folder ("seeid/name"), saved by its own
        /// name into the mail download folder.
        /// </summary>
        public bool DownLoad(string upfileName)
        {
            return FileStore.Get(FileStore.Of(remotePath, upfileName), Path.Combine(localPath, GetFileName(upfileName)));
        }
	}
}
