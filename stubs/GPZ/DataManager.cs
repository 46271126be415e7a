// Stand-in for GPZ.TService.AppCode.Data (outside data layer): runs the program's SQL on MariaDB.
using System.Configuration;
using System.Data;
using MySql.Data.MySqlClient;

namespace GPZ.TService.AppCode.Data
{
    public class DataManager
    {
        public DataTable QuerySql(string sql)
        {
            DataTable table = new DataTable();
            using (MySqlConnection conn = new MySqlConnection(ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString))
            {
                new MySqlDataAdapter(sql, conn).Fill(table);
            }
            return table;
        }
    }
}
