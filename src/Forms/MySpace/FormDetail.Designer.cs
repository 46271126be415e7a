namespace Com.TELMEBEX.Forms.MySpace
{
    partial class FormDetail
    {
        private void InitializeComponent()
        {
            this.dgvDetail = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDetail
            // 
            this.dgvDetail.AllowUserToAddRows = false;
            this.dgvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetail.Name = "dgvDetail";
            this.dgvDetail.ReadOnly = true;
            // 
            // FormDetail
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.dgvDetail);
            this.Name = "FormDetail";
            this.Text = "赠品库存查询";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetail)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
