using System;
using System.Windows.Forms;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;

namespace Com.TELMEBEX.Forms
{
    /// <summary>
    /// 窗体公共方法: the main window, notice kinds and the notice/user look-ups the screens share.
    /// </summary>
    public static class FormCommon
    {
        public const string EMPTY = "";
        // recordtype of a notice: the kind of record it opens.
        public const int CONST_NOTICE_TYPE_RECEIPT = 1;
        public const int CONST_NOTICE_TYPE_ORDER = 2;
        public const int HOUSE_TYPE_SELL = 3;
        public const int HOUSE_TYPE_RENT = 4;

        /// <summary>The MDI main window that screens open in.</summary>
        public static Form ParentForm;

        /// <summary>Monday of the week of the date.</summary>
        public static DateTime Getmon(DateTime date)
        {
            return date.Date.AddDays(-(((int)date.DayOfWeek + 6) % 7));
        }
        /// <summary>
        /// Adds an unread notice. noticeObject is "kind|user name": the notice goes to that user, or to
        /// the signed-in user when no name follows.
        /// </summary>
            public static void AddNotice(string title, string content, string noticeType, string noticeObject, int recordtype)
        {
            string[] parts = noticeObject.Split('|');
            string user = parts.Length > 1 && parts[1].Trim() != "" ? parts[1].Trim() : GlobalInfo.Instance.UserName;
            DbHelperMySQL.ExecuteSql("insert into t_notice (Title, Noticecontent, Noticetype, Noticeobject, Noticeobjecttext, recordtype, Username, Bymodo, Begdate, statetext) " +
                "values (@title, @content, @type, @object, @user, @recordtype, @user, @by, now(), @state)",
                new MySqlParameter("@title", title), new MySqlParameter("@content", content), new MySqlParameter("@type", noticeType),
                new MySqlParameter("@object", noticeObject), new MySqlParameter("@user", user), new MySqlParameter("@recordtype", recordtype),
                new MySqlParameter("@by", GlobalInfo.Instance.UserName), new MySqlParameter("@state", Globals.NOTICE_STATE_UNREADING_TEXT));
        }

        /// <summary>The staff roles (userrole 3 to 9, who take customers) may make appointments.</summary>
        public static bool CanCreateAppoint(string userTid)
        {
            return DbHelperMySQL.Exists("select count(*) from t_user where Tid = @tid and UserRole between 3 and 9", new MySqlParameter("@tid", userTid));
        }

        /// <summary>The signed-in user's notices not read yet.</summary>
        public static int IsNoticeCompeleted()
        {
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*) from t_notice where Username = @u and ReadState = 0", new MySqlParameter("@u", GlobalInfo.Instance.UserName)));
        }

        /// <summary>The customers waiting to be allotted (as FormSeeCustomer allots them).</summary>
        public static int IsReAllot()
        {
            return Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*) from t_customer where isallot = 0 and state is not null and customerlevel <> 0"));
        }

        public static void IsReaded(string tid)
        {
            DbHelperMySQL.ExecuteSql("update t_notice set ReadState = 1, statetext = @state where Tid = @tid",
                new MySqlParameter("@state", Globals.NOTICE_STATE_READED_TEXT), new MySqlParameter("@tid", tid));
        }

        /// <summary>Marks read a notice of customers allotted (recordtype 101).</summary>
        public static void IsReadedAllocateCustomerNotice(string tid)
        {
            DbHelperMySQL.ExecuteSql("update t_notice set ReadState = 1, statetext = @state where Tid = @tid and recordtype = 101",
                new MySqlParameter("@state", Globals.NOTICE_STATE_READED_TEXT), new MySqlParameter("@tid", tid));
        }

        /// <summary>The user's area (t_user.UserScope), "0" when he has none.</summary>
        public static string GetArea(string userTid)
        {
            string area = DbHelperMySQL.GetValue("select UserScope from t_user where Tid = @tid", new MySqlParameter("@tid", userTid));
            return area == "" ? "0" : area;
        }

        public static string GetUserName(string userTid)
        {
            return DbHelperMySQL.GetValue("select UserName from t_user where Tid = @tid", new MySqlParameter("@tid", userTid));
        }
    }
}
