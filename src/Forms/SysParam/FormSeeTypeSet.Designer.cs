namespace Com.TELMEBEX.Forms.SysParam
{
	partial class FormSeeTypeSet
	{
		private System.Windows.Forms.Button showXmlPath;
		private System.Windows.Forms.Button showTempPath;

		private void InitializeComponent()
		{
			this.txtConfigPath = new System.Windows.Forms.TextBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.btnClearCache = new System.Windows.Forms.Button();
			this.showXmlPath = new System.Windows.Forms.Button();
			this.showTempPath = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtConfigPath
			// 
			this.txtConfigPath.Location = new System.Drawing.Point(12, 12);
			this.txtConfigPath.Name = "txtConfigPath";
			this.txtConfigPath.ReadOnly = true;
			this.txtConfigPath.Size = new System.Drawing.Size(460, 21);
			// 
			// lblPath
			// 
			this.lblPath.Location = new System.Drawing.Point(12, 44);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(460, 23);
			// 
			// showXmlPath
			// 
			this.showXmlPath.Location = new System.Drawing.Point(12, 78);
			this.showXmlPath.Name = "showXmlPath";
			this.showXmlPath.Size = new System.Drawing.Size(110, 25);
			this.showXmlPath.Text = "XML目录";
			this.showXmlPath.Click += new System.EventHandler(this.ShowXmlPath);
			// 
			// showTempPath
			// 
			this.showTempPath.Location = new System.Drawing.Point(132, 78);
			this.showTempPath.Name = "showTempPath";
			this.showTempPath.Size = new System.Drawing.Size(110, 25);
			this.showTempPath.Text = "临时目录";
			this.showTempPath.Click += new System.EventHandler(this.ShowTempPath);
			// 
			// btnClearCache
			// 
			this.btnClearCache.Location = new System.Drawing.Point(362, 78);
			this.btnClearCache.Name = "btnClearCache";
			this.btnClearCache.Size = new System.Drawing.Size(110, 25);
			this.btnClearCache.Text = "清除本地缓存";
			this.btnClearCache.Click += (sender, e) => this.ClearCache();
			// 
			// FormSeeTypeSet
			// 
			this.ClientSize = new System.Drawing.Size(484, 115);
			this.Controls.Add(this.txtConfigPath);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.showXmlPath);
			this.Controls.Add(this.showTempPath);
			this.Controls.Add(this.btnClearCache);
			this.Name = "FormSeeTypeSet";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "配置路径";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
