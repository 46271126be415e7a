namespace Com.TELMEBEX.Forms.MySpace
{
	partial class FormAllPro
	{
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtTime = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbGroup = new System.Windows.Forms.ComboBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
			this.panel_middle = new System.Windows.Forms.Panel();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.dgvGroupTotal = new System.Windows.Forms.DataGridView();
			this.lblGroupInfo = new System.Windows.Forms.Label();
			this.lblGroupSum = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.dgvPersonPlan = new System.Windows.Forms.DataGridView();
			this.lblPersonInfo = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.dgvPersonPlanDetail = new System.Windows.Forms.DataGridView();
			this.lblPersonPlanSum = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dgvPersonCreated = new System.Windows.Forms.DataGridView();
			this.txtPersonTotal = new System.Windows.Forms.TextBox();
			this.lblPersonCreatedSum = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dgvPersonDone = new System.Windows.Forms.DataGridView();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dgvPersonPending = new System.Windows.Forms.DataGridView();
			this.lblOtherInfo = new System.Windows.Forms.Label();
			this.lblOtherDetail = new System.Windows.Forms.Label();
			this.panel_middle.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvGroupTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonPlan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonPlanDetail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonCreated)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonDone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonPending)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.Text = "日期:";
			// 
			// txtTime
			// 
			this.txtTime.Location = new System.Drawing.Point(55, 12);
			this.txtTime.Name = "txtTime";
			this.txtTime.Size = new System.Drawing.Size(100, 21);
			this.txtTime.TabStop = false;
			this.txtTime.Enter += new System.EventHandler(this.DtpTimeEnter);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(175, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.Text = "组别:";
			// 
			// cmbGroup
			// 
			this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGroup.Location = new System.Drawing.Point(218, 12);
			this.cmbGroup.Name = "cmbGroup";
			this.cmbGroup.Size = new System.Drawing.Size(150, 20);
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(385, 10);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(75, 25);
			this.btnSearch.Text = "搜索";
			this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
			// 
			// monthCalendar1
			// 
			this.monthCalendar1.Visible = false;
			this.monthCalendar1.Location = new System.Drawing.Point(163, 45);
			this.monthCalendar1.Name = "monthCalendar1";
			this.monthCalendar1.Size = new System.Drawing.Size(227, 162);
			this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.MonthCalendar1DateChanged);
			this.monthCalendar1.MouseLeave += new System.EventHandler(this.MonthCalendar1MouseLeave);
			// 
			// panel_middle
			// 
			this.panel_middle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panel_middle.Controls.Add(this.groupBox6);
			this.panel_middle.Controls.Add(this.groupBox4);
			this.panel_middle.Controls.Add(this.groupBox5);
			this.panel_middle.Controls.Add(this.groupBox3);
			this.panel_middle.Controls.Add(this.groupBox1);
			this.panel_middle.Controls.Add(this.groupBox2);
			this.panel_middle.Controls.Add(this.lblOtherInfo);
			this.panel_middle.Controls.Add(this.lblOtherDetail);
			this.panel_middle.Location = new System.Drawing.Point(0, 40);
			this.panel_middle.Name = "panel_middle";
			this.panel_middle.Size = new System.Drawing.Size(1000, 640);
			this.panel_middle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Panel_middleMouseDown);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.dgvGroupTotal);
			this.groupBox6.Controls.Add(this.lblGroupInfo);
			this.groupBox6.Controls.Add(this.lblGroupSum);
			this.groupBox6.Location = new System.Drawing.Point(5, 5);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(325, 290);
			this.groupBox6.Text = "组织总量";
			// 
			// dgvGroupTotal
			// 
			this.dgvGroupTotal.AllowUserToAddRows = false;
			this.dgvGroupTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvGroupTotal.Name = "dgvGroupTotal";
			// 
			// lblGroupInfo
			// 
			this.lblGroupInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblGroupInfo.Name = "lblGroupInfo";
			this.lblGroupInfo.Size = new System.Drawing.Size(319, 22);
			// 
			// lblGroupSum
			// 
			this.lblGroupSum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblGroupSum.Name = "lblGroupSum";
			this.lblGroupSum.Size = new System.Drawing.Size(319, 22);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.dgvPersonPlan);
			this.groupBox4.Controls.Add(this.lblPersonInfo);
			this.groupBox4.Location = new System.Drawing.Point(335, 5);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(325, 290);
			this.groupBox4.Text = "个人计划";
			// 
			// dgvPersonPlan
			// 
			this.dgvPersonPlan.AllowUserToAddRows = false;
			this.dgvPersonPlan.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPersonPlan.Name = "dgvPersonPlan";
			// 
			// lblPersonInfo
			// 
			this.lblPersonInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPersonInfo.Name = "lblPersonInfo";
			this.lblPersonInfo.Size = new System.Drawing.Size(319, 22);
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.dgvPersonPlanDetail);
			this.groupBox5.Controls.Add(this.lblPersonPlanSum);
			this.groupBox5.Location = new System.Drawing.Point(665, 5);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(325, 290);
			this.groupBox5.Text = "个人计划明细";
			// 
			// dgvPersonPlanDetail
			// 
			this.dgvPersonPlanDetail.AllowUserToAddRows = false;
			this.dgvPersonPlanDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPersonPlanDetail.Name = "dgvPersonPlanDetail";
			this.dgvPersonPlanDetail.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvRowPostPaint);
			// 
			// lblPersonPlanSum
			// 
			this.lblPersonPlanSum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblPersonPlanSum.Name = "lblPersonPlanSum";
			this.lblPersonPlanSum.Size = new System.Drawing.Size(319, 22);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.dgvPersonCreated);
			this.groupBox3.Controls.Add(this.txtPersonTotal);
			this.groupBox3.Controls.Add(this.lblPersonCreatedSum);
			this.groupBox3.Location = new System.Drawing.Point(5, 300);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(325, 290);
			this.groupBox3.Text = "个人已生成";
			// 
			// dgvPersonCreated
			// 
			this.dgvPersonCreated.AllowUserToAddRows = false;
			this.dgvPersonCreated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPersonCreated.Name = "dgvPersonCreated";
			// 
			// txtPersonTotal
			// 
			this.txtPersonTotal.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPersonTotal.Name = "txtPersonTotal";
			this.txtPersonTotal.Size = new System.Drawing.Size(319, 22);
			this.txtPersonTotal.ReadOnly = true;
			// 
			// lblPersonCreatedSum
			// 
			this.lblPersonCreatedSum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblPersonCreatedSum.Name = "lblPersonCreatedSum";
			this.lblPersonCreatedSum.Size = new System.Drawing.Size(319, 22);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgvPersonDone);
			this.groupBox1.Location = new System.Drawing.Point(335, 300);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(325, 290);
			this.groupBox1.Text = "个人已完成";
			// 
			// dgvPersonDone
			// 
			this.dgvPersonDone.AllowUserToAddRows = false;
			this.dgvPersonDone.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPersonDone.Name = "dgvPersonDone";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.dgvPersonPending);
			this.groupBox2.Location = new System.Drawing.Point(665, 300);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(325, 290);
			this.groupBox2.Text = "个人待处理";
			// 
			// dgvPersonPending
			// 
			this.dgvPersonPending.AllowUserToAddRows = false;
			this.dgvPersonPending.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvPersonPending.Name = "dgvPersonPending";
			// 
			// lblOtherInfo
			// 
			this.lblOtherInfo.Location = new System.Drawing.Point(5, 595);
			this.lblOtherInfo.Name = "lblOtherInfo";
			this.lblOtherInfo.Size = new System.Drawing.Size(320, 40);
			// 
			// lblOtherDetail
			// 
			this.lblOtherDetail.Location = new System.Drawing.Point(335, 595);
			this.lblOtherDetail.Name = "lblOtherDetail";
			this.lblOtherDetail.Size = new System.Drawing.Size(655, 40);
			// 
			// FormAllPro
			// 
			this.ClientSize = new System.Drawing.Size(1000, 680);
			this.Controls.Add(this.monthCalendar1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtTime);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbGroup);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.panel_middle);
			this.Name = "FormAllPro";
			this.Text = "所有工作量";
			this.Load += new System.EventHandler(this.FormAllProLoad);
			((System.ComponentModel.ISupportInitialize)(this.dgvGroupTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonPlan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonPlanDetail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonCreated)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonDone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvPersonPending)).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.panel_middle.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

