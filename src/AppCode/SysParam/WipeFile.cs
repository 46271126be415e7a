/*
 * Empties application working directories named by SysDir, walking each tree through
 * RemoveAllFiles, which hands every directory it reaches to RemoveFiles with an empty exception
 * list. WipeAllFile and WipeLocalFile differ only in which SysDir locations they pass; directories
 * themselves stay in place and missing ones are skipped.
 */
using Com.TELMEBEX.AppCode.CodeTable;
using Com.TELMEBEX.AppCode.Common;
using System.IO;

namespace Com.TELMEBEX.AppCode.SysParam
{
	public partial class WipeFile
	{
		/// <summary>
		/// Read-only files get their attributes replaced by Archive alone, since File.Delete throws
		/// UnauthorizedAccessException on a read-only file; a missing file makes GetAttributes
		/// throw before any delete.
		/// </summary>
		private static void ForceDeleteFile(string fileName)
		{
			FileAttributes fileAttributes = File.GetAttributes(fileName);
			if ((fileAttributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
			{
				File.SetAttributes(fileName, FileAttributes.Archive);
			}
			File.Delete(fileName);
		}

		public static void WipeAllFile()
		{
			// Path.GetDirectoryName takes the containing directory, so a value such as
			// C:\app\backup\ yields C:\app\backup, but without the trailing separator it would
			// climb to C:\app and wipe that wider tree.
			WipeFile.RemoveAllFiles(Path.GetDirectoryName(SysDir.BackUpPath), "");
			WipeFile.RemoveAllFiles(Path.GetDirectoryName(SysDir.MarketPayPath), "");
			WipeFile.RemoveAllFiles(Path.GetDirectoryName(SysDir.MarketResearchPath), "");
			WipeFile.RemoveAllFiles(SysDir.ExportPath, "");
			WipeFile.RemoveAllFiles(SysDir.UnzipPath, "");
			WipeFile.RemoveAllFiles(SysDir.SaleScopePath, "");
			WipeFile.RemoveAllFiles(SysDir.UplaodFilePath, "");
			WipeFile.RemoveAllFiles(Path.GetDirectoryName(SysDir.VisitReschedulePath), "");
			WipeFile.RemoveAllFiles(SysDir.DataVerify, "");
			WipeFile.RemoveAllFiles(Path.GetDirectoryName(SysDir.EmailPath), "");
			WipeFile.RemoveAllFiles(SysDir.EmailPath, "");
			WipeFile.RemoveAllFiles(SysDir.SilkPath, "");
			WipeFile.RemoveAllFiles(SysDir.TrackingPath, "");
			WipeFile.RemoveAllFiles(SysDir.MarketVisitPath, "");
			WipeFile.RemoveAllFiles(SysDir.MarketVisitReportPath, "");
			WipeFile.RemoveAllFiles(SysDir.EmailDownloadPath, "");
			WipeFile.RemoveAllFiles(SysDir.EmailAccessoryPath, "");
			WipeFile.RemoveAllFiles(SysDir.MSGreplyPath, "");
			WipeFile.RemoveAllFiles(SysDir.ReturnedGoods, "");
			WipeFile.RemoveAllFiles(SysDir.ScanPhotoPath, "");
			WipeFile.RemoveAllFiles(Path.GetDirectoryName(SysDir.ReturnedGoods), "");
			WipeFile.RemoveAllFiles(SysDir.ScanCMRBackUP, "");
			WipeFile.RemoveAllFiles(SysDir.ActualPath, "");
			WipeFile.RemoveAllFiles(SysDir.ProductBasePath, "");
			WipeFile.RemoveAllFiles(Path.GetDirectoryName(SysDir.NoSaledGoods), "");
			WipeFile.RemoveAllFiles(SysDir.NoSaledGoods, "");
			WipeFile.RemoveAllFiles(SysDir.DeliveryAcceptPath, "");
		}

		public static void WipeLocalFile()
		{
			WipeFile.RemoveAllFiles(SysDir.OAuploadPath, "");
			WipeFile.RemoveAllFiles(SysDir.OAimportPath, "");
			WipeFile.RemoveAllFiles(SysDir.OAbackupPath, "");
			WipeFile.RemoveAllFiles(SysDir.OAErrosPath, "");
		}

		/// <summary>
		/// A path that does not exist, null included, does nothing. Each direct subdirectory goes
		/// to RemoveFiles and then into this method again, which repeats RemoveFiles on it and
		/// descends a further level, so the whole tree is visited depth-first.
		/// </summary>
		public static void RemoveAllFiles(string path, string exceptfiles)
		{
			if (Directory.Exists(path))
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(path);
				WipeFile.RemoveFiles(path, exceptfiles);
				DirectoryInfo[] directories = directoryInfo.GetDirectories();
				if (directories.Length > 0)
				{
					for (int i = 0; i < directories.Length; i++)
					{
						DirectoryInfo subdirectory = directories[i];
						WipeFile.RemoveFiles(subdirectory.FullName, exceptfiles);
						WipeFile.RemoveAllFiles(subdirectory.FullName, exceptfiles);
					}
				}
			}
		}
	}
}
