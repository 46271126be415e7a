#region 引用命名空间

using System;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace Com.TELMEBEX.Forms.Customer
{
    /// <summary>
    /// 上传头像界面
    /// </summary> 
    public partial class FormPic : Form
    {
        #region 私有变量

        private IContainer components;
        private Button btnSelect;
        private Panel panelTop;
        private TextBox txtPic;
        private Label lblPic;
        private OpenFileDialog openFileDialog1;
        private Button btnOk;
        private Panel panelPic;
        private PictureBox pbHead;

        #endregion

        public FormPic()
        {
            InitializeComponent();
        }

        #region 窗体控件事件实现

        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected void BtnSelectClick(object sender, EventArgs e)
        {
        }

        #endregion

        #region 父界面访问

        /// <summary>
        /// 查看客户头像
        /// </summary>
        private void ShowHead()
        {
        }
        #endregion

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPicFormClosed(object sender, FormClosedEventArgs e)
        {
            // This handler runs after the form has closed.
            this.Close();
        }

        /// <summary>
        /// KeyDown事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormPicKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose call, before the base
            // form is disposed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

    }
}
