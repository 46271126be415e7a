/*
 * Carries one user record as string properties: identity (Tid, Memberid, UserName, Nick, Email),
 * the password, role and group, rights scope and type, and display fields. Every property is a
 * direct get and set on its backing field with no validation or conversion, so even number-like
 * values such as Days stay strings that callers must parse.
 */
namespace Com.TELMEBEX.AppCode.User
{
	public class UserEntity
	{
		public UserEntity()
		{
		}


		

		string memberid;
		public string Memberid{
			get{return memberid;}
			set{memberid = value;}
		}
		
		
		string nick;
		public string Nick{
			get{return nick;}
			set{nick = value;}
		}
		
		string email;
		public string Email{
			get{return email;}
			set{email = value;}
		}
		
		string job;
		public string Job{
			get{return job;}
			set{job = value;}
		}
		
		
		string userPass;
		public string UserPass{
			get{return userPass;}
			set{userPass = value;}
		}
		
		
		string userName;
		public string UserName{
			get{return userName;}
			set{userName = value;}
		}
		
		string tid;
		public string Tid{
			get{return tid;}
			set{tid = value;}
		}
		

		string userRole;
		public string UserRole{
			get{return userRole;}
			set{userRole = value;}
		}
		
		string userGroup;
		public string UserGroup{
			get{return userGroup;}
			set{userGroup = value;}
		}
		
		string rightscope;
		public string Rightscope{
			get{return rightscope;}
			set{rightscope = value;}
		}
		
		string righttype;
		public string Righttype{
			get{return righttype;}
			set{righttype = value;}
		}
		
		/// <summary>
		/// UserRoleText and UserRoleValue are separate fields with no link to UserRole, so setting
		/// one leaves the others unchanged and callers must keep them consistent.
		/// </summary>
		string userRoleText;
		public string UserRoleText{
			get{return userRoleText;}
			set{userRoleText = value;}
		}
		
		string days;
		public string Days{
			get{return days;}
			set{days = value;}
		}
		
		string userRoleValue;
		public string UserRoleValue{
			get{return userRoleValue;}
			set{userRoleValue = value;}
		}

	}
}
