/*
 * Stores customer visits in t_see and reads them back, whole, by key, or one page at a time,
 * limited to what the signed-in user may see. A paged read runs in a fixed order: Page builds the
 * condition through SeeCustomerCondition_ByRight, GetRecordCount stores the row count in
 * recordTotal, Page sets page, and GetPageFC clamps page against that count and builds the limit
 * clause. recordTotal and page are static, so they are shared by every instance. An empty
 * condition becomes "1=1".
 */
using System.Data;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.AppCode.SeeCustomer
{
    public class SeeService : BusinessRule
    {
        public static string condition = "";

        public bool AddSeeCustomer( SeeEntity objSeeCustomer )
        {
            // A missing key becomes a new GUID written as 32 hex digits without dashes, and a
            // missing user becomes the signed-in user.
            if (string.IsNullOrEmpty(objSeeCustomer.Mainkey)) objSeeCustomer.Mainkey = System.Guid.NewGuid().ToString("N");
            if (string.IsNullOrEmpty(objSeeCustomer.Username)) objSeeCustomer.Username = GlobalInfo.Instance.UserName;
            // An empty Seedate reaches the insert as null, and ifnull then stores the current
            // time.
            return DbHelperMySQL.ExecuteSql("insert into t_see (Mainkey, Seeid, Seetype, Username, Realname, Thing, Seedate) values (@Mainkey, @Seeid, @Seetype, @Username, @Realname, @Thing, ifnull(@Seedate, now()))",
                Params(objSeeCustomer)) > 0;
        }

        public DataTable GetSeeCustInfo( string mainkey )
        {
            // One visit by its key; an unknown key gives an empty table.
            return DbHelperMySQL.Query("select * from t_see where Mainkey = @mainkey", new MySqlParameter("@mainkey", mainkey)).Tables[0];
        }

        /// <summary>
        /// The left join keeps visits with no matching customer (their Custname is null); the alias
        /// v lets Page use the subquery like a table.
        /// </summary>
        public DataTable GetSeeCustomerList( string jsoncondition ,int pageflag) 
        {
            // the visits with the customer's name (its field Cf01)
            return Page("(select s.*, c.Cf01 as Custname from t_see s left join t_customer c on c.Seeid = s.Seeid) v", jsoncondition, pageflag);
        }


        public  DataTable GetSeeList( string cond, int pageflag )
        {
            // Same rights filter and paging as above, but on the bare table.
            return Page("t_see", cond, pageflag);
        }

        public bool DeleteSeeCust( string vwhere )
        {
            // An empty vwhere becomes "1=1", which matches every row.
            return DbHelperMySQL.ExecuteSql("delete from t_see where " + Where(vwhere)) > 0;
        }

       
        public bool updateSeeCust( SeeEntity objSeeCustomerEntity , string mainkey ) 
        {
            // Params puts @Mainkey first, so index 0 is replaced with the key argument; the
            // entity's own Mainkey plays no part. Reordering Params would break this.
            MySqlParameter[] parms = Params(objSeeCustomerEntity);
            parms[0].Value = mainkey;
            // ifnull keeps the stored value for each null field; an empty Seedate is turned into
            // null and kept, while other empty strings overwrite.
            return DbHelperMySQL.ExecuteSql("update t_see set Seeid = ifnull(@Seeid, Seeid), Seetype = ifnull(@Seetype, Seetype), Username = ifnull(@Username, Username), " +
                "Realname = ifnull(@Realname, Realname), Thing = ifnull(@Thing, Thing), Seedate = ifnull(@Seedate, Seedate) where Mainkey = @Mainkey", parms) > 0;
        }

        public DataTable GetSeeCusts( string vwhere )
        {
            // No rights filter here; the caller's condition alone decides the rows.
            return DbHelperMySQL.Query("select * from t_see where " + Where(vwhere) + " order by Seedate desc").Tables[0];
        }

        public DataTable GetSeeExploreList( string condition )
        {
            // Fixed columns, with the same rights filter as the paged lists.
            return DbHelperMySQL.Query("select Mainkey, Seeid, Seetype, Thing, Username, Seedate from t_see where " + Where(SeeCustomerCondition_ByRight(condition)) + " order by Seedate desc").Tables[0];
        }

        public string SeeCustomerCondition_ByRight( string cond )
        {
            // a manager sees every visit, anyone else only his own
            if (FormMain.isAdmin || FormMain.userrole >= 7)
            {
                return cond;
            }
            // An unparsable UserTid leaves tid at 0. Example: cond "" and UserTid "12" give "(1=1)
            // and Username = (select UserName from t_user where Tid = 12)".
            int tid;
            int.TryParse(FormMain.UserTid, out tid);
            return "(" + Where(cond) + ") and Username = (select UserName from t_user where Tid = " + tid + ")";
        }

        /// <summary>
        /// Counts the rows of vtable that match vwhere.
        /// </summary>
        public int GetRecordCount( string vtable, string vwhere )
        {
            // The count is kept in recordTotal for the next GetPageFC.
            recordTotal = System.Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*) from " + vtable + " where " + Where(vwhere)));
            return recordTotal;
        }

        public string GetPageFC()
        {
            // A positive WinControl.pageSize takes precedence over FormMain.PAGE.
            int size = WinControl.pageSize > 0 ? WinControl.pageSize : FormMain.PAGE;
            // Ceiling division with at least one page. Example: 45 rows, size 20, gives (45+19)/20
            // = 3; 0 rows gives 1.
            int pages = System.Math.Max(1, (recordTotal + size - 1) / size);
            // Example: page 5 of 3 becomes 3, so the clause is " limit 40,20".
            if (page > pages) page = pages;
            if (page < 1) page = 1;
            return " limit " + ((page - 1) * size) + "," + size;
        }


    
        /// <summary>
        /// Shared by all instances; valid only right after GetRecordCount.
        /// </summary>
        private static int recordTotal;
        /// <summary>
        /// 1-based; set by Page and clamped by GetPageFC.
        /// </summary>
        private static int page = 1;

        private static string Where(string vwhere)
        {
            return string.IsNullOrEmpty(vwhere) ? "1=1" : vwhere;
        }

        private static MySqlParameter[] Params(SeeEntity see)
        {
            // The order matters: updateSeeCust overwrites element 0. An empty Seedate becomes null
            // so the SQL ifnull takes over.
            return new MySqlParameter[] {
                new MySqlParameter("@Mainkey", see.Mainkey), new MySqlParameter("@Seeid", see.Seeid), new MySqlParameter("@Seetype", see.Seetype),
                new MySqlParameter("@Username", see.Username), new MySqlParameter("@Realname", see.Realname), new MySqlParameter("@Thing", see.Thing),
                new MySqlParameter("@Seedate", string.IsNullOrEmpty(see.Seedate) ? null : see.Seedate) };
        }

        /// <summary>One page (pageflag, from 1) of the rows of vtable the user may see.</summary>
        private DataTable Page(string vtable, string cond, int pageflag)
        {
            // One condition is used for both the count and the select, so they agree.
            string where = Where(SeeCustomerCondition_ByRight(cond));
            GetRecordCount(vtable, where);
            // Set after counting and before GetPageFC, which needs both values.
            page = pageflag;
            // Tid breaks ties between equal dates, so page boundaries do not shift between reads.
            return DbHelperMySQL.Query("select * from " + vtable + " where " + where + " order by Seedate desc, Tid desc" + GetPageFC()).Tables[0];
        }
}






}
