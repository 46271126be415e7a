/*
 * Sets a new password. The text is stored in LoginInfo and the local user config, turned into
 * update parameters when not empty, and sent to UpdatePassword on the server before the form
 * closes with a success message.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using Com.Client.RemoteObjectCall;
using CSharpWin;
using ZZ_AppDefine.BusinessObject;
using ZZ_AppDefine.Object;

namespace Com.TELMEBEX.Forms.SysParam
{
	/// <summary>
	/// 密码设置
	/// </summary>
	public partial class FormPass : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Button btSure;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		public FormPass()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			InitForm();
		}
		 #region//2015/12/17 UserDefined region
		private void InitForm()
		{
			txtPassword.Focus();
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void BtSureClick(object sender, EventArgs e)
		{
			Hashtable condition=new Hashtable();
			// LoginInfo and the local config are updated before the server call.
			LoginInfo.PassWord=txtPassword.Text;
			UserConfig.Update(LoginInfo.CN, LoginInfo.PassWord);
			// For an empty password, condition stays the empty Hashtable created above, and
			// UpdatePassword is still called with it.
			if (ZFunc.IsNotEmpty(LoginInfo.PassWord)) {
			    EncodeBy.BuildPasswordParams(LoginInfo.PassWord, out condition);
			}
            ZManager.BusinessLogicManager.UpdatePassword(condition);
			MessageBoxEx.Show("密码修改成功!");
			Close();
		}
		
		private void TxtPasswordKeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter only moves focus to the confirm button; it does not run BtSureClick itself.
			if(e.KeyChar==(char)Keys.Enter){
				btSure.Focus();
			}
		}
		
		private void FormPassShown(object sender, EventArgs e)
		{
			// Focus is set again here because the constructor's call runs before the form is
			// visible.
			txtPassword.Focus();
		}
	}
}
