using System.Data;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Multil;
using GPZ.AppCommons.QCommon.Table;
using GPZ.AppCommons.QCommon.Log;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.Customer
{
    /// <summary>
    /// Statistics for customers, visits, transfers, deals, payments, sales and refunds, each
    /// returned as a DataTable. Most reports take a condition plus start and end dates, all as
    /// strings. The dates are therefore formatted by the caller, and these signatures do not check
    /// them as DateTime values.
    /// </summary>
    public class StaticCustomer : BusinessRule
    {
        public StaticCustomer() { ;}

        /// <summary>
        /// 接待客户查询
        /// </summary>
        public DataTable StaticInputList(string condition, string startdate, string enddate)
        {
             return null;
        }
        /// <summary>
        /// 2010-04-20 新增方法 回访客户统计
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public DataTable StaticVisitList(string condition, string startdate, string enddate)
        {
       
            return null;
        }


        /// <summary>
        /// 2010-04-20 新增方法 客户转移统计
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public DataTable StaticMoveList(string condition, string startdate, string enddate)
        {
        
            return null;
        }


        /// <summary>
        /// 2010-04-20 新增方法 成交客户统计
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public DataTable StaticCJList(string condition, string startdate, string enddate)
        {
        
            return null;
        }

        /// <summary>
        /// 客户总表统计查询
        /// </summary>
        public DataTable StaticKH(string condition, string startdate, string enddate)
        {
      
            return null;
        }        

        /// <summary>
        /// 每日收款统计 根据经办人查询
        /// </summary>
        public DataTable StaticMoneyList(string condition, string startdate, string enddate)
        {
            return null;
        }

        /// <summary>
        /// 每日销售统计 根据经办人查询
        /// </summary>
        public DataTable StaticSaleList(string condition, string startdate, string enddate)
        {
          
            return null;
        }
        /// <summary>
        /// 销售产品统计 POS机数据
        /// </summary>
        public DataTable StaticPosSaleList(string condition, string startdate, string enddate)
        {
            return null;
        }

        /// <summary>
        /// 2010-8-1 商品销售统计
        /// </summary>
        public DataTable StaticKCSaleList(string condition, string startdate, string enddate)
        {
        
            return null;
        }

        /// <summary>
        /// Unlike the other reports here, this one takes a single vdata string and no date range.
        /// </summary>
        public DataTable StaticKHTypeList(string vdata)
        {
        
             return null;
        }

        /// <summary>
        /// 每日退款统计 根据经办人查询
        /// </summary>
        public DataTable StaticReturnMoneyList(string condition, string startdate, string enddate)
        {          
            return null;
        }

        /// <summary>
        /// 2012-01-17 首付退款统计
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="startdate"></param>
        /// <param name="enddate"></param>
        /// <returns></returns>
        public DataTable StaticDKMoneyList(string condition, string startdate, string enddate)
        {          
            return null;
        }


        /// <summary>
        /// 客户总表统计查询
        /// </summary>
        public DataTable StaticKC(string condition, string startdate, string enddate)
        {
      
            return null;
        }
    }
}
