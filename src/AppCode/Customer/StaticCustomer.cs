/*
 * Builds grouped, date-ranged statistics tables from MySQL for customer, visit, transfer, sale,
 * payment and return reports. Most public methods pass four things to the private Group helper: a
 * source (a table, or a filtered derived table aliased v), the date column to range on, the
 * grouping columns and the aggregate expressions. Group assembles one select with a date range, an
 * optional condition, a group by and an order by, and returns the first table of the result.
 * StaticKHTypeList is the exception: it counts all of t_customer by one named field and has no
 * date range. The dates go in as parameters. The condition, grouping and aggregate texts are put
 * into the SQL as written, so they must be valid MySQL against the columns of the source.
 */
using System.Data;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Table;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.AppCode.Customer
{
    /// <summary>
    /// Every report is one call to Group or to DbHelperMySQL.Query; the class declares no fields.
    /// </summary>
    public class StaticCustomer : BusinessRule
    {
        public StaticCustomer() { ;}

        /// <summary>
        /// 接待客户查询
        /// </summary>
        public DataTable StaticInputList(string condition, string startdate, string enddate)
        {
            // Counts customers per registering user by Regdate; for example, two customers of one
            // user registered within the range give one row for that user with Counts 2.
            return Group("t_customer", "Regdate", "Username", "count(*) as Counts", condition, startdate, enddate);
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
            // The derived table keeps only the t_see rows whose Seetype is 回访, so Counts is the
            // number of those visits per user by Seedate; condition is applied to the columns of
            // that derived table v.
            return Group("(select * from t_see where Seetype = '回访') v", "Seedate", "Username", "count(*) as Counts", condition, startdate, enddate);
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
            // Only the t_custtrack rows with Sta = 转移 are counted, per user by Trackdate.
            return Group("(select * from t_custtrack where Sta = '转移') v", "Trackdate", "Username", "count(*) as Counts", condition, startdate, enddate);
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
            // count(distinct Seeid) counts customers, not sale lines: two sales to one Seeid by
            // the same user count once, while Money adds up the Receivable of both.
            return Group("t_salerecord", "Saledate", "Username", "count(distinct Seeid) as Counts, sum(Receivable) as Money", condition, startdate, enddate);
        }

        /// <summary>
        /// 客户总表统计查询
        /// </summary>
        public DataTable StaticKH(string condition, string startdate, string enddate)
        {
            // Grouping by Usergroup and then Username gives one row per user within his group;
            // Repeats is the sum of Isrepeat over those rows.
            return Group("t_customer", "Regdate", "Usergroup, Username", "count(*) as Counts, sum(Isrepeat) as Repeats", condition, startdate, enddate);
        }        

        /// <summary>
        /// 每日收款统计 根据经办人查询
        /// </summary>
        public DataTable StaticMoneyList(string condition, string startdate, string enddate)
        {
            return Group("t_money", "Paydate", "Username", "count(*) as Counts, sum(Money) as Money", condition, startdate, enddate);
        }

        /// <summary>
        /// 每日销售统计 根据经办人查询
        /// </summary>
        public DataTable StaticSaleList(string condition, string startdate, string enddate)
        {
            return Group("t_salerecord", "Saledate", "Username", "count(*) as Counts, sum(Receivable) as Receivable, sum(Collections) as Collections, sum(Arrears) as Arrears", condition, startdate, enddate);
        }
        /// <summary>
        /// 销售产品统计 POS机数据
        /// </summary>
        public DataTable StaticPosSaleList(string condition, string startdate, string enddate)
        {
            // Grouped per product rather than per user, so each Productid and Productname pair
            // gets its own row.
            return Group("t_salerecord", "Saledate", "Productid, Productname", "count(*) as Counts, sum(Receivable) as Money", condition, startdate, enddate);
        }

        /// <summary>
        /// 2010-8-1 商品销售统计
        /// </summary>
        public DataTable StaticKCSaleList(string condition, string startdate, string enddate)
        {
            // The left join keeps sales whose Productid has no t_product row; those sales get a
            // null Kind and are grouped together under it.
            return Group("(select s.*, p.Kind from t_salerecord s left join t_product p on p.Productid = s.Productid) v", "Saledate", "Kind", "count(*) as Counts, sum(Receivable) as Money", condition, startdate, enddate);
        }

        public DataTable StaticKHTypeList(string vdata)
        {
            // the customers counted by the field vdata (their type when none is named)
            if (string.IsNullOrEmpty(vdata)) vdata = "custtype";
            // vdata must name a t_customer column or expression, because it is used for the
            // select, the group and the order. Khtype holds its value and Counts the number of
            // customers, with no date range.
            return DbHelperMySQL.Query("select " + vdata + " as Khtype, count(*) as Counts from t_customer group by " + vdata + " order by " + vdata).Tables[0];
        }

        /// <summary>
        /// 每日退款统计 根据经办人查询
        /// </summary>
        public DataTable StaticReturnMoneyList(string condition, string startdate, string enddate)
        {
            // Returns are ranged on their own Saledate and grouped per user; Money is the sum of
            // Collections.
            return Group("t_returnrecord", "Saledate", "Username", "count(*) as Counts, sum(Collections) as Money", condition, startdate, enddate);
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
            // Only t_money rows with a negative Money are kept, so the sums are negative; for
            // example, two refunds of -50 give Counts 2 and Money -100.
            return Group("(select * from t_money where Money < 0) v", "Paydate", "Username", "count(*) as Counts, sum(Money) as Money", condition, startdate, enddate);
        }


        /// <summary>
        /// 客户总表统计查询
        /// </summary>
        public DataTable StaticKC(string condition, string startdate, string enddate)
        {
            // Unlike StaticKCSaleList this uses an inner join, so sales without a matching product
            // are left out; Kind and Stock are part of the group key along with the product.
            return Group("(select s.*, p.Kind, p.Stock from t_salerecord s join t_product p on p.Productid = s.Productid) v", "Saledate", "Productid, Productname, Kind, Stock", "count(*) as Counts, sum(Receivable) as Money", condition, startdate, enddate);
        }
    
        /// <summary>
        /// The rows of table dated from startdate to enddate (whole days) and matching condition,
        /// grouped by groupBy with the sums named in fields.
        /// </summary>
        private DataTable Group(string table, string dateField, string groupBy, string fields, string condition, string startdate, string enddate)
        {
            // date() drops the time part and between includes both ends, so every row dated on
            // enddate counts, whatever its hour.
            string sql = "select " + groupBy + ", " + fields + " from " + table + " where date(" + dateField + ") between @start and @end";
            // The condition is wrapped in parentheses so that an "or" inside it cannot widen the
            // date restriction.
            if (!string.IsNullOrEmpty(condition)) sql += " and (" + condition + ")";
            // groupBy is also the sort key, so the rows come ordered by the grouped columns;
            // startdate and enddate are sent as parameters and compared as MySQL reads them.
            return DbHelperMySQL.Query(sql + " group by " + groupBy + " order by " + groupBy,
                new MySqlParameter("@start", startdate), new MySqlParameter("@end", enddate)).Tables[0];
        }
}
}
