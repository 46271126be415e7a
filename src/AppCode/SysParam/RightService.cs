using System.Data;

using ZQBase.DataBase;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.SysParam
{
	/// <summary>
	/// 用户权限
	/// </summary>
	public class RightService : BusinessRule
	{
		public bool AddUserRight(RightEntity rightEntity)
		{
			return true;
		}

		public DataTable GetUserRight(string username)
		{
			return null;
		}

		public DataTable GetUser(string vwhere)
		{
			return null;
		}
	}
}
