/*
 * Keeps file attachments for customers or documents. Each picked file is copied under a folder
 * beside the program, with one subfolder per key, and recorded as a row in t_additional. A static
 * list mirrors the rows this process adds or removes. ChooseFiles passes each picked file to
 * UpLoad_Addition, which copies the file first and inserts a row only when none exists with the
 * same Seeid and file name. RemoveFiles deletes the stored copies before their rows. The customer
 * key comes from CFService.cf_seeid, so a customer must be selected there before AddFiles or
 * AddDocumentFiles runs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;
using System.Windows.Forms;
using GPZ.TService.AppCode.Rule;
using System.Data;

namespace Com.TELMEBEX.AppCode.Customer
{
    public class AdditionalService : BusinessRule
    {
        /// <summary>
        /// Shared by every instance. It holds only the entities added or removed through this
        /// class, not rows read from the table.
        /// </summary>
        private static List<AdditionalEntity> lstAdditional = new List<AdditionalEntity>();

        public void AddFiles()
        {
            // A null mainkey puts the copies in the customer's own folder.
            ChooseFiles(CFService.cf_seeid, null);
        }

        public void AddDocumentFiles(string document_Mainkey)
        {
            // With a document key the copy goes to that document's folder, while the row still
            // carries the customer's Seeid.
            ChooseFiles(CFService.cf_seeid, document_Mainkey);
        }

        public void RemoveFiles(string seeid, string filename)
        {
            MySqlParameter[] parms = { new MySqlParameter("@seeid", seeid), new MySqlParameter("@filename", filename) };
            // The stored paths are read before the rows are deleted, because once the rows are
            // gone the paths cannot be found.
            foreach (DataRow row in DbHelperMySQL.Query("select Filepath from t_additional where Seeid = @seeid and Filename = @filename", parms).Tables[0].Rows)
            {
                // A path whose file no longer exists is skipped, and its row is still removed.
                if (File.Exists(row["Filepath"].ToString())) File.Delete(row["Filepath"].ToString());
            }
            DbHelperMySQL.ExecuteSql("delete from t_additional where Seeid = @seeid and Filename = @filename",
                new MySqlParameter("@seeid", seeid), new MySqlParameter("@filename", filename));
            lstAdditional.RemoveAll(a => a.Seeid == seeid && a.Filename == filename);
        }

        public DataTable GetAdditioinList(string condition)
        {
            // An empty or null condition lists every row, oldest Tid first.
            return DbHelperMySQL.Query("select * from t_additional where " + (string.IsNullOrEmpty(condition) ? "1=1" : condition) + " order by Tid").Tables[0];
        }

        public bool Add_Additional(AdditionalEntity additionalEntity)
        {
            // Returns true when one row or more was written. A null Username falls back to the
            // logged-in user.
            return DbHelperMySQL.ExecuteSql("insert into t_additional (Seeid, Mainkey, Filename, Filepath, Username) values (@seeid, @mainkey, @filename, @filepath, @username)",
                new MySqlParameter("@seeid", additionalEntity.Seeid), new MySqlParameter("@mainkey", additionalEntity.Mainkey),
                new MySqlParameter("@filename", additionalEntity.Filename), new MySqlParameter("@filepath", additionalEntity.Filepath),
                new MySqlParameter("@username", additionalEntity.Username ?? GlobalInfo.Instance.UserName)) > 0;
        }

        public bool Delete_Additional(string condition)
        {
            return DbHelperMySQL.ExecuteSql("delete from t_additional where " + condition) > 0;
        }

        public void UpLoad_Addition(AdditionalEntity additionalEntity)
        {
            // copied into the file folder of the settings, one folder a customer (or document)
            string folder = ConfigurationManager.AppSettings["AdditionalPath"];
            // Without the setting, files go to an Additional folder under the program directory.
            if (string.IsNullOrEmpty(folder)) folder = "Additional";
            // Example: program directory /app, empty Mainkey, Seeid C1 and file a.pdf give
            // /app/Additional/C1/a.pdf.
            string target = Path.Combine(Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder),
                string.IsNullOrEmpty(additionalEntity.Mainkey) ? additionalEntity.Seeid : additionalEntity.Mainkey), additionalEntity.Filename);
            // The copy overwrites an existing target of the same name, so re-adding a file
            // refreshes its contents even when no new row is inserted.
            CopyFile(additionalEntity.Filepath, target);
            // Filepath is switched to the copy before the insert, so the row points to the stored
            // copy rather than the picked original.
            additionalEntity.Filepath = target;
            // The duplicate test looks only at Seeid and file name, not Mainkey.
            if (!ReFiles(additionalEntity.Seeid, additionalEntity.Filename))
            {
                Add_Additional(additionalEntity);
                lstAdditional.Add(additionalEntity);
            }
        }

        private void CopyFile(string sourceFile, string targetFile)
        {
            // Creates the key's folder when it is missing and leaves an existing one as it is.
            Directory.CreateDirectory(Path.GetDirectoryName(targetFile));
            File.Copy(sourceFile, targetFile, true);
        }

        public void OpenFile(AdditionalEntity additionalEntity)
        {
            try
            {
                // Asks the shell to open the stored copy with its associated program.
                Process.Start(additionalEntity.Filepath);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono's shell start opens no documents: the desktop's opener does
                Process.Start("xdg-open", "\"" + additionalEntity.Filepath + "\"");
            }
        }

        public bool ReFiles(string seeid, string filename)
        {
            // true when the customer already has an attachment of that name
            return DbHelperMySQL.Exists("select count(*) from t_additional where Seeid = @seeid and Filename = @filename",
                new MySqlParameter("@seeid", seeid), new MySqlParameter("@filename", filename));
        }
    
        private void ChooseFiles(string seeid, string mainkey)
        {
            // Several files can be picked in one pass. Cancelling returns without changing
            // anything.
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Multiselect = true;
            if (dialog.ShowDialog() != DialogResult.OK) return;
            foreach (string file in dialog.FileNames)
            {
                // Only the bare file name is kept. Two picked files with the same name from
                // different folders therefore share one target, and the later copy replaces the
                // earlier one.
                UpLoad_Addition(new AdditionalEntity { Seeid = seeid, Mainkey = mainkey, Filename = Path.GetFileName(file), Filepath = file });
            }
        }
}
}
