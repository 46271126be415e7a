/*
 * Holds one SMS record as ten settable string properties named in upper case. SENDDATE and
 * SENDSTATIC are plain strings too, so nothing here parses or validates any value.
 */
using ZCommons;

namespace Com.TELMEBEX.AppCode.Sms
{
    public class SmsEntity
    {
        public string TID { get; set; }
        public string MEMBERID { get; set; }
        public string SMSCONTENT { get; set; }
        public string USERNAME { get; set; }
        public string SMSFROM { get; set; }
        public string SENDMOBILE { get; set; }
        public string RECEIVEMOBILE { get; set; }
        public string RECEIVELIST { get; set; }
        public string SENDDATE { get; set; }
        public string SENDSTATIC { get; set; }
    }
}
