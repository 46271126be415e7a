using System.Text;
using Com.TELMEBEX.AppCode.SysParam;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Customer;
using Com.App.Sms;
using BaseWinFrom;
using GPZ.AppCommons.QCommon.Mail;
using GPZ.TService.AppCode.Rule;
using GPZ.AppCommons.QCommon.Multil;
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
            
        }

        /// <summary>
        /// 初始化系统基本数据
        /// </summary>
        public static void InitSystemData()
        {           

        }

        /// <summary>
        /// 获取系统提示信息数量
        /// </summary>
        /// <returns></returns>
        public static int AlarmCount()
        {        
            return 0;
        }

        /// <summary>
        /// 查找提醒的短信记录并发送
        /// </summary>
        public static void SearchAndSendSms()
        {
          
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <returns></returns>
        public static bool SendSms(string sMobile30, string sSmsContent, out string result)
        {
             // An out parameter has to be assigned on every return path, so result is set before
             // the method returns.
             result = null;
             return true;
        }
       
        /// <summary>
        /// 获取短信设置中的‘软件代码’属性
        /// </summary>
        /// <returns></returns>
        public static string GetSmsNum()
        {
         
            return null;
        }

        /// <summary>
        /// It takes no arguments and returns nothing, so any effect it has comes through state it
        /// changes elsewhere.
        /// </summary>
        public static void GetUserSetupParam()
        {
        }


        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="sbMailCont"></param>
        /// <returns></returns>
        public static void SendEmailMessage(StringBuilder sbMailCont)
        {
        

        }
    }
}
