namespace Com.TELMEBEX.Forms.Params
{
    partial class FormGroup
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbKeyWord = new System.Windows.Forms.TextBox();
            this.btnPreNodeSel = new System.Windows.Forms.Button();
            this.tvgDepart = new System.Windows.Forms.TreeView();
            this.btnSaveDepart = new System.Windows.Forms.Button();
            this.btnDepartCancle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbKeyWord
            // 
            this.tbKeyWord.Location = new System.Drawing.Point(12, 12);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.Size = new System.Drawing.Size(200, 21);
            // 
            // btnPreNodeSel
            // 
            this.btnPreNodeSel.Location = new System.Drawing.Point(218, 11);
            this.btnPreNodeSel.Name = "btnPreNodeSel";
            this.btnPreNodeSel.Size = new System.Drawing.Size(75, 23);
            this.btnPreNodeSel.Text = "上一级";
            // 
            // tvgDepart
            // 
            this.tvgDepart.Location = new System.Drawing.Point(12, 40);
            this.tvgDepart.Name = "tvgDepart";
            this.tvgDepart.Size = new System.Drawing.Size(360, 300);
            // 
            // btnSaveDepart
            // 
            this.btnSaveDepart.Location = new System.Drawing.Point(216, 350);
            this.btnSaveDepart.Name = "btnSaveDepart";
            this.btnSaveDepart.Size = new System.Drawing.Size(75, 23);
            this.btnSaveDepart.Text = "保存";
            // 
            // btnDepartCancle
            // 
            this.btnDepartCancle.Location = new System.Drawing.Point(297, 350);
            this.btnDepartCancle.Name = "btnDepartCancle";
            this.btnDepartCancle.Size = new System.Drawing.Size(75, 23);
            this.btnDepartCancle.Text = "取消";
            // 
            // FormGroup
            // 
            this.ClientSize = new System.Drawing.Size(384, 385);
            this.Controls.Add(this.tbKeyWord);
            this.Controls.Add(this.btnPreNodeSel);
            this.Controls.Add(this.tvgDepart);
            this.Controls.Add(this.btnSaveDepart);
            this.Controls.Add(this.btnDepartCancle);
            this.Name = "FormGroup";
            this.Text = "FormGroup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbKeyWord;
        private System.Windows.Forms.Button btnPreNodeSel;
        private System.Windows.Forms.TreeView tvgDepart;
        private System.Windows.Forms.Button btnSaveDepart;
        private System.Windows.Forms.Button btnDepartCancle;
    }
}
