/*
 * Holds plain data carriers for mail: one user's outgoing mail account settings and one sent
 * message, each with a Tid and the Username it belongs to; neither type holds any logic.
 */
namespace Com.TELMEBEX.AppCode.Email
{
    /// <summary>
    /// 邮件设置
    /// </summary>
    public class EmailEntity
    {
        public string Tid { get; set; }
        public string Username { get; set; }
        public string Smtpserver { get; set; }
        /// <summary>
        /// Smtpport and Enablessl are the only non-string fields, so they default to 0 and false
        /// when unset.
        /// </summary>
        public int Smtpport { get; set; }
        public string Emailaddress { get; set; }
        public string Emailuser { get; set; }
        public string Emailpass { get; set; }
        public bool Enablessl { get; set; }
    }

    /// <summary>
    /// 已发邮件
    /// </summary>
    public class EmailSendEntity
    {
        public string Tid { get; set; }
        public string Username { get; set; }
        public string Mailfrom { get; set; }
        public string Fromname { get; set; }
        public string Mailto { get; set; }
        public string Toname { get; set; }
        public string Title { get; set; }
        public string Content { get; set; }
        public string Sendtype { get; set; }
    }
}
