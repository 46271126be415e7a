namespace Com.TELMEBEX.Forms.NewSys
{
    partial class FormEditNew
    {
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblactModo = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBox1);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTop.Name = "panelTop";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblValue);
            this.groupBox1.Controls.Add(this.txtValue);
            this.groupBox1.Controls.Add(this.lblactModo);
            this.groupBox1.Location = new System.Drawing.Point(10, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 85);
            this.groupBox1.Text = "修改";
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(10, 25);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(40, 20);
            this.lblValue.Text = "值:";
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(55, 22);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(290, 21);
            // 
            // lblactModo
            // 
            this.lblactModo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblactModo.ForeColor = System.Drawing.Color.Blue;
            this.lblactModo.Location = new System.Drawing.Point(55, 55);
            this.lblactModo.Name = "lblactModo";
            this.lblactModo.Size = new System.Drawing.Size(120, 20);
            this.lblactModo.Text = "选择复合权限";
            this.lblactModo.Click += new System.EventHandler(this.LblactModoClick);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnSubmit);
            this.panelBottom.Controls.Add(this.btnCancel);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(380, 40);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(200, 8);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 25);
            this.btnSubmit.Text = "确定";
            this.btnSubmit.Click += new System.EventHandler(this.BtnSubmitClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(285, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.BtnCancleClick);
            // 
            // FormEditNew
            // 
            this.ClientSize = new System.Drawing.Size(380, 140);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormEditNew";
            this.Text = "修改";
            this.panelTop.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
