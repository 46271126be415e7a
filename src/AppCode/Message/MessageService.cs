using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Table;
using GPZ.TService.AppCode.Rule;
using System;
using Com.TELMEBEX.DBUtility;

namespace Com.TELMEBEX.AppCode.Message
{
    /// <summary>
    /// vwhere is static, so all MessageService instances and threads share it.
    /// </summary>
    public class MessageService : BusinessRule
    {
        static string vwhere;

        /// <summary>Rows a page of the message list.</summary>
        public const int PAGESIZE = 20;
        /// <summary>The page GetPageFC returns and the row count of the last GetRecordCount.</summary>
        public static int page = 1;
        public static int recordTotal;

        /// <summary>
        /// Page flagPage (from 1) of the messages matching vwhere (all when it is empty), newest first.
        /// </summary>
        public DataTable getMessageList(int flagPage)
        {           
            string where = string.IsNullOrEmpty(vwhere) ? "1=1" : vwhere;
            page = flagPage;
            GetRecordCount("t_message", where);
            return DbHelperMySQL.Query("select * from t_message where " + where + " order by Tid desc" + GetPageFC()).Tables[0];
        }

        #region 记录集
        /// <summary>
        /// The vwhere parameter hides the static field, so this method only sees the argument.
        /// </summary>
        public int GetRecordCount(string vtable,string vwhere)
        {
            recordTotal = Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*) from " + vtable + " where " + vwhere));
            return recordTotal;
        }

        public string GetPageFC()
        {          
            int pages = Math.Max(1, (recordTotal + PAGESIZE - 1) / PAGESIZE);
            if (page > pages) page = pages;
            if (page < 1) page = 1;
            return " limit " + ((page - 1) * PAGESIZE) + "," + PAGESIZE;
        } 
        #endregion
    }
}
