/*
 * Implements both SMS template contracts with parameterized MySQL queries through DbHelperMySQL,
 * each taking the first table of the result set.
 */
using System.Data;
using Com.TELMEBEX.DBUtility;
using Com.TELMEBEX.IBLL.Promotion.IBLLSmsMode;
using Com.TELMEBEX.IBLL.Promotion.IBLLSmsModeType;
using MySql.Data.MySqlClient;

namespace KHSYSBLL.Promotion
{
    /// <summary>
    /// 短信模板 (dbo.sms_mode_list)
    /// </summary>
    public class SmsModeBLL : ISmsMode
    {
        public DataTable GetSmstextBySmsid(int smsid)
        {
            return DbHelperMySQL.Query("SELECT smstext FROM dbo.sms_mode_list WHERE id = @id", new MySqlParameter("@id", smsid)).Tables[0];
        }
    }

    /// <summary>
    /// 短信模板类型 (dbo.sms_mode_type)
    /// </summary>
    public class SmsModeTypeBLL : ISmsModeType
    {
        public IDataReader GetSmsModeType()
        {
            // The whole result is already loaded into a DataTable, so the DataTableReader returned
            // reads from memory and needs no open connection.
            return DbHelperMySQL.Query("SELECT id, name, parentid FROM dbo.sms_mode_type ORDER BY id").Tables[0].CreateDataReader();
        }
    }
}
