/*
 * Declares two contracts for SMS templates: one returns a template's text by its id as a table,
 * the other reads the template types.
 */
using System.Data;

namespace Com.TELMEBEX.IBLL.Promotion.IBLLSmsMode
{
    /// <summary>
    /// 短信模板
    /// </summary>
    public interface ISmsMode
    {
        DataTable GetSmstextBySmsid(int smsid);
    }
}

namespace Com.TELMEBEX.IBLL.Promotion.IBLLSmsModeType
{
    /// <summary>
    /// 短信模板类型
    /// </summary>
    public interface ISmsModeType
    {
        IDataReader GetSmsModeType();
    }
}
