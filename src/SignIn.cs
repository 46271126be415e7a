// Stand-in for the sign-in service (not rebuilt): takes the user name given at start, loads that row of
// t_user and sets every holder of the current user that the program reads. No password is checked.
using System;
using System.Configuration;
using System.Data;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;
using ZZ_AppDefine.Object;

namespace Com.TELMEBEX
{
    public static class SignIn
    {
        public static bool Login(string userName)
        {
            // A null or empty name, as when the program starts with no argument, falls back to the
            // DefaultUser setting.
            if (string.IsNullOrEmpty(userName))
            {
                userName = ConfigurationManager.AppSettings["DefaultUser"];
            }
            DataTable dt = DbHelperMySQL.Query("select * from t_user where UserName = @name", new MySqlParameter("@name", userName)).Tables[0];
            // An unknown user returns false before any current-user holder is touched, so their
            // earlier values stay as they were.
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            // If several rows share the name, only the first is used.
            DataRow row = dt.Rows[0];
            FormMain.UserTid = row["Tid"].ToString();
            FormMain.UserRoleValue = row["UserRoleValue"].ToString();
            FormMain.UserRoleText = row["UserRoleText"].ToString();
            int role;
            // A UserRole that is not a whole number leaves role at 0, while SysVisitorInfo.Role
            // below still gets the raw text.
            int.TryParse(row["UserRole"].ToString(), out role);
            FormMain.userrole = role;
            // Admin rights follow the role value text, not the numeric UserRole.
            FormMain.isAdmin = FormMain.UserRoleValue == Globals.ROLE_MANAGER;
            Globals.fshUserRole = FormMain.UserRoleValue;
            Authorizate.SysVisitorInfo.Role = row["UserRole"].ToString();
            GlobalInfo.Instance.UserName = row["UserName"].ToString();
            LoginInfo.CN = row["UserName"].ToString();
            LoginInfo.EmpName = row["UserName"].ToString();
            LoginInfo.PassWord = row["UserPass"].ToString();
            LoginInfo.AUidOfHQ = row["UserGroup"].ToString();
            // The name list ends with a semicolon: user "abc" gives "abc;".
            LoginInfo.AllUidOfHQ = row["UserName"].ToString() + ";";
            DataTable emp = new DataTable("Emp");
            emp.Columns.Add("ENo");
            emp.Columns.Add("EmpName");
            emp.Columns.Add("CustName");
            emp.Rows.Add(row["Tid"], row["UserName"], row["Nick"]);
            DataSet data = new DataSet();
            // Copy is needed because a DataTable can belong to only one DataSet and dt already
            // belongs to the query's result.
            data.Tables.Add(dt.Copy());
            data.Tables.Add(new DataTable());
            data.Tables.Add(emp);
            // LoginData holds three tables at fixed positions: 0 the user row, 1 an empty table, 2
            // Emp with the user's Tid, name and nick.
            LoginInfo.LoginData = data;
            AppCode.SysParam.SysService.GetUserSetupParam();
            return true;
        }
    }
}
