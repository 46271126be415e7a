/*
 * Shows the signed-in user's notices in a paged grid and opens the record behind a notice when it
 * is double-clicked. ChangeNoticePage is the one place the grid is filled: the read checkbox, both
 * date pickers and noticeKeyword feed its query, and noticePage and noticePages carry the paging
 * state between calls. The search, read checkbox, calendar, today link, paging link, timer, add
 * and delete all end by calling it. A cell click or double-click sets current_uuid and
 * current_tid, which the double-click dispatch and setNoticeTxtState then use. A user with an
 * empty password is made to face ModifyPass before the first list loads.
 */
using Com.TELMEBEX.DBUtility;
using System;
using System.Data;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Utility;
using Com.TELMEBEX.Forms.Receipt;
using Com.TELMEBEX.Forms.SeeCustomer;
using System.ServiceProcess;
using Com.TELMEBEX.AppCode.FtpWeb;
using System.Threading;
using MySql.Data.MySqlClient;
using System.Web;
using ZCommons;
using Zctm_Dev;
using ZHKCommons;
using Com.TELMEBEX.AppCode.Notice;

namespace Com.TELMEBEX.Forms.Notice
{
    public partial class UCNotice : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.Label textBox7;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private CSharpWin.TabControlEx tabControl2;
        private System.Windows.Forms.LinkLabel FollowPlanLkl;
        private System.Windows.Forms.LinkLabel contractPlanLkl;
        private System.Windows.Forms.LinkLabel ReceiptPLanLkl;
        private System.Windows.Forms.Label PeriodOfReceiptLbl;
        private System.Windows.Forms.Label PeriodOfContractLbl;
        private System.Windows.Forms.Label PeriodOfCustomerLbl;
        private System.Windows.Forms.Label lblProxyTo;
        private System.Windows.Forms.Label UserLbl;
        private System.Windows.Forms.TextBox fshPersonTxt;
        private System.Windows.Forms.TextBox authority;
        private System.Windows.Forms.Timer noticeTimer;
        private System.Windows.Forms.LinkLabel CloseLlk;
        private System.Windows.Forms.CheckBox isRead;
        private System.Windows.Forms.MonthCalendar monthCalendar;
        private System.Windows.Forms.Label NoticeListLbl;
		private System.Windows.Forms.DataGridView dgvNotice;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.DateTimePicker dTimeEndPicker;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.DateTimePicker dTimeBegPicker;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Panel SelectBegDTimepanel;
		private System.Windows.Forms.Button btnDBS;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.ComboBox cboDBSUserName;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TabPage LeaderAffairPage;
		private System.Windows.Forms.TabPage UnhandignLeaderAffair;
		private System.Windows.Forms.TabPage HandedByLeader;
		private Glass.GlassButton btnSender;
		private CSharpWin.ButtonEx btnProxy;
		private CSharpWin.ButtonEx btnRefresh;
		private CSharpWin.ButtonEx btnUnAccept;


			

