namespace Com.TELMEBEX.Forms.SysParam
{
	partial class FormPass
	{
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.btSure = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 20);
			this.label1.Text = "新密码:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(78, 12);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(180, 21);
			this.txtPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPasswordKeyPress);
			// 
			// btSure
			// 
			this.btSure.Location = new System.Drawing.Point(183, 45);
			this.btSure.Name = "btSure";
			this.btSure.Size = new System.Drawing.Size(75, 25);
			this.btSure.Text = "确定";
			this.btSure.Click += new System.EventHandler(this.BtSureClick);
			// 
			// FormPass
			// 
			this.ClientSize = new System.Drawing.Size(274, 82);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.btSure);
			this.Name = "FormPass";
			this.Text = "密码设置";
			this.Shown += new System.EventHandler(this.FormPassShown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
