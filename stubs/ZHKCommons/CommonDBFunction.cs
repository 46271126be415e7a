// Stand-in for ZHKCommons.CommonDBFunction (outside data helper): runs the program's SQL on MariaDB.
// The given text `exec proc @name = value, ...` is SQL Server's form: it is run as CALL proc(...), each
// argument placed by the procedure's own parameter names (read from information_schema), missing ones NULL.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using MySql.Data.MySqlClient;

namespace ZHKCommons
{
    public static class CommonDBFunction
    {
        private static readonly Regex ExecText = new Regex(@"^\s*exec\s+(\w+)\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex ExecArg = new Regex(@"@(\w+)\s*=\s*(""(?:[^""]|"""")*""|'(?:[^']|'')*'|[^,]*)\s*(,|$)", RegexOptions.Singleline);

        public static DataTable getDataTable(string sql)
        {
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            {
                conn.Open();
                MySqlCommand cmd = BuildCommand(conn, sql);
                DataSet ds = new DataSet();
                new MySqlDataAdapter(cmd).Fill(ds);
                return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            }
        }

        public static DataTable getDataTable_Small(string sql)
        {
            return getDataTable(sql);
        }

        private static MySqlCommand BuildCommand(MySqlConnection conn, string sql)
        {
            Match m = ExecText.Match(sql);
            if (!m.Success)
            {
                return new MySqlCommand(sql, conn);
            }
            string proc = m.Groups[1].Value;
            Dictionary<string, string> args = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (Match a in ExecArg.Matches(m.Groups[2].Value))
            {
                string v = a.Groups[2].Value.Trim();
                if (v.Length >= 2 && (v[0] == '"' || v[0] == '\'') && v[v.Length - 1] == v[0])
                {
                    v = v.Substring(1, v.Length - 2).Replace(new string(v[0], 2), v[0].ToString());
                }
                args[a.Groups[1].Value] = v;
            }
            MySqlCommand names = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @proc AND PARAMETER_MODE = 'IN' ORDER BY ORDINAL_POSITION", conn);
            names.Parameters.AddWithValue("@proc", proc);
            List<string> parms = new List<string>();
            using (MySqlDataReader r = names.ExecuteReader())
            {
                while (r.Read()) parms.Add(r.GetString(0));
            }
            MySqlCommand cmd = new MySqlCommand("", conn);
            List<string> marks = new List<string>();
            for (int i = 0; i < parms.Count; i++)
            {
                string v;
                cmd.Parameters.AddWithValue("@a" + i, args.TryGetValue(parms[i].TrimStart('@'), out v) ? (object)v : DBNull.Value);
                marks.Add("@a" + i);
            }
            cmd.CommandText = "CALL " + proc + "(" + string.Join(", ", marks) + ")";
            return cmd;
        }
    }
}
