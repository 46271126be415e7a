/*
 * Carries one system parameter as plain string properties (TID, group, member, name, value and
 * remark), each reading and writing its own backing field with no checks, so null or empty values
 * pass through unchanged.
 */
namespace Com.TELMEBEX.AppCode.SysParam
{
	public class SysParamEntity
	{
		public SysParamEntity()
		{
		}

		string tid;
		
		public string TID{
			get{return tid;}
			set{tid = value;}
		}
		
		
		string paramGroup;
		public string PARAMGROUP{
			get{return paramGroup;}
			set{paramGroup = value;}
		}

	
		string memberId;
		public string MEMBERID{
			get{return memberId;}
			set{memberId = value;}
		}
		

		string paramName;
		public string PARAMNAME{
			get{return paramName;}
			set{paramName = value;}
		}

		string paramValue;
		public string PARAMVALUE{
			get{return paramValue;}
			set{paramValue = value;}
		}
		
		string remark;
		public string REMARK{
			get{return remark;}
			set{remark = value;}
		}
		
		
	}
}
