using System.Data;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.AppCode.Utility
{
    /// <summary>
    /// 公共查询
    /// </summary>
    public static class Datasql
    {
        /// <summary>
        /// The authorisation rows (委托) in which the user hands his work to another.
        /// </summary>
        public static DataTable Pub_Get_Authorize_Relationship(string userTid)
        {
            return DbHelperMySQL.Query("select * from t_authorize_relationship where usertid = @tid", new MySqlParameter("@tid", userTid)).Tables[0];
        }
    }
}