		/// <summary>
		/// uuid of the row clicked last; setNoticeTxtState marks exactly this notice as read, so a
		/// click must come before that handler.
		/// </summary>
		private string current_uuid = "";
		/// <summary>
		/// Record key of the row clicked last. When the newly clicked row's tid is empty, the value
		/// from the earlier click is kept.
		/// </summary>
		public string current_tid = "";
		public static string Noticeflag = "";
		/// <summary>
		/// Grid row count at load time, taken before ChangeNoticePage fills the grid.
		/// </summary>
		private int srcTypeNoticeTotal;
		public static string curr_Tab = string.Empty;
		/// <summary>
		/// The 1-based page shown and the page count from the last query. ChangeNoticePage keeps
		/// noticePage within 1..noticePages, and noticePages is at least 1 even when there are no
		/// rows.
		/// </summary>
		private int noticePage = 1;
		private int noticePages = 1;
		/// <summary>
		/// Search text from the last submit; an empty string adds no title or content filter.
		/// </summary>
		private string noticeKeyword = "";
		private System.Windows.Forms.TextBox textBox3;
		/// <summary>
		/// Disposes resources used by the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void initMyComponent() {
		}

		public UCNotice()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// A user whose password is empty is asked for a new one when the screen first loads.
			this.Tag = DbHelperMySQL.GetValue("select UserPass from t_user where Tid = @tid", new MySqlParameter("@tid", FormMain.UserTid)) == "" ? "No_Opened" : "Opened";
		}

		/// <summary>
		/// The search box is trimmed, and paging restarts at page 1 through FilterNotice.
		/// </summary>
		protected void BtnSubmitClick(object sender, System.EventArgs e)
		{
			FilterNotice(this.textBox1.Text.Trim());
		}
		
		/// <summary>
		/// Only the row count matters here: no authorize rows gives one label text, and one or more
		/// rows gives the other.
		/// </summary>
		private void Load_Auth_Params(){
			
			DataTable dt_auth = Datasql.Pub_Get_Authorize_Relationship(FormMain.UserTid);
			if (dt_auth.Rows.Count ==0) {
				this.lblProxyTo.Text = "本人处理";
			} else {
				this.lblProxyTo.Text = "委托人办理";
			}
			
		}
		
		/// <summary>
		/// Labels and the appointment flag are set first. The password dialog then runs modally
		/// before any notices load, and Tag becomes Opened so the dialog is not shown again.
		/// ChangeNoticePage(1) fills the grid last.
		/// </summary>
		protected void UCNoticeLoad(object sender, System.EventArgs e)
		{

			ReceiptPLanLkl.Text = "";
			contractPlanLkl.Text = "";
			FollowPlanLkl.Text = "";

			this.Load_Auth_Params();

			FormMain.can_create_appoint = FormCommon.CanCreateAppoint(FormMain.UserTid);
			srcTypeNoticeTotal = dgvNotice.Rows.Count;

			var recordcount = FormCommon.IsNoticeCompeleted();
			var reAllot = FormCommon.IsReAllot();

			// The role is read fresh from t_user. The receipt-period countdown shows only for role
			// "3" or for admins; for everyone else it is blanked and hidden.
			var role = DbHelperMySQL.GetValue("select userrole from t_user where tid = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(FormMain.UserTid) + "'");
			if(role.Equals("3")||FormMain.isAdmin){
				PeriodOfReceiptLbl.Text = "";
				PeriodOfReceiptLbl.Visible = true;
				PeriodOfReceiptLbl.Text = "距离承租审核周期结束还有" + FormMain.ReceiptPeriod + "天";
			}else{
				PeriodOfReceiptLbl.Text = "";
				
				PeriodOfReceiptLbl.Visible = false;
			}
			
			// Both pickers start on today, so the first query lists only notices whose Begdate
			// falls today.
			dTimeBegPicker.Text = DateTime.Now.ToShortDateString();
			dTimeEndPicker.Text = DateTime.Now.ToShortDateString();
			// Only managers see label12 with its caption; for others it is hidden and emptied.
			if(Globals.fshUserRole == Globals.ROLE_MANAGER)
			{
				label12.Visible = true;
				label12.Text = "通告设置";
			}
			else
			{
				label12.Visible = false;
				label12.Text = "";
			}

			//判断是否需密码修改
			if(this.Tag.ToString()=="No_Opened")
			{
				// The dialog result is not checked: whether the user saves or cancels, loading
				// goes on and Tag becomes Opened.
				Com.TELMEBEX.Forms.Svc.ModifyPass f = new Com.TELMEBEX.Forms.Svc.ModifyPass("");
				if(f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{

				}
				else
				{

				}
			}
			this.Tag = "Opened";
			ChangeNoticePage(1);
		}

		protected void DgvNoticeCellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			// A header click gives RowIndex -1 and is ignored.
			if(e.RowIndex <0)
				return;
			DataGridViewRow tempRow = dgvNotice.Rows[e.RowIndex];

			current_uuid = tempRow.Cells["uuid"].Value.ToString();

			if (tempRow != null) {
				if (!tempRow.Cells["tid"].Value.ToString().Equals(""))  {
					current_tid = tempRow.Cells["tid"].Value.ToString();
				}
			}
		}

		/// <summary>
		/// Hides tabPage1 while read notices are listed and shows it otherwise.
		/// </summary>
		void SetReadTabVisible()
		{
			
			
			if (this.isRead.Checked)
				this.tabPage1.Visible = false;
			else
				this.tabPage1.Visible = true;

		}
		


		/// <summary>
		/// The signed-in user's notices, read or unread (isRead), due between the two dates, with the keyword,
		/// page pageIndex of FormMain.PAGE rows.
		/// </summary>
		void ChangeNoticePage(int pageIndex)
		{
			// The count query and the page query share this FROM and WHERE tail, so the page count
			// always matches the rows. The keyword clause is appended only for a non-empty
			// noticeKeyword; @k is passed either way and is referenced only when the clause is
			// there.
			string where = " from t_notice where Username = @u and ReadState = @r and date(Begdate) between @b and @e"
				+ (noticeKeyword == "" ? "" : " and (Title like @k or Noticecontent like @k)");
			// A factory gives the count query and the page query their own parameter objects
			// instead of sharing one array. Both dates are taken as .Date, so the range covers
			// whole days inclusively: picking the 3rd to the 5th matches a Begdate on the 3rd, 4th
			// or 5th. A start date after the end date matches nothing.
			Func<MySqlParameter[]> parms = () => new MySqlParameter[] { new MySqlParameter("@u", GlobalInfo.Instance.UserName),
				new MySqlParameter("@r", isRead.Checked ? 1 : 0), new MySqlParameter("@b", dTimeBegPicker.Value.Date),
				new MySqlParameter("@e", dTimeEndPicker.Value.Date), new MySqlParameter("@k", "%" + noticeKeyword + "%") };
			int total = Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*)" + where, parms()));
			// Ceiling division with a floor of 1. With a page size of 20, 0 rows gives 1 page, 20
			// rows gives 1, and 21 rows gives (21+19)/20 = 2.
			noticePages = Math.Max(1, (total + FormMain.PAGE - 1) / FormMain.PAGE);
			// Clamps the requested page into 1..noticePages: asking for page 5 of 3 shows page 3,
			// and 0 or a negative number shows page 1. This keeps a refresh in range after deletes
			// shrink the list.
			noticePage = Math.Min(Math.Max(pageIndex, 1), noticePages);
			// tid: the record a notice of kinds 1 to 4 (receipt, order, house sale, rent) opens; other kinds open the notice itself.
			dgvNotice.DataSource = DbHelperMySQL.Query("select uuid, if(recordtype between 1 and 4, ifnull(Mainkey, ''), Tid) as tid, recordtype, Title, statetext, Begdate, Noticecontent"
				+ where + " order by Begdate desc, Tid desc limit " + (noticePage - 1) * FormMain.PAGE + "," + FormMain.PAGE, parms()).Tables[0];
			// label9 shows the current page and the page count, and also serves as the next-page
			// link handled by Label9Click.
			label9.Text = "第" + noticePage + "/" + noticePages + "页 下一页";
		}
		
		/// <summary>
		/// Opens a form chosen by the notice's kind and limited by the user's role. A row with an
		/// empty tid opens nothing, and a kind with no matching case does nothing.
		/// </summary>
		protected void DgvNoticeCellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
		{
			if(e.RowIndex <0)
				return;
			DataGridViewRow tempRow = dgvNotice.Rows[e.RowIndex];

			current_uuid = tempRow.Cells["uuid"].Value.ToString();
			if (tempRow != null) {
				if (!tempRow.Cells["tid"].Value.ToString().Equals(""))  {
					current_tid = tempRow.Cells["tid"].Value.ToString();
					// recordtype comes from the grid query and is turned into an int to match the
					// case constants.
					int flag = Convert.ToInt32(tempRow.Cells["recordtype"].Value);
					string sql;
					DataTable dt;
					switch(flag)
					{
						// The receipt and order kinds open the same receipt form, and only for the
						// keeper role.
						case FormCommon.CONST_NOTICE_TYPE_RECEIPT:
							if(FormMain.UserRoleValue.Equals(Globals.ROLE_KEEPER))
							{
								if(FormMain.UserRoleValue.Equals(Globals.ROLE_KEEPER))
								{
									Com.TELMEBEX.Forms.Receipt.FormOtherReceipt receiptForm = new  Com.TELMEBEX.Forms.Receipt.FormOtherReceipt(current_tid);
									receiptForm.MdiParent = FormCommon.ParentForm;
									receiptForm.WindowName = "客户承租信息";
									receiptForm.Show();
								}
							}
							break;
						case FormCommon.CONST_NOTICE_TYPE_ORDER:
							if(FormMain.UserRoleValue.Equals(Globals.ROLE_KEEPER))
							{
								if(FormMain.UserRoleValue.Equals(Globals.ROLE_KEEPER))
								{
									Com.TELMEBEX.Forms.Receipt.FormOtherReceipt receiptForm = new  Com.TELMEBEX.Forms.Receipt.FormOtherReceipt(current_tid);
									receiptForm.MdiParent = FormCommon.ParentForm;
									receiptForm.WindowName = "客户承租信息";
									receiptForm.Show();
								}
							}
							break;
						// The sell kind opens only for managers, admins and userrole 7, 8 or 9,
						// and only when the row's fourth cell holds the sale-management text.
						case FormCommon.HOUSE_TYPE_SELL:
							if(FormMain.UserRoleValue.Equals(Globals.ROLE_MANAGER)||FormMain.isAdmin  || FormMain.userrole == 7 ||FormMain.userrole == 8||FormMain.userrole == 9){
								if(tempRow.Cells[3].Value.ToString() == "房源出售管理")
								{
									Com.TELMEBEX.UI.Sell.FormHouseSell sellForm = new  Com.TELMEBEX.UI.Sell.FormHouseSell(current_tid);
									sellForm.MdiParent = FormCommon.ParentForm;
									sellForm.ShowInTaskbar = false;
									sellForm.WindowName = "淘金通房源出售管理";
									sellForm.Show();
								}
							}
							break;
						case FormCommon.HOUSE_TYPE_RENT:
							string windowName = "房源出租管理";
							// For admins and userrole 7 to 9, a fourth cell equal to windowName
							// opens the rent form and breaks out of the switch, so the role branch
							// below is skipped. Any other text falls through to that branch.
							if(FormMain.isAdmin  || FormMain.userrole == 7 ||FormMain.userrole == 8 ||FormMain.userrole ==9){
								// A t_receipt row with remindlevel 2 supplies a houseid, and the
								// form opens on that house; with no such row the form opens empty.
								sql = "select houseid from t_receipt where remindlevel = 2 and tid = '"+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(current_tid) + "'";
								dt = DbHelperMySQL.Query(sql).Tables[0];
								
								if(tempRow.Cells[3].Value.ToString()  == windowName)
								{
									Com.TELMEBEX.UI.Lease.FormOtherRentHouses rentForm;
									if(dt.Rows.Count >0)
									{
										rentForm = new Com.TELMEBEX.UI.Lease.FormOtherRentHouses(current_tid,dt.Rows[0]["houseid"].ToString());
									}else{
										rentForm = new Com.TELMEBEX.UI.Lease.FormOtherRentHouses();
									}
									rentForm.MdiParent = FormCommon.ParentForm;
									rentForm.Show();
									break;
								}
							}
							// Renters and managers get the same rent form without the fourth-cell
							// check, including a manager who was not matched by the branch above.
							if(FormMain.UserRoleValue.Equals(Globals.ROLE_RENTER)||FormMain.UserRoleValue.Equals(Globals.ROLE_MANAGER))
							{
								sql = "select houseid from t_receipt where remindlevel = 2 and tid = '"+ MySql.Data.MySqlClient.MySqlHelper.EscapeString(current_tid) + "'";
								dt = DbHelperMySQL.Query(sql).Tables[0];
								Com.TELMEBEX.UI.Lease.FormOtherRentHouses rentForm;
								if(dt.Rows.Count >0)
								{
									rentForm = new Com.TELMEBEX.UI.Lease.FormOtherRentHouses(current_tid,dt.Rows[0]["houseid"].ToString());
								}else{
									rentForm = new Com.TELMEBEX.UI.Lease.FormOtherRentHouses();
								}
								rentForm.MdiParent = FormCommon.ParentForm;
								rentForm.Show();
								}
							break;
						case 22:
							//如果是总经理，则弹出修改通告窗口
							if(FormMain.UserRoleValue .Equals(Globals.ROLE_MANAGER))
							{
								// The editor reopens only when the state text equals one of the
								// two compared notice states; any other state does nothing.
								string stateText = tempRow.Cells["statetext"].Value.ToString().Trim();
								if(stateText.Equals(Globals.NOTICE_STATE_READED_TEXT)||stateText.Equals(Globals.NOTICE_STATE_UNREADING_TEXT))
								{
									FormNoticeEdit noticeForm = new FormNoticeEdit("修改通告",current_tid,FormMain.UserTid);
									noticeForm.ShowDialog();
								}
							}
							break;
						case 202:
							if(FormMain.UserRoleValue .Equals(Globals.ROLE_CUST))
							{
								// The notice is marked read before the editor is shown, so its
								// state changes even if the dialog is cancelled.
								FormCommon.IsReaded(current_tid);
								FormNoticeEdit noticeForm = new FormNoticeEdit("修改通告",current_tid,FormMain.UserTid);
								noticeForm.ShowDialog();
							}
							break;
						case 101:
							// Only marks the notice read; no form opens.
							FormCommon.IsReadedAllocateCustomerNotice(current_tid);
							break;
						case 23://签到提醒
							// The marketing form is stored in FormMain.brdcstOffice, and
							// FlushSignIn checks it later to decide whether to show the sign-in
							// prompt.
							Zctm_Dev.Statistic.fmarketing f = new Zctm_Dev.Statistic.fmarketing();
							f.TopLevel = false;
							f.ShowInTaskbar = false;
							f.MdiParent = FormCommon.ParentForm;
							f.WindowName = "市场营销(确认上下班)";
							f.Dock = DockStyle.Fill;
							FormMain.brdcstOffice = f;
							f.Show();break;
					}
				}
			}
		}

		void DgvNoticeRowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
		{
			
		}

		/// <summary>
		/// Resets to page 1 because the old page may not exist under the new keyword.
		/// </summary>
		void FilterNotice(string keyword)
		{
			noticeKeyword = keyword;
			ChangeNoticePage(1);
		}

		/// <summary>
		/// Joins the title and content with a full-width colon: ("A", "B") gives "A：B".
		/// </summary>
		string GetNoticeMessage(string title, string content)
		{
			return title + "：" + content;
		}
		
		void QueryReceiptByState(string state)
		{
			DataSet ds = DbHelperMySQL.Query("select * from t_receipt where state='"+MySql.Data.MySqlClient.MySqlHelper.EscapeString(state)+"' and customertid = '' ");
			
			DataTable dt = ds.Tables[0];
			
		}
		

		/// <summary>
		/// Only the start date is set from the calendar; the end date stays, so picking a day after
		/// the end date gives an empty list.
		/// </summary>
		void MonthCalendarDateChanged(object sender, System.Windows.Forms.DateRangeEventArgs e)
		{
			this.dTimeBegPicker.Value = e.Start;
			this.SelectBegDTimepanel.Visible = false;
			ChangeNoticePage(1);
		}


		/// <summary>
		/// The delete link reuses the delete button's handler.
		/// </summary>
		protected void LllDeleteSomeLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			BtnDeleteClick(sender, e);
		}

		void DgvNoticeSelectionChanged(object sender, EventArgs e)
		{
			
		}

        protected void IsReadCheckedChanged

          (object sender, System.EventArgs e)
		{
			// Switching between read and unread notices goes back to page 1.
			ChangeNoticePage(1);
		}
		
		protected void UCNoticeVisibleChanged(object sender, System.EventArgs e)
		{
			// Both pickers reset to today each time the control becomes visible, but the grid is
			// not queried here; the new dates apply on the next refresh.
			if(this.Visible)
			{
				this.initMyComponent();
				
				this.dTimeBegPicker.Text = System.DateTime.Now.ToShortDateString();
				this.dTimeEndPicker.Text = System.DateTime.Now.ToShortDateString();
			}
		}
		
		void MonthCalendarMouseDown(object sender, MouseEventArgs e)
		{
		}

		void DgvNoticeMouseDown(object sender, MouseEventArgs e)
		{
		}

		void DgvNoticeMouseUp(object sender, MouseEventArgs e)
		{
		}

		void DTimeBegPickerGotFocus(object sender, System.EventArgs e)
		{
			// Focusing the start date opens the calendar panel and clears label12, which also
			// blanks the manager caption set at load.
			this.SelectBegDTimepanel.Visible = true;
			this.label12.Text = FormCommon.EMPTY;

		}

		void DTimeEndPickerGotFocus(object sender, System.EventArgs e)
		{
			this.SelectBegDTimepanel.Visible = false;
		}

		void Label13Click(object sender, System.EventArgs e)
		{
			// Goes back to today and to page 1.
			this.dTimeBegPicker.Text = System.DateTime.Now.ToShortDateString();
			this.dTimeEndPicker.Text = System.DateTime.Now.ToShortDateString();
			ChangeNoticePage(1);
		}

		void BtnDBS(object sender, System.EventArgs e)
		{
		}

		void Label9Click(object sender, System.EventArgs e)
		{
			// Moves one page forward and wraps after the last page: on page 3 of 3 it shows page
			// 1.
			ChangeNoticePage(noticePage < noticePages ? noticePage + 1 : 1);
		}


		/// <summary>The notice opened (current_uuid) is read.</summary>
		void setNoticeTxtState(object sender, EventArgs e)
		{
			// ReadState 1 is the value the read checkbox filters on, so after the next refresh the
			// notice moves from the unread list to the read list.
			DbHelperMySQL.ExecuteSql("update t_notice set ReadState = 1, statetext = @s where uuid = @id",
				new MySqlParameter("@s", Globals.NOTICE_STATE_READED_TEXT), new MySqlParameter("@id", current_uuid));
		}

		void flushNotice(object sender, EventArgs e)
		{
			// Re-queries the current page; ChangeNoticePage pulls it back into range if the list
			// has shrunk.
			ChangeNoticePage(noticePage);
		}

		
		/// <summary>
		/// FlushTimer1Tick resets this to false on each tick where it is set.
		/// </summary>
		bool NotConnSrc = false;


		
		void tabControlEx2TabIndexChanged(object sender, EventArgs e)
		{
		}


		void OpenPage(object sender, EventArgs e)
		{
		}


		/*
		 @
		 @消息：按签到要求弹出一个签到提醒框
		 @
		*/
		void FlushTimerSignInTimeout(object sender, EventArgs e)
		{
			FlushSignIn();
		}
		
		private void FlushSignIn(){
			// The sign-in prompt appears only after the marketing form from kind 23 has been
			// opened and its OpenFlag is true. The prompt is modal and gets 61 and the user's Tid.
			if ((FormMain.brdcstOffice !=null)&&(FormMain.brdcstOffice.OpenFlag())
			    ) 
			{
				new SignInOut(61,FormMain.UserTid).ShowDialog();
			}
		}
		void FlushTimer1Tick(object sender, EventArgs e)
		{
			if(NotConnSrc)
			{
				NotConnSrc = false;
			}
		}

		void NoticeTimerTick(object sender, EventArgs e)
		{
			// Each tick refreshes the current page with the current filters.
			flushNotice(sender, e);
		}
		
		void TxtNoticeTimeClick(object sender, EventArgs e)
		{
		}

		void BtnAddClick(object sender, EventArgs e)
		{
			// Waits for the modal editor to close, then goes back to page 1, where the latest
			// Begdate sorts first.
			new FormNoticeEdit("新增通告", "", FormMain.UserTid).ShowDialog();
			ChangeNoticePage(1);
		}
		/// <summary>Deletes the checked notices.</summary>
		void BtnDeleteClick(object sender, EventArgs e)
		{
			// Builds a comma-led list of quoted, escaped uuids from the ticked rows, for example
			// ",'a','b'"; Substring(1) later drops the leading comma. With nothing ticked the list
			// stays empty and the method returns before deleting.
			string uuids = "";
			foreach (DataGridViewRow row in dgvNotice.Rows)
			{
				if (Convert.ToBoolean(row.Cells["check"].Value))
					uuids += ",'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(row.Cells["uuid"].Value.ToString()) + "'";
			}
			if (uuids == "")
				return;
			// The Username condition limits the delete to the signed-in user's own notices. The
			// current page then reloads and is pulled back into range if it has emptied.
			new NoticeService().deleteNotice("Username = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(GlobalInfo.Instance.UserName) + "' and uuid in (" + uuids.Substring(1) + ")");
			ChangeNoticePage(noticePage);
		}
		

	}
}
