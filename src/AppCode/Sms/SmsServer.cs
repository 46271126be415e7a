/*
 * Keeps text messages in t_sms: lists them paged or whole, searches, adds, deletes, and serves the
 * queue of unsent messages (SENDSTATIC '0') together with a status update for each. Messages can
 * be added from a full entity or from just numbers, text and status through SaveSms. Message
 * templates are stored as parameters in t_sysparam and read into or saved from a TextBox. The
 * static page controls which page PageQuery returns.
 */
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;

namespace Com.TELMEBEX.AppCode.Sms
{
    public class SmsServer : BusinessRule
    {
        /// <summary>
        /// 1-based page number shared by all instances; values below 1 are treated as 1.
        /// </summary>
        public static int page = 1;

        /// <summary>
        /// The messages sent by user cond (every user when cond is empty): page `page` when flag is 1, else all.
        /// </summary>
        public DataTable GetSmsList( int flag, string cond )
        {
            // An empty cond matches every row through "@cond = ''"; null is passed as empty.
            return PageQuery("select * from t_sms where (@cond = '' or USERNAME = @cond)", flag, new MySqlParameter("@cond", cond ?? ""));
        }

        public bool GetSms( string vwhere )
        {
            // vwhere must be a full SQL condition.
            return DbHelperMySQL.Exists("select count(1) from t_sms where " + vwhere);
        }

        public DataTable GetSmsListSearch( string vwhere, int flag )
        {
            // The condition is spliced into the SQL; sorting and paging are the same as
            // GetSmsList.
            return PageQuery("select * from t_sms where " + vwhere, flag);
        }

        /// <summary>
        /// flag 1 returns the rows of page (FormMain.PAGE a page); any other flag returns every row.
        /// </summary>
        private static DataTable PageQuery( string sql, int flag, params MySqlParameter[] parms )
        {
            // Newest messages first by TID.
            sql += " order by TID desc";
            if ( flag == 1 )
            {
                // Example: FormMain.PAGE 15 and page 2 give "limit 15 offset 15".
                sql += " limit " + FormMain.PAGE + " offset " + ( ( page < 1 ? 1 : page ) - 1 ) * FormMain.PAGE;
            }
            return DbHelperMySQL.Query( sql, parms ).Tables[0];
        }

        public DataTable GetSmsListInfo( string tid )
        {
            // One message by TID; an unknown TID gives an empty table.
            return DbHelperMySQL.Query("select * from t_sms where TID = @tid", new MySqlParameter("@tid", tid)).Tables[0];
        }

        public bool AddSms( SmsEntity smsEntity )
        {
            // An empty SENDDATE becomes the current time, and an empty SENDSTATIC becomes '0',
            // which puts the message in GetSendSmsList's queue.
            return DbHelperMySQL.ExecuteSql("insert into t_sms (MEMBERID, SMSCONTENT, USERNAME, SMSFROM, SENDMOBILE, RECEIVEMOBILE, RECEIVELIST, SENDDATE, SENDSTATIC) " +
                "values (@MEMBERID, @SMSCONTENT, @USERNAME, @SMSFROM, @SENDMOBILE, @RECEIVEMOBILE, @RECEIVELIST, ifnull(@SENDDATE, now()), ifnull(@SENDSTATIC, '0'))",
                new MySqlParameter("@MEMBERID", smsEntity.MEMBERID), new MySqlParameter("@SMSCONTENT", smsEntity.SMSCONTENT),
                new MySqlParameter("@USERNAME", smsEntity.USERNAME), new MySqlParameter("@SMSFROM", smsEntity.SMSFROM),
                new MySqlParameter("@SENDMOBILE", smsEntity.SENDMOBILE), new MySqlParameter("@RECEIVEMOBILE", smsEntity.RECEIVEMOBILE),
                new MySqlParameter("@RECEIVELIST", smsEntity.RECEIVELIST), new MySqlParameter("@SENDDATE", string.IsNullOrEmpty(smsEntity.SENDDATE) ? null : smsEntity.SENDDATE),
                new MySqlParameter("@SENDSTATIC", string.IsNullOrEmpty(smsEntity.SENDSTATIC) ? null : smsEntity.SENDSTATIC)) > 0;
        }

        public bool DelSms( string vwhere )
        {
            // True when at least one row was deleted.
            return DbHelperMySQL.ExecuteSql("delete from t_sms where " + vwhere) > 0;
        }

        /// <summary>
        /// 待发短信: the messages whose SENDSTATIC is still '0'.
        /// </summary>
        public DataTable GetSendSmsList( )
        {
            // Oldest first, so messages go out in the order they were queued.
            return DbHelperMySQL.Query("select * from t_sms where SENDSTATIC = '0' order by TID").Tables[0];
        }

        public bool UpdateSendStatic( string sendstatic, string tid, string result )
        {
            // SENDDATE is reset to the time of this update.
            return DbHelperMySQL.ExecuteSql("update t_sms set SENDSTATIC = @s, RESULT = @r, SENDDATE = now() where TID = @tid",
                new MySqlParameter("@s", sendstatic), new MySqlParameter("@r", result), new MySqlParameter("@tid", tid)) > 0;
        }

        public bool SaveSmsContent( string mobiles, string SmsContent, string SmsStatic )
        {
            // Saves with no type and no result.
            return SaveSms( mobiles, SmsContent, SmsStatic, null, null );
        }

        public bool SaveSms( string mobiles, string SmsContent,
                    string SmsStatic, string type, string res )
        {
            // type is stored in SMSFROM, and the sender is the signed-in user.
            return DbHelperMySQL.ExecuteSql("insert into t_sms (RECEIVELIST, SMSCONTENT, SENDSTATIC, SMSFROM, USERNAME, RESULT) values (@m, @c, @s, @t, @u, @r)",
                new MySqlParameter("@m", mobiles), new MySqlParameter("@c", SmsContent), new MySqlParameter("@s", SmsStatic),
                new MySqlParameter("@t", type), new MySqlParameter("@u", GlobalInfo.Instance.UserName), new MySqlParameter("@r", res)) > 0;
        }

        public void ShowSmsModel( TextBox txtBox, string sParam )
        {
            // The templates are parameters of group '短信模板', named sParam.
            txtBox.Text = DbHelperMySQL.GetValue("select PARAMVALUE from t_sysparam where PARAMGROUP = '短信模板' and PARAMNAME = @n", new MySqlParameter("@n", sParam));
            // Empty return with no effect.
            return;
        }


        public void SaveSmsModel( string sParam, TextBox txtBox )
        {
            // The template is inserted, or overwritten when the insert hits an existing unique
            // key.
            DbHelperMySQL.ExecuteSql("insert into t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE) values ('短信模板', @n, @v) on duplicate key update PARAMVALUE = @v",
                new MySqlParameter("@n", sParam), new MySqlParameter("@v", txtBox.Text));
            return;
        }



    }


}		
