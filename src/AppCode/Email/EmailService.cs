/*
 * Reads and writes the mail settings kept in table t_email. SaveEmailInfo inserts or updates
 * depending on whether the entity carries a Tid. SearchEmail turns the row with the highest Tid
 * back into an EmailEntity. The two list methods return the table itself: every row, or only the
 * rows that match a condition the caller supplies.
 */
namespace Com.TELMEBEX.AppCode.Email
{
    using GPZ.TService.AppCode.Data;
    using GPZ.TService.AppCode.Rule;
    using System.Data;
    using Com.TELMEBEX.DBUtility;
    using MySql.Data.MySqlClient;

    public class EmailService : BusinessRule
    {
        /// <summary>
        /// 保存邮件设置
        /// </summary>
        public bool SaveEmailInfo(EmailEntity objEmail)
        {
            // A Tid updates that row; without one the settings are added.
            MySqlParameter[] parms = {
                new MySqlParameter("@Tid", objEmail.Tid), new MySqlParameter("@Username", objEmail.Username),
                new MySqlParameter("@Smtpserver", objEmail.Smtpserver), new MySqlParameter("@Smtpport", objEmail.Smtpport),
                new MySqlParameter("@Emailaddress", objEmail.Emailaddress), new MySqlParameter("@Emailuser", objEmail.Emailuser),
                new MySqlParameter("@Emailpass", objEmail.Emailpass), new MySqlParameter("@Enablessl", objEmail.Enablessl ? 1 : 0) };
            // Both statements share one parameter array. The insert names no Tid column, so @Tid
            // goes unused there. Each branch reports success only when a row was affected, so an
            // update whose Tid is not stored returns false.
            if (string.IsNullOrEmpty(objEmail.Tid))
            {
                return DbHelperMySQL.ExecuteSql("insert into t_email (Username, Smtpserver, Smtpport, Emailaddress, Emailuser, Emailpass, Enablessl) " +
                    "values (@Username, @Smtpserver, @Smtpport, @Emailaddress, @Emailuser, @Emailpass, @Enablessl)", parms) > 0;
            }
            return DbHelperMySQL.ExecuteSql("update t_email set Username = @Username, Smtpserver = @Smtpserver, Smtpport = @Smtpport, " +
                "Emailaddress = @Emailaddress, Emailuser = @Emailuser, Emailpass = @Emailpass, Enablessl = @Enablessl where Tid = @Tid", parms) > 0;
        }

        public EmailEntity SearchEmail()
        {
            // The settings saved last; null when none were saved.
            DataTable dt = DbHelperMySQL.Query("select * from t_email order by Tid desc limit 1").Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            // Smtpport must hold a value that Convert.ToInt32 accepts. Enablessl becomes true only
            // when the column text is exactly "1", which matches the 1/0 that SaveEmailInfo
            // writes.
            return new EmailEntity
            {
                Tid = dr["Tid"].ToString(), Username = dr["Username"].ToString(), Smtpserver = dr["Smtpserver"].ToString(),
                Smtpport = System.Convert.ToInt32(dr["Smtpport"]), Emailaddress = dr["Emailaddress"].ToString(),
                Emailuser = dr["Emailuser"].ToString(), Emailpass = dr["Emailpass"].ToString(), Enablessl = dr["Enablessl"].ToString() == "1"
            };
        }

        public DataTable  SearchEmailList()
        {
            // Sorted oldest first by Tid, the reverse of SearchEmail's order.
            return DbHelperMySQL.Query("select * from t_email order by Tid").Tables[0];
        }

        public DataTable getEmail(string vwhere)
        {
            // vwhere is placed after "where" exactly as given, so the caller passes a complete SQL
            // condition, for example "Tid = 3".
            return DbHelperMySQL.Query("select * from t_email where " + vwhere).Tables[0];
        }

        public EmailService()
        {
        }
    }
}
