using System;
using KHSYSBLL.SysService;
using KHSYSBLL.Utilitys;

namespace Com.TELMEBEX.AppCode.FtpWeb
{
    /// <summary>
    /// 标准上传错误日志记录类
    /// </summary>
    public class Insert_Standard_ErrorLog
    {
        /// <summary>
        /// 插入错误日志
        /// </summary>
        /// <param name="SQLString"></param>
        /// <param name="ContentValue"></param>
        public static void Insert(string SQLString,string ContentValue)
        {
            // A null ContentValue throws here. Only the first 1000 characters are kept.
            ContentValue = ContentValue.Length > 1000 ? ContentValue.Substring(0, 1000) : ContentValue;
            // Single quotes are doubled in both parts, which are then joined by '|'. For example,
            // "a'b" and "c" give "a''b|c".
            SQLString = string.Format("{0}|{1}", SQLString.Replace("'", "''"), ContentValue.Replace("'", "''"));
            OperateLogBLL.AddOperateLog(new OperateLog(DateTime.Now, "ErrorLog","","ErrorLog", SQLString));
        }
    }
}
