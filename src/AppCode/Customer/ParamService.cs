using System.Data;
using System.Windows.Forms;

using GPZ.TService.AppCode.Rule;
using ZQBase.DataBase;


namespace Com.TELMEBEX.AppCode.Customer
{
	public class ParamService : BusinessRule
	{
		public bool EnableDemo()
		{
			return true;
		}

		private string GetDemoValue()
		{
			return null;
		}

		public DataTable SearchParam_ByGroup(string paramgroup)
		{
			return null;
		}

		public bool UpdateParamValue_ByGroup(string paramgroup, string paramname, string paramvalue)
		{
			return true;
		}
	}
}
