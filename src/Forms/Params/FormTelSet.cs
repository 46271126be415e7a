/*
 * Shows the parameters of group '电话设置' in a read-only grid with row numbers drawn in the row
 * headers. Double-clicking a row opens a small prompt with the current value. Confirming saves the
 * new value through ParamService.UpdateParamValue_ByGroup and reloads the grid.
 */
using System;
using System.Windows.Forms;
using BaseWinFrom;
using Com.TELMEBEX.Forms;
using Com.TELMEBEX.AppCode.Customer;


namespace Com.TELMEBEX.Forms.Params
{
    public class FormTelSet : BaseWinFrom.BaseForm
    {
      
        public FormTelSet( )
        {
            this.InitializeComponent();
        }

        private void btnExit_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        /// <summary>
        /// 电话设置: the parameters of group '电话设置'.
        /// </summary>
        protected void ShowTelList( )
        {
            // Re-queries the whole group each time, so saved changes show up.
            dgvInvoice.DataSource = new ParamService().SearchParam_ByGroup("电话设置");
        }
        protected void DgvNewRowPostPaint( object sender,
                     DataGridViewRowPostPaintEventArgs e )
        {
            // Draws the 1-based row number centred in the row header area.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgvInvoice.RowHeadersDefaultCellStyle.Font,
                new System.Drawing.Rectangle(e.RowBounds.Left, e.RowBounds.Top, dgvInvoice.RowHeadersWidth, e.RowBounds.Height),
                dgvInvoice.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
        }

        private void FormTelSet_Load( object sender, EventArgs e )
        {
            ShowTelList();
        }

        /// <summary>
        /// Asks for the row's new value and saves it.
        /// </summary>
        private void dgvInvoice_RowHeaderMouseDoubleClick( object sender,
                            DataGridViewCellMouseEventArgs e )
        {
            // A double-click on the column header row gives -1 and is ignored.
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow row = dgvInvoice.Rows[e.RowIndex];
            using (Form prompt = new Form())
            {
                // Prefilled with the current value.
                TextBox txtValue = new TextBox { Text = row.Cells["PARAMVALUE"].Value.ToString(), Dock = DockStyle.Top };
                // The button closes the prompt with OK, and AcceptButton maps Enter to it.
                Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                prompt.Text = row.Cells["PARAMNAME"].Value.ToString();
                prompt.ClientSize = new System.Drawing.Size(260, 60);
                prompt.Controls.Add(txtValue);
                prompt.Controls.Add(btnOk);
                prompt.AcceptButton = btnOk;
                // Closing the prompt any other way saves nothing.
                if (prompt.ShowDialog(this) == DialogResult.OK)
                {
                    // The row is found by group and name, not by position in the grid.
                    new ParamService().UpdateParamValue_ByGroup("电话设置", row.Cells["PARAMNAME"].Value.ToString(), txtValue.Text);
                    ShowTelList();
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {

            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// The grid is read-only, so values change only through the prompt.
        /// </summary>
        private void InitializeComponent( )
        {

            this.dgvInvoice = new System.Windows.Forms.DataGridView();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoice)).BeginInit();
            this.SuspendLayout();
            this.dgvInvoice.Location = new System.Drawing.Point(12, 12);
            this.dgvInvoice.Name = "dgvInvoice";
            this.dgvInvoice.Size = new System.Drawing.Size(560, 300);
            this.dgvInvoice.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvNewRowPostPaint);
            this.dgvInvoice.AllowUserToAddRows = false;
            this.dgvInvoice.ReadOnly = true;
            // CellMouseDoubleClick: Mono never raises RowHeaderMouseDoubleClick.
            this.dgvInvoice.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvInvoice_RowHeaderMouseDoubleClick);
            this.btnExit.Location = new System.Drawing.Point(497, 322);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            this.ClientSize = new System.Drawing.Size(584, 357);
            this.Controls.Add(this.dgvInvoice);
            this.Controls.Add(this.btnExit);
            this.Name = "FormTelSet";
            this.Text = "FormTelSet";
            this.Load += new System.EventHandler(this.FormTelSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInvoice)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvInvoice;
        private System.Windows.Forms.Button btnExit;
    }
}
