namespace Com.TELMEBEX.Forms.Customer
{
    partial class FormPic
    {
        private void InitializeComponent()
        {
            this.panelTop = new System.Windows.Forms.Panel();
            this.lblPic = new System.Windows.Forms.Label();
            this.txtPic = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panelPic = new System.Windows.Forms.Panel();
            this.pbHead = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelTop.SuspendLayout();
            this.panelPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHead)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPic
            // 
            this.lblPic.Location = new System.Drawing.Point(8, 12);
            this.lblPic.Name = "lblPic";
            this.lblPic.Size = new System.Drawing.Size(40, 20);
            this.lblPic.Text = "头像:";
            // 
            // txtPic
            // 
            this.txtPic.Location = new System.Drawing.Point(50, 10);
            this.txtPic.Name = "txtPic";
            this.txtPic.Size = new System.Drawing.Size(180, 21);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(236, 8);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(60, 25);
            this.btnSelect.Text = "选择";
            this.btnSelect.Click += new System.EventHandler(this.BtnSelectClick);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(302, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(60, 25);
            this.btnOk.Text = "上传";
            this.btnOk.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblPic);
            this.panelTop.Controls.Add(this.txtPic);
            this.panelTop.Controls.Add(this.btnSelect);
            this.panelTop.Controls.Add(this.btnOk);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(370, 40);
            // 
            // pbHead
            // 
            this.pbHead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbHead.Name = "pbHead";
            this.pbHead.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbHead.TabStop = false;
            // 
            // panelPic
            // 
            this.panelPic.Controls.Add(this.pbHead);
            this.panelPic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPic.Name = "panelPic";
            // 
            // FormPic
            // 
            this.ClientSize = new System.Drawing.Size(370, 320);
            this.Controls.Add(this.panelPic);
            this.Controls.Add(this.panelTop);
            this.KeyPreview = true;
            this.Name = "FormPic";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "上传头像";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormPicFormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPicKeyDown);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHead)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
