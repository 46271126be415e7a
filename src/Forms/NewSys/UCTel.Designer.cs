namespace Com.TELMEBEX.Forms.NewSys
{
    partial class UCTel
    {
        private System.Windows.Forms.DateTimePicker dtpTime;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlSelect = new System.Windows.Forms.Panel();
            this.lblLinkman = new System.Windows.Forms.Label();
            this.txtLinkman = new System.Windows.Forms.TextBox();
            this.lblMobile = new System.Windows.Forms.Label();
            this.txtMobile = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbChannelArea = new System.Windows.Forms.ComboBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblOpenClass = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.dtpTime = new System.Windows.Forms.DateTimePicker();
            this.btTestNode = new System.Windows.Forms.Button();
            this.ucNewPanel7 = new System.Windows.Forms.Panel();
            this.CBDelete = new System.Windows.Forms.CheckBox();
            this.lllDeleteSome = new System.Windows.Forms.LinkLabel();
            this.ucNewPanel4 = new System.Windows.Forms.Panel();
            this.dataGridViewSelect = new System.Windows.Forms.DataGridView();
            this.panelPage = new System.Windows.Forms.Panel();
            this.lnkFirstPage = new System.Windows.Forms.LinkLabel();
            this.lnkBottomPage = new System.Windows.Forms.LinkLabel();
            this.lblCurrentPage = new System.Windows.Forms.Label();
            this.lllNextPage = new System.Windows.Forms.LinkLabel();
            this.lllLastPage = new System.Windows.Forms.LinkLabel();
            this.lblPageRange = new System.Windows.Forms.Label();
            this.lblPageInfo = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.pnlSelect.SuspendLayout();
            this.ucNewPanel7.SuspendLayout();
            this.ucNewPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelect)).BeginInit();
            this.panelPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSelect
            // 
            this.lblLinkman.Location = new System.Drawing.Point(8, 11);
            this.lblLinkman.Size = new System.Drawing.Size(50, 20);
            this.lblLinkman.Text = "联系人:";
            this.txtLinkman.Location = new System.Drawing.Point(60, 8);
            this.txtLinkman.Size = new System.Drawing.Size(100, 21);
            this.lblMobile.Location = new System.Drawing.Point(170, 11);
            this.lblMobile.Size = new System.Drawing.Size(40, 20);
            this.lblMobile.Text = "手机:";
            this.txtMobile.Location = new System.Drawing.Point(212, 8);
            this.txtMobile.Size = new System.Drawing.Size(100, 21);
            this.label27.Location = new System.Drawing.Point(322, 11);
            this.label27.Size = new System.Drawing.Size(60, 20);
            this.label27.Text = "渠道区域:";
            this.cbChannelArea.Location = new System.Drawing.Point(384, 8);
            this.cbChannelArea.Size = new System.Drawing.Size(100, 20);
            this.cbChannelArea.SelectedIndexChanged += new System.EventHandler(this.CbChannelAreaSelectedIndexChanged);
            this.textBox5.Location = new System.Drawing.Point(490, 8);
            this.textBox5.Size = new System.Drawing.Size(80, 21);
            this.label7.Location = new System.Drawing.Point(580, 11);
            this.label7.Size = new System.Drawing.Size(50, 20);
            this.label7.Text = "关键字:";
            this.txtKeyword.Location = new System.Drawing.Point(632, 8);
            this.txtKeyword.Size = new System.Drawing.Size(120, 21);
            this.btnSearch.Location = new System.Drawing.Point(760, 6);
            this.btnSearch.Size = new System.Drawing.Size(70, 25);
            this.btnSearch.Text = "查询";
            this.lblOpenClass.Location = new System.Drawing.Point(8, 41);
            this.lblOpenClass.Size = new System.Drawing.Size(60, 20);
            this.lblOpenClass.Text = "开通类别:";
            this.comboBox3.Location = new System.Drawing.Point(70, 38);
            this.comboBox3.Size = new System.Drawing.Size(100, 20);
            this.label2.Location = new System.Drawing.Point(180, 41);
            this.label2.Size = new System.Drawing.Size(40, 20);
            this.label2.Text = "类型:";
            this.comboBox1.Location = new System.Drawing.Point(222, 38);
            this.comboBox1.Size = new System.Drawing.Size(100, 20);
            this.dtpTime.Location = new System.Drawing.Point(332, 38);
            this.dtpTime.Size = new System.Drawing.Size(130, 21);
            this.dtpTime.Enter += new System.EventHandler(this.DtpTimeEnter);
            this.btTestNode.Location = new System.Drawing.Point(472, 36);
            this.btTestNode.Size = new System.Drawing.Size(70, 25);
            this.btTestNode.Text = "测试";
            this.pnlSelect.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblLinkman, this.txtLinkman, this.lblMobile, this.txtMobile, this.label27, this.cbChannelArea,
                this.textBox5, this.label7, this.txtKeyword, this.btnSearch, this.lblOpenClass, this.comboBox3,
                this.label2, this.comboBox1, this.dtpTime, this.btTestNode});
            this.pnlSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(840, 68);
            // 
            // ucNewPanel7
            // 
            this.CBDelete.Location = new System.Drawing.Point(8, 5);
            this.CBDelete.Size = new System.Drawing.Size(60, 20);
            this.CBDelete.Text = "全选";
            this.CBDelete.CheckedChanged += new System.EventHandler(this.CheckBox1CheckedChanged);
            this.lllDeleteSome.Location = new System.Drawing.Point(76, 8);
            this.lllDeleteSome.Size = new System.Drawing.Size(80, 20);
            this.lllDeleteSome.Text = "删除所选";
            this.lllDeleteSome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LllDeleteSomeLinkClicked);
            this.ucNewPanel7.Controls.Add(this.CBDelete);
            this.ucNewPanel7.Controls.Add(this.lllDeleteSome);
            this.ucNewPanel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucNewPanel7.Name = "ucNewPanel7";
            this.ucNewPanel7.Size = new System.Drawing.Size(840, 30);
            // 
            // ucNewPanel4
            // 
            this.dataGridViewSelect.AllowUserToAddRows = false;
            this.dataGridViewSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSelect.Name = "dataGridViewSelect";
            this.dataGridViewSelect.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvNewCellContentClick);
            this.dataGridViewSelect.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvNewRowPostPaint);
            this.ucNewPanel4.Controls.Add(this.dataGridViewSelect);
            this.ucNewPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucNewPanel4.Name = "ucNewPanel4";
            // 
            // panelPage
            // 
            this.lnkFirstPage.Location = new System.Drawing.Point(8, 8);
            this.lnkFirstPage.Size = new System.Drawing.Size(40, 20);
            this.lnkFirstPage.Text = "首页";
            this.lnkFirstPage.Click += new System.EventHandler(this.LnkFirstPageClick);
            this.lnkBottomPage.Location = new System.Drawing.Point(52, 8);
            this.lnkBottomPage.Size = new System.Drawing.Size(50, 20);
            this.lnkBottomPage.Text = "上一页";
            this.lnkBottomPage.Click += new System.EventHandler(this.LnkBottomPageClick);
            this.lblCurrentPage.Location = new System.Drawing.Point(106, 8);
            this.lblCurrentPage.Size = new System.Drawing.Size(30, 20);
            this.lblCurrentPage.Text = "1";
            this.lllNextPage.Location = new System.Drawing.Point(140, 8);
            this.lllNextPage.Size = new System.Drawing.Size(50, 20);
            this.lllNextPage.Text = "下一页";
            this.lllNextPage.Click += new System.EventHandler(this.LllNextPageClick);
            this.lllLastPage.Location = new System.Drawing.Point(194, 8);
            this.lllLastPage.Size = new System.Drawing.Size(40, 20);
            this.lllLastPage.Text = "末页";
            this.lllLastPage.Click += new System.EventHandler(this.LllLastPageClick);
            this.lblPageRange.Location = new System.Drawing.Point(244, 8);
            this.lblPageRange.Size = new System.Drawing.Size(80, 20);
            this.lblPageRange.Text = "1-20";
            this.lblPageInfo.Location = new System.Drawing.Point(330, 8);
            this.lblPageInfo.Size = new System.Drawing.Size(120, 20);
            this.panelPage.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lnkFirstPage, this.lnkBottomPage, this.lblCurrentPage, this.lllNextPage, this.lllLastPage,
                this.lblPageRange, this.lblPageInfo});
            this.panelPage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPage.Name = "panelPage";
            this.panelPage.Size = new System.Drawing.Size(840, 32);
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Location = new System.Drawing.Point(332, 62);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.Visible = false;
            // 
            // UCTel
            // 
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.ucNewPanel4);
            this.Controls.Add(this.panelPage);
            this.Controls.Add(this.ucNewPanel7);
            this.Controls.Add(this.pnlSelect);
            this.Name = "UCTel";
            this.Size = new System.Drawing.Size(840, 500);
            this.Load += new System.EventHandler(this.UCNewLoad);
            this.pnlSelect.ResumeLayout(false);
            this.pnlSelect.PerformLayout();
            this.ucNewPanel7.ResumeLayout(false);
            this.ucNewPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSelect)).EndInit();
            this.panelPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
