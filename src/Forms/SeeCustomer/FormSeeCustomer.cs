/*
 * Counts the customers due for attention in a week window and lets the user hand them to a staff
 * member or post notices about them. The static custlevel, custtype, seeid, weight and seeid1
 * shape every query and are cleared when the form closes. FormSeeCustomerLoad and
 * QueryAllCustomers rebuild the staff list, the user name and the count. The date pickers and the
 * all-customers checkbox call them again, and the loading flag stops a load from starting inside
 * another load. BtnAllotClick writes the assignment with an update built from the pickers' range
 * and the same optional filters.
 */
using Com.TELMEBEX.AppCode.User;
using Com.TELMEBEX.AppCode.Utility;
using Com.TELMEBEX.DBUtility;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Com.TELMEBEX.Forms.SeeCustomer
{
	public partial class FormSeeCustomer : Form
	{
		public static string custlevel = "";//根据客户类型选择匹配
		public static string custtype = "";
		public static string seeid = "";//判断查看类型
		public static string weight = "";//传递权重值
		/// <summary>
		/// When this is "1", customer queries filter by area, or not at all, instead of by usertid,
		/// and rows come back in random order.
		/// </summary>
		public static string seeid1 = "";
		public bool noticeCheck;
		/// <summary>
		/// The submit and allot handlers compare this with a fixed text; when it matches, the count
		/// must parse as a number and notices are posted.
		/// </summary>
		public string flag;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnSubmit;
		private System.Windows.Forms.TextBox txtCount;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.GroupBox groupBoxNotice;
		private System.Windows.Forms.Button btnNotice;
		private System.Windows.Forms.ComboBox cboNoticeUser;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblCustomerType;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.GroupBox groupBoxResult;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.DateTimePicker dtpBeginDate;
		private System.Windows.Forms.Label lblBeginDate;
		private System.Windows.Forms.DateTimePicker dtpEndDate;
		private System.Windows.Forms.Label lblAll;
		private System.Windows.Forms.CheckBox chkAll;
		private System.Windows.Forms.GroupBox groupBoxAllot;
		private System.Windows.Forms.Button btnAllot;
		private System.Windows.Forms.ComboBox cboUser;
		private System.Windows.Forms.Label lblStaff;
		private System.Windows.Forms.Label lblTip;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.Label lblHint;
		// set while the form loads: the pickers it sets fire ValueChanged, which must not load it again
		private bool loading;
		public FormSeeCustomer()
		{
			InitializeComponent();
		}
		
		protected void FormSeeCustomerLoad(object sender, EventArgs e)
		{
			if (loading) return;
			loading = true;
			// opened without a staff member: the signed-in user's customers
			if (seeid == "") seeid = FormMain.UserTid;
			LoadUsers();
			// the dates are set when the form opens; a reload keeps the dates the user chose
			if (sender == this) dtpEndDate.Value = DateTime.Now;

			// Staff list: users with userrole 3 to 9 in the signed-in user's area, with area 1
			// left out.
			string sql = "select username from t_user ";
			if(seeid1.Equals("1"))
			{
				sql += " where  (userrole = 3 or userrole=4 or userrole =5 or userrole = 6 or userrole=7 or userrole=8 or userrole=9 )   and userscope ="+FormCommon.GetArea(FormMain.UserTid)+" and userscope <>1" ;			
			}
			else
			{
				sql += " where (userrole = 3 or userrole=4 or userrole =5 or userrole = 6 or userrole=7 or userrole=8 or userrole=9 ) and userscope ="+FormCommon.GetArea(FormMain.UserTid)+" and userscope <>1" ;					
			}
			DataTable dt1 = DbHelperMySQL.Query(sql).Tables[0];
			this.cboUser.Items.Clear();
			for (int i = 0; i < dt1.Rows.Count; i++) 
			{
				this.cboUser.Items.Add(
					dt1.Rows[i]["username"].ToString());
			}
			
			// seeid has already been defaulted above, so this shows at least the signed-in user's
			// name.
			this.txtUserName.Text = FormCommon.GetUserName(FormSeeCustomer.seeid);
			
			//本周
			if (sender == this) dtpBeginDate.Value = FormCommon.Getmon(DateTime.Now);
			// dateTime is what FormCommon.Getmon returns for now, and d2 is six days later at
			// 23:59:59; a start on the 8th gives an end at the 14th 23:59:59.
			DateTime dateTime = FormCommon.Getmon(DateTime.Now);
			DateTime dateTime2 = dateTime.AddDays(+6);
			DateTime d2 = Convert.ToDateTime(dateTime2.ToShortDateString() + " 23:59:59");
			// Two groups are joined by OR. The first holds customers recorded in the window,
			// customers with no next collection time, and customers whose next collection is today
			// or earlier. The second holds customers whose next collection falls before the window
			// start. Each group carries its own state, level, isallot and optional filters. The
			// usertid or belongid condition added later sits outside the outer parentheses, so it
			// applies to both groups.
			sql = "select * from t_customer "+
				   "     where ((( recordtime >=cast('" + dateTime + "' as datetime) and recordtime <=cast('" + d2 + "' as datetime) ) or  nextcollectiontime is null or datediff(nextcollectiontime , '" + DateTime.Now + "')<=0)  "+ //本周客户
				   "     and state is not null and customerlevel <> 0 and isallot=0 ";
			
			// Each optional filter is added only when its static is non-empty. weight goes into
			// the in (...) list unquoted, so "2,3" gives in (2,3); level and type are escaped and
			// quoted.
			sql += (weight == "" ? "" : " and ResultCustomersWeightValue in ("+weight+")")
				+(custlevel == "" ? "" : " and CustomerLevelValue ='"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(custlevel)+"'")
				+(custtype == "" ? "" : " and custtype ='"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(custtype)+"'")
				+" or "
				//上次时间
				+"(nextcollectiontime < '"+ dateTime +"' and "
				+"  " +"  recordtime >= cast('2000-01-01' as datetime)"
				+"  and nextcollectiontime is not null "
				+" and state is not null and state <> '无效客户' and customerlevel <> 0 and isallot=0 ";
			sql += (weight == "" ? "" : "      and ResultCustomersWeightValue in ("+weight+")")
				+(custlevel == "" ? "" : " 	and CustomerLevelValue ='"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(custlevel)+"'")
				+(custtype == "" ? "" : " and custtype ='"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(custtype) + "'") + "))";
			// In area mode the list is filtered to seeid's area and shuffled with a fixed seed, so
			// the order repeats between loads. Otherwise only seeid's customers are counted.
			if(seeid1.Equals("1"))
			{
				sql +="and belongid ="+FormCommon.GetArea(seeid);
				sql += " order by rand(111) ";
			}
			else
			{
				sql +="and usertid ="+seeid;
			}
			DataTable dt = DbHelperMySQL.Query(sql).Tables[0];
			// The count goes both to the group caption and to txtCount, which the submit and allot
			// handlers parse as the number of households.
			this.groupBoxResult.Text = "客户档案搜索结果为"+dt.Rows.Count+"户";
			this.txtCount.Text = dt.Rows.Count.ToString();
			// When all customers is ticked, QueryAllCustomers replaces these figures with its
			// wider ones.
			if(this.chkAll.Checked)
			{
				this.QueryAllCustomers();
			}
			loading = false;
		}
		
		/// <summary>
		/// Uses the same week window and the same two OR groups as the load, with three
		/// differences: the first group lacks the no-next-collection and overdue terms, there are
		/// no weight, level or type filters, and the staff list is every user with UserScope 2.
		/// </summary>
		private void QueryAllCustomers()
		{
			// ticked: this week's dates; called by a reload of the form, the dates the user chose stay
			bool reload = loading;
			loading = true;
			if (!reload) dtpEndDate.Value = DateTime.Now;
			string sql = "select username from t_user where UserScope = 2 ";
			DataTable dt1 = DbHelperMySQL.Query(sql).Tables[0];
			this.cboUser.Items.Clear();
			for (int i = 0; i < dt1.Rows.Count; i++) 
			{
					this.cboUser.Items.Add(
						dt1.Rows[i]["username"].ToString());
				
			}
			
			this.txtUserName.Text = FormCommon.GetUserName(FormSeeCustomer.seeid);
			
			//本周
			if (!reload) dtpBeginDate.Value = FormCommon.Getmon(DateTime.Now);
			DateTime dateTime = FormCommon.Getmon(DateTime.Now);
			DateTime dateTime2 = dateTime.AddDays(+6);
			DateTime d2 = Convert.ToDateTime(dateTime2.ToShortDateString() + " 23:59:59");
			sql = "select * from t_customer "+
				   "     where ((( recordtime >=cast('" + dateTime + "' as datetime) and recordtime <=cast('" + d2 + "' as datetime) ) )  "+ //本周客户
				   "     and state is not null and customerlevel <> 0 and isallot=0 ";
			//上次时间
			sql	+=" or"
				+"(nextcollectiontime < '"+ dateTime +"' and "
				+"  " +"  recordtime >= cast('2000-01-01' as datetime)"
				+"  and nextcollectiontime is not null "
				+" and state is not null and state <> '无效客户' and customerlevel <> 0 and isallot=0 ";
			sql += "      )) ";	
			// In area mode there is no staff or area filter at all, only the random order;
			// otherwise only seeid's customers are counted.
			if(seeid1.Equals("1"))
			{
				sql += " order by rand(111) ";
			}
			else
			{
				sql +=" and usertid ="+seeid;
			}
			DataTable dt = DbHelperMySQL.Query(sql).Tables[0];
			this.groupBoxResult.Text = "客户档案搜索结果为"+dt.Rows.Count+"户";
			this.txtCount.Text = dt.Rows.Count.ToString();
			// Puts loading back to its earlier value, so a call made from inside the load leaves
			// the load's guard in place.
			loading = reload;
		}
		
		
		/// <summary>
		/// With the attention flag set, a non-numeric count is rejected. Then two notices with the
		/// same text are posted: one to the plain target and one with cboNoticeUser's text appended
		/// after a '|', even when no user is chosen. Either way the form ends with OK.
		/// </summary>
		protected void BtnSubmitClick(object sender, EventArgs e)
		{
			if(this.flag == "客户关注") {
				int count;
				if (!int.TryParse(this.txtCount.Text.Trim(), out count)) {
					MessageBox.Show("户数须为数字,请输入","提示");
					return;
				}
				FormCommon.AddNotice("客户关注","在"+DateTime.Now+"有"+count+"户"+ this.lblCustomerType.Text+ "客户需要查看和跟进！","客户关注|"+this.lblCustomerType.Text,"通知",1);
					FormCommon.AddNotice("客户关注","在"+DateTime.Now+"有"+count+"户"+ this.lblCustomerType.Text+ "客户需要查看和跟进！","客户关注|"+this.lblCustomerType.Text,"通知|"+this.cboNoticeUser.Text,1);
				
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
		
		/// <summary>
		/// Marks the matching customers as allotted and sets their usertid and belongid from the
		/// chosen user's t_user row. The range runs from dtpBeginDate to dtpEndDate at 23:59:59,
		/// taken from the pickers rather than the week window. Only rows still at isallot=0 are
		/// changed, so customers already given out are left alone.
		/// </summary>
		private void BtnAllotClick(object sender, EventArgs e)
		{
			// The count is parsed only with the attention flag; otherwise it stays 0 in the notice
			// text.
			int count = 0;
			if (this.flag == "客户关注" && !int.TryParse(this.txtCount.Text.Trim(), out count)) {
				MessageBox.Show("户数须为数字,请输入","提示");
				return;
			}
			string nextDate = this.dtpEndDate.Value.ToShortDateString().ToString() + " 23:59:59";
			string sql = "  update t_customer set isallot=1  , usertid = (select Tid from t_user where username = '"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.cboUser.Text.Trim())+"') "+
			"	, belongid = ( select userscope from t_user where username= '"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(this.cboUser.Text.Trim())+"')"+
			" where ( (( recordtime >=cast('" + this.dtpBeginDate.Value.ToShortDateString().ToString()+ "' as datetime)"+
			"and recordtime <=cast('" +  nextDate + "' as datetime) and recordtime >= cast('2000-01-01' as datetime)  and nextcollectiontime is not null ))" +
			"or (nextcollectiontime < '"+ this.dtpBeginDate.Value.ToShortDateString().ToString() + "' and recordtime >= cast('2000-01-01' as datetime)"+
			" and nextcollectiontime is not null ) "+
			") "+
			"and customerlevel <> 0 and isallot=0 and state is not null and state <> '无效客户' ";
		    
			sql += (weight == "" ? "" : "      and ResultCustomersWeightValue in ("+weight+")")
				+(custlevel == "" ? "" : " 	and CustomerLevelValue ='"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(custlevel)+"'")
				+(custtype == "" ? "" : " and custtype ='"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(custtype)+"'") ; 
			
			// Both branches need a staff name, and an empty one shows a message and returns before
			// any update or notice. Outside area mode the update is also limited to seeid's
			// customers.
			if(seeid1.Equals("1"))
			{
				if(!this.cboUser.Text.Trim().Equals("")){
					DbHelperMySQL.ExecuteSql(sql);
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
				}else{
					MessageBox.Show("员工信息不能为空,请选择","提示");
					return;
				}
			}
			else
			{
				sql +=" and usertid ="+seeid+" ";
				if(!this.cboUser.Text.Trim().Equals("")){
					DbHelperMySQL.ExecuteSql(sql);
					this.DialogResult = System.Windows.Forms.DialogResult.OK;
				}else{
					MessageBox.Show("员工信息不能为空,请选择","提示");
					return;
				}
			}
			
			// Setting DialogResult above does not end this handler, so the notices still go out
			// after the update.
			if(this.flag == "客户关注") {
				FormCommon.AddNotice("客户关注","在"+DateTime.Now+"有"+count+"户"+ this.lblCustomerType.Text+ "客户需要查看和跟进！","客户关注|"+this.lblCustomerType.Text,"通知",1);
				if(!this.cboUser.Text.Trim().Equals("")){
					FormCommon.AddNotice("客户关注","在"+DateTime.Now+"有"+count+"户"+ this.lblCustomerType.Text+ "客户需要查看和跟进！","客户关注|"+this.lblCustomerType.Text,"通知|"+this.cboUser.Text.Trim(),1);
				}
			}
		}
		
		private void FormSeeCustomerFormClosed(object sender, FormClosedEventArgs e)
		{
			// The statics are cleared so the next opening starts with no filters and seeid falls
			// back to the signed-in user.
			FormSeeCustomer.custlevel = "";//根据客户类型选择匹配
			FormSeeCustomer.custtype = "";
			FormSeeCustomer.seeid = "";//判断查看类型
			FormSeeCustomer.weight = "";//传递权重值
			FormSeeCustomer.seeid1 = "";
		}
		
		private void BtnCancelClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void RefreshUserName(object sender, EventArgs e)
		{
			this.txtUserName.Text = FormCommon.GetUserName(FormSeeCustomer.seeid);			
		}
		
		private void TxtCountKeyDown(object sender, KeyEventArgs e)
		{

		}
		
		private void CboUserKeyDown(object sender, KeyEventArgs e)
		{
			
		}
		
		private void DtpBeginDateValueChanged(object sender, EventArgs e)
		{
			// The picker is passed as sender, so sender == this is false and the user's dates are
			// kept; while a load is running the call returns at once.
			this.FormSeeCustomerLoad(sender, e);
		}
		
		private void ChkAllCheckedChanged(object sender, EventArgs e)
		{
    		// Ticking shows all customers and enables the staff combo. Unticking clears the level,
    		// type and weight filters (but not seeid), reloads without them, and disables the
    		// combo.
    		if(this.chkAll.Checked)
			{
    			this.QueryAllCustomers();
    			this.cboUser.Enabled = true;
			}
    		else{
    			FormSeeCustomer.custlevel = "";//根据客户类型选择匹配
				FormSeeCustomer.custtype = "";
				FormSeeCustomer.weight = "";//传递权重值
    			this.FormSeeCustomerLoad(sender, e);
    			this.cboUser.Enabled = false;
    		}
		}
		
		private void InitData()
		{
			
		}
		
		private void DtpEndDateValueChanged(object sender, EventArgs e)
		{
			this.FormSeeCustomerLoad(sender, e);
		}
		
		private void TxtRemarkKeyDown(object sender, KeyEventArgs e)
		{
			
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>The users a notice may go to.</summary>
		void LoadUsers()
		{
			cboNoticeUser.Items.Clear();
			// Lists every user in Tid order, without the role or area limits that apply to
			// cboUser.
			foreach (DataRow row in DbHelperMySQL.Query("select username from t_user order by Tid").Tables[0].Rows)
			{
				cboNoticeUser.Items.Add(row["username"].ToString());
			}
		}
		
	}
}
