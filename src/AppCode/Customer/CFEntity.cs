/*
 * Holds one record as a flat bag of sixty-three auto-implemented string properties with no
 * behavior: twelve named fields, fifty numbered slots Cf01 through Cf50, and Qqstat.
 */
using Com.TELMEBEX.AppCode.Common;

namespace Com.TELMEBEX.AppCode.Customer
{
	/// <summary>
	/// Every property starts as null, and nothing here validates, trims or converts values, so a
	/// new instance carries no defaults and any format rules rest with the code that fills or reads
	/// it.
	/// </summary>
	public class CFEntity
	{
		/// <summary>
		/// No uniqueness or non-null rule is enforced on Mainkey; it is settable like every other
		/// field.
		/// </summary>
		public string Mainkey
		{
			get;
			set;
		}

		public string Datasys
		{
			get;
			set;
		}

		/// <summary>
		/// Movedate and Regdate are strings rather than DateTime, so no parsing happens on
		/// assignment, and sorting or comparing them as text only matches date order if every
		/// writer uses the same fixed-width format.
		/// </summary>
		public string Movedate
		{
			get;
			set;
		}

		public string InputUser
		{
			get;
			set;
		}

		public string Regdate
		{
			get;
			set;
		}

		public string Usergroup
		{
			get;
			set;
		}

		public string Username
		{
			get;
			set;
		}

		public string Remark
		{
			get;
			set;
		}

		public string Tid
		{
			get;
			set;
		}

		public string Memberid
		{
			get;
			set;
		}

		public string Seeid
		{
			get;
			set;
		}

		public string Otherthing
		{
			get;
			set;
		}

		/// <summary>
		/// The numbered slots share one shape and carry no meaning of their own in this class, so
		/// what each holds is decided entirely by the code that maps data into them.
		/// </summary>
		public string Cf01
		{
			get;
			set;
		}

		public string Cf02
		{
			get;
			set;
		}

		public string Cf03
		{
			get;
			set;
		}

		public string Cf04
		{
			get;
			set;
		}

		public string Cf05
		{
			get;
			set;
		}

		public string Cf06
		{
			get;
			set;
		}

		public string Cf07
		{
			get;
			set;
		}

		public string Cf08
		{
			get;
			set;
		}

		public string Cf09
		{
			get;
			set;
		}

		public string Cf10
		{
			get;
			set;
		}

		public string Cf11
		{
			get;
			set;
		}

		public string Cf12
		{
			get;
			set;
		}

		public string Cf13
		{
			get;
			set;
		}

		public string Cf14
		{
			get;
			set;
		}

		public string Cf15
		{
			get;
			set;
		}

		public string Cf16
		{
			get;
			set;
		}

		public string Cf17
		{
			get;
			set;
		}

		public string Cf18
		{
			get;
			set;
		}

		public string Cf19
		{
			get;
			set;
		}

		public string Cf20
		{
			get;
			set;
		}

		public string Cf21
		{
			get;
			set;
		}

		public string Cf22
		{
			get;
			set;
		}

		public string Cf23
		{
			get;
			set;
		}

		public string Cf24
		{
			get;
			set;
		}

		public string Cf25
		{
			get;
			set;
		}

		public string Cf26
		{
			get;
			set;
		}

		public string Cf27
		{
			get;
			set;
		}

		public string Cf28
		{
			get;
			set;
		}

		public string Cf29
		{
			get;
			set;
		}

		public string Cf30
		{
			get;
			set;
		}

		public string Cf31
		{
			get;
			set;
		}

		public string Cf32
		{
			get;
			set;
		}

		public string Cf33
		{
			get;
			set;
		}

		public string Cf34
		{
			get;
			set;
		}

		public string Cf35
		{
			get;
			set;
		}

		public string Cf36
		{
			get;
			set;
		}

		public string Cf37
		{
			get;
			set;
		}

		public string Cf38
		{
			get;
			set;
		}

		public string Cf39
		{
			get;
			set;
		}

		public string Cf40
		{
			get;
			set;
		}

		public string Cf41
		{
			get;
			set;
		}

		public string Cf42
		{
			get;
			set;
		}

		public string Cf43
		{
			get;
			set;
		}

		public string Cf44
		{
			get;
			set;
		}

		public string Cf45
		{
			get;
			set;
		}

		public string Cf46
		{
			get;
			set;
		}

		public string Cf47
		{
			get;
			set;
		}

		public string Cf48
		{
			get;
			set;
		}

		public string Cf49
		{
			get;
			set;
		}

		public string Cf50
		{
			get;
			set;
		}

		public string Qqstat
		{
			get;
			set;
		}
	}
}
