// Stand-in for the application server's business-logic manager (Com.Client.RemoteObjectCall): dates and passwords.
using System;
using System.Collections;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZZ_AppDefine.BusinessObject;

namespace Com.Client.RemoteObjectCall
{
    public class BusinessLogicManager
    {
        /// <summary>The last yearCount years, this year first, and the quarters 1 to 4.</summary>
        public DateData GetDateData(double yearCount, int a, int b, string c, string d, string e)
        {
            DateData dateData = new DateData();
            dateData.Years = new string[(int)yearCount];
            for (int i = 0; i < dateData.Years.Length; i++)
            {
                dateData.Years[i] = (DateTime.Now.Year - i).ToString();
            }
            dateData.Quarters = new string[] { "1", "2", "3", "4" };
            return dateData;
        }

        /// <summary>Sets the password (PassWord) of the user UserName in t_user.</summary>
        public void UpdatePassword(Hashtable condition)
        {
            DbHelperMySQL.ExecuteSql("update t_user set UserPass = @pass where UserName = @user",
                new MySqlParameter("@pass", condition["PassWord"]), new MySqlParameter("@user", condition["UserName"]));
        }
    }
}
