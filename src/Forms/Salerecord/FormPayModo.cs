using System;
using System.ComponentModel;
using System.Windows.Forms;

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
		}
		
		private void BtnCloseClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		private void TxtPayModeTextChanged(object sender, EventArgs e)
		{
			
		}
		
		private void TxtPayModeKeyDown(object sender, KeyEventArgs e)
		{
			
		}
		
		void InitPayMode()
		{
			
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
