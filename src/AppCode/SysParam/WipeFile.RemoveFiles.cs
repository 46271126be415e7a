using System;
using System.IO;

namespace Com.TELMEBEX.AppCode.SysParam
{
	public partial class WipeFile
	{
		/// <summary>
		/// Deletes the files of one folder (not its subfolders), except those whose names are listed in
		/// exceptfiles (separated by ',' or ';').
		/// </summary>
		public static void RemoveFiles(string path, string exceptfiles)
		{
			string[] except = exceptfiles.Split(new char[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string fileName in Directory.GetFiles(path))
			{
				if (Array.IndexOf(except, Path.GetFileName(fileName)) < 0)
				{
					WipeFile.ForceDeleteFile(fileName);
				}
			}
		}
	}
}
