using System.Data;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.Forms;

namespace Com.TELMEBEX.AppCode.SysParam
{
    public class DBSetupService : BusinessRule
    {

        public  void Initial_DBSetup( )
        {
            return;
        }

       
        /// <summary>
        /// The port is taken as a string, so any numeric check falls to the caller. Returns 0 for
        /// any input.
        /// </summary>
        public int Set_DBSetup( string dbType, string dbServer,
                    string dbPort, string dbUser, string dbPass, string dbName )
        {
            return 0;
        }

        public DataTable Search_DBSetup( )
        {
            return null;
        }

        public void GetDBSetup( )
        {

        }

        public bool CheckManage( )
        {
            return true;
        }

        /// <summary>
        /// Returns true without opening a connection, so a true result does not show the server can
        /// be reached.
        /// </summary>
        public bool TestDBConnection( )
        {  
            return true;
        }

        public void OpenDbFrom( )
        {
            return;
        }

        private DataTable GetUserRightDT( )
        {
            return null;

        }

        public void GetPrivilegeParam( )
        {
            return;
        }

        

    }

}
