namespace Com.TELMEBEX.Forms.SysParam
{
    partial class FormWeb
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button newpasswd;
        private System.Windows.Forms.Button upfile;
        private System.Windows.Forms.WebBrowser WebIO;

        private void InitializeComponent()
        {
            this.newpasswd = new System.Windows.Forms.Button();
            this.upfile = new System.Windows.Forms.Button();
            this.WebIO = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // newpasswd
            // 
            this.newpasswd.Location = new System.Drawing.Point(12, 8);
            this.newpasswd.Name = "newpasswd";
            this.newpasswd.Size = new System.Drawing.Size(100, 25);
            this.newpasswd.Text = "修改密码";
            // 
            // upfile
            // 
            this.upfile.Location = new System.Drawing.Point(122, 8);
            this.upfile.Name = "upfile";
            this.upfile.Size = new System.Drawing.Size(100, 25);
            this.upfile.Text = "上传文件";
            // 
            // WebIO
            // 
            this.WebIO.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.WebIO.Location = new System.Drawing.Point(0, 40);
            this.WebIO.Name = "WebIO";
            this.WebIO.Size = new System.Drawing.Size(974, 600);
            // 
            // FormWeb
            // 
            this.ClientSize = new System.Drawing.Size(974, 640);
            this.Controls.Add(this.WebIO);
            this.Controls.Add(this.newpasswd);
            this.Controls.Add(this.upfile);
            this.Name = "FormWeb";
            this.Text = "FormWeb";
            this.ResumeLayout(false);
        }
    }
}
