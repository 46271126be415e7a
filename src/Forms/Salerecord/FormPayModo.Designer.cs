namespace Com.TELMEBEX.Forms.Salerecord
{
	partial class FormPayModo
	{
		private void InitializeComponent()
		{
			this.lblPayMode = new System.Windows.Forms.Label();
			this.txtPayMode = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblPayMode
			// 
			this.lblPayMode.Location = new System.Drawing.Point(12, 15);
			this.lblPayMode.Name = "lblPayMode";
			this.lblPayMode.Size = new System.Drawing.Size(70, 20);
			this.lblPayMode.Text = "付款方式:";
			// 
			// txtPayMode
			// 
			this.txtPayMode.Location = new System.Drawing.Point(88, 12);
			this.txtPayMode.Name = "txtPayMode";
			this.txtPayMode.Size = new System.Drawing.Size(180, 21);
			this.txtPayMode.TextChanged += new System.EventHandler(this.TxtPayModeTextChanged);
			this.txtPayMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtPayModeKeyDown);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(193, 45);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 25);
			this.btnClose.Text = "关闭";
			this.btnClose.Click += new System.EventHandler(this.BtnCloseClick);
			// 
			// FormPayModo
			// 
			this.ClientSize = new System.Drawing.Size(284, 82);
			this.Controls.Add(this.lblPayMode);
			this.Controls.Add(this.txtPayMode);
			this.Controls.Add(this.btnClose);
			this.Name = "FormPayModo";
			this.Text = "付款方式";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
