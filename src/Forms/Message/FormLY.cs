/*
 * Defines a fixed-size WinForms dialog with text boxes, labels and an alignment combo box in one
 * group box, and OK and Cancel buttons at the bottom. The constructor calls InitializeComponent,
 * which builds the controls and hooks the buttons to their handlers. Each handler sets
 * DialogResult, and closes the form itself when it was not shown modally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ZCommons;

namespace Com.TELMEBEX.Forms.Message
{
	/// <summary>
	/// 新建或修改留言定义
	/// </summary>
	public class FormLY : Form
	{
		#region 自动生成代码
		System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		CSharpWin.ButtonEx btnOK;
		CSharpWin.ButtonEx btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox _30006TBKS;
		private System.Windows.Forms.TextBox _30001TBMC;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label91;
		private System.Windows.Forms.Label label92;
		private System.Windows.Forms.TextBox _30007TBMC;
		private System.Windows.Forms.Label label93;
		private System.Windows.Forms.TextBox _30002TBJSJGMC;
		private System.Windows.Forms.TextBox _30003TBPATH;
		private System.Windows.Forms.Label label94;
		private System.Windows.Forms.TextBox _30005TBJSR;
		private System.Windows.Forms.Label label97;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Label label98;
		private System.Windows.Forms.TextBox textBox6;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Label label95;
		private System.Windows.Forms.ComboBox _30008CMBCSS;
	private System.Windows.Forms.Label label96;

        public string act;
        public string currTid;



    /// <summary>
    /// Frees the component container only on an explicit Dispose call, not from a finalizer. It
    /// then lets the base Form release its window handle and child controls.
    /// </summary>
    protected override void Dispose(bool disposing) 
		{
			if(disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}



		/// <summary>
		/// Layout is suspended while controls are created and positioned, so it is applied once at
		/// ResumeLayout. The resource manager supplies only the window icon.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLY));
			this.components = new System.ComponentModel.Container();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label95 = new System.Windows.Forms.Label();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.btnCancel = new CSharpWin.ButtonEx();
			this.btnOK = new CSharpWin.ButtonEx();
			this.label96 = new System.Windows.Forms.Label();
			this.label94 = new System.Windows.Forms.Label();
			this.label93 = new System.Windows.Forms.Label();
			this.label92 = new System.Windows.Forms.Label();
			this.label91 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this._30005TBJSR = new System.Windows.Forms.TextBox();
			this._30008CMBCSS = new System.Windows.Forms.ComboBox();
			this._30007TBMC = new System.Windows.Forms.TextBox();
			this._30003TBPATH = new System.Windows.Forms.TextBox();
			this._30002TBJSJGMC = new System.Windows.Forms.TextBox();
			this._30001TBMC = new System.Windows.Forms.TextBox();
			this._30006TBKS = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label95);
			this.groupBox1.Controls.Add(this.textBox3);
			this.groupBox1.Controls.Add(this.btnCancel);
			this.groupBox1.Controls.Add(this.btnOK);
			this.groupBox1.Controls.Add(this.label96);
			this.groupBox1.Controls.Add(this.label94);
			this.groupBox1.Controls.Add(this.label93);
			this.groupBox1.Controls.Add(this.label92);
			this.groupBox1.Controls.Add(this.label91);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this._30005TBJSR);
			this.groupBox1.Controls.Add(this._30008CMBCSS);
			this.groupBox1.Controls.Add(this._30007TBMC);
			this.groupBox1.Controls.Add(this._30003TBPATH);
			this.groupBox1.Controls.Add(this._30002TBJSJGMC);
			this.groupBox1.Controls.Add(this._30001TBMC);
			this.groupBox1.Controls.Add(this._30006TBKS);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(1, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(278, 305);
			this.groupBox1.TabIndex = 20;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "表格名称";
			// 
			// label95
			// 
			this.label95.Location = new System.Drawing.Point(16, 140);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(80, 16);
			this.label95.TabIndex = 23;
			this.label95.Text = "存层次的地方";
			// 
			// textBox3
			// 
			this.textBox3.BackColor = System.Drawing.SystemColors.Window;
			this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBox3.Location = new System.Drawing.Point(96, 160);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(160, 20);
			this.textBox3.TabIndex = 20;
			this.textBox3.Text = "textBox3";
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Location = new System.Drawing.Point(190, 272);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(54, 23);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Location = new System.Drawing.Point(59, 272);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(54, 23);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label96
			// 
			this.label96.Location = new System.Drawing.Point(16, 168);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(78, 20);
			this.label96.TabIndex = 16;
			this.label96.Text = "反射类名";
			// 
			// label94
			// 
			this.label94.Location = new System.Drawing.Point(16, 115);
			this.label94.Name = "label94";
			this.label94.Size = new System.Drawing.Size(80, 16);
			this.label94.TabIndex = 15;
			this.label94.Text = "文本颜色";
			// 
			// label93
			// 
			this.label93.Location = new System.Drawing.Point(16, 88);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(70, 18);
			this.label93.TabIndex = 14;
			this.label93.Text = "文字位置Y轴";
			// 
			// label92
			// 
			this.label92.Location = new System.Drawing.Point(16, 62);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(84, 15);
			this.label92.TabIndex = 13;
			this.label92.Text = "文字位置X轴";
			// 
			// label91
			// 
			this.label91.Location = new System.Drawing.Point(16, 36);
			this.label91.Name = "label91";
			this.label91.Size = new System.Drawing.Size(90, 15);
			this.label91.TabIndex = 12;
			this.label91.Text = "通配符记录数";
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(16, 11);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(70, 15);
			this.label14.TabIndex = 11;
			this.label14.Text = "文字名称";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 193);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 15);
			this.label1.TabIndex = 10;
			this.label1.Text = "绑定列";
			// 
			// _30005TBJSR
			// 
			this._30005TBJSR.BackColor = System.Drawing.SystemColors.Window;
			this._30005TBJSR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._30005TBJSR.Location = new System.Drawing.Point(96, 109);
			this._30005TBJSR.Name = "_30005TBJSR";
			this._30005TBJSR.Size = new System.Drawing.Size(160, 20);
			this._30005TBJSR.TabIndex = 6;
			this._30005TBJSR.Text = "textBox2";
			// 
			// _30008CMBCSS
			// 
			this._30008CMBCSS.BackColor = System.Drawing.SystemColors.Window;
			this._30008CMBCSS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._30008CMBCSS.Items.AddRange(new object[] {
            "正常",
            "左对齐",
            "居中",
            "右对齐"});
			this._30008CMBCSS.Location = new System.Drawing.Point(96, 136);
			this._30008CMBCSS.Name = "_30008CMBCSS";
			this._30008CMBCSS.Size = new System.Drawing.Size(160, 20);
			this._30008CMBCSS.TabIndex = 6;
			// 
			// _30007TBMC
			// 
			this._30007TBMC.BackColor = System.Drawing.SystemColors.Window;
			this._30007TBMC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._30007TBMC.Location = new System.Drawing.Point(96, 5);
			this._30007TBMC.Name = "_30007TBMC";
			this._30007TBMC.Size = new System.Drawing.Size(160, 20);
			this._30007TBMC.TabIndex = 2;
			this._30007TBMC.Text = "textBox1";
			// 
			// _30003TBPATH
			// 
			this._30003TBPATH.BackColor = System.Drawing.SystemColors.Window;
			this._30003TBPATH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._30003TBPATH.Location = new System.Drawing.Point(96, 84);
			this._30003TBPATH.Name = "_30003TBPATH";
			this._30003TBPATH.Size = new System.Drawing.Size(160, 20);
			this._30003TBPATH.TabIndex = 1;
			this._30003TBPATH.Text = "textBox4";
			// 
			// _30002TBJSJGMC
			// 
			this._30002TBJSJGMC.BackColor = System.Drawing.SystemColors.Window;
			this._30002TBJSJGMC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._30002TBJSJGMC.Location = new System.Drawing.Point(96, 57);
			this._30002TBJSJGMC.Name = "_30002TBJSJGMC";
			this._30002TBJSJGMC.Size = new System.Drawing.Size(160, 20);
			this._30002TBJSJGMC.TabIndex = 1;
			this._30002TBJSJGMC.Text = "textBox4";
			// 
			// _30001TBMC
			// 
			this._30001TBMC.BackColor = System.Drawing.SystemColors.Window;
			this._30001TBMC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._30001TBMC.Location = new System.Drawing.Point(96, 32);
			this._30001TBMC.Name = "_30001TBMC";
			this._30001TBMC.Size = new System.Drawing.Size(160, 20);
			this._30001TBMC.TabIndex = 0;
			this._30001TBMC.Text = "page";
			// 
			// _30006TBKS
			// 
			this._30006TBKS.BackColor = System.Drawing.SystemColors.Window;
			this._30006TBKS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._30006TBKS.Location = new System.Drawing.Point(96, 189);
			this._30006TBKS.Name = "_30006TBKS";
			this._30006TBKS.Size = new System.Drawing.Size(160, 20);
			this._30006TBKS.TabIndex = 7;
			this._30006TBKS.Text = "textBox10";
			// 
			// FormLY
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(280, 310);
			this.Controls.Add(this.groupBox1);
			// 9pt CJK text does not fit the 15px labels and buttons under Mono: nothing is drawn.
			this.Font = new System.Drawing.Font("宋体", 8F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLY";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "添加字段";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public FormLY()
		{
			// Must run first, because every control field is null until InitializeComponent
			// assigns it.
			this.InitializeComponent();
        }

        //取消
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Under ShowDialog, setting this closes the form and returns Cancel to the caller.
            this.DialogResult = DialogResult.Cancel;
            // Opened from the main menu it is no dialog: DialogResult alone would not close it.
            if (!this.Modal) this.Close();
        }


        //修改字段说明
        private void btnOK_Click(object sender, System.EventArgs e)
        {
     
            // Shows the success text through the ZCommons message box before the result is set.
            new ZCommons.MessageBox().ShowErroMessage("修改成功！");


            DialogResult = DialogResult.OK;
            if (!this.Modal) this.Close();
        }

        //添加字段
        private void AddField_Click(object sender, System.EventArgs e)
        {
          
            // Sets OK, which closes the form only when it is shown modally.
            this.DialogResult = DialogResult.OK;
        }
    }
}
