/*
 * Keeps outgoing mails in the table t_emailsend, lists them newest first (whole or one page at a
 * time), and sends them through an SMTP server. Every SendMail overload ends in SendMail(entity,
 * settings), which sends through SendMail_Special and Send and then records the outcome: a mail
 * whose Tid is a number updates that row, and any other mail is inserted as a new row. Sendstatic
 * is set to '1' when sending worked and '2' when it failed. The static fields are shared by every
 * instance: page chooses the page that PageQuery returns, and Tid holds the id of the row AddEmail
 * last inserted.
 */
using System;
using System.Net.Mail;   
using System.Runtime.CompilerServices;
using System.Collections;
using System.Data;
using ZZ_AppDefine;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;

namespace Com.TELMEBEX.AppCode.Email
{
    public  class EmailSendService : BusinessRule
    {
        /// <summary>
        /// Id of the row last inserted by AddEmail, kept as text; one value for all instances.
        /// </summary>
        public static string Tid;
        /// <summary>
        /// 1-based page number read by PageQuery when flag is 1; values below 1 are treated as 1.
        /// </summary>
        public static int page;

        static EmailSendService(  )
         {
             Tid = "";
             page = 1;
         }

        public DataTable GetEmailList( int flag )
        {
            // No filter, so paging covers the whole table.
            return PageQuery( "select * from t_emailsend", flag );
        }

        /// <summary>
        /// flag 1 returns the rows of page (FormMain.PAGE a page); any other flag returns every row.
        /// </summary>
        private static DataTable PageQuery( string sql, int flag )
        {
            // Sorting by Tid descending keeps pages in a stable order, newest rows first.
            sql += " order by Tid desc";
            if ( flag == 1 )
            {
                // Example: FormMain.PAGE 20 and page 3 give "limit 20 offset 40"; page 0 is raised
                // to 1 and gives offset 0.
                sql += " limit " + FormMain.PAGE + " offset " + ( ( page < 1 ? 1 : page ) - 1 ) * FormMain.PAGE;
            }
            return DbHelperMySQL.Query( sql ).Tables[0];
        }

        public DataTable GetEmailListInfo( string tid )
        {
            // The id goes in as a parameter; an id with no row gives an empty table.
            return DbHelperMySQL.Query( "select * from t_emailsend where Tid = @tid", new MySqlParameter( "@tid", tid ) ).Tables[0];	
        }


        /// <summary>
        /// Adds the mail unsent (Sendstatic '0'); Tid becomes the new row's number.
        /// </summary>
        public bool AddEmail(  EmailSendEntity objEmail )
        {
            // The insert and last_insert_id() run as one command, so GetSingle returns the new
            // row's number; a null Username falls back to the signed-in user.
            object id = DbHelperMySQL.GetSingle( "insert into t_emailsend (Username, Mailfrom, Fromname, Mailto, Toname, Title, Content, Sendtype) " +
                "values (@Username, @Mailfrom, @Fromname, @Mailto, @Toname, @Title, @Content, @Sendtype); select last_insert_id();",
                new MySqlParameter( "@Username", objEmail.Username ?? GlobalInfo.Instance.UserName ), new MySqlParameter( "@Mailfrom", objEmail.Mailfrom ),
                new MySqlParameter( "@Fromname", objEmail.Fromname ), new MySqlParameter( "@Mailto", objEmail.Mailto ),
                new MySqlParameter( "@Toname", objEmail.Toname ), new MySqlParameter( "@Title", objEmail.Title ),
                new MySqlParameter( "@Content", objEmail.Content ), new MySqlParameter( "@Sendtype", objEmail.Sendtype ) );
            // No value means no id came back, so the entity is left without a Tid.
            if ( id == null )
            {
                return false;
            }
            // Setting the entity's Tid as well means a later SendMail with this entity updates the
            // row instead of inserting a second one.
            Tid = id.ToString( );
            objEmail.Tid = Tid;
            return true;
        }

