using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Multil;
using GPZ.AppCommons.QCommon.Table;
using GPZ.AppCommons.QCommon.Log;
using GPZ.TService.AppCode.Rule;
using GPZ.AppCommons.QCommon.Sms;

namespace Com.TELMEBEX.AppCode.Message
{
    /// <summary>
    /// vwhere is static, so all MessageService instances and threads share it.
    /// </summary>
    public class MessageService : BusinessRule
    {
        static string vwhere;

        public DataTable getMessageList(int flagPage)
        {           
            return null;
        }

        #region 记录集
        /// <summary>
        /// The vwhere parameter hides the static field, so this method only sees the argument.
        /// </summary>
        public int GetRecordCount(string vtable,string vwhere)
        {
            return 0;
        }

        public string GetPageFC()
        {          
            return null;
        } 
        #endregion
    }
}
