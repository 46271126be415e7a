/*
 * Carries one record as seven settable string properties, including Seedate, with no methods,
 * checks or conversions of its own.
 */
using ZCommons;

namespace Com.TELMEBEX.AppCode.SeeCustomer
{
    public class SeeEntity
    {
        public string Seetype { get; set; }
        public string Username { get; set; }
        public string Realname { get; set; }
        public string Seeid { get; set; }
        public string Thing { get; set; }
        public string Seedate { get; set; }
        public string Mainkey { get; set; }
    }
}
