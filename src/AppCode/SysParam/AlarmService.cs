using System.Collections.Generic;
using System.Data;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Sms;
using Com.TELMEBEX.AppCode.Email;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class AlarmService : BusinessRule
    {
        public DataTable GetAlarmList( )
        {
            return null;
        }

        public void CreateBirthDayNotice( )
        {
        }

        /// <summary>
        /// Static, so collected alarms persist across instances until the list is cleared.
        /// </summary>
        public static List<string> lstAlarm = new List<string>();
        /// <summary>
        /// Static filter shared by all instances; it starts empty.
        /// </summary>
        public static string vwhere = "";

        public void sendSms(string PARAMNAME, string PARAMNAME1, string type)
        {
        }


        public void SendEmail( )
        {
            return;
        }

        public void CreateAlertNotice( )
        {
        }

    }
}
