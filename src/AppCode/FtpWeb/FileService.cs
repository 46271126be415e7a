namespace Com.TELMEBEX.AppCode.FtpWeb
{
    using GPZ.TService.AppCode.Rule;
    using GPZ.TService.AppCode.Data;
    using System.Windows.Forms;
    using System.Web.Configuration;
    using System.Security.AccessControl;
    using System;
    using System.Configuration;
    using System.IO;
    using System.Net;
    using Com.TELMEBEX.AppCode.CodeTable;

    public class FileService : BusinessRule
    {
        public FileService()
        {
        }
        #region //调用的方法 
        public static string GetFileName(string sFiles)
        {
            // The name after the last '\' or '/': "E:\temp\a.doc" gives "a.doc".
            return sFiles.Substring(sFiles.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
        }
        public bool Upload(string sFiles, string seeid)
        {
            return FileStore.Put(sFiles, FileStore.Of("File", seeid, GetFileName(sFiles)));
        }

        public void localhostImage(string sFiles, string seeid, string sFileName)
        {
            FileStore.Put(sFiles, FileStore.Of("File", seeid, sFileName));
        }
        /// <summary>
        /// filename: the stored name under the seeid folder, "seeid/name".
        /// </summary>
        public void Delete(string filename)
        {
            FileStore.Remove(FileStore.Of("File", filename));
        }
        /// <summary>
        /// 调用的方法 下载
        /// </summary>
        public bool DownLoad(string seeid, string upfileName)
        {
            // Into the local upload folder; false when the store has no such file.
            return FileStore.Get(FileStore.Of("File", seeid, upfileName), Path.Combine(Path.Combine(SysDir.UplaodFilePath, seeid), upfileName));
        }
        #endregion
    }

    /// <summary>
    /// The file store named by the setting FtpServer: a file:// folder or an ftp:// server
    /// (FtpUser/FtpPassword).
    /// </summary>
    internal static class FileStore
    {
        public static string Server { get { return ConfigurationManager.AppSettings["FtpServer"]; } }

        public static Uri Of(params string[] parts)
        {
            return new Uri(Server.TrimEnd('/') + "/" + string.Join("/", parts).Replace('\\', '/'));
        }

        private static WebClient Client()
        {
            WebClient client = new WebClient();
            client.Credentials = new NetworkCredential(ConfigurationManager.AppSettings["FtpUser"], ConfigurationManager.AppSettings["FtpPassword"]);
            return client;
        }

        /// <summary>Copies a local file into the store; false when the local file is missing.</summary>
        public static bool Put(string localFile, Uri uri)
        {
            if (!File.Exists(localFile))
            {
                return false;
            }
            if (uri.IsFile)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(uri.LocalPath));
                File.Copy(localFile, uri.LocalPath, true);
                return true;
            }
            // ftp: make the folders on the way, those already there answer with an error.
            string[] segments = uri.AbsolutePath.Trim('/').Split('/');
            string path = "";
            for (int i = 0; i < segments.Length - 1; i++)
            {
                path += "/" + segments[i];
                try
                {
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(uri, path));
                    request.Method = WebRequestMethods.Ftp.MakeDirectory;
                    request.Credentials = Client().Credentials;
                    request.GetResponse().Close();
                }
                catch (WebException)
                {
                }
            }
            using (WebClient client = Client())
            {
                client.UploadFile(uri, localFile);
            }
            return true;
        }

        /// <summary>Copies a stored file to localFile; false when the store has no such file.</summary>
        public static bool Get(Uri uri, string localFile)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(localFile));
            if (uri.IsFile)
            {
                if (!File.Exists(uri.LocalPath))
                {
                    return false;
                }
                File.Copy(uri.LocalPath, localFile, true);
                return true;
            }
            try
            {
                using (WebClient client = Client())
                {
                    client.DownloadFile(uri, localFile);
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        public static void Remove(Uri uri)
        {
            if (uri.IsFile)
            {
                File.Delete(uri.LocalPath);
                return;
            }
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = WebRequestMethods.Ftp.DeleteFile;
            request.Credentials = Client().Credentials;
            request.GetResponse().Close();
        }
    }
}
