/*
 * Carries one payment row with every field as text, Money and Paydate included, so any arithmetic
 * or date handling must parse them first.
 */
namespace Com.TELMEBEX.AppCode.Salerecord
{
    /// <summary>
    /// 收款记录
    /// </summary>
    public class IMoneyEntity
    {
        public string Tid { get; set; }
        /// <summary>Tid of the sale record paid.</summary>
        public string Mainkey { get; set; }
        public string Seeid { get; set; }
        public string Memberid { get; set; }
        public string Username { get; set; }
        public string Money { get; set; }
        /// <summary>付款方式</summary>
        public string Paymodo { get; set; }
        public string Paydate { get; set; }
        public string Remark { get; set; }
    }
}
