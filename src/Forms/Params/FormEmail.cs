/*
 * Grid editor for mail server settings read from EmailService. On load the settings are shown with
 * one blank row appended for a new entry. OK writes each changed row, and each added row with a
 * server, through SaveEmailInfo and then closes. Typing in txtKey filters the grid by server or
 * address, and Escape closes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Data;
using System.Windows.Forms;
using BaseWinFrom;
using Com.TELMEBEX.Forms;
using Com.TELMEBEX.AppCode.Email;

namespace Com.TELMEBEX.Forms.Params
{
    public class FormEmail : BaseWinFrom.BaseForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

            }
            base.Dispose(disposing);
        }

        private void InitializeComponent( )
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.dgvEmail = new System.Windows.Forms.DataGridView();
            this.SuspendLayout();
            this.txtKey.Location = new System.Drawing.Point(12, 12);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(200, 21);
            this.dgvEmail.AllowUserToAddRows = false;
            this.dgvEmail.Location = new System.Drawing.Point(12, 40);
            this.dgvEmail.Name = "dgvEmail";
            this.dgvEmail.Size = new System.Drawing.Size(600, 300);
            this.btnOk.Location = new System.Drawing.Point(456, 350);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click_1);
            this.btnClose.Location = new System.Drawing.Point(537, 350);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.ClientSize = new System.Drawing.Size(624, 385);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.dgvEmail);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.Name = "FormEmail";
            this.Text = "FormEmail";
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormEmailListSearch_KeyUp);
            this.Load += (s, e) => this.RefreshDataGridView();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox txtKey;
        private System.Windows.Forms.DataGridView dgvEmail;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;

        public FormEmail( )
        {
            this.InitializeComponent();
        }

        private void btnClose_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        /// <summary>
        /// Null until the Load handler runs; the key handler checks for that.
        /// </summary>
        DataTable dtEmail;
        private void RefreshDataGridView( )
        {
            // Loaded on each Load.
            dtEmail = new EmailService().SearchEmailList();
            // A blank row to fill in for new settings.
            dtEmail.Rows.Add(dtEmail.NewRow());
            // Bound directly, so edits in the grid change the row states of dtEmail.
            dgvEmail.DataSource = dtEmail;
        }

        /// <summary>
        /// Saves the rows added or changed in the grid, then closes.
        /// </summary>
        private void btnOk_Click_1( object sender, EventArgs e )
        {
            // Commits the cell still being edited, so its row state is current.
            dgvEmail.EndEdit();
            EmailService emailService = new EmailService();
            foreach (DataRow dr in dtEmail.Rows)
            {
                // Skips unchanged rows and added rows without a server, which covers the blank row
                // appended at load.
                if (dr.RowState != DataRowState.Modified && (dr.RowState != DataRowState.Added || dr["Smtpserver"].ToString() == ""))
                {
                    continue;
                }
                // A null port becomes 25, and SSL is on only when the cell reads "1".
                emailService.SaveEmailInfo(new EmailEntity
                {
                    Tid = dr["Tid"].ToString(), Username = dr["Username"].ToString(), Smtpserver = dr["Smtpserver"].ToString(),
                    Smtpport = dr["Smtpport"] == DBNull.Value ? 25 : Convert.ToInt32(dr["Smtpport"]), Emailaddress = dr["Emailaddress"].ToString(),
                    Emailuser = dr["Emailuser"].ToString(), Emailpass = dr["Emailpass"].ToString(), Enablessl = dr["Enablessl"].ToString() == "1"
                });
            }
            // Closes with OK even when no row was saved.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Escape closes; keys typed in txtKey filter the list by its text (server or address).
        /// </summary>
        private void FormEmailListSearch_KeyUp( object sender, KeyEventArgs e )
        {
            // Escape closes whichever control has focus, since KeyPreview is on.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }
            // Filters only while the search box has focus, so keys in the grid do not change it.
            if (dtEmail != null && txtKey.Focused)
            {
                // Single quotes are doubled so the text stays inside the filter literal. Example:
                // "mail" shows rows whose server or address contains "mail".
                dtEmail.DefaultView.RowFilter = string.Format("Smtpserver LIKE '%{0}%' OR Emailaddress LIKE '%{0}%'", txtKey.Text.Replace("'", "''"));
            }
        }

       
    }

   
}