        public bool DelEmail( string vwhere )
        {
            // vwhere is placed after "where" as written; true when at least one row was deleted.
            return DbHelperMySQL.ExecuteSql( "delete from t_emailsend where " + vwhere ) > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetEmailListSearch( string vwhere, int flag )
        {
            // vwhere must be a full SQL condition; ordering and paging are the same as
            // GetEmailList.
            return PageQuery( "select * from t_emailsend where " + vwhere, flag );
        }

        public static void SendMail( ArrayList  arrMailTo ,
                      String mailContent, String EmailTitle )
        {
            // The settings are read once and reused for every address in the list.
            EmailEntity emailEntity = new EmailService( ).SearchEmail( );
            foreach ( object mailTo in arrMailTo )
            {
                // Each address becomes its own mail and its own recorded row, with the address
                // also used as the recipient name; the returned error text is not checked, so a
                // failed address does not stop the rest.
                SendMail( new EmailSendEntity { Mailto = mailTo.ToString( ), Toname = mailTo.ToString( ), Title = EmailTitle, Content = mailContent }, emailEntity );
            }
        }


        public static  string SendMail( EmailSendEntity sendEmailEntity )
        {
            // Reads the server settings again on every call.
            return SendMail( sendEmailEntity, new EmailService( ).SearchEmail( ) );

        }

        /// <summary>
        /// Sends with the settings given and records nothing; returns "" or the error.
        /// </summary>
        public static string  SendMail_Special(EmailSendEntity sendEmailEntity,
                        EmailEntity emailEntity )
        {
            // Any exception from Send, including the one for missing settings or a malformed
            // address, is turned into its message instead of reaching the caller.
            try
            {
                Send( sendEmailEntity, emailEntity );
                return "";
            }
            catch ( Exception ex )
            {
                return ex.Message;
            }
        }

        /// <summary>
        /// Sends through the SMTP server of the settings and records the result: a mail with a Tid
        /// updates its row, any other is added. Returns "" or the error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string  SendMail( EmailSendEntity sendEmailEntity,
                        EmailEntity emailEntity )
        {
            // The send comes first; the result is recorded whether it worked or not.
            string error = SendMail_Special( sendEmailEntity, emailEntity );
            // With no settings the recorded sender address is empty.
            string from = emailEntity == null ? "" : emailEntity.Emailaddress;
            // A fresh GUID for each attempt is stored in the Result column.
            string messageID = Guid.NewGuid( ).ToString( );
            int sendID;
            // Example: Tid "15" updates row 15; a null or empty Tid fails the parse, and a new row
            // is inserted.
            if ( int.TryParse( sendEmailEntity.Tid, out sendID ) )
            {
                // The update form keeps the row's own addresses and title and changes only status,
                // type, result and date.
                RecordSendResult( messageID, sendEmailEntity.Mailto, sendEmailEntity.Title, sendID, from,
                    sendEmailEntity.Fromname, null, sendEmailEntity.Sendtype, error == "" );
            }
            else
            {
                // The insert form stores the recipient name and the sender but not the body.
                RecordSendResult( messageID, sendEmailEntity.Mailto, sendEmailEntity.Title, sendEmailEntity.Toname, from,
                    sendEmailEntity.Fromname, null, error == "" );
            }
            // An empty string means success; anything else is the exception message.
            return error;
        }

        private static void Send( EmailSendEntity sendEmailEntity, EmailEntity emailEntity )
        {
            // Without settings, Send cannot build a sender address, so it throws and the message
            // reaches the caller through SendMail_Special.
            if ( emailEntity == null )
            {
                throw new InvalidOperationException( "未设置邮件服务器" );
            }
            // The sender is the settings' address shown with Fromname; the recipient is the bare
            // address. Both objects are disposed when the block ends.
            using ( MailMessage message = new MailMessage( new MailAddress( emailEntity.Emailaddress, sendEmailEntity.Fromname ?? "" ), new MailAddress( sendEmailEntity.Mailto ) ) )
            using ( SmtpClient smtp = new SmtpClient( emailEntity.Smtpserver, emailEntity.Smtpport ) )
            {
                message.Subject = sendEmailEntity.Title;
                message.Body = sendEmailEntity.Content;
                // SSL follows the settings row.
                smtp.EnableSsl = emailEntity.Enablessl;
                // Credentials are set only when a user name is present; otherwise the client sends
                // without them.
                if ( !string.IsNullOrEmpty( emailEntity.Emailuser ) )
                {
                    smtp.Credentials = new System.Net.NetworkCredential( emailEntity.Emailuser, emailEntity.Emailpass );
                }
                // Blocks until the server accepts or rejects the mail; a rejection throws.
                smtp.Send( message );
            }
        }

        /// <summary>
        /// Inserts a finished attempt by the signed-in user with status '1' (sent) or '2' (failed)
        /// and the current time.
        /// </summary>
        private static void RecordSendResult( string messageID ,
                string toMailAddress, string subject, string toUserName,
                string fromMailAddress, string fromUserName,
                string fromMailAddressPassword ,
                 bool result )
        {
            DbHelperMySQL.ExecuteSql( "insert into t_emailsend (Username, Mailfrom, Fromname, Mailto, Toname, Title, Sendstatic, Result, Senddate) " +
                "values (@u, @from, @fromname, @to, @toname, @title, @s, @id, now())",
                new MySqlParameter( "@u", GlobalInfo.Instance.UserName ), new MySqlParameter( "@from", fromMailAddress ),
                new MySqlParameter( "@fromname", fromUserName ), new MySqlParameter( "@to", toMailAddress ),
                new MySqlParameter( "@toname", toUserName ), new MySqlParameter( "@title", subject ),
                new MySqlParameter( "@s", result ? "1" : "2" ), new MySqlParameter( "@id", messageID ) );
        }


        /// <summary>
        /// Updates an existing row, found by its Tid, with the outcome of an attempt.
        /// </summary>
        private static void RecordSendResult( string messageID,
                string toMailAddress, string subject, int sendID,
                string fromMailAddress, string fromUserName,
                string fromMailAddressPassword, string sendType,
                  bool result )
        {
            // Columns not named here, such as the addresses and content, keep their stored values.
            DbHelperMySQL.ExecuteSql( "update t_emailsend set Sendstatic = @s, Sendtype = @type, Result = @id, Senddate = now() where Tid = @tid",
                new MySqlParameter( "@s", result ? "1" : "2" ), new MySqlParameter( "@type", sendType ),
                new MySqlParameter( "@id", messageID ), new MySqlParameter( "@tid", sendID ) );
        }


    }
  }
