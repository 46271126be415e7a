using System.Collections.Generic;
using System.Windows.Forms;
using Com.App.Define;
using GPZ.TService.AppCode.Rule;
using System.Data;
using ZQBase.DataBase;

namespace Com.TELMEBEX.AppCode.Customer
{
    public class AdditionalService : BusinessRule
    {
        /// <summary>
        /// One list is shared by all AdditionalService instances and lives as long as the process.
        /// Items added through one instance are visible through every other. List&lt;T&gt; is not
        /// synchronized, so touch it from one thread at a time.
        /// </summary>
        private static List<AdditionalEntity> lstAdditional = new List<AdditionalEntity>();

        public void AddFiles()
        {
        }

        public void AddDocumentFiles(string document_Mainkey)
        {
        }

        public void RemoveFiles(string seeid, string filename)
        {
        }

        public DataTable GetAdditioinList(string condition)
        {
            return null;
        }

        public bool Add_Additional(AdditionalEntity additionalEntity)
        {
            return true;
        }

        public bool Delete_Additional(string condition)
        {
            return true;
        }

        public void UpLoad_Addition(AdditionalEntity additionalEntity)
        {
        }

        private void CopyFile(string sourceFile, string targetFile)
        {
        }

        public void OpenFile(AdditionalEntity additionalEntity)
        {
        }

        public bool ReFiles(string seeid, string filename)
        {
            return true;
        }
    }
}
