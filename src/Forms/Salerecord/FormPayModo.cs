using System;
using System.ComponentModel;
using System.Windows.Forms;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.Forms.Salerecord
{
	public partial class FormPayModo : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblPayMode;
		private System.Windows.Forms.TextBox txtPayMode;
		private System.Windows.Forms.Button btnClose;

		public FormPayModo()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			InitPayMode();
		}
		
		private void BtnCloseClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Every change is kept: the pay modes, comma-separated, that Pay offers.
		/// </summary>
		private void TxtPayModeTextChanged(object sender, EventArgs e)
		{
			// Runs on every text change. "on duplicate key update" overwrites only if a unique key
			// covers the group and name. Without one, each change adds a row.
			DbHelperMySQL.ExecuteSql("insert into t_sysparam (PARAMGROUP, PARAMNAME, PARAMVALUE) values ('付款方式', '付款方式', @modes) on duplicate key update PARAMVALUE=@modes",
				new MySqlParameter("@modes", txtPayMode.Text.Trim()));
		}
		
		/// <summary>
		/// Enter closes the form.
		/// </summary>
		private void TxtPayModeKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) this.Close();
		}
		
		void InitPayMode()
		{
			// Joined with commas, the same separator the saved value uses, so reopening shows the
			// list as it was stored.
			txtPayMode.Text = string.Join(",", Pay.GetPayModes());
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
	}
}
