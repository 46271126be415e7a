using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.AppCode.Org;

namespace Com.TELMEBEX.AppCode.Sms
{
    /// <summary>
    /// Business rules for the SMS list, send status, saved messages and SMS templates.
    /// </summary>
    public class SmsServer : BusinessRule
    {
        /// <summary>
        /// Static, so a single page number is shared by every instance and form in the process,
        /// starting at 1.
        /// </summary>
        public static int page = 1;

        /// <summary>
        /// Returns null here, so callers binding the result must check for null first.
        /// </summary>
        public DataTable GetSmsList( int flag, string cond )
        {
            return null;
        }

        public bool GetSms( string vwhere )
        {
            return true;
        }

        public DataTable GetSmsListSearch( string vwhere, int flag )
        {
            return null;
        }

        public DataTable GetSmsListInfo( string tid )
        {
            return null;
        }

        public bool AddSms( SmsEntity smsEntity )
        {
            return true;
        }

        public bool DelSms( string vwhere )
        {
            return true;
        }

        public DataTable GetSendSmsList( )
        {
            return null;
        }

        /// <summary>
        /// All three arguments are strings, so any format check on the status or tid falls to the
        /// caller.
        /// </summary>
        public bool UpdateSendStatic( string sendstatic, string tid, string result )
        {
            return true;
        }

        public bool SaveSmsContent( string mobiles, string SmsContent, string SmsStatic )
        {
            return true;
        }

        public bool SaveSms( string mobiles, string SmsContent,
                    string SmsStatic, string type, string res )
        {
            return true;
        }

        /// <summary>
        /// Works on a TextBox passed in, so calls must come from the UI thread that owns the
        /// control.
        /// </summary>
        public void ShowSmsModel( TextBox txtBox, string sParam )
        {
            return;
        }


        public void SaveSmsModel( string sParam, TextBox txtBox )
        {
            return;
        }



    }


}		
