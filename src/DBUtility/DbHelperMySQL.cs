/*
 * Wraps MySQL access in static helpers. Each helper opens a new connection from the
 * ConnectionString entry of the config file, runs one command, and disposes both before returning.
 * PrepareCommand attaches parameters and turns null values into DBNull. GetSingle, GetValue and
 * Exists build on ExecuteScalar for single-value results.
 */
using System;
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.DBUtility
{
    /// <summary>
    /// 数据访问 (MySQL): all of the program's own SQL goes through here, on the connection string of the config file.
    /// </summary>
    public static class DbHelperMySQL
    {
        public static string connectionString
        {
            // Read from configuration on every access. A missing ConnectionString entry makes the
            // indexer return null, and this line then throws.
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString; }
        }

        private static MySqlCommand PrepareCommand(MySqlConnection conn, string SQLString, MySqlParameter[] cmdParms)
        {
            MySqlCommand cmd = new MySqlCommand(SQLString, conn);
            // A null array means the command has no parameters.
            if (cmdParms != null)
            {
                foreach (MySqlParameter parm in cmdParms)
                {
                    // The caller's parameter objects are changed in place, so a reused parameter
                    // reads DBNull afterwards.
                    if (parm.Value == null) parm.Value = DBNull.Value;
                    cmd.Parameters.Add(parm);
                }
            }
            return cmd;
        }

        public static int ExecuteSql(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                using (MySqlCommand cmd = PrepareCommand(conn, SQLString, cmdParms))
                {
                    // Returns the number of rows affected, as reported by the server.
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        public static DataSet Query(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                using (MySqlCommand cmd = PrepareCommand(conn, SQLString, cmdParms))
                using (MySqlDataAdapter da = new MySqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    // Fill puts each result set in its own table; the callers here read Tables[0].
                    da.Fill(ds);
                    return ds;
                }
            }
        }

        public static object GetSingle(string SQLString, params MySqlParameter[] cmdParms)
        {
            using (MySqlConnection conn = new MySqlConnection(connectionString))
            {
                conn.Open();
                using (MySqlCommand cmd = PrepareCommand(conn, SQLString, cmdParms))
                {
                    object obj = cmd.ExecuteScalar();
                    // No row (null) and a SQL NULL (DBNull) both come back as null.
                    return (obj == null || obj == DBNull.Value) ? null : obj;
                }
            }
        }

        /// <summary>
        /// The first column of the first row as text, "" when there is none.
        /// </summary>
        public static string GetValue(string SQLString, params MySqlParameter[] cmdParms)
        {
            object obj = GetSingle(SQLString, cmdParms);
            return obj == null ? "" : obj.ToString();
        }

        public static bool Exists(string SQLString, params MySqlParameter[] cmdParms)
        {
            object obj = GetSingle(SQLString, cmdParms);
            // True only for a positive number: e.g. count(*) of 3 gives true, while 0 or no row
            // gives false. A non-numeric value makes Convert.ToInt64 throw.
            return obj != null && Convert.ToInt64(obj) > 0;
        }
    }
}
