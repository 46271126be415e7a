namespace Com.TELMEBEX.Forms.See
{
    partial class FormSee
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.DataGridView dgvSee;

        private void InitializeComponent()
        {
            this.tv = new System.Windows.Forms.TreeView();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dgvSee = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSee)).BeginInit();
            this.SuspendLayout();
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(12, 8);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(80, 25);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.BtnQueryClick);
            // 
            // tv
            // 
            this.tv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.tv.Location = new System.Drawing.Point(12, 40);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(200, 410);
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvSelectChange);
            // 
            // FormSee
            // 
            // 
            // dgvSee
            // 
            this.dgvSee.AllowUserToAddRows = false;
            this.dgvSee.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSee.Location = new System.Drawing.Point(220, 40);
            this.dgvSee.Name = "dgvSee";
            this.dgvSee.ReadOnly = true;
            this.dgvSee.Size = new System.Drawing.Size(560, 410);
            this.ClientSize = new System.Drawing.Size(792, 462);
            this.Controls.Add(this.dgvSee);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.tv);
            this.Name = "FormSee";
            this.Text = "回访";
            this.Load += new System.EventHandler(this.FormSeeLoad);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSee)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
