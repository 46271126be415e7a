using System;
using System.Configuration;
using System.Data;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.Forms;
using MySql.Data.MySqlClient;
using ZHKCommons;

namespace Com.TELMEBEX.AppCode.SysParam
{
    /// <summary>
    /// The database settings: the connection string "ConnectionString" of the program's config file.
    /// </summary>
    public class DBSetupService : BusinessRule
    {
        public static string DbType = "MySql", DbServer, DbPort, DbUser, DbPass, DbName;
        /// <summary>The message of the last failed TestDBConnection.</summary>
        public static string ErrorMessage = "";
        /// <summary>The signed-in user's rights, loaded by GetPrivilegeParam.</summary>
        public static DataTable UserRights;

        private static Configuration OpenConfig( )
        {
            return ConfigurationManager.OpenExeConfiguration(typeof(DBSetupService).Assembly.Location);
        }

        public  void Initial_DBSetup( )
        {
            GetDBSetup();
        }

       
        /// <summary>
        /// The port is taken as a string, so any numeric check falls to the caller. Returns 1 when
        /// the settings were written to the config file, 0 when they could not be.
        /// </summary>
        public int Set_DBSetup( string dbType, string dbServer,
                    string dbPort, string dbUser, string dbPass, string dbName )
        {
            try
            {
                MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(ConnectionString());
                builder["Server"] = dbServer;
                builder["Port"] = dbPort;
                builder["Uid"] = dbUser;
                builder["Pwd"] = dbPass;
                builder["Database"] = dbName;
                Configuration config = OpenConfig();
                ConnectionStringSettings setting = config.ConnectionStrings.ConnectionStrings["ConnectionString"];
                if (setting == null)
                {
                    setting = new ConnectionStringSettings("ConnectionString", "", "MySql.Data.MySqlClient");
                    config.ConnectionStrings.ConnectionStrings.Add(setting);
                }
                setting.ConnectionString = builder.ConnectionString;
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("connectionStrings");
                // Mono's RefreshSection reloads nothing: the running program's copy is set as well.
                ConnectionStringSettings live = ConfigurationManager.ConnectionStrings["ConnectionString"];
                if (live != null && !live.IsReadOnly()) live.ConnectionString = builder.ConnectionString;
                DbType = dbType;
                GetDBSetup();
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public DataTable Search_DBSetup( )
        {
            GetDBSetup();
            DataTable table = new DataTable();
            foreach (string name in new string[] { "dbType", "dbServer", "dbPort", "dbUser", "dbPass", "dbName" })
                table.Columns.Add(name);
            table.Rows.Add(DbType, DbServer, DbPort, DbUser, DbPass, DbName);
            return table;
        }

        private static string ConnectionString( )
        {
            ConnectionStringSettings setting = OpenConfig().ConnectionStrings.ConnectionStrings["ConnectionString"];
            return setting == null ? "" : setting.ConnectionString;
        }

        public void GetDBSetup( )
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder(ConnectionString());
            DbServer = builder.Server;
            DbPort = builder.Port.ToString();
            DbUser = builder.UserID;
            DbPass = builder.Password;
            DbName = builder.Database;
        }

        /// <summary>
        /// Whether the signed-in user is a manager.
        /// </summary>
        public bool CheckManage( )
        {
            return Com.TELMEBEX.DBUtility.DbHelperMySQL.Exists("select count(1) from t_user where UserName=@name and UserRoleValue=@role",
                new MySqlParameter("@name", GlobalInfo.Instance.UserName), new MySqlParameter("@role", Globals.ROLE_MANAGER));
        }

        /// <summary>
        /// Opens a connection with the settings of the config file; on failure ErrorMessage holds why.
        /// </summary>
        public bool TestDBConnection( )
        {  
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString()))
                {
                    conn.Open();
                }
                ErrorMessage = "";
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
                return false;
            }
        }

        public void OpenDbFrom( )
        {
            new DBForm().ShowDialog();
        }

        private DataTable GetUserRightDT( )
        {
            return new RightService().GetUserRight(GlobalInfo.Instance.UserName);

        }

        public void GetPrivilegeParam( )
        {
            UserRights = GetUserRightDT();
        }

        

    }

}
