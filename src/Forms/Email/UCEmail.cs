/*
 * Lists one user's mail page by page for a chosen year and quarter, and lets the user delete,
 * open, write, save and send mail. Each list query is a Hashtable of the Tags of pnlUserGroup,
 * pnlCustomer, btnSender and btnReceiver, a state, AddQuarter's date strings and, for a page,
 * ToPage. It is sent to ZManager.EmailManager.GetEmails. lblCurrentPage's text holds the current
 * page, and the static allPages holds the page count, which BindYear sets and deleting updates.
 * Paging runs only while dgvEmail.Tag is non-null. On load btnSender.Tag is set first, then
 * LoadPage fills the combos, counts pages, fills the type tree and binds the first page.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Com.Client.RemoteObjectCall;
using Com.TELMEBEX.AppCode.Email;
using CSharpWin;
using Glass;
using ZZ_AppDefine.BusinessObject;
using ZZ_AppDefine.Object;

namespace Com.TELMEBEX.Forms.Email
{
	/// <summary>
	/// Description of UCEmail.
	/// </summary>
	public partial class UCEmail : UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.Panel pnlTop;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel LllFirstPage;
		private System.Windows.Forms.LinkLabel LllLastPage;
		private System.Windows.Forms.Label lblMailBoxTitle;
		private System.Windows.Forms.LinkLabel LllNextPage;
		private System.Windows.Forms.CheckBox ckbSelectAll;
		private System.Windows.Forms.Panel pnlContent;
		private System.Windows.Forms.Panel pnlReply;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtRemark;
		private System.Windows.Forms.TextBox txtContent;
		private System.Windows.Forms.GroupBox grpDate;
		private Glass.GlassButton btnQuick;
		private CSharpWin.ButtonEx btnSaveEmail;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Panel panel1;
		private CSharpWin.ButtonEx btnSend;
		private CSharpWin.ButtonEx btnSender;
		private CSharpWin.ButtonEx btnReceiver;
		private System.Windows.Forms.Panel pnlCustomer;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel pnlUserGroup;
		private System.Windows.Forms.Panel pnlStatus;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.LinkLabel LllFinalPage;
		private System.Windows.Forms.LinkLabel LllDeleteSome;
		private System.Windows.Forms.CheckBox ckbShowAll;
		private System.Windows.Forms.LinkLabel lllRefresh;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ComboBox cmbYear;
		private System.Windows.Forms.Label lblCurrentPage;
		private System.Windows.Forms.ComboBox cmbQuarter;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TreeView tvMailType;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.TreeView tvMailBox;
		private System.Windows.Forms.Panel pnlFace;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.DataGridView dgvEmail;
		/// <summary>
		/// Page count from the latest count query, read by the paging methods to stop at and jump
		/// to the last page; being static, one value is shared by every UCEmail instance.
		/// </summary>
		public static double allPages;
		private System.Windows.Forms.TextBox txtAccount;

		public UCEmail()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			InitControl();
		}
		
		#region 用户自己修改
		private void InitControl()
		{
			// GoToPage and TurnPage return at once while dgvEmail.Tag is null; any non-null value,
			// even false, lets paging run.
			dgvEmail.Tag=false;
			// Hands dgvEmail to EmailViewer before any double-click calls EmailViewer.ShowEmail
			// with a row and column index.
			EmailViewer.Grid=dgvEmail;
			// GoToPage's sender argument carries a command string, not a control; each link passes
			// one of the four strings it compares against.
			LllFirstPage.LinkClicked+=delegate{GoToPage("firstPage",null);};
			LllFinalPage.LinkClicked+=delegate{GoToPage("endPage",null);};
			lllRefresh.LinkClicked+=delegate{RefreshMailBox();};
		}
		
		/// <summary>
		/// The page count of the mailbox (allPages) in the chosen year and quarter, and the year's
		/// node of tvMailBox.
		/// </summary>
		private void BindYear(string year)
		{
			Hashtable condition=new Hashtable();
			// Every Tag read here must be non-null, or ToString throws a NullReferenceException
			// before any query runs.
			condition.Add("UserGroupNo",pnlUserGroup.Tag.ToString());
			condition.Add("CustomerNo",pnlCustomer.Tag.ToString());
			condition.Add("EmailSendEmpNo",btnSender.Tag.ToString());
			condition.Add("EmailReceiverEmpNo",btnReceiver.Tag.ToString());
			// The count query uses State 1 whatever MailBoxState.Current holds.
			condition.Add("State",1);
			AddQuarter(condition);
			// Only PageResult is used from this result; the cast throws InvalidCastException if it
			// is not an EmailPage.
			UCEmail.allPages=((EmailPage)ZManager.EmailManager.GetEmails(condition).PageResult).PageCount;
			tvMailBox.Nodes.Clear();
			// The mailbox tree holds just this one root node; TvMailBoxMouseDown selects Nodes[0]
			// and relies on it existing.
			tvMailBox.Nodes.Add(year+"年邮箱");
		}
		
		/// <summary>
		/// Counts the pages again and shows the first page.
		/// </summary>
		private void RefreshMailBox()
		{
			BindYear(cmbYear.Text);
			GoToPage("firstPage",null);
		}
		
		/// <summary>
		/// Limits a mailbox query to the year and quarter chosen in cmbYear and cmbQuarter.
		/// </summary>
		private void AddQuarter(Hashtable condition)
		{
			// Dates are plain concatenations of the combo texts, with no parsing or checks: year
			// text Y and quarter text Q give DateBegin "Y-Q-1" and DateEnd "Y-Q-31". Hashtable.Add
			// throws if a key is already present, so condition must not hold these keys yet.
			condition.Add("DateBegin",cmbYear.Text+"-"+cmbQuarter.Text+"-1");
			condition.Add("DateEnd",cmbYear.Text+"-"+cmbQuarter.Text+"-31");
		}
		
		private void MessageBoxShowError(string text)
		{
			MessageBox.Show(text,"错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
		}
		#endregion
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region//功能开始
		/// <summary>
		/// 翻页
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GoToPage(object sender, EventArgs e)
		{
			if(null==dgvEmail.Tag)return;
			Hashtable condition=new Hashtable();
			condition.Add("UserGroupNo",pnlUserGroup.Tag.ToString());
			condition.Add("CustomerNo",pnlCustomer.Tag.ToString());
			condition.Add("EmailSendEmpNo",btnSender.Tag.ToString());
			condition.Add("EmailReceiverEmpNo",btnReceiver.Tag.ToString());		//需要增加个状态，因为暂存箱需要查询其中的邮件，包含接收者才行
			condition.Add("State",ZConvert.ToInt(MailBoxState.Current, MailBoxState.Default, false));		//邮件的状态
			AddQuarter(condition);
			// Default target for a sender string other than the four commands: one page before the
			// label's page.
			int ToPage=ZFunc.ToInt(lblCurrentPage.Text)-1;
			//首页
			if(sender.Equals("firstPage")){
				ToPage=1;
				lblCurrentPage.Text="1";
			}
			//上一页
			if(sender.Equals("lastPage")){
				// Before the first page nothing happens.
				ToPage=ZFunc.ToInt(lblCurrentPage.Text)-1;
				if(ToPage<1){
					return;
				}
				lblCurrentPage.Text=(ToPage).ToString();
			}
			//下一页
			if(sender.Equals("nextPage")){
				// Past the last page nothing happens.
				ToPage=ZFunc.ToInt(lblCurrentPage.Text)+1;
				// Example: label "3" and allPages 3 give ToPage 4, so the method returns with
				// grid, label and links unchanged.
				if(ToPage>UCEmail.allPages){
					return;
				}
				lblCurrentPage.Text=(ToPage).ToString();
			}
			//末页
			if(sender.Equals("endPage")){
				// allPages is a double and the cast drops any fraction; a page count of 0 makes
				// ToPage 0 and the label "0".
				ToPage=(int)UCEmail.allPages;
				lblCurrentPage.Text=((int)UCEmail.allPages).ToString();
			}
			condition.Add("ToPage",ToPage);
			EmailResult emailResult = ZManager.EmailManager.GetEmails(condition);
			GridBinder.Bind(dgvEmail, emailResult.Data, 0);
			
			//设置一下按钮样式
			LllFirstPage.Enabled=true;
			// All four links are enabled first, so only the two checks below decide which ones end
			// up disabled.
			LllNextPage.Enabled=true;
			LllLastPage.Enabled=true;
			LllFinalPage.Enabled=true;
			// Page 1 may also be the last page: then all four are disabled.
			if(ZFunc.ToInt(lblCurrentPage.Text)==1){	  //如果是第一页
				LllFirstPage.Enabled=false;
				LllLastPage.Enabled=false;
			}
			if(ZFunc.ToInt(lblCurrentPage.Text)==(int)UCEmail.allPages){
				LllNextPage.Enabled=false;
				LllFinalPage.Enabled=false;
			}
		}
		/// <summary>
		/// 翻页（不设置按钮样式）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void TurnPage(object sender, EventArgs e)
		{
			// Builds the same query as GoToPage but never touches the links' enabled states; it
			// also returns at once while dgvEmail.Tag is null.
			if(null==dgvEmail.Tag)return;
				Hashtable condition=new Hashtable();
				condition.Add("UserGroupNo",pnlUserGroup.Tag.ToString());
				condition.Add("CustomerNo",pnlCustomer.Tag.ToString());
				condition.Add("EmailSendEmpNo",btnSender.Tag.ToString());
				condition.Add("EmailReceiverEmpNo",btnReceiver.Tag.ToString());
				condition.Add("State",ZConvert.ToInt(MailBoxState.Current, MailBoxState.Default, false));
				AddQuarter(condition);
				// Unlike GoToPage, ToPage starts at 0 here, so a sender string other than the four
				// commands asks for page 0.
				int ToPage=0;
				if(sender.Equals("firstPage")){
					ToPage=1;
					lblCurrentPage.Text="1";
				}
				if(sender.Equals("lastPage")){
					ToPage=ZFunc.ToInt(lblCurrentPage.Text)-1;
					lblCurrentPage.Text=(ToPage).ToString();
				}
				if(sender.Equals("nextPage")){
					ToPage=ZFunc.ToInt(lblCurrentPage.Text)+1;
					if(ToPage>UCEmail.allPages){
						return;
					}
					lblCurrentPage.Text=(ToPage).ToString();
				}
				if(sender.Equals("endPage")){
					ToPage=(int)UCEmail.allPages;
					lblCurrentPage.Text=((int)UCEmail.allPages).ToString();
				}
				condition.Add("ToPage",ToPage);
				EmailResult emailResult = ZManager.EmailManager.GetEmails(condition);
				GridBinder.Bind(dgvEmail, emailResult.Data, 0);
		}
		/// <summary>
		/// 加载功能页面
		/// </summary>
		private void LoadPage()
		{
			//日期控件
			DateHelper.InitCombo(cmbYear);
			DateHelper.InitCombo(cmbQuarter);
			double yearCount = DateTime.Today.Year - 1949;
			DateData dateData = ZManager.BusinessLogicManager.GetDateData(yearCount, 2, 2, "", "", "");
			//得到年份
			DataBinder.Bind(cmbYear, dateData.Years);
			// Walks from the end down to index 1 so removals do not shift items still to be
			// visited; index 0 is never checked. With current year Y, years below Y-2 are removed,
			// leaving Y-2 and later.
			for (int i = cmbYear.Items.Count - 1; i > 0; i--) {
				if (ZFunc.ToInt(cmbYear.Items[i].ToString()) <DateTime.Now.Year-2) {
					cmbYear.Items.Remove(cmbYear.Items[i]);
				}
			}
			//得到季度
			DataBinder.Bind(cmbQuarter, dateData.Quarters);
			cmbYear.SelectedValue = DateTime.Now.Year.ToString();
			cmbQuarter.SelectedIndex = DateHelper.GetQuarterIndex(DateTime.Now.Month);
			// A year must be selected by now, or SelectedItem.ToString() throws; the page count is
			// computed before the grid is bound.
			BindYear(cmbYear.SelectedItem.ToString());
			
			//加载树类型
			TreeNode mailTypeRoot=new TreeNode();
			tvMailType.Nodes.Clear();
			Hashtable condition=new Hashtable();
			condition.Add("UserGroupNo",pnlUserGroup.Tag.ToString());
			condition.Add("CustomerNo",pnlCustomer.Tag.ToString());
			condition.Add("EmailSendEmpNo","");
			// This query has no receiver, date or page keys and an empty sender; only its TreeData
			// is used.
			condition.Add("State",1);
			EmailResult emailResult = ZManager.EmailManager.GetEmails(condition);
			mailTypeRoot = (TreeNode)emailResult.TreeData;
			// The children of the returned root become top-level nodes of tvMailType; the root
			// itself is not shown.
			TreeNode[] mailTypeNodes = new TreeNode[mailTypeRoot.Nodes.Count];
			mailTypeRoot.Nodes.CopyTo(mailTypeNodes, 0);
			tvMailType.Nodes.AddRange(mailTypeNodes);
			//绑定数据，状态默认为正常
			dgvEmail.Tag=false;//调用串通过
			condition = new Hashtable();
			condition.Add("UserGroupNo",pnlUserGroup.Tag.ToString());
			condition.Add("CustomerNo",pnlCustomer.Tag.ToString());
			condition.Add("EmailSendEmpNo",btnSender.Tag.ToString());
			condition.Add("EmailReceiverEmpNo",btnReceiver.Tag.ToString());
			condition.Add("State",1);
			// Same date strings AddQuarter would build, written out inline.
			condition.Add("DateBegin",cmbYear.Text+"-"+cmbQuarter.Text+"-1");
			condition.Add("DateEnd",cmbYear.Text+"-"+cmbQuarter.Text+"-31");
			EmailResult pageEmailResult = ZManager.EmailManager.GetEmails(condition);
			EmailPage emailPage=pageEmailResult.PageResult as EmailPage;
			// The first page is bound through DataBinder from the EmailPage's data with no ToPage
			// key, while paging binds EmailResult.Data through GridBinder; lblCurrentPage is not
			// set here.
			DataBinder.Bind(ref dgvEmail,emailPage.Data);

		}
		#endregion

		#region 控件
		protected void DgvEmailCellClick(object sender, DataGridViewCellEventArgs e)
		{
			
		}
		
		protected void UCEmailLoad(object sender, EventArgs e)
		{
			
			btnSend.Select();//设置选中按钮
			btnSender.Text=LoginInfo.AllUidOfHQ;
			// Must be set before LoadPage, whose queries call btnSender.Tag.ToString().
			btnSender.Tag=LoginInfo.AUidOfHQ;//发送者所在的组号
			LoadPage();
		}
		//更改选择全部
		protected void CkbSelectAllCheckedChanged(object sender, EventArgs e)
		{
			// Column 0 holds each row's check box; LllDeleteSomeLinkClicked reads the same cells
			// to pick mails to delete.
			if(ckbSelectAll.Checked==true){
				for (int i = 0; i < dgvEmail.Rows.Count; i++) {
					dgvEmail.Rows[i].Cells[0].Value = true;
				}
			}else{
				for (int i = 0; i < dgvEmail.Rows.Count; i++) {
					dgvEmail.Rows[i].Cells[0].Value = false;
				}
			}
		}
		//删除邮件！！！
		protected void LllDeleteSomeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try {
				// The row count is taken before any deletion; the grid is rebound only after the
				// loop, so row indexes stay fixed while deleting.
				int rowsCount = dgvEmail.Rows.Count;
				int deletedCount = 0;
				//作为删除后刷新当前页的依据（如果当前页删除完了，则刷新上一页）
				int currentState = ZConvert.ToInt(MailBoxState.Current, MailBoxState.Default, false);
				for (int i = 0; i < rowsCount; i++) {
					if (ZConvert.ToBool(dgvEmail.Rows[i].Cells[0].Value, false)) {
						deletedCount++;
						//准备Hash
						Hashtable deleteCondition = new Hashtable();
						// Each row's Tag holds the mail number. There is one DeleteEmail call per
						// checked row, and an exception ends the loop with the earlier deletions
						// already done.
						deleteCondition.Add("EmailNo",dgvEmail.Rows[i].Tag.ToString().Trim());
						//删除邮件
						ZManager.EmailManager.DeleteEmail(deleteCondition);
					}
				}
				if(deletedCount>0){
					//刷新当前页，跳到上一页
					Hashtable condition=new Hashtable();
					condition.Add("UserGroupNo",pnlUserGroup.Tag.ToString());
					condition.Add("CustomerNo",pnlCustomer.Tag.ToString());
					condition.Add("EmailSendEmpNo",btnSender.Tag.ToString());
					condition.Add("EmailReceiverEmpNo",btnReceiver.Tag.ToString());
					condition.Add("State",currentState);
					AddQuarter(condition);
					int ToPage=ZFunc.ToInt(lblCurrentPage.Text);
					// The page stays unless every mail on it was deleted: then a page above 1 moves
					// back one page.
					if(ToPage>1 && deletedCount==rowsCount){
						//还有数据，跳转的上一页
						ToPage=ToPage-1;
					}
					// Example: on page 3 with 10 rows, all 10 checked gives page 2; with 4 of 10
					// checked it stays on page 3.
					lblCurrentPage.Text=(ToPage).ToString();
					condition.Add("ToPage",ToPage);
					EmailResult emailResult = ZManager.EmailManager.GetEmails(condition);
					GridBinder.Bind(dgvEmail, emailResult.Data,0);
					// allPages is refreshed from the same result, so later paging uses the new
					// count.
					UCEmail.allPages=((EmailPage)emailResult.PageResult).PageCount;
				}
				// The log entry is written even when no row was checked.
				OperationLog.Click("删除邮件", "邮件", 2);//记录日志

			} catch (Exception ex) {
				// An exception whose message is exactly "1062" is passed over with no message box;
				// any other is shown.
				if(!ex.Message.Equals("1062")){
					MessageBoxShowError("删除失败!"+ex.Message);
				}
			}
		}
		//跳转到上一页
		protected void LllLastPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Goes to the page before and updates the link states.
			GoToPage("lastPage",null);
		}
		
		protected void LllNextPageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Goes to the next page and updates the link states.
			GoToPage("nextPage",null);
		}
		//转到具体页面看邮件
		protected void DgvEmailCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			try{
				// ReadState 1 shows the mail directly. Any other value first sends UpdateReadState
				// with the row Tag as EmailNo and ReadState "1", then shows the mail.
				if(ZFunc.ToIntValue(dgvEmail.CurrentRow.Cells["ReadState"].Value,false)==1){
					//如果邮件是已读状态，则直接展示，否则改为已读状态
					EmailViewer.ShowEmail(e.RowIndex, e.ColumnIndex);
					OperationLog.Click("查看邮件", "邮件", 3);//记录日志
				}else{
					//更改为已读状态
					Hashtable readCondition=new Hashtable();
					readCondition.Add("EmailNo",dgvEmail.CurrentRow.Tag.ToString());
					readCondition.Add("ReadState","1");
					ZManager.EmailManager.UpdateReadState(readCondition);
					EmailViewer.ShowEmail(e.RowIndex, e.ColumnIndex);
					OperationLog.Click("查看邮件", "邮件", 3);//记录日志
				}
			}catch(Exception ex){
				MessageBoxShowError("查看邮件失败!"+ex.Message);
			}
		}
		
		private void BtnWriteClick(object sender, EventArgs e)
		{
			// Does nothing unless both Tags are set, the same Tags every mailbox query reads.
			if(pnlUserGroup.Tag!=null && null!=pnlCustomer.Tag){
				btnSend.Tag = "1";
				txtAccount.Text=LoginInfo.EmpName;
				btnSender.Text=LoginInfo.AllUidOfHQ;
				//隐藏状态栏
				pnlStatus.Visible = false;
				// Switches to the compose layout: status panel hidden, main panel filling the
				// control. BtnSaveEmailClick shows pnlStatus again and docks pnlMain to the
				// bottom.
				pnlMain.Dock = DockStyle.Fill;
				pnlTop.Dock = DockStyle.Top;
				pnlContent.Dock = DockStyle.Fill;
				
				pnlReply.Dock = DockStyle.None;					//撑满页面开启,回复按钮无法使用	
			}
			
		}
		//保存或发送写好的邮件，然后回到邮件列表
		private void BtnSaveEmailClick(object sender, EventArgs e)
		{
			EmailSendEntity email=new EmailSendEntity();
			// The account text, trimmed, is both the recipient address and the recipient name.
			email.Mailto=ZFunc.ToTrimString(txtAccount.Text,false);
			email.Toname=email.Mailto;
			email.Fromname=ZFunc.TrimEndChar(btnSender.Text,";");
			email.Title=txtRemark.Text;
			email.Content=txtContent.Text;
			// The mail is always saved first; if saving fails, the method stops before sending and
			// the compose view keeps its text.
			if(!new EmailSendService().AddEmail(email)){
				MessageBoxShowError("保存失败!");
				return;
			}
			// Only when the sender is btnSend is the saved mail also sent.
			if(sender==btnSend){
				string error=EmailSendService.SendMail(email);
				// A non-empty return is shown as the send error; the view still closes and the
				// mailbox is reloaded afterwards.
				if(error!=""){
					MessageBoxShowError("发送失败!"+error);
				}
			}
			txtRemark.Text="";
			txtContent.Text="";
			pnlStatus.Visible=true;
			pnlMain.Dock=DockStyle.Bottom;
			// Recounts pages and shows page 1.
			RefreshMailBox();
		}
		//绘制行号
		private void DgvEmailRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			GridBinder.DrawRowNumber(e.RowIndex, e);
		}
		private void TxtTextChanged(object sender, EventArgs e)
		{
			//如果备注或账户为空则禁用保存
			if(ZFunc.ToTrimString(txtAccount.Text,false)=="" || ZFunc.ToTrimString(txtRemark.Text,false)==""){
				btnSaveEmail.Enabled=false;
			}else{
				btnSaveEmail.Enabled=true;
			}
		}
		
		private void TvMailBoxMouseDown(object sender, MouseEventArgs e)
		{
			// Acts only when tvMailType.Tag holds a non-empty value. It then selects the mailbox
			// root, reloads page 1 and clears the Tag, so later mouse-downs do nothing until the
			// Tag is set again.
			if(tvMailType.Tag!=null && true==ZFunc.IsNotEmpty(tvMailType.Tag.ToString())){
				//选中根节点
				TreeNode rootNode = tvMailBox.Nodes[0];//得到节点
				// Nodes[0] exists once BindYear has run, which LoadPage does on load.
				tvMailBox.SelectedNode = rootNode;
				RefreshMailBox();
				tvMailType.Tag=null;
			}
		}
		#endregion
		#region 查看邮件
		private void MonthCalendarDateSelected(object sender, DateRangeEventArgs e)
		{
			//选择时间后消失
			DateSelector.ReferDate(grpDate);
		}
		#endregion
		
		//显示表情面板
		private void BtnFaceMouseEnter(object sender, MouseEventArgs e)
		{
			// The sender's Tag, not its name, decides: "LllBiaoQing" shows the face panel at a
			// fixed spot, and any other tag hides it. A non-GlassButton sender or a null Tag
			// throws.
			if("LllBiaoQing"==((GlassButton)sender).Tag.ToString()){
				pnlFace.Location=new System.Drawing.Point(540, 25);
				pnlFace.Visible = true;
				FacePanel.show(this.lblMailBoxTitle,EmailEdi.UCSendEditor.mHtml);
			}else{
				pnlFace.Visible = false;
			}
		}
		
		private void BtnQuickWriteClick(object sender, EventArgs e)
		{
			// Needs at least one row in table 2 of LoginInfo.LoginData, and only row 0 is read.
			// The sender's Tag picks one of four prepared texts for EmailWriter.Compose; an
			// unknown tag does nothing.
			if (LoginInfo.LoginData.Tables[2].Rows.Count > 0) {
				string sendEmpNo=ZFunc.TrimEndChar(btnSender.Text,";");//发送人
				if("LllYiJian"==((GlassButton)sender).Tag.ToString()){
					//一键撰写意见
					EmailWriter.Compose(sendEmpNo, DateHelper.GetNowText(), "我对", "我提供的服务执行的非常好，下次还会继续找你提供服务!," +
					                                LoginInfo.LoginData.Tables[2].Rows[0]["ENo"].ToString().Trim() +
					                                " ，" + LoginInfo.LoginData.Tables[2].Rows[0]["EmpName"].ToString().Trim() + "");
					
				}else if("LllKudos"==((GlassButton)sender).Tag.ToString()){
					//一键撰写表扬玩法
					EmailWriter.Compose(sendEmpNo, DateHelper.GetNowText(), "我对", "我提供的服务执行的非常好，下次还会继续找你提供服务!," +
					                                LoginInfo.LoginData.Tables[2].Rows[0]["ENo"].ToString().Trim() +
					                                " ，" + LoginInfo.LoginData.Tables[2].Rows[0]["EmpName"].ToString().Trim() + "");
				}else if("LllWork"==((GlassButton)sender).Tag.ToString()){
					//一键撰写催促工作
					EmailWriter.Compose(sendEmpNo, DateHelper.GetNowText(), "", "工作进展的情况怎么样?需要我提供什么帮助?，" +
					                                LoginInfo.LoginData.Tables[2].Rows[0]["ENo"].ToString().Trim() +
					                                " ，" + LoginInfo.LoginData.Tables[2].Rows[0]["EmpName"].ToString().Trim() + "");
				}else if("LlllxShow"==((GlassButton)sender).Tag.ToString()){
					//一件撰写客户问候语
					EmailWriter.Compose(sendEmpNo, DateHelper.GetNowText(), LoginInfo.LoginData.Tables[2].Rows[0]["CustName"].ToString().Trim() + "您好", "请问," +
					                                "" + DateHelper.GetNowText(), "");
				}
			} else {
				MessageBoxShowError("未查寻到登录员工信息,请联系相关人员!");
			}
			
		}
	}
}
