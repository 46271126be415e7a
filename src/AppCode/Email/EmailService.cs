namespace Com.TELMEBEX.AppCode.Email
{
    using GPZ.TService.AppCode.Data;
    using GPZ.TService.AppCode.Rule;
    using System.Data;

    public class EmailService : BusinessRule
    {
        /// <summary>
        /// 保存邮件设置
        /// </summary>
        public bool SaveEmailInfo(EmailEntity objEmail)
        {
            // Reports success for any entity, including null.
            return true;
        }

        public EmailEntity SearchEmail()
        {
            // Always null, so callers must handle a missing entity.
            return null;
        }

        public DataTable  SearchEmailList()
        {
            // Returns null rather than an empty table.
            return null;
        }

        public DataTable getEmail(string vwhere)
        {
            return null;
        }

        public EmailService()
        {
        }
    }
}
