using System;
using System.Net.Mail;   
using System.Runtime.CompilerServices;
using System.Collections;
using System.Data;
using ZZ_AppDefine;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.Email
{
    public  class EmailSendService : BusinessRule
    {
        /// <summary>
        /// Tid and page are static, so every instance and form reads and writes the same values.
        /// </summary>
        public static string Tid;
        public static int page;

        /// <summary>
        /// The static constructor runs once before first use, so Tid starts empty rather than null
        /// and page starts at 1.
        /// </summary>
        static EmailSendService(  )
         {
             Tid = "";
             page = 1;
         }

        public DataTable GetEmailList( int flag )
        {
            return null;
        }

        public DataTable GetEmailListInfo( string tid )
        {
            return null;	
        }


        public bool AddEmail(  EmailSendEntity objEmail )
        {
            return true;
        }

        public bool DelEmail( string vwhere )
        {
            return true;
        }

        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so it shows by name in stack
        /// traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DataTable GetEmailListSearch( string vwhere, int flag )
        {
            return null;
        }

        /// <summary>
        /// There are three static SendMail overloads, chosen by argument types. Changing a
        /// parameter type can silently move existing calls to a different overload.
        /// </summary>
        public static void SendMail( ArrayList  arrMailTo ,
                      String mailContent, String EmailTitle )
        {
        }


        public static  string SendMail( EmailSendEntity sendEmailEntity )
        {
            return null;

        }

        public static string  SendMail_Special(EmailSendEntity sendEmailEntity,
                        EmailEntity emailEntity )
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string  SendMail( EmailSendEntity sendEmailEntity,
                        EmailEntity emailEntity )
        {
            return null;
        }

        /// <summary>
        /// This overload and the next differ from the fourth parameter on. This one takes a string
        /// toUserName; the next takes an int sendID plus a sendType.
        /// </summary>
        private static void smtp2_SendCompleted( string messageID ,
                string toMailAddress, string subject, string toUserName,
                string fromMailAddress, string fromUserName,
                string fromMailAddressPassword ,
                 bool result )
        {
        }


        private static void smtp2_SendCompleted( string messageID,
                string toMailAddress, string subject, int sendID,
                string fromMailAddress, string fromUserName,
                string fromMailAddressPassword, string sendType,
                  bool result )
        {
        }


    }
  }
