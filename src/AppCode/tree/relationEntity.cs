/*
 * Pairs a Faid and Faidtext with a Childid and Childtext, plus a Tid, all as strings. Each
 * property is a bare accessor over its field, so nothing ties an id to its text.
 */
namespace Com.TELMEBEX.AppCode.tree
{
	public class relationEntity
	{
		public relationEntity()
		{
		}


		string faidText;
		public string Faidtext{
			get{return faidText;}
			set{faidText = value;}
		}
		
		string childText;
		public string Childtext{
			get{return childText;}
			set{childText = value;}
		}

		string childId;
		public string Childid{
			get{return childId;}
			set{childId = value;}
		}
		
		string faid;
		public string Faid{
			get{return faid;}
			set{faid = value;}
		}
		

		string tid;
		public string Tid{
			get{return tid;}
			set{tid = value;}
		}
		
		

	}
}
