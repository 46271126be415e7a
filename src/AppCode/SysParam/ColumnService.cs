using System.Collections.Generic;
using System.Data;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class ColumnService : BusinessRule
    {
        /// <summary>
        /// Static list, created once and never null. Entries stay between calls and across
        /// instances until removed.
        /// </summary>
        public static List<string> mapfieldList = new List<string>();
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        public static string mapfieldNew = "";

        public string GetMapField( string tid )
        {
           return null;
        }

        public string GetColumnValue( string mapfield )
        {
            return null;
        }

        public string GetAlignMent( string mapfield )
        {
           return null;
        }


        public string GetColumnName( string mapfield )
        {
            return null;
        }

        /// <summary>
        /// The two-argument overloads name the table in dtable. The one-argument forms take no
        /// table.
        /// </summary>
        public string GetColumnName( string mapfield, string dtable )
        {
            return null;
        }

        public DataTable GetColumnRecord( string mapfield, string dtable )
        {
            return null;
        }

        public bool AddColumn( ColumnEntity columnEntity )
        { 
            return true;
        }

       public DataTable GetColumnList( string vwhere )
        {
            return null;
        }


       public DataTable GetColumnList( string vwhere, string dtable ) 
       {
           return null;
       }

       public DataTable GetColumnList_ToSysParam(string vwhere, string dtable)
       {
           return null;
       }


       public bool UpdateColumnAll( ColumnEntity columnEntity )
       {
           return true;
       }

       public bool UpdateColumn( ColumnEntity columnEntity )
       {
           return true;
       }

       /// <summary>
       /// Width is passed as a string, so numeric checks fall to the caller.
       /// </summary>
       public bool UpdateColumn( string vtable,string mapfield,
                     string columnwidth )
       { 
           return true;
       }

       public bool DelColumn(string mapfield, string dtable)
       {
           return true;
       }

       public string GetMapfieldName( string columnname,
                    string columnvalue, string dtable )
       {
           return null;
       }

    }
}
