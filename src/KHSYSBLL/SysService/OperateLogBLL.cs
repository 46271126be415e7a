/*
 * Inserts one operation log entry into t_operatelog, passing each field of an OperateLog as a
 * MySQL parameter, and returns what DbHelperMySQL.ExecuteSql gives back for that insert.
 */
using Com.TELMEBEX.DBUtility;
using KHSYSBLL.Utilitys;
using MySql.Data.MySqlClient;

namespace KHSYSBLL.SysService
{
    /// <summary>
    /// 操作日志 (t_operatelog)
    /// </summary>
    public static class OperateLogBLL
    {
        public static int AddOperateLog(OperateLog log)
        {
            return DbHelperMySQL.ExecuteSql("insert into t_operatelog (Logtime, Logtype, Username, Logmodule, Logcontent) values (@time, @type, @user, @module, @content)",
                new MySqlParameter("@time", log.LogTime), new MySqlParameter("@type", log.LogType), new MySqlParameter("@user", log.UserName),
                new MySqlParameter("@module", log.Module), new MySqlParameter("@content", log.Content));
        }
    }
}
