namespace Com.TELMEBEX.Forms.Notice
{
	partial class UCNotice
	{
		private System.Windows.Forms.Timer flushTimerSignIn;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnDelete;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.noticeTimer = new System.Windows.Forms.Timer(this.components);
			this.flushTimerSignIn = new System.Windows.Forms.Timer(this.components);
			this.SelectBegDTimepanel = new System.Windows.Forms.Panel();
			this.monthCalendar = new System.Windows.Forms.MonthCalendar();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblProxyTo = new System.Windows.Forms.Label();
			this.PeriodOfReceiptLbl = new System.Windows.Forms.Label();
			this.ReceiptPLanLkl = new System.Windows.Forms.LinkLabel();
			this.contractPlanLkl = new System.Windows.Forms.LinkLabel();
			this.FollowPlanLkl = new System.Windows.Forms.LinkLabel();
			this.isRead = new System.Windows.Forms.CheckBox();
			this.dTimeBegPicker = new System.Windows.Forms.DateTimePicker();
			this.dTimeEndPicker = new System.Windows.Forms.DateTimePicker();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.btnDBS = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.tabControl2 = new CSharpWin.TabControlEx();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.dgvNotice = new System.Windows.Forms.DataGridView();
			this.SelectBegDTimepanel.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNotice)).BeginInit();
			this.SuspendLayout();
			// 
			// noticeTimer
			// 
			this.noticeTimer.Enabled = true;
			this.noticeTimer.Interval = 60000;
			this.noticeTimer.Tick += new System.EventHandler(this.NoticeTimerTick);
			// 
			// flushTimerSignIn
			// 
			this.flushTimerSignIn.Enabled = true;
			this.flushTimerSignIn.Interval = 60000;
			this.flushTimerSignIn.Tick += new System.EventHandler(this.FlushTimerSignInTimeout);
			// 
			// SelectBegDTimepanel
			// 
			this.SelectBegDTimepanel.Controls.Add(this.monthCalendar);
			this.SelectBegDTimepanel.Location = new System.Drawing.Point(160, 62);
			this.SelectBegDTimepanel.Name = "SelectBegDTimepanel";
			this.SelectBegDTimepanel.Size = new System.Drawing.Size(230, 165);
			this.SelectBegDTimepanel.Visible = false;
			// 
			// monthCalendar
			// 
			this.monthCalendar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.monthCalendar.Name = "monthCalendar";
			this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendarDateChanged);
			this.monthCalendar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonthCalendarMouseDown);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.lblProxyTo);
			this.panel1.Controls.Add(this.PeriodOfReceiptLbl);
			this.panel1.Controls.Add(this.ReceiptPLanLkl);
			this.panel1.Controls.Add(this.contractPlanLkl);
			this.panel1.Controls.Add(this.FollowPlanLkl);
			this.panel1.Controls.Add(this.isRead);
			this.panel1.Controls.Add(this.dTimeBegPicker);
			this.panel1.Controls.Add(this.dTimeEndPicker);
			this.panel1.Controls.Add(this.label13);
			this.panel1.Controls.Add(this.label12);
			this.panel1.Controls.Add(this.btnDBS);
			this.panel1.Controls.Add(this.label9);
			this.panel1.Controls.Add(this.textBox1);
			this.panel1.Controls.Add(this.button1);
			this.panel1.Controls.Add(this.btnAdd);
			this.panel1.Controls.Add(this.btnDelete);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(900, 62);
			// 
			// lblProxyTo
			// 
			this.lblProxyTo.AutoSize = true;
			this.lblProxyTo.Location = new System.Drawing.Point(10, 10);
			this.lblProxyTo.Name = "lblProxyTo";
			// 
			// PeriodOfReceiptLbl
			// 
			this.PeriodOfReceiptLbl.AutoSize = true;
			this.PeriodOfReceiptLbl.Location = new System.Drawing.Point(160, 10);
			this.PeriodOfReceiptLbl.Name = "PeriodOfReceiptLbl";
			// 
			// ReceiptPLanLkl
			// 
			this.ReceiptPLanLkl.AutoSize = true;
			this.ReceiptPLanLkl.Location = new System.Drawing.Point(480, 10);
			this.ReceiptPLanLkl.Name = "ReceiptPLanLkl";
			// 
			// contractPlanLkl
			// 
			this.contractPlanLkl.AutoSize = true;
			this.contractPlanLkl.Location = new System.Drawing.Point(600, 10);
			this.contractPlanLkl.Name = "contractPlanLkl";
			// 
			// FollowPlanLkl
			// 
			this.FollowPlanLkl.AutoSize = true;
			this.FollowPlanLkl.Location = new System.Drawing.Point(720, 10);
			this.FollowPlanLkl.Name = "FollowPlanLkl";
			// 
			// isRead
			// 
			this.isRead.Location = new System.Drawing.Point(10, 33);
			this.isRead.Name = "isRead";
			this.isRead.Size = new System.Drawing.Size(140, 22);
			this.isRead.Text = "已读";
			this.isRead.CheckedChanged += new System.EventHandler(this.IsReadCheckedChanged);
			// 
			// dTimeBegPicker
			// 
			this.dTimeBegPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dTimeBegPicker.Location = new System.Drawing.Point(160, 33);
			this.dTimeBegPicker.Name = "dTimeBegPicker";
			this.dTimeBegPicker.Size = new System.Drawing.Size(110, 21);
			this.dTimeBegPicker.GotFocus += new System.EventHandler(this.DTimeBegPickerGotFocus);
			// 
			// dTimeEndPicker
			// 
			this.dTimeEndPicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dTimeEndPicker.Location = new System.Drawing.Point(280, 33);
			this.dTimeEndPicker.Name = "dTimeEndPicker";
			this.dTimeEndPicker.Size = new System.Drawing.Size(110, 21);
			this.dTimeEndPicker.GotFocus += new System.EventHandler(this.DTimeEndPickerGotFocus);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label13.Location = new System.Drawing.Point(400, 37);
			this.label13.Name = "label13";
			this.label13.Text = "今天";
			this.label13.Click += new System.EventHandler(this.Label13Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(450, 37);
			this.label12.Name = "label12";
			// 
			// btnDBS
			// 
			this.btnDBS.Location = new System.Drawing.Point(560, 32);
			this.btnDBS.Name = "btnDBS";
			this.btnDBS.Size = new System.Drawing.Size(75, 25);
			this.btnDBS.Text = "DBS";
			this.btnDBS.Click += new System.EventHandler(this.BtnDBS);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(650, 37);
			this.label9.Name = "label9";
			this.label9.Text = "下一页";
			this.label9.Cursor = System.Windows.Forms.Cursors.Hand;
			this.label9.Click += new System.EventHandler(this.Label9Click);
			// 
			// textBox1 (keyword), button1 (query)
			// 
			this.textBox1.Location = new System.Drawing.Point(400, 6);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(150, 21);
			this.button1.Location = new System.Drawing.Point(560, 4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 25);
			this.button1.Text = "查询";
			this.button1.Click += new System.EventHandler(this.BtnSubmitClick);
			// 
			// btnAdd, btnDelete
			// 
			this.btnAdd.Location = new System.Drawing.Point(760, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(60, 25);
			this.btnAdd.Text = "新增";
			this.btnAdd.Click += new System.EventHandler(this.BtnAddClick);
			this.btnDelete.Location = new System.Drawing.Point(825, 4);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(60, 25);
			this.btnDelete.Text = "删除";
			this.btnDelete.Click += new System.EventHandler(this.BtnDeleteClick);
			// 
			// tabControl2
			// 
			this.tabControl2.Controls.Add(this.tabPage1);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.TabIndexChanged += new System.EventHandler(this.tabControlEx2TabIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.dgvNotice);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Text = "通告";
			// 
			// dgvNotice
			// 
			this.dgvNotice.AllowUserToAddRows = false;
			this.dgvNotice.Columns.Add("uuid", "uuid");
			this.dgvNotice.Columns.Add("tid", "tid");
			this.dgvNotice.Columns.Add("recordtype", "recordtype");
			this.dgvNotice.Columns.Add("title", "标题");
			this.dgvNotice.Columns.Add("statetext", "状态");
			this.dgvNotice.Columns.Add("begdate", "日期");
			this.dgvNotice.Columns.Add("content", "内容");
			this.dgvNotice.Columns.Add(new System.Windows.Forms.DataGridViewCheckBoxColumn { Name = "check", HeaderText = "选择", Width = 40 });
			this.dgvNotice.Columns["uuid"].DataPropertyName = "uuid";
			this.dgvNotice.Columns["tid"].DataPropertyName = "tid";
			this.dgvNotice.Columns["recordtype"].DataPropertyName = "recordtype";
			this.dgvNotice.Columns["title"].DataPropertyName = "Title";
			this.dgvNotice.Columns["statetext"].DataPropertyName = "statetext";
			this.dgvNotice.Columns["begdate"].DataPropertyName = "Begdate";
			this.dgvNotice.Columns["content"].DataPropertyName = "Noticecontent";
			this.dgvNotice.Columns["content"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvNotice.Columns["uuid"].Visible = false;
			this.dgvNotice.Columns["tid"].Visible = false;
			this.dgvNotice.Columns["recordtype"].Visible = false;
			this.dgvNotice.AutoGenerateColumns = false;
			this.dgvNotice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvNotice.Name = "dgvNotice";
			foreach (System.Windows.Forms.DataGridViewColumn column in this.dgvNotice.Columns)
			{
				column.ReadOnly = column.Name != "check";
			}
			this.dgvNotice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvNotice.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvNoticeCellClick);
			this.dgvNotice.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvNoticeCellDoubleClick);
			this.dgvNotice.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.setNoticeTxtState);
			this.dgvNotice.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvNoticeRowPostPaint);
			this.dgvNotice.SelectionChanged += new System.EventHandler(this.DgvNoticeSelectionChanged);
			this.dgvNotice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DgvNoticeMouseDown);
			this.dgvNotice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DgvNoticeMouseUp);
			// 
			// UCNotice
			// 
			this.Controls.Add(this.SelectBegDTimepanel);
			this.Controls.Add(this.tabControl2);
			this.Controls.Add(this.panel1);
			this.Name = "UCNotice";
			this.Size = new System.Drawing.Size(900, 600);
			this.Load += new System.EventHandler(this.UCNoticeLoad);
			this.VisibleChanged += new System.EventHandler(this.UCNoticeVisibleChanged);
			this.SelectBegDTimepanel.ResumeLayout(false);
			this.SelectBegDTimepanel.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvNotice)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
