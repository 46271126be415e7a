/*
 * Reads and writes system settings in t_sysparam, where each row is keyed by group and name.
 * EnableDemo is true only when the demo entry in the system-settings group holds exactly "1".
 * Updates change existing rows and never add new ones.
 */
using System.Data;
using System.Windows.Forms;

using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;


namespace Com.TELMEBEX.AppCode.Customer
{
	public class ParamService : BusinessRule
	{
		public bool EnableDemo()
		{
			return GetDemoValue() == "1";
		}

		private string GetDemoValue()
		{
			return DbHelperMySQL.GetValue("select PARAMVALUE from t_sysparam where PARAMGROUP = '系统设置' and PARAMNAME = '演示'");
		}

		public DataTable SearchParam_ByGroup(string paramgroup)
		{
			return DbHelperMySQL.Query("select * from t_sysparam where PARAMGROUP = @group order by TID", new MySqlParameter("@group", paramgroup)).Tables[0];
		}

		public bool UpdateParamValue_ByGroup(string paramgroup, string paramname, string paramvalue)
		{
			// Returns false when no row reports a change.
			return DbHelperMySQL.ExecuteSql("update t_sysparam set PARAMVALUE = @value where PARAMGROUP = @group and PARAMNAME = @name",
				new MySqlParameter("@value", paramvalue), new MySqlParameter("@group", paramgroup), new MySqlParameter("@name", paramname)) > 0;
		}
	}
}
