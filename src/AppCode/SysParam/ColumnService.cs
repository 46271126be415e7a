/*
 * Manages the field settings in t_column. Each row maps a generic column (Mapfield, such as Cf01)
 * of a data table (Dtable) to a title, choices, type and layout. Most reads and updates find a row
 * by Dtable and Mapfield, and the forms without a table argument use t_customer. AddColumn builds
 * the static mapfieldList from the table's current settings and picks the first free field Cf01 to
 * Cf50 into mapfieldNew. GetColumnList_ToSysParam returns the same rows renamed as parameter rows.
 */
using System.Collections.Generic;
using System.Data;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class ColumnService : BusinessRule
    {
        /// <summary>
        /// Shared by all instances and refilled by each AddColumn call.
        /// </summary>
        public static List<string> mapfieldList = new List<string>();
        public static string mapfieldNew = "";

        /// <summary>The table the one-argument forms read: the customers.</summary>
        private const string CustomerTable = "t_customer";

        /// <summary>
        /// Looks up by row Tid alone, so any table's row can match.
        /// </summary>
        public string GetMapField( string tid )
        {
           return DbHelperMySQL.GetValue("select Mapfield from t_column where Tid = @tid", new MySqlParameter("@tid", tid));
        }

        public string GetColumnValue( string mapfield )
        {
            return GetField("Columnvalue", mapfield, CustomerTable);
        }

        public string GetAlignMent( string mapfield )
        {
           return GetField("Alignment", mapfield, CustomerTable);
        }


        public string GetColumnName( string mapfield )
        {
            return GetField("Columnname", mapfield, CustomerTable);
        }

        public string GetColumnName( string mapfield, string dtable )
        {
            return GetField("Columnname", mapfield, dtable);
        }

        private string GetField(string field, string mapfield, string dtable)
        {
            // field is inserted into the SQL as a column name; the callers here pass only fixed
            // names.
            return DbHelperMySQL.GetValue("select " + field + " from t_column where Dtable = @dtable and Mapfield = @mapfield",
                new MySqlParameter("@dtable", dtable), new MySqlParameter("@mapfield", mapfield));
        }

        public DataTable GetColumnRecord( string mapfield, string dtable )
        {
            return DbHelperMySQL.Query("select * from t_column where Dtable = @dtable and Mapfield = @mapfield",
                new MySqlParameter("@dtable", dtable), new MySqlParameter("@mapfield", mapfield)).Tables[0];
        }

        /// <summary>
        /// Adds a column setting; without a Mapfield the first free field Cf01..Cf50 of the table
        /// is taken (kept in mapfieldNew, the used ones in mapfieldList).
        /// </summary>
        public bool AddColumn( ColumnEntity columnEntity )
        { 
            // A missing table means the customer table.
            if (string.IsNullOrEmpty(columnEntity.Dtable)) columnEntity.Dtable = CustomerTable;
            // The list is rebuilt on each call from every setting of the table.
            mapfieldList.Clear();
            foreach (DataRow row in GetColumnList("", columnEntity.Dtable).Rows)
            {
                mapfieldList.Add(row["Mapfield"].ToString());
            }
            if (string.IsNullOrEmpty(columnEntity.Mapfield))
            {
                mapfieldNew = "";
                // The loop stops at the first free name. Example: with Cf01, Cf02 and Cf04 used,
                // it picks Cf03. The "00" format gives Cf05, not Cf5.
                for (int i = 1; i <= 50 && mapfieldNew == ""; i++)
                {
                    string field = "Cf" + i.ToString("00");
                    if (!mapfieldList.Contains(field)) mapfieldNew = field;
                }
                // All 50 names in use: nothing is inserted.
                if (mapfieldNew == "") return false;
                columnEntity.Mapfield = mapfieldNew;
            }
            else if (mapfieldList.Contains(columnEntity.Mapfield))
            {
                // A given Mapfield already in use is refused, so no duplicate is inserted.
                return false;
            }
            // Each null property gets a default: type text, left alignment, width 100, shown, not
            // required, Isrepeat 0, Sortid 0.
            return DbHelperMySQL.ExecuteSql("insert into t_column (Dtable, Mapfield, Columnname, Columnvalue, Columntype, Alignment, Columnwidth, Isshow, Isneed, Isrepeat, Sortid) " +
                "values (@Dtable, @Mapfield, @Columnname, @Columnvalue, ifnull(@Columntype,'text'), ifnull(@Alignment,'left'), ifnull(@Columnwidth,100), ifnull(@Isshow,1), ifnull(@Isneed,0), ifnull(@Isrepeat,0), ifnull(@Sortid,0))",
                Params(columnEntity)) > 0;
        }

        private MySqlParameter[] Params(ColumnEntity e)
        {
            // The parameter names match both the insert and the update statements that use this
            // array.
            return new MySqlParameter[] {
                new MySqlParameter("@Dtable", e.Dtable), new MySqlParameter("@Mapfield", e.Mapfield),
                new MySqlParameter("@Columnname", e.Columnname), new MySqlParameter("@Columnvalue", e.Columnvalue),
                new MySqlParameter("@Columntype", e.Columntype), new MySqlParameter("@Alignment", e.Alignment),
                new MySqlParameter("@Columnwidth", e.Columnwidth), new MySqlParameter("@Isshow", e.Isshow),
                new MySqlParameter("@Isneed", e.Isneed), new MySqlParameter("@Isrepeat", e.Isrepeat),
                new MySqlParameter("@Sortid", e.Sortid) };
        }

       public DataTable GetColumnList( string vwhere )
        {
            // Customer fields only.
            return GetColumnList(vwhere, CustomerTable);
        }


       public DataTable GetColumnList( string vwhere, string dtable ) 
       {
           string sql = "select * from t_column where Dtable = @dtable";
           // vwhere is wrapped in parentheses, so an OR inside it cannot escape the Dtable filter.
           if (!string.IsNullOrEmpty(vwhere)) sql += " and (" + vwhere + ")";
           // Display order: Sortid, then Mapfield.
           return DbHelperMySQL.Query(sql + " order by Sortid, Mapfield", new MySqlParameter("@dtable", dtable)).Tables[0];
       }

       /// <summary>
       /// The settings as parameter rows (PARAMNAME = title, PARAMVALUE = choices) for the parameter screens.
       /// </summary>
       public DataTable GetColumnList_ToSysParam(string vwhere, string dtable)
       {
           string sql = "select Tid as TID, Mapfield as MEMBERID, Columnname as PARAMNAME, Columnvalue as PARAMVALUE, Dtable as PARAMGROUP from t_column where Dtable = @dtable";
           if (!string.IsNullOrEmpty(vwhere)) sql += " and (" + vwhere + ")";
           return DbHelperMySQL.Query(sql + " order by Sortid, Mapfield", new MySqlParameter("@dtable", dtable)).Tables[0];
       }


       public bool UpdateColumnAll( ColumnEntity columnEntity )
       {
           // Title and choices are written even when null; the other fields keep their stored
           // value when null.
           return DbHelperMySQL.ExecuteSql("update t_column set Columnname = @Columnname, Columnvalue = @Columnvalue, Columntype = ifnull(@Columntype, Columntype), " +
               "Alignment = ifnull(@Alignment, Alignment), Columnwidth = ifnull(@Columnwidth, Columnwidth), Isshow = ifnull(@Isshow, Isshow), " +
               "Isneed = ifnull(@Isneed, Isneed), Isrepeat = ifnull(@Isrepeat, Isrepeat), Sortid = ifnull(@Sortid, Sortid) where Dtable = @Dtable and Mapfield = @Mapfield",
               Params(columnEntity)) > 0;
       }

       /// <summary>
       /// Changes only the title and the choices of one field.
       /// </summary>
       public bool UpdateColumn( ColumnEntity columnEntity )
       {
           // Other settings are left as stored.
           return DbHelperMySQL.ExecuteSql("update t_column set Columnname = @Columnname, Columnvalue = @Columnvalue where Dtable = @Dtable and Mapfield = @Mapfield",
               Params(columnEntity)) > 0;
       }

       public bool UpdateColumn( string vtable,string mapfield,
                     string columnwidth )
       { 
           // ">= 0" yields true even when no row matched.
           return DbHelperMySQL.ExecuteSql("update t_column set Columnwidth = @width where Dtable = @dtable and Mapfield = @mapfield",
               new MySqlParameter("@width", columnwidth), new MySqlParameter("@dtable", vtable), new MySqlParameter("@mapfield", mapfield)) >= 0;
       }

       public bool DelColumn(string mapfield, string dtable)
       {
           // True only when a row was removed.
           return DbHelperMySQL.ExecuteSql("delete from t_column where Dtable = @dtable and Mapfield = @mapfield",
               new MySqlParameter("@dtable", dtable), new MySqlParameter("@mapfield", mapfield)) > 0;
       }

       /// <summary>
       /// The field whose title is columnname (and, when given, whose choices are columnvalue).
       /// </summary>
       public string GetMapfieldName( string columnname,
                    string columnvalue, string dtable )
       {
           // An empty or null columnvalue skips the choices test. Example: ("生日", null,
           // "t_customer") matches on title alone.
           return DbHelperMySQL.GetValue("select Mapfield from t_column where Dtable = @dtable and Columnname = @name and (@value = '' or Columnvalue = @value)",
               new MySqlParameter("@dtable", dtable), new MySqlParameter("@name", columnname), new MySqlParameter("@value", columnvalue ?? ""));
       }

    }
}
