using System.Data;
using Com.TELMEBEX.AppCode.Notice;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Multil;
using GPZ.AppCommons.QCommon.Table;
using GPZ.AppCommons.QCommon.Log;
using GPZ.TService.AppCode.Rule;
using ZCommons.QCommon;
using ZCommons.QCommon.Multil;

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
         
            return null;
        }

        /// <summary>
        /// 2009-10-01 获取满足条件的通知
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetNotice(string condition)
        {
        
            return null;
        }

        /// <summary>
        /// 增加一个对象 实体
        /// </summary>
        /// <param name="noticeEntity"></param>
        /// <returns></returns>
        public bool AddNotice(NoticeEntity noticeEntity)
        {          
            return true;
        }

        /// <summary>
        /// 2009-02-10 增加一个对象 DataTable
        /// </summary>
        /// <param name="datestr"></param>
        /// <returns></returns>
        public bool AddNotice1(string datestr, string columnname, string mapfield)
        {
           
            return true;
        }

        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="vwhere"></param>
        /// <returns></returns>
        public  bool deleteNotice(string vwhere)
        {
      
            return true;
        }

        /// <summary>
        /// 获取一个对象
        /// </summary>
        /// <param name="tid"></param>
        /// <returns></returns>
        public NoticeEntity getNoticeInfo(string tid)
        {
        
            return null;
        }

        /// <summary>
        /// 修改一个对象
        /// </summary>
        /// <param name="objNoticeEntity"></param>
        /// <returns></returns>
        public bool updateNoticeInfo(NoticeEntity objNoticeEntity, string tid)
        {
              
            return true;
        }

        /// <summary>
        /// 2012-05-14 当天任务统计
        /// </summary>
        public DataTable NowNoticeStatic(string vwhere)
        {
          
            return null;
        }
        /// <summary>
        /// 2012-06-09 任务提醒 更新明细
        /// </summary>
        /// <param name="noticeocontent"></param>
        /// <param name="cond"></param>
        /// <returns></returns>
        public bool UpdateNoticeStat(string noticeocontent, string cond)
        {
        
            return true;
        }


        /// <summary>
        /// 获取最近提醒通知
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetNotice_WillSee(string condition, string username, string begdate)
        {
                
            return null;
        }

        /// <summary>
        /// 获取当天任务通知
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataTable GetNotice_TodaySee(string condition, string username, string begdate, string noticeocontent)
        {        
            return null;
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
             
            return null;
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
             
            return null;
        }
    }
}
