using System.Data;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.AppCode.Org;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.AppCode.SeeCustomer
{
    public class SeeService : BusinessRule
    {
        /// <summary>
        /// Static, so the last condition is shared by every instance and form. It starts as an
        /// empty string, not null.
        /// </summary>
        public static string condition = "";

        public bool AddSeeCustomer( SeeEntity objSeeCustomer )
        {
            return true;
        }

        public DataTable GetSeeCustInfo( string mainkey )
        {
            return null;
        }

        public DataTable GetSeeCustomerList( string jsoncondition ,int pageflag) 
        {
            return null;
        }


        public  DataTable GetSeeList( string cond, int pageflag )
        {
            return null;
        }

        public bool DeleteSeeCust( string vwhere )
        {
            return true;
        }

       
        public bool updateSeeCust( SeeEntity objSeeCustomerEntity , string mainkey ) 
        {
            return true;
        }

        public DataTable GetSeeCusts( string vwhere )
        {
            return null;
        }

        /// <summary>
        /// This parameter hides the static field condition. Inside this method the bare name means
        /// the parameter.
        /// </summary>
        public DataTable GetSeeExploreList( string condition )
        {
            return null;
        }

        public string SeeCustomerCondition_ByRight( string cond )
        {
            return null;
        }

        /// <summary>
        /// Returns 0 for any table and filter.
        /// </summary>
        public int GetRecordCount( string vtable, string vwhere )
        {
            return 0;
        }

        public string GetPageFC()
        {
            return null;
        }


    }






}
