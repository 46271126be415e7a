namespace Com.TELMEBEX.Forms.Email
{
	partial class UCEmail
	{
		private System.Windows.Forms.Button btnWrite;

		private void InitializeComponent()
		{
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbYear = new System.Windows.Forms.ComboBox();
			this.cmbQuarter = new System.Windows.Forms.ComboBox();
			this.tvMailBox = new System.Windows.Forms.TreeView();
			this.tvMailType = new System.Windows.Forms.TreeView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnWrite = new System.Windows.Forms.Button();
			this.btnSend = new CSharpWin.ButtonEx();
			this.btnQuick = new Glass.GlassButton();
			this.lblMailBoxTitle = new System.Windows.Forms.Label();
			this.pnlStatus = new System.Windows.Forms.Panel();
			this.dgvEmail = new System.Windows.Forms.DataGridView();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ckbSelectAll = new System.Windows.Forms.CheckBox();
			this.LllDeleteSome = new System.Windows.Forms.LinkLabel();
			this.LllFirstPage = new System.Windows.Forms.LinkLabel();
			this.LllLastPage = new System.Windows.Forms.LinkLabel();
			this.lblCurrentPage = new System.Windows.Forms.Label();
			this.LllNextPage = new System.Windows.Forms.LinkLabel();
			this.LllFinalPage = new System.Windows.Forms.LinkLabel();
			this.lllRefresh = new System.Windows.Forms.LinkLabel();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlTop = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.txtAccount = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnSender = new CSharpWin.ButtonEx();
			this.label3 = new System.Windows.Forms.Label();
			this.btnReceiver = new CSharpWin.ButtonEx();
			this.label4 = new System.Windows.Forms.Label();
			this.txtRemark = new System.Windows.Forms.TextBox();
			this.btnSaveEmail = new CSharpWin.ButtonEx();
			this.pnlUserGroup = new System.Windows.Forms.Panel();
			this.pnlCustomer = new System.Windows.Forms.Panel();
			this.pnlContent = new System.Windows.Forms.Panel();
			this.pnlFace = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.txtContent = new System.Windows.Forms.TextBox();
			this.grpDate = new System.Windows.Forms.GroupBox();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.pnlReply = new System.Windows.Forms.Panel();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.pnlStatus.SuspendLayout();
			this.panel2.SuspendLayout();
			this.pnlMain.SuspendLayout();
			this.pnlTop.SuspendLayout();
			this.pnlContent.SuspendLayout();
			this.pnlFace.SuspendLayout();
			this.grpDate.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvEmail)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.tvMailType);
			this.splitContainer1.Panel1.Controls.Add(this.tvMailBox);
			this.splitContainer1.Panel1.Controls.Add(this.panel3);
			this.splitContainer1.Panel2.Controls.Add(this.pnlStatus);
			this.splitContainer1.Panel2.Controls.Add(this.pnlMain);
			this.splitContainer1.Panel2.Controls.Add(this.panel1);
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Size = new System.Drawing.Size(900, 600);
			this.splitContainer1.SplitterDistance = 200;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.label5);
			this.panel3.Controls.Add(this.cmbYear);
			this.panel3.Controls.Add(this.cmbQuarter);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(200, 60);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(5, 8);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 20);
			this.label5.Text = "时间:";
			// 
			// cmbYear
			// 
			this.cmbYear.Location = new System.Drawing.Point(50, 5);
			this.cmbYear.Name = "cmbYear";
			this.cmbYear.Size = new System.Drawing.Size(120, 20);
			// 
			// cmbQuarter
			// 
			this.cmbQuarter.Location = new System.Drawing.Point(50, 32);
			this.cmbQuarter.Name = "cmbQuarter";
			this.cmbQuarter.Size = new System.Drawing.Size(120, 20);
			// 
			// tvMailBox
			// 
			this.tvMailBox.Dock = System.Windows.Forms.DockStyle.Top;
			this.tvMailBox.Name = "tvMailBox";
			this.tvMailBox.Size = new System.Drawing.Size(200, 120);
			this.tvMailBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TvMailBoxMouseDown);
			// 
			// tvMailType
			// 
			this.tvMailType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvMailType.Name = "tvMailType";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnWrite);
			this.panel1.Controls.Add(this.btnSend);
			this.panel1.Controls.Add(this.btnQuick);
			this.panel1.Controls.Add(this.lblMailBoxTitle);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(696, 36);
			// 
			// btnWrite
			// 
			this.btnWrite.Location = new System.Drawing.Point(5, 5);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.Size = new System.Drawing.Size(80, 25);
			this.btnWrite.Text = "写邮件";
			this.btnWrite.Click += new System.EventHandler(this.BtnWriteClick);
			// 
			// btnSend
			// 
			this.btnSend.Location = new System.Drawing.Point(90, 5);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(80, 25);
			this.btnSend.Text = "发送";
			this.btnSend.Click += new System.EventHandler(this.BtnSaveEmailClick);
			// 
			// btnQuick
			// 
			this.btnQuick.Location = new System.Drawing.Point(175, 5);
			this.btnQuick.Name = "btnQuick";
			this.btnQuick.Size = new System.Drawing.Size(80, 25);
			this.btnQuick.Tag = "LllYiJian";
			this.btnQuick.Text = "一键撰写";
			this.btnQuick.Click += new System.EventHandler(this.BtnQuickWriteClick);
			// 
			// lblMailBoxTitle
			// 
			this.lblMailBoxTitle.AutoSize = true;
			this.lblMailBoxTitle.Location = new System.Drawing.Point(270, 10);
			this.lblMailBoxTitle.Name = "lblMailBoxTitle";
			this.lblMailBoxTitle.Text = "收件箱";
			// 
			// pnlStatus
			// 
			this.pnlStatus.Controls.Add(this.dgvEmail);
			this.pnlStatus.Controls.Add(this.panel2);
			this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlStatus.Name = "pnlStatus";
			// 
			// dgvEmail
			// 
			this.dgvEmail.AllowUserToAddRows = false;
			this.dgvEmail.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn());
			this.dgvEmail.Columns.Add("ReadState", "ReadState");
			this.dgvEmail.Columns["ReadState"].DataPropertyName = "ReadState";
			this.dgvEmail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvEmail.Name = "dgvEmail";
			this.dgvEmail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvEmailCellClick);
			this.dgvEmail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvEmailCellDoubleClick);
			this.dgvEmail.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvEmailRowPostPaint);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ckbSelectAll);
			this.panel2.Controls.Add(this.LllDeleteSome);
			this.panel2.Controls.Add(this.LllFirstPage);
			this.panel2.Controls.Add(this.LllLastPage);
			this.panel2.Controls.Add(this.lblCurrentPage);
			this.panel2.Controls.Add(this.LllNextPage);
			this.panel2.Controls.Add(this.LllFinalPage);
			this.panel2.Controls.Add(this.lllRefresh);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(696, 30);
			// 
			// ckbSelectAll
			// 
			this.ckbSelectAll.Location = new System.Drawing.Point(5, 5);
			this.ckbSelectAll.Name = "ckbSelectAll";
			this.ckbSelectAll.Size = new System.Drawing.Size(60, 22);
			this.ckbSelectAll.Text = "全选";
			this.ckbSelectAll.CheckedChanged += new System.EventHandler(this.CkbSelectAllCheckedChanged);
			// 
			// LllDeleteSome
			// 
			this.LllDeleteSome.AutoSize = true;
			this.LllDeleteSome.Location = new System.Drawing.Point(70, 9);
			this.LllDeleteSome.Name = "LllDeleteSome";
			this.LllDeleteSome.Text = "删除";
			this.LllDeleteSome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LllDeleteSomeLinkClicked);
			// 
			// LllFirstPage
			// 
			this.LllFirstPage.AutoSize = true;
			this.LllFirstPage.Location = new System.Drawing.Point(140, 9);
			this.LllFirstPage.Name = "LllFirstPage";
			this.LllFirstPage.Text = "首页";
			// 
			// LllLastPage
			// 
			this.LllLastPage.AutoSize = true;
			this.LllLastPage.Location = new System.Drawing.Point(190, 9);
			this.LllLastPage.Name = "LllLastPage";
			this.LllLastPage.Text = "上一页";
			this.LllLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LllLastPageLinkClicked);
			// 
			// lblCurrentPage
			// 
			this.lblCurrentPage.AutoSize = true;
			this.lblCurrentPage.Location = new System.Drawing.Point(250, 9);
			this.lblCurrentPage.Name = "lblCurrentPage";
			this.lblCurrentPage.Text = "1";
			// 
			// LllNextPage
			// 
			this.LllNextPage.AutoSize = true;
			this.LllNextPage.Location = new System.Drawing.Point(290, 9);
			this.LllNextPage.Name = "LllNextPage";
			this.LllNextPage.Text = "下一页";
			this.LllNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LllNextPageLinkClicked);
			// 
			// LllFinalPage
			// 
			this.LllFinalPage.AutoSize = true;
			this.LllFinalPage.Location = new System.Drawing.Point(350, 9);
			this.LllFinalPage.Name = "LllFinalPage";
			this.LllFinalPage.Text = "末页";
			// 
			// lllRefresh
			// 
			this.lllRefresh.AutoSize = true;
			this.lllRefresh.Location = new System.Drawing.Point(400, 9);
			this.lllRefresh.Name = "lllRefresh";
			this.lllRefresh.Text = "刷新";
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.pnlContent);
			this.pnlMain.Controls.Add(this.pnlTop);
			this.pnlMain.Controls.Add(this.pnlReply);
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(696, 310);
			// 
			// pnlTop
			// 
			this.pnlTop.Controls.Add(this.label1);
			this.pnlTop.Controls.Add(this.txtAccount);
			this.pnlTop.Controls.Add(this.label2);
			this.pnlTop.Controls.Add(this.btnSender);
			this.pnlTop.Controls.Add(this.label3);
			this.pnlTop.Controls.Add(this.btnReceiver);
			this.pnlTop.Controls.Add(this.label4);
			this.pnlTop.Controls.Add(this.txtRemark);
			this.pnlTop.Controls.Add(this.btnSaveEmail);
			this.pnlTop.Controls.Add(this.pnlUserGroup);
			this.pnlTop.Controls.Add(this.pnlCustomer);
			this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTop.Name = "pnlTop";
			this.pnlTop.Size = new System.Drawing.Size(696, 90);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(50, 20);
			this.label1.Text = "账号:";
			// 
			// txtAccount
			// 
			this.txtAccount.Location = new System.Drawing.Point(60, 5);
			this.txtAccount.Name = "txtAccount";
			this.txtAccount.Size = new System.Drawing.Size(150, 21);
			this.txtAccount.TextChanged += new System.EventHandler(this.TxtTextChanged);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(220, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(50, 20);
			this.label2.Text = "发件人:";
			// 
			// btnSender
			// 
			this.btnSender.Location = new System.Drawing.Point(275, 3);
			this.btnSender.Name = "btnSender";
			this.btnSender.Size = new System.Drawing.Size(180, 25);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(465, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(50, 20);
			this.label3.Text = "收件人:";
			// 
			// btnReceiver
			// 
			this.btnReceiver.Location = new System.Drawing.Point(520, 3);
			this.btnReceiver.Name = "btnReceiver";
			this.btnReceiver.Size = new System.Drawing.Size(170, 25);
			this.btnReceiver.Tag = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(5, 38);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(50, 20);
			this.label4.Text = "备注:";
			// 
			// txtRemark
			// 
			this.txtRemark.Location = new System.Drawing.Point(60, 35);
			this.txtRemark.Name = "txtRemark";
			this.txtRemark.Size = new System.Drawing.Size(395, 21);
			this.txtRemark.TextChanged += new System.EventHandler(this.TxtTextChanged);
			// 
			// btnSaveEmail
			// 
			this.btnSaveEmail.Enabled = false;
			this.btnSaveEmail.Location = new System.Drawing.Point(465, 33);
			this.btnSaveEmail.Name = "btnSaveEmail";
			this.btnSaveEmail.Size = new System.Drawing.Size(80, 25);
			this.btnSaveEmail.Text = "保存";
			this.btnSaveEmail.Click += new System.EventHandler(this.BtnSaveEmailClick);
			// 
			// pnlUserGroup
			// 
			this.pnlUserGroup.Location = new System.Drawing.Point(60, 62);
			this.pnlUserGroup.Name = "pnlUserGroup";
			this.pnlUserGroup.Size = new System.Drawing.Size(190, 22);
			this.pnlUserGroup.Tag = "";
			// 
			// pnlCustomer
			// 
			this.pnlCustomer.Location = new System.Drawing.Point(265, 62);
			this.pnlCustomer.Name = "pnlCustomer";
			this.pnlCustomer.Size = new System.Drawing.Size(190, 22);
			this.pnlCustomer.Tag = "";
			// 
			// pnlContent
			// 
			this.pnlContent.Controls.Add(this.pnlFace);
			this.pnlContent.Controls.Add(this.txtContent);
			this.pnlContent.Controls.Add(this.grpDate);
			this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlContent.Name = "pnlContent";
			// 
			// pnlFace
			// 
			this.pnlFace.Controls.Add(this.label6);
			this.pnlFace.Location = new System.Drawing.Point(540, 25);
			this.pnlFace.Name = "pnlFace";
			this.pnlFace.Size = new System.Drawing.Size(150, 80);
			this.pnlFace.Visible = false;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(5, 5);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 20);
			this.label6.Text = "表情";
			// 
			// txtContent
			// 
			this.txtContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtContent.Multiline = true;
			this.txtContent.Name = "txtContent";
			// 
			// grpDate
			// 
			this.grpDate.Controls.Add(this.monthCalendar1);
			this.grpDate.Dock = System.Windows.Forms.DockStyle.Right;
			this.grpDate.Name = "grpDate";
			this.grpDate.Size = new System.Drawing.Size(240, 140);
			this.grpDate.Text = "日期";
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Location = new System.Drawing.Point(6, 18);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendarDateSelected);
			// 
			// pnlReply
			// 
			this.pnlReply.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlReply.Name = "pnlReply";
			this.pnlReply.Size = new System.Drawing.Size(696, 30);
			// 
			// UCEmail
			// 
			this.Controls.Add(this.splitContainer1);
			this.Name = "UCEmail";
			this.Size = new System.Drawing.Size(900, 600);
			this.Load += new System.EventHandler(this.UCEmailLoad);
			((System.ComponentModel.ISupportInitialize)(this.dgvEmail)).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlStatus.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.pnlMain.ResumeLayout(false);
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlContent.ResumeLayout(false);
			this.pnlContent.PerformLayout();
			this.pnlFace.ResumeLayout(false);
			this.grpDate.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
