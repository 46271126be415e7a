namespace Com.TELMEBEX.Forms.See
{
    partial class FormSee
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView tv;
        private System.Windows.Forms.Button btnQuery;

        private void InitializeComponent()
        {
            this.tv = new System.Windows.Forms.TreeView();
            this.btnQuery = new System.Windows.Forms.Button();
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
            this.tv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tv.Location = new System.Drawing.Point(12, 40);
            this.tv.Name = "tv";
            this.tv.Size = new System.Drawing.Size(260, 410);
            this.tv.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TvSelectChange);
            // 
            // FormSee
            // 
            this.ClientSize = new System.Drawing.Size(284, 462);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.tv);
            this.Name = "FormSee";
            this.Text = "回访";
            this.Load += new System.EventHandler(this.FormSeeLoad);
            this.ResumeLayout(false);
        }
    }
}
