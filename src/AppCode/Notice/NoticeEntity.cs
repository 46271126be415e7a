/*
 * Holds one notice record as thirteen public string properties with getters and setters. It has no
 * methods, so the begin, end and publish dates are plain strings, and nothing here parses or
 * checks them.
 */
using ZCommons;

namespace Com.TELMEBEX.AppCode.Notice
{
    public class NoticeEntity
    {
        public string Tid { get; set; }
        public string Mainkey { get; set; }
        public string Username { get; set; }
        public string Memberid { get; set; }
        public string Noticecontent { get; set; }
        public string Begdate { get; set; }
        public string Enddate { get; set; }
        public string Seeid { get; set; }
        public string Bymodo { get; set; }
        public string Noticeobjecttext { get; set; }
        public string Noticeocontent { get; set; }
        public string Publicdate { get; set; }
        public string Noticeobject { get; set; }
    }
}
