/*
 * Reads and writes sale records (t_salerecord), return records (t_returnrecord) and payments
 * (t_money), and pages the sale list. Entities are mapped by reflection: each column array names
 * both the SQL columns and the entity properties. Params turns those into parameters plus @Tid,
 * and Update writes only the members that are not null. Static fields carry state between calls:
 * GetRecordCount stores the filter and count used by getSalerecordList and GetPageFC,
 * getSalerecordListBySeeid remembers the customer for SaleRecord_ExploreList, and the sale add and
 * update methods remember the Mainkey that getSalerecordInfo reads. Adding or deleting a payment
 * adjusts its sale's Collections and Arrears.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using GPZ.AppCommons;
using GPZ.AppCommons.QCommon;
using GPZ.AppCommons.QCommon.Table;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;

namespace Com.TELMEBEX.AppCode.Salerecord
{
    public class SalerecordService : BusinessRule
    {
        /// <summary>
        /// The filter set by GetRecordCount and reused by getSalerecordList; it is static, so all
        /// instances share it.
        /// </summary>
        static string vwhere;

        /// <summary>
        /// The customer last listed by getSalerecordListBySeeid.
        /// </summary>
        static string seeid = "";

        /// <summary>
        /// The Mainkey of the sale record last added or updated; getSalerecordInfo reads it.
        /// </summary>
        static string mainkey = "";

        static string flag = "";

        /// <summary>
        /// The row count from the last GetRecordCount, which limits the page number in GetPageFC.
        /// </summary>
        static int recordCount = 0;

        /// <summary>
        /// The current page, counted from 1; GetPageFC clamps it into range.
        /// </summary>
        static int page = 1;

        /// <summary>Columns of t_salerecord and t_returnrecord, named as the properties of SalerecordEntity.</summary>
        static readonly string[] saleColumns = { "Mainkey", "Seeid", "Stid", "Memberid", "Username", "Custname", "Levelname", "Mobilephone", "Productid", "Productname", "Receivable", "Collections", "Arrears", "Saledate", "Backdate", "Remark", "Smscontent", "Smsfrom", "Sendstatic", "SendDate", "Savedate", "Regdate" };

        /// <summary>Columns of t_money, named as the properties of IMoneyEntity.</summary>
        static readonly string[] moneyColumns = { "Mainkey", "Seeid", "Memberid", "Username", "Money", "Paymodo", "Paydate", "Remark" };

        private static DataTable Query(string sql, params MySqlParameter[] parms)
        {
            return DbHelperMySQL.Query(sql, parms).Tables[0];
        }

        /// <summary>The entity's values of the given columns as parameters; empty text goes in as NULL.</summary>
        private static MySqlParameter[] Params(object entity, string[] columns)
        {
            // One extra slot at the end holds @Tid, which update statements match on; the insert
            // built by InsertSql does not refer to it.
            MySqlParameter[] parms = new MySqlParameter[columns.Length + 1];
            for (int i = 0; i < columns.Length; i++)
            {
                // Each column must be a property of the entity's type; for a missing one
                // GetProperty returns null and this call throws.
                object value = entity.GetType().GetProperty(columns[i]).GetValue(entity, null);
                // Both null and the empty string become DBNull, so a blank value is stored as NULL
                // rather than ''.
                parms[i] = new MySqlParameter("@" + columns[i], value == null || value.ToString() == "" ? DBNull.Value : value);
            }
            object tid = entity.GetType().GetProperty("Tid").GetValue(entity, null);
            // A null Tid is sent as an empty string.
            parms[columns.Length] = new MySqlParameter("@Tid", tid == null ? "" : tid);
            return parms;
        }

        private static string InsertSql(string table, string[] columns)
        {
            // For example, columns {A,B} give "insert into t (A,B) values (@A,@B)", and these
            // parameter names match the ones Params builds.
            return "insert into " + table + " (" + string.Join(",", columns) + ") values (@" + string.Join(",@", columns) + ")";
        }

        /// <summary>Updates only the columns the entity sets, by Tid.</summary>
        private static int Update(string table, object entity, string[] columns)
        {
            System.Collections.Generic.List<string> sets = new System.Collections.Generic.List<string>();
            foreach (string column in columns)
            {
                // Only null members are left out of the set list; an empty string is not null, so
                // it is written, and Params turns it into NULL.
                if (entity.GetType().GetProperty(column).GetValue(entity, null) != null) sets.Add(column + "=@" + column);
            }
            // When nothing is set it returns 0 instead of running an update with an empty set
            // clause.
            if (sets.Count == 0) return 0;
            // Params still sends every column, but only those named in sets are used.
            return DbHelperMySQL.ExecuteSql("update " + table + " set " + string.Join(",", sets.ToArray()) + " where Tid=@Tid", Params(entity, columns));
        }

        private static string Where(string cond)
        {
            // An empty or null condition gives no where clause, so the statement applies to every
            // row of the table.
            return string.IsNullOrEmpty(cond) ? "" : " where " + cond;
        }

        /// <summary>
        /// Page flagPage (from 1, FormMain.PAGE rows) of the sale records of the condition last given to
        /// GetRecordCount.
        /// </summary>
        public DataTable getSalerecordList(int flagPage)
        {                
            // The page is stored first because GetPageFC reads and clamps it. GetRecordCount must
            // have run with the same filter, so that vwhere and recordCount match this list.
            page = flagPage;
            return Query("select * from t_salerecord" + Where(vwhere) + " order by Saledate desc, Tid desc" + GetPageFC());
        }

        /// <summary>The sale records of the customer last asked for by getSalerecordListBySeeid.</summary>
        public DataTable SaleRecord_ExploreList()
        {            
            // Empty until getSalerecordListBySeeid has run once.
            return getSalerecordListBySeeid(seeid);
        }

        public DataTable GetProductList()
        {        
            return Query("select Productid as productID, productBarCode, productName, productCode from t_product order by productName");
        }

        public DataTable getSalerecordListBySeeid(string seeid)
        {        
            // Stored before the query so SaleRecord_ExploreList can repeat this list later.
            SalerecordService.seeid = seeid;
            return Query("select * from t_salerecord where Seeid=@seeid order by Saledate desc, Tid desc", new MySqlParameter("@seeid", seeid));
        }

        public DataTable GetSaleHistory_ByProductid(string seeid, string productid)
        {

            return Query("select * from t_salerecord where Seeid=@seeid and Productid=@productid order by Saledate desc, Tid desc",
                new MySqlParameter("@seeid", seeid), new MySqlParameter("@productid", productid));
        }

        public  void GetSaleStaticInfo(Label lblReceivableToday, Label lblCollectionsToday, Label lblArrearsToday, Label lblReceivableMonth, Label lblCollectionsMonth, Label lblArrearsMonth, Label lblReceivableAll, Label lblCollectionsAll, Label lblArrearsAll, string username)
        {
            // Returns one row of nine sums: today, this month (from the 1st) and all time, each as
            // Receivable, Collections and Arrears. A sum with no matching rows is NULL.
            DataRow dr = Query("select sum(case when Saledate >= curdate() then Receivable end), sum(case when Saledate >= curdate() then Collections end), sum(case when Saledate >= curdate() then Arrears end),"
                + " sum(case when Saledate >= date_format(curdate(), '%Y-%m-01') then Receivable end), sum(case when Saledate >= date_format(curdate(), '%Y-%m-01') then Collections end), sum(case when Saledate >= date_format(curdate(), '%Y-%m-01') then Arrears end),"
                + " sum(Receivable), sum(Collections), sum(Arrears) from t_salerecord where Username=@username", new MySqlParameter("@username", username)).Rows[0];
            // The labels must be in the same order as the query's columns, because the loop pairs
            // them by index.
            Label[] labels = { lblReceivableToday, lblCollectionsToday, lblArrearsToday, lblReceivableMonth, lblCollectionsMonth, lblArrearsMonth, lblReceivableAll, lblCollectionsAll, lblArrearsAll };
            for (int i = 0; i < labels.Length; i++)
            {
                // A NULL sum turns into "" through ToString, and ConvertValue shows it as 0.00.
                labels[i].Text = ConvertValue(dr[i].ToString());
            }
        }

        /// <summary>An amount as shown on the labels: two decimals, 0.00 for none.</summary>
        private string ConvertValue(string value)
        {
            // For example, "12.5" is shown as 12.50; text that is not a number makes
            // Convert.ToDecimal throw.
            return value == "" ? "0.00" : Convert.ToDecimal(value).ToString("0.00");
        }

        /// <summary>The signed-in user's totals by product.</summary>
        public DataTable getSalerecordStatic()
        {            
            // Grouped by product name, so two products that share a name are merged into one row.
            return Query("select Productname, count(*) as Counts, sum(Receivable) as Receivable, sum(Collections) as Collections, sum(Arrears) as Arrears"
                + " from t_salerecord where Username=@username group by Productname order by Productname", new MySqlParameter("@username", GlobalInfo.Instance.UserName));
        }

        /// <summary>The record last added or updated (by its Mainkey), null when there is none.</summary>
        public SalerecordEntity getSalerecordInfo()
        {        
            // Before any add or update, mainkey is empty.
            DataTable dt = Query("select * from t_salerecord where Mainkey=@mainkey", new MySqlParameter("@mainkey", mainkey));
            if (dt.Rows.Count == 0) return null;
            SalerecordEntity entity = new SalerecordEntity();
            foreach (string column in saleColumns)
            {
                // Every value is set as a string, so each property named in saleColumns must be of
                // type string; a DBNull value becomes "".
                entity.GetType().GetProperty(column).SetValue(entity, dt.Rows[0][column].ToString(), null);
            }
            entity.Tid = dt.Rows[0]["Tid"].ToString();
            return entity;
        }

        public  bool AddSalerecord(SalerecordEntity salerecordEntity)
        {
            // When the caller leaves Mainkey empty, a new GUID is used and written back onto the
            // entity, so the caller can see it.
            if (string.IsNullOrEmpty(salerecordEntity.Mainkey)) salerecordEntity.Mainkey = Guid.NewGuid().ToString();
            // Remembered for getSalerecordInfo before the insert runs, so it is kept even if the
            // insert fails.
            mainkey = salerecordEntity.Mainkey;
            return DbHelperMySQL.ExecuteSql(InsertSql("t_salerecord", saleColumns), Params(salerecordEntity, saleColumns)) > 0;
        }

        public bool deleteSalerecord(string vwhere)
        {
        
            return DbHelperMySQL.ExecuteSql("delete from t_salerecord" + Where(vwhere)) > 0;
        }

        /// <summary>Writes the members that are set (not null) into the record of the entity's Tid.</summary>
        public bool UpdateSalerecord(SalerecordEntity objSalerecordEntity)
        {
            // Only a non-empty Mainkey replaces the remembered one; the update itself matches the
            // row by Tid.
            if (!string.IsNullOrEmpty(objSalerecordEntity.Mainkey)) mainkey = objSalerecordEntity.Mainkey;
            return Update("t_salerecord", objSalerecordEntity, saleColumns) > 0;
        }

        public static string ToDBC(string input)
        {            
            if (input == null) return null;
            char[] c = input.ToCharArray();
            // For example, the full-width Ａ (65313) becomes A (65313 − 65248 = 65); the range
            // 65281 to 65374 covers the full-width forms of printable ASCII.
            for (int i = 0; i < c.Length; i++)
            {
                // The full-width space is 12288; the other full-width characters are 65248 above their half-width ones.
                if (c[i] == 12288) c[i] = ' ';
                else if (c[i] > 65280 && c[i] < 65375) c[i] = (char)(c[i] - 65248);
            }
            return new string(c);
        }

        public DataTable GetReturnDataList(string condition)
        {            
            return Query("select * from t_returnrecord" + Where(condition) + " order by Saledate desc, Tid desc");
        }

        public bool InsertReturnData(SalerecordEntity salerecordEntity)
        {
            // Unlike AddSalerecord, this does not remember the Mainkey for getSalerecordInfo.
            if (string.IsNullOrEmpty(salerecordEntity.Mainkey)) salerecordEntity.Mainkey = Guid.NewGuid().ToString();
            return DbHelperMySQL.ExecuteSql(InsertSql("t_returnrecord", saleColumns), Params(salerecordEntity, saleColumns)) > 0;
        }

        public bool UpdateReturnData(SalerecordEntity salerecordEntity)
        {
            // Same rule as UpdateSalerecord: only members that are not null are written, and the
            // row is matched by Tid.
            return Update("t_returnrecord", salerecordEntity, saleColumns) > 0;
        }
  
        public bool DeleteReturnData(string cond)
        {
            return DbHelperMySQL.ExecuteSql("delete from t_returnrecord" + Where(cond)) > 0;
        }

        public DataTable SearchMoneyList(string cond)
        {
        
            return Query("select * from t_money" + Where(cond) + " order by Paydate desc, Tid desc");
        }

        /// <summary>Records a payment; its Mainkey names the sale record (Tid) whose collections and arrears it moves.</summary>
        public bool AddMoney(IMoneyEntity moneyEntity)
        {
        
            // The sale is changed only after the payment row has been stored; if the insert writes
            // nothing, nothing else is touched.
            if (DbHelperMySQL.ExecuteSql(InsertSql("t_money", moneyColumns), Params(moneyEntity, moneyColumns)) == 0) return false;
            // The payment's Mainkey is matched against the sale's Tid: a payment of 100 raises
            // Collections by 100 and lowers Arrears by 100. The result of this update is not
            // checked, so true is returned even when no sale matches.
            DbHelperMySQL.ExecuteSql("update t_salerecord set Collections=Collections+@Money, Arrears=Arrears-@Money where Tid=@Mainkey", Params(moneyEntity, moneyColumns));
            return true;
        }

        /// <summary>Removes a payment and gives its amount back to the sale record's arrears.</summary>
        public bool DelMoney(string tid)
        {
        
            // The sale is restored before the payment is deleted, because the join needs the
            // t_money row to find the amount; in the other order the sale would stay unchanged.
            DbHelperMySQL.ExecuteSql("update t_salerecord s join t_money m on s.Tid=m.Mainkey set s.Collections=s.Collections-m.Money, s.Arrears=s.Arrears+m.Money where m.Tid=@tid", new MySqlParameter("@tid", tid));
            return DbHelperMySQL.ExecuteSql("delete from t_money where Tid=@tid", new MySqlParameter("@tid", tid)) > 0;
        }

        #region 记录集
        public int GetRecordCount(string vtable,string vwhere)
        {
            // Stores the filter for the next getSalerecordList, so call this first with the same
            // condition.
            SalerecordService.vwhere = vwhere;
            // vtable is placed into the SQL as written; getSalerecordList always reads
            // t_salerecord, so the count limits its pages only when vtable is t_salerecord.
            recordCount = Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*) from " + vtable + Where(vwhere)));
            return recordCount;
        }

        /// <summary>The limit clause of the current page (FormMain.PAGE rows), kept within the pages of the last count.</summary>
        public string GetPageFC()
        {
        
            // This is ceiling division. With 45 rows and FormMain.PAGE at 20, pages = (45 + 19) /
            // 20 = 3, and with 0 rows pages is 1. Page 5 is then cut to 3, giving "limit 40,20".
            int pages = Math.Max(1, (recordCount + FormMain.PAGE - 1) / FormMain.PAGE);
            if (page > pages) page = pages;
            if (page < 1) page = 1;
            return " limit " + ((page - 1) * FormMain.PAGE) + "," + FormMain.PAGE;
        } 
        #endregion
    }


    /// <summary>
    /// Declares no members; it only derives from BusinessRule.
    /// </summary>
    public class IMoneyService : BusinessRule
    {

    }

}
