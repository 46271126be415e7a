namespace Com.TELMEBEX.Forms.SeeCustomer
{
	partial class FormSeeCustomer
	{
		private void InitializeComponent()
		{
			this.panelMain = new System.Windows.Forms.Panel();
			this.groupBoxResult = new System.Windows.Forms.GroupBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.lblCustomerType = new System.Windows.Forms.Label();
			this.lblCount = new System.Windows.Forms.Label();
			this.txtCount = new System.Windows.Forms.TextBox();
			this.chkAll = new System.Windows.Forms.CheckBox();
			this.groupBoxAllot = new System.Windows.Forms.GroupBox();
			this.lblBeginDate = new System.Windows.Forms.Label();
			this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
			this.lblStaff = new System.Windows.Forms.Label();
			this.cboUser = new System.Windows.Forms.ComboBox();
			this.lblRemark = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.btnAllot = new System.Windows.Forms.Button();
			this.groupBoxNotice = new System.Windows.Forms.GroupBox();
			this.cboNoticeUser = new System.Windows.Forms.ComboBox();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelMain.SuspendLayout();
			this.groupBoxResult.SuspendLayout();
			this.groupBoxAllot.SuspendLayout();
			this.groupBoxNotice.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.groupBoxResult);
			this.panelMain.Controls.Add(this.groupBoxAllot);
			this.panelMain.Controls.Add(this.groupBoxNotice);
			this.panelMain.Controls.Add(this.btnCancel);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Name = "panelMain";
			// 
			// groupBoxResult
			// 
			this.groupBoxResult.Controls.Add(this.lblUserName);
			this.groupBoxResult.Controls.Add(this.txtUserName);
			this.groupBoxResult.Controls.Add(this.lblCustomerType);
			this.groupBoxResult.Controls.Add(this.lblCount);
			this.groupBoxResult.Controls.Add(this.txtCount);
			this.groupBoxResult.Controls.Add(this.chkAll);
			this.groupBoxResult.Location = new System.Drawing.Point(10, 10);
			this.groupBoxResult.Name = "groupBoxResult";
			this.groupBoxResult.Size = new System.Drawing.Size(430, 85);
			this.groupBoxResult.Text = "客户档案搜索结果";
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(10, 25);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(60, 20);
			this.lblUserName.Text = "员工:";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(75, 22);
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.ReadOnly = true;
			this.txtUserName.Size = new System.Drawing.Size(140, 21);
			// 
			// lblCustomerType
			// 
			this.lblCustomerType.Location = new System.Drawing.Point(230, 25);
			this.lblCustomerType.Name = "lblCustomerType";
			this.lblCustomerType.Size = new System.Drawing.Size(185, 20);
			// 
			// lblCount
			// 
			this.lblCount.Location = new System.Drawing.Point(10, 55);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(60, 20);
			this.lblCount.Text = "户数:";
			// 
			// txtCount
			// 
			this.txtCount.Location = new System.Drawing.Point(75, 52);
			this.txtCount.Name = "txtCount";
			this.txtCount.Size = new System.Drawing.Size(140, 21);
			this.txtCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCountKeyDown);
			// 
			// chkAll
			// 
			this.chkAll.Location = new System.Drawing.Point(230, 52);
			this.chkAll.Name = "chkAll";
			this.chkAll.Size = new System.Drawing.Size(100, 22);
			this.chkAll.Text = "全部客户";
			this.chkAll.CheckedChanged += new System.EventHandler(this.ChkAllCheckedChanged);
			// 
			// groupBoxAllot
			// 
			this.groupBoxAllot.Controls.Add(this.lblBeginDate);
			this.groupBoxAllot.Controls.Add(this.dtpBeginDate);
			this.groupBoxAllot.Controls.Add(this.lblEndDate);
			this.groupBoxAllot.Controls.Add(this.dtpEndDate);
			this.groupBoxAllot.Controls.Add(this.lblStaff);
			this.groupBoxAllot.Controls.Add(this.cboUser);
			this.groupBoxAllot.Controls.Add(this.lblRemark);
			this.groupBoxAllot.Controls.Add(this.txtRemark);
			this.groupBoxAllot.Controls.Add(this.btnAllot);
			this.groupBoxAllot.Location = new System.Drawing.Point(10, 100);
			this.groupBoxAllot.Name = "groupBoxAllot";
			this.groupBoxAllot.Size = new System.Drawing.Size(430, 145);
			this.groupBoxAllot.Text = "分配";
			// 
			// lblBeginDate
			// 
			this.lblBeginDate.Location = new System.Drawing.Point(10, 25);
			this.lblBeginDate.Name = "lblBeginDate";
			this.lblBeginDate.Size = new System.Drawing.Size(60, 20);
			this.lblBeginDate.Text = "开始日期:";
			// 
			// dtpBeginDate
			// 
			this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpBeginDate.Location = new System.Drawing.Point(75, 22);
			this.dtpBeginDate.Name = "dtpBeginDate";
			this.dtpBeginDate.Size = new System.Drawing.Size(120, 21);
			this.dtpBeginDate.ValueChanged += new System.EventHandler(this.DtpBeginDateValueChanged);
			// 
			// lblEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(210, 25);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(60, 20);
			this.lblEndDate.Text = "结束日期:";
			// 
			// dtpEndDate
			// 
			this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEndDate.Location = new System.Drawing.Point(275, 22);
			this.dtpEndDate.Name = "dtpEndDate";
			this.dtpEndDate.Size = new System.Drawing.Size(120, 21);
			this.dtpEndDate.ValueChanged += new System.EventHandler(this.DtpEndDateValueChanged);
			// 
			// lblStaff
			// 
			this.lblStaff.Location = new System.Drawing.Point(10, 55);
			this.lblStaff.Name = "lblStaff";
			this.lblStaff.Size = new System.Drawing.Size(60, 20);
			this.lblStaff.Text = "分配给:";
			// 
			// cboUser
			// 
			this.cboUser.Location = new System.Drawing.Point(75, 52);
			this.cboUser.Name = "cboUser";
			this.cboUser.Size = new System.Drawing.Size(120, 20);
			this.cboUser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CboUserKeyDown);
			// 
			// lblRemark
			// 
			this.lblRemark.Location = new System.Drawing.Point(10, 85);
			this.lblRemark.Name = "lblRemark";
			this.lblRemark.Size = new System.Drawing.Size(60, 20);
			this.lblRemark.Text = "备注:";
			// 
			// txtRemark
			// 
			this.txtRemark.Location = new System.Drawing.Point(75, 82);
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(320, 21);
			this.txtRemark.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtRemarkKeyDown);
			// 
			// btnAllot
			// 
			this.btnAllot.Location = new System.Drawing.Point(320, 110);
			this.btnAllot.Name = "btnAllot";
			this.btnAllot.Size = new System.Drawing.Size(75, 25);
			this.btnAllot.Text = "分配";
			this.btnAllot.Click += new System.EventHandler(this.BtnAllotClick);
			// 
			// groupBoxNotice
			// 
			this.groupBoxNotice.Controls.Add(this.cboNoticeUser);
			this.groupBoxNotice.Controls.Add(this.btnSubmit);
			this.groupBoxNotice.Location = new System.Drawing.Point(10, 250);
			this.groupBoxNotice.Name = "groupBoxNotice";
			this.groupBoxNotice.Size = new System.Drawing.Size(430, 60);
			this.groupBoxNotice.Text = "通知";
			// 
			// cboNoticeUser
			// 
			this.cboNoticeUser.Location = new System.Drawing.Point(10, 25);
			this.cboNoticeUser.Name = "cboNoticeUser";
			this.cboNoticeUser.Size = new System.Drawing.Size(185, 20);
			// 
			// btnSubmit
			// 
			this.btnSubmit.Location = new System.Drawing.Point(320, 22);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(75, 25);
			this.btnSubmit.Text = "提交";
			this.btnSubmit.Click += new System.EventHandler(this.BtnSubmitClick);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(365, 318);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.Text = "取消";
			this.btnCancel.Click += new System.EventHandler(this.BtnCancelClick);
			// 
			// FormSeeCustomer
			// 
			this.ClientSize = new System.Drawing.Size(450, 352);
			this.Controls.Add(this.panelMain);
			this.Name = "FormSeeCustomer";
			this.Text = "查看客户";
			this.Load += new System.EventHandler(this.FormSeeCustomerLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSeeCustomerFormClosed);
			this.panelMain.ResumeLayout(false);
			this.groupBoxResult.ResumeLayout(false);
			this.groupBoxResult.PerformLayout();
			this.groupBoxAllot.ResumeLayout(false);
			this.groupBoxAllot.PerformLayout();
			this.groupBoxNotice.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
