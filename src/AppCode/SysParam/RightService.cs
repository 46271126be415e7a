using System.Data;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.SysParam
{
	/// <summary>
	/// 用户权限
	/// </summary>
	public class RightService : BusinessRule
	{
		/// <summary>
		/// Grants (or, with RoleOperatorFlag 0, withdraws) a module to a role.
		/// </summary>
		public bool AddUserRight(RightEntity rightEntity)
		{
			return DbHelperMySQL.ExecuteSql("insert into JW_RoleButtonList (RoleId, MoudleId, RoleOperatorFlag) values (@RoleId, @ModuleId, @Flag) on duplicate key update RoleOperatorFlag=@Flag",
				new MySqlParameter("@RoleId", rightEntity.RoleId), new MySqlParameter("@ModuleId", rightEntity.ModuleId),
				new MySqlParameter("@Flag", rightEntity.RoleOperatorFlag)) > 0;
		}

		/// <summary>
		/// The modules the user's role may use.
		/// </summary>
		public DataTable GetUserRight(string username)
		{
			return DbHelperMySQL.Query("select b.ModuleID, b.ModuleParentID, b.ModuleName, a.RoleId from t_user u inner join JW_RoleButtonList a on a.RoleId=u.UserRole inner join JW_SysModuleType b on a.MoudleId=b.ModuleID where u.UserName=@UserName and a.RoleOperatorFlag=1 order by b.ModuleID",
				new MySqlParameter("@UserName", username)).Tables[0];
		}

		/// <summary>
		/// The users matching vwhere, a where clause chosen by the caller.
		/// </summary>
		public DataTable GetUser(string vwhere)
		{
			return DbHelperMySQL.Query("select * from t_user" + (string.IsNullOrEmpty(vwhere) ? "" : " where " + vwhere)).Tables[0];
		}
	}
}
