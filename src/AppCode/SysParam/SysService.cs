using System.Text;
using Com.TELMEBEX.AppCode.SysParam;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Customer;
using Com.App.Sms;
using BaseWinFrom;
using GPZ.TService.AppCode.Rule;
using System;
using System.Data;
using Com.TELMEBEX.AppCode.Sms;
using Com.TELMEBEX.AppCode.Email;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// Every member is static, so callers use the class name and never need an instance.
    /// </summary>
    public class SysService : BusinessRule 
    {
        /// <summary>
        /// cacheText is process-wide state. Any caller can see or replace it, and it stays set
        /// until the process ends.
        /// </summary>
        static string cacheText = "";

        /// <summary>
        /// 初始化用户组基本信息
        /// </summary>
        public static void InitUserGroup()
        {
            // The head office, and every user without a group placed in it.
            DbHelperMySQL.ExecuteSql("insert into t_depart (DepartID, DepartName, ParentID) select 1, '总部', 0 from dual where not exists (select 1 from t_depart)");
            DbHelperMySQL.ExecuteSql("update t_user set UserGroup = (select DepartName from t_depart order by DepartID limit 1) where ifnull(UserGroup, '') = ''");
        }

        /// <summary>
        /// 初始化系统基本数据
        /// </summary>
        public static void InitSystemData()
        {           
            // The first user (a manager with an empty password) and the parameters the program reads.
            DbHelperMySQL.ExecuteSql("insert into t_user (UserName, Nick, UserPass, UserRole, UserGroup, UserRoleText, UserRoleValue, UserScope, Days) " +
                "select 'admin', '管理员', '', 3, '总部', '经理', @role, 1, '0' from dual where not exists (select 1 from t_user)", new MySqlParameter("@role", Globals.ROLE_MANAGER));
            DbHelperMySQL.ExecuteSql("insert ignore into t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE) values " +
                "('短信设置', '软件代码', ''), ('系统设置', '演示', '0'), ('短信设置', '生日短信', '0'), ('短信设置', '生日短信内容', '祝您生日快乐！'), ('系统设置', '承租审核日', '25')");
            InitUserGroup();
        }

        /// <summary>
        /// 获取系统提示信息数量
        /// </summary>
        /// <returns></returns>
        public static int AlarmCount()
        {        
            return new AlarmService().GetAlarmList().Rows.Count;
        }

        /// <summary>
        /// 查找提醒的短信记录并发送
        /// </summary>
        public static void SearchAndSendSms()
        {
            SmsServer smsServer = new SmsServer();
            foreach (DataRow row in smsServer.GetSendSmsList().Rows)
            {
                string mobiles = row["RECEIVELIST"].ToString() != "" ? row["RECEIVELIST"].ToString() : row["RECEIVEMOBILE"].ToString();
                string result;
                bool sent = SendSms(mobiles, row["SMSCONTENT"].ToString(), out result);
                smsServer.UpdateSendStatic(sent ? "1" : "2", row["TID"].ToString(), result);
            }
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <returns></returns>
        public static bool SendSms(string sMobile30, string sSmsContent, out string result)
        {
             // The gateway answers "0:<message id>" when it takes the message, a negative code otherwise.
             result = new SmsGateway(GetSmsNum()).Send(sMobile30, sSmsContent);
             return result.StartsWith("0:");
        }
       
        /// <summary>
        /// 获取短信设置中的‘软件代码’属性
        /// </summary>
        /// <returns></returns>
        public static string GetSmsNum()
        {
            return DbHelperMySQL.GetValue("select PARAMVALUE from t_sysparam where PARAMGROUP = '短信设置' and PARAMNAME = '软件代码'");
        }

        /// <summary>
        /// It takes no arguments and returns nothing, so any effect it has comes through state it
        /// changes elsewhere.
        /// </summary>
        public static void GetUserSetupParam()
        {
            // FormMain.ReceiptPeriod: days from today to the day of the month (parameter 承租审核日) the
            // receipt review period ends.
            int day;
            int.TryParse(DbHelperMySQL.GetValue("select PARAMVALUE from t_sysparam where PARAMGROUP = '系统设置' and PARAMNAME = '承租审核日'"), out day);
            DateTime today = DateTime.Today;
            DateTime end = new DateTime(today.Year, today.Month, Math.Max(1, Math.Min(day, DateTime.DaysInMonth(today.Year, today.Month))));
            if (end < today)
            {
                DateTime next = today.AddMonths(1);
                end = new DateTime(next.Year, next.Month, Math.Max(1, Math.Min(day, DateTime.DaysInMonth(next.Year, next.Month))));
            }
            FormMain.ReceiptPeriod = (end - today).Days;
        }


        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="sbMailCont"></param>
        /// <returns></returns>
        public static void SendEmailMessage(StringBuilder sbMailCont)
        {
            // To the signed-in user's own address, when he has one.
            string mailTo = DbHelperMySQL.GetValue("select Email from t_user where Tid = @tid", new MySqlParameter("@tid", FormMain.UserTid));
            if (mailTo == "")
            {
                return;
            }
            EmailSendService.SendMail(new EmailSendEntity { Mailto = mailTo, Toname = mailTo, Title = "提醒", Content = sbMailCont.ToString(), Sendtype = "提醒" });
        }
    }
}
