/*
 * Moves customer images between the local disk and a FileStore, under the key
 * FileStore.Of("Image", seeid, name). Each transfer also records the image name in the static
 * curr_imageName so display code can find it. Upload and localhostImage send a local file;
 * DownLoad fetches one into ScanPhotoPath\seeid.
 */
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.TService.AppCode.Rule;
using System.IO;
using Com.TELMEBEX.AppCode.CodeTable;

namespace Com.TELMEBEX.AppCode.FtpWeb
{
    public class ImageService : BusinessRule
    {
        public ImageService() { ;}

        public static string GetFileName(string sFiles)
        {
        
            return FileService.GetFileName(sFiles);
        }

        /// <summary>
        /// 上传图片到网站
        /// </summary>
        /// <param name="sFiles">E:\temp\images\test2.JPG</param>
        /// <param name="seeid"></param>
        public bool Upload(string sFiles, string seeid)
        {          
            // The stored name is the file-name part of the local path.
            curr_imageName = GetFileName(sFiles);
            return FileStore.Put(sFiles, FileStore.Of("Image", seeid, curr_imageName));
        }

        /// <summary>
        /// 2012-09-18 本地局域网模式
        /// </summary>
        /// <param name="sFiles"></param>
        /// <param name="seeid"></param>
        /// <param name="sFileName"></param>
        public void localhostImage(string sFiles, string seeid, string sFileName)
        {
            curr_imageName = sFileName;
            // Unlike Upload, the caller chooses the stored name, and the result of Put is not
            // returned.
            FileStore.Put(sFiles, FileStore.Of("Image", seeid, sFileName));
        }

        /// <summary>
        /// Static, so it is shared by every ImageService instance; each method sets it before the
        /// transfer, whether or not the transfer succeeds.
        /// </summary>
        public static string curr_imageName = string.Empty;//最后一次上传或下载的图片名称，用于显示图片 [非常重要的成员]

        /// <summary>
        /// 下载图片到本地
        /// </summary>
        /// <param name="seeid">vip编号</param>
        /// <param name="upfileName">文件名称</param>        
        public bool DownLoad(string seeid, string upfileName)
        {         
            curr_imageName = upfileName;
            return FileStore.Get(FileStore.Of("Image", seeid, upfileName), Path.Combine(Path.Combine(SysDir.ScanPhotoPath, seeid), upfileName));
        }

    }
}
