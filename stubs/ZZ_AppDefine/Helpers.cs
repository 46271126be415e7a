// Stand-in for ZZ_AppDefine.Object (outside application definitions): user settings, password parameters and the click log.
using System.Collections;
using System.Configuration;

namespace ZZ_AppDefine.Object
{
    public static class UserConfig
    {
        /// <summary>Keeps the user's name as LastUser in the program's settings; the password is not stored.</summary>
        public static void Update(string userName, string password)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove("LastUser");
            config.AppSettings.Settings.Add("LastUser", userName);
            config.Save(ConfigurationSaveMode.Modified);
        }
    }

    public static class EncodeBy
    {
        /// <summary>The parameters of a password change: the user and the new password.</summary>
        public static void BuildPasswordParams(string password, out Hashtable condition)
        {
            condition = new Hashtable();
            condition.Add("UserName", LoginInfo.CN);
            condition.Add("PassWord", password);
        }
    }

    public static class OperationLog
    {
        /// <summary>Writes the action into the operation log.</summary>
        public static void Click(string action, string module, int kind)
        {
            KHSYSBLL.SysService.OperateLogBLL.AddOperateLog(new KHSYSBLL.Utilitys.OperateLog(System.DateTime.Now, "Click", LoginInfo.CN, module, action));
        }
    }
}
