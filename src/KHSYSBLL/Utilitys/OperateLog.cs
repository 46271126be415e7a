/*
 * A plain holder for one log entry's time, type, user, module and text, filled by its constructor
 * and read field by field by OperateLogBLL.AddOperateLog.
 */
using System;

namespace KHSYSBLL.Utilitys
{
    /// <summary>
    /// 操作日志
    /// </summary>
    public class OperateLog
    {
        public DateTime LogTime;
        public string LogType;
        public string UserName;
        public string Module;
        public string Content;

        public OperateLog(DateTime logTime, string logType, string userName, string module, string content)
        {
            LogTime = logTime;
            LogType = logType;
            UserName = userName;
            Module = module;
            Content = content;
        }
    }
}
