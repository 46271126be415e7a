/*
 * Shows where the client keeps its configuration and clears the locally stored cache time. The
 * path box and label show Environment.CurrentDirectory at the moment of reading, or its XML and
 * XML\Temp subfolders. ClearCache ends the whole process if the write fails.
 */
using System;
using System.Windows.Forms;
using CSharpWin;

namespace Com.TELMEBEX.Forms.SysParam
{
	/// <summary>
	/// 服务器端配置页面查看
	/// </summary>
	public partial class FormSeeTypeSet : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtConfigPath;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Button btnClearCache;

		public FormSeeTypeSet()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			InitForm();
		}
		
		#region//2014/4/12 增加代码
		private void InitForm()
		{
			//得到配置文件路径
			txtConfigPath.Text=System.Environment.CurrentDirectory;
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
		//清除本地缓存
		private void ClearCache()
		{
			try {
				// Clearing means writing an empty CachingDataTime value; a message confirms
				// success.
				ConfigurationFileHelper.WriteConfig("CachingDataTime","");
				MessageBoxEx.Show("清除成功!");
			} catch (Exception ex) {
				// On failure, the message includes any inner exception text and is shown, and
				// Environment.Exit then ends the process with exit code 0.
				Application.Exit();
				System.Text.StringBuilder message = new System.Text.StringBuilder();
				message.Append("清除本地缓存失败！系统强制关闭！\n");
				if(ex.InnerException!=null){
					message.Append("内部异常：：\n"+ex.InnerException.Message+"\n");
				}
				message.Append("异常信息：\n"+ex.Message+"");

				Util.ShowError(message.ToString());
				Application.Exit();
				Environment.Exit(0);
			}
		}
		
		private void ShowXmlPath(object sender, EventArgs e)
		{
			// Paths are built from Environment.CurrentDirectory when the event fires.
			lblPath.Text =""+System.Environment.CurrentDirectory+"\\XML";
		}
		
		private void ShowTempPath(object sender, EventArgs e)
		{
			lblPath.Text =""+System.Environment.CurrentDirectory+"\\XML\\Temp";
		}
	}
}
