using System.Data;
using Com.TELMEBEX.AppCode.Notice;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Table;
using GPZ.TService.AppCode.Rule;
using ZCommons.QCommon;
using ZCommons.QCommon.Multil;
using System;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.AppCode.Notice
{   
    /// <summary>
    /// Task reminders and follow-up notices. The GetNotice_ queries all start with condition,
    /// username, begdate in that order. Every parameter is a string, so a swapped argument still
    /// compiles.
    /// </summary>
    public class NoticeService : BusinessRule
    {
        /// <summary>
        /// Static, so all NoticeService instances and threads share it.
        /// </summary>
        static string noticeContent = "";

        /// <summary>
        /// Static and shared. deleteNotice and NowNoticeStatic each take a parameter also named
        /// vwhere, which hides this field inside those methods.
        /// </summary>
        static string vwhere;

        /// <summary>
        /// 获取最近提醒通知
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetNoticeList(string condition)
        {
            // Recent: the notices already due (Begdate reached), newest first.
            return DbHelperMySQL.Query("select * from t_notice where (Begdate is null or Begdate <= now())" + And(condition) + " order by Begdate desc, Tid desc").Tables[0];
        }

        /// <summary>
        /// The caller's condition (an SQL fragment) joined with " and ", nothing when it is empty.
        /// </summary>
        private static string And(string condition)
        {
            return string.IsNullOrEmpty(condition) ? "" : " and (" + condition + ")";
        }

        /// <summary>
        /// 2009-10-01 获取满足条件的通知
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetNotice(string condition)
        {
            return DbHelperMySQL.Query("select * from t_notice where 1=1" + And(condition) + " order by Tid desc").Tables[0];
        }

        /// <summary>
        /// 增加一个对象 实体
        /// </summary>
        /// <param name="noticeEntity"></param>
        /// <returns></returns>
        public bool AddNotice(NoticeEntity noticeEntity)
        {          
            object id = DbHelperMySQL.GetSingle("insert into t_notice (Mainkey, Username, Memberid, Noticecontent, Begdate, Enddate, Seeid, Bymodo, Noticeobjecttext, Noticeocontent, Publicdate, Noticeobject, Title, statetext) " +
                "values (@Mainkey, @Username, @Memberid, @Noticecontent, ifnull(@Begdate, now()), @Enddate, @Seeid, @Bymodo, @Noticeobjecttext, @Noticeocontent, ifnull(@Publicdate, now()), @Noticeobject, left(@Noticecontent, 50), @statetext); select last_insert_id();",
                Params(noticeEntity));
            if (id == null)
            {
                return false;
            }
            noticeEntity.Tid = id.ToString();
            return true;
        }

        private static MySqlParameter[] Params(NoticeEntity n)
        {
            return new MySqlParameter[] {
                new MySqlParameter("@Mainkey", n.Mainkey), new MySqlParameter("@Username", n.Username),
                new MySqlParameter("@Memberid", n.Memberid), new MySqlParameter("@Noticecontent", n.Noticecontent),
                new MySqlParameter("@Begdate", string.IsNullOrEmpty(n.Begdate) ? null : n.Begdate),
                new MySqlParameter("@Enddate", string.IsNullOrEmpty(n.Enddate) ? null : n.Enddate),
                new MySqlParameter("@Seeid", n.Seeid), new MySqlParameter("@Bymodo", n.Bymodo),
                new MySqlParameter("@Noticeobjecttext", n.Noticeobjecttext), new MySqlParameter("@Noticeocontent", n.Noticeocontent),
                new MySqlParameter("@Publicdate", string.IsNullOrEmpty(n.Publicdate) ? null : n.Publicdate),
                new MySqlParameter("@Noticeobject", n.Noticeobject), new MySqlParameter("@statetext", Globals.NOTICE_STATE_UNREADING_TEXT) };
        }

        /// <summary>
        /// 2009-02-10 增加一个对象 DataTable
        /// </summary>
        /// <param name="datestr"></param>
        /// <returns></returns>
        public bool AddDateNotices(string datestr, string columnname, string mapfield)
        {
            // One notice a customer whose field mapfield (a t_customer column named by t_column) falls on
            // datestr: "MM-dd" matches every year (birthdays), "yyyy-MM-dd" the day itself. The notice goes
            // to the customer's user, once a day.
            string format = datestr.Length == 5 ? "%m-%d" : "%Y-%m-%d";
            DbHelperMySQL.ExecuteSql("insert into t_notice (Mainkey, recordtype, Title, Noticetype, Username, Memberid, Seeid, Noticecontent, Begdate, Enddate, Bymodo, statetext) " +
                "select c.Tid, 0, concat(@col, '提醒'), @col, c.Username, c.Memberid, c.Seeid, concat(ifnull(c.Cf01, ''), ' ', @col, ' ', c.`" + mapfield + "`), curdate(), curdate(), '系统', @state " +
                "from t_customer c where date_format(c.`" + mapfield + "`, '" + format + "') = @d " +
                "and not exists (select 1 from t_notice n where n.Mainkey = c.Tid and n.Noticetype = @col and n.Begdate = curdate())",
                new MySqlParameter("@col", columnname), new MySqlParameter("@d", datestr), new MySqlParameter("@state", Globals.NOTICE_STATE_UNREADING_TEXT));
            return true;
        }

        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="vwhere"></param>
        /// <returns></returns>
        public  bool deleteNotice(string vwhere)
        {
            return DbHelperMySQL.ExecuteSql("delete from t_notice where " + vwhere) > 0;
        }

        /// <summary>
        /// 获取一个对象
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public NoticeEntity getNoticeInfo(string tid)
        {
            DataTable dt = DbHelperMySQL.Query("select * from t_notice where Tid = @tid", new MySqlParameter("@tid", tid)).Tables[0];
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow r = dt.Rows[0];
            return new NoticeEntity {
                Tid = r["Tid"].ToString(), Mainkey = r["Mainkey"].ToString(), Username = r["Username"].ToString(),
                Memberid = r["Memberid"].ToString(), Noticecontent = r["Noticecontent"].ToString(),
                Begdate = r["Begdate"].ToString(), Enddate = r["Enddate"].ToString(), Seeid = r["Seeid"].ToString(),
                Bymodo = r["Bymodo"].ToString(), Noticeobjecttext = r["Noticeobjecttext"].ToString(),
                Noticeocontent = r["Noticeocontent"].ToString(), Publicdate = r["Publicdate"].ToString(),
                Noticeobject = r["Noticeobject"].ToString() };
        }

        /// <summary>
        /// 修改一个对象
        /// </summary>
        /// <param name="objNoticeEntity"></param>
        /// <returns></returns>
        public bool updateNoticeInfo(NoticeEntity objNoticeEntity, string tid)
        {
            MySqlParameter[] parms = Params(objNoticeEntity);
            Array.Resize(ref parms, parms.Length + 1);
            parms[parms.Length - 1] = new MySqlParameter("@tid", tid);
            return DbHelperMySQL.ExecuteSql("update t_notice set Mainkey = @Mainkey, Username = @Username, Memberid = @Memberid, Noticecontent = @Noticecontent, " +
                "Begdate = ifnull(@Begdate, Begdate), Enddate = @Enddate, Seeid = @Seeid, Bymodo = @Bymodo, Noticeobjecttext = @Noticeobjecttext, " +
                "Noticeocontent = @Noticeocontent, Noticeobject = @Noticeobject where Tid = @tid", parms) > 0;
        }

        /// <summary>
        /// 2012-05-14 当天任务统计
        /// </summary>
        public DataTable NowNoticeStatic(string vwhere)
        {
            // Today's notices counted by kind: all, and those already handled (Noticeocontent set).
            return DbHelperMySQL.Query("select Noticetype, count(*) as Counts, sum(ifnull(Noticeocontent, '') <> '') as Handled from t_notice " +
                "where date(Begdate) = curdate()" + And(vwhere) + " group by Noticetype order by Noticetype").Tables[0];
        }
        /// <summary>
        /// 2012-06-09 任务提醒 更新明细
        /// </summary>
        /// <param name="noticeocontent"></param>
        /// <param name="cond"></param>
        /// <returns></returns>
        public bool UpdateNoticeStat(string noticeocontent, string cond)
        {
            return DbHelperMySQL.ExecuteSql("update t_notice set Noticeocontent = @c where " + cond, new MySqlParameter("@c", noticeocontent)) > 0;
        }

        /// <summary>
        /// The notices of username with the caller's condition and the date rule given.
        /// </summary>
        private static DataTable UserNotices(string condition, string username, string dateRule, string begdate, string noticeocontent)
        {
            return DbHelperMySQL.Query("select * from t_notice where Username = @u and " + dateRule + And(condition) + " order by Begdate, Tid",
                new MySqlParameter("@u", username), new MySqlParameter("@d", Convert.ToDateTime(begdate)), new MySqlParameter("@c", noticeocontent ?? "")).Tables[0];
        }


        /// <summary>
        /// 获取最近提醒通知
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetNotice_WillSee(string condition, string username, string begdate)
        {
            // Coming: due after begdate.
            return UserNotices(condition, username, "Begdate > @d", begdate, null);
        }

        /// <summary>
        /// 获取当天任务通知
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataTable GetNotice_TodaySee(string condition, string username, string begdate, string noticeocontent)
        {        
            // The day's tasks not yet in the state noticeocontent.
            return UserNotices(condition, username, "date(Begdate) = date(@d) and ifnull(Noticeocontent, '') <> @c", begdate, noticeocontent);
        }

        /// <summary>
        /// 当天回访任务统计
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="username"></param>
        /// <param name="noticeocontent"></param>
        /// <returns></returns>
        public DataTable GetNotice_Seed(string condition, string username, string begdate, string noticeocontent)
        {
            // The day's tasks already in the state noticeocontent (visited).
            return UserNotices(condition, username, "date(Begdate) = date(@d) and Noticeocontent = @c", begdate, noticeocontent);
        }

        /// <summary>
        /// 到期新回访
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="username"></param>
        /// <param name="begdate"></param>
        /// <returns></returns>
        public DataTable GetNotice_DQNewSee(string condition, string username, string begdate)
        {
            // Due by begdate and not handled yet.
            return UserNotices(condition, username, "Begdate <= @d and ifnull(Noticeocontent, '') = ''", begdate, null);
        }
    }
}
