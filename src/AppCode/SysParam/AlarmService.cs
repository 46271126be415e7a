using System.Collections.Generic;
using System.Data;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Sms;
using Com.TELMEBEX.AppCode.Email;
using System;
using System.Text;
using Com.TELMEBEX.AppCode.Notice;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class AlarmService : BusinessRule
    {
        /// <summary>
        /// The signed-in user's unread notices that are due, with vwhere; their titles are collected in lstAlarm.
        /// </summary>
        public DataTable GetAlarmList( )
        {
            DataTable dt = DbHelperMySQL.Query("select * from t_notice where Username = @u and ReadState = 0 and (Begdate is null or Begdate <= now())" +
                (vwhere == "" ? "" : " and (" + vwhere + ")") + " order by Begdate desc, Tid desc", new MySqlParameter("@u", GlobalInfo.Instance.UserName)).Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                string alarm = row["Title"] + ": " + row["Noticecontent"];
                if (!lstAlarm.Contains(alarm))
                {
                    lstAlarm.Add(alarm);
                }
            }
            return dt;
        }

        /// <summary>
        /// Today's birthday notices, from the customer field titled 生日 in the column settings.
        /// </summary>
        public void CreateBirthDayNotice( )
        {
            string mapfield = DbHelperMySQL.GetValue("select Mapfield from t_column where Dtable = 't_customer' and Columnname = '生日'");
            if (mapfield != "")
            {
                new NoticeService().AddDateNotices(DateTime.Today.ToString("MM-dd"), "生日", mapfield);
            }
        }

        /// <summary>
        /// Static, so collected alarms persist across instances until the list is cleared.
        /// </summary>
        public static List<string> lstAlarm = new List<string>();
        /// <summary>
        /// Static filter shared by all instances; it starts empty.
        /// </summary>
        public static string vwhere = "";

        /// <summary>
        /// When the SMS setting PARAMNAME is "1", sends the text of the setting PARAMNAME1 to the customer of
        /// each of today's notices of kind type (once a day a mobile), through SysService.SearchAndSendSms.
        /// </summary>
        public void sendSms(string PARAMNAME, string PARAMNAME1, string type)
        {
            string sql = "select PARAMVALUE from t_sysparam where PARAMGROUP = '短信设置' and PARAMNAME = @n";
            if (DbHelperMySQL.GetValue(sql, new MySqlParameter("@n", PARAMNAME)) != "1")
            {
                return;
            }
            string text = DbHelperMySQL.GetValue(sql, new MySqlParameter("@n", PARAMNAME1));
            DataTable dt = DbHelperMySQL.Query("select distinct q.Cellphone from t_notice n join Custquery q on q.Tid = n.Mainkey " +
                "where n.Noticetype = @type and date(n.Begdate) = curdate() and ifnull(q.Cellphone, '') <> '' " +
                "and not exists (select 1 from t_sms s where s.RECEIVELIST = q.Cellphone and s.SMSFROM = @type and date(s.SENDDATE) = curdate())",
                new MySqlParameter("@type", type)).Tables[0];
            SmsServer smsServer = new SmsServer();
            foreach (DataRow row in dt.Rows)
            {
                smsServer.SaveSms(row["Cellphone"].ToString(), text, "0", type, null);
            }
            SysService.SearchAndSendSms();
        }


        /// <summary>
        /// Mails the signed-in user his alarms.
        /// </summary>
        public void SendEmail( )
        {
            DataTable dt = GetAlarmList();
            if (dt.Rows.Count == 0)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (DataRow row in dt.Rows)
            {
                sb.AppendLine(row["Title"] + ": " + row["Noticecontent"]);
            }
            SysService.SendEmailMessage(sb);
            return;
        }

        /// <summary>
        /// Today's notices of the other date fields of the customers (column type date, not 生日).
        /// </summary>
        public void CreateAlertNotice( )
        {
            DataTable dt = DbHelperMySQL.Query("select Mapfield, Columnname from t_column where Dtable = 't_customer' and Columntype = 'date' and Columnname <> '生日'").Tables[0];
            foreach (DataRow row in dt.Rows)
            {
                new NoticeService().AddDateNotices(DateTime.Today.ToString("yyyy-MM-dd"), row["Columnname"].ToString(), row["Mapfield"].ToString());
            }
        }

    }
}
