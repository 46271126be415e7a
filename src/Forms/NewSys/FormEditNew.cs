/*
 * A small dialog that shows and edits a value living in a caller's TextBox. The caller sets
 * ObjTextBox before showing it, and Load copies its text into txtValue. Clicking lblactModo opens
 * FormUserRightRuleModo, writes the chosen rules, comma-joined, straight into ObjTextBox, hands
 * their entities back through listCFInitial and refreshes txtValue. Submit and cancel only close
 * the form, so any change already made to ObjTextBox stays either way.
 */
#region 引用命名空间

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Com.TELMEBEX.AppCode.SysParam;


using KHSYSBLL.SysParam;



#endregion

namespace Com.TELMEBEX.Forms.NewSys
{
    /// <summary>
    /// 说明：手机库存状态修改
    /// </summary>
    public partial class FormEditNew : Form
    {
        #region 控件

        private IContainer components;
        private Button btnOk;
        private Label lblValue;
        private TextBox txtValue;
        private Panel panelTop;
        private Panel panelBottom;
        private Button btnSubmit;
        private Button btnCancel;
        private GroupBox groupBox1;
        private Panel panel3;
        private Panel panel4;
        private Label label2;
        private GroupBox groupBox2;
        private Label lblactModo;

        #endregion

        #region 手动编辑成员变量

        /// <summary>
        /// 权限
        /// </summary>
        public static string act;

        #endregion

        #region 公开实体成员

        /// <summary>
        /// 接收文本框
        /// </summary>
        public TextBox ObjTextBox;

        /// <summary>
        /// 封装实体数组，返回结果
        /// </summary>
        public List<ColumnEntity> listCFInitial;

        #endregion

        #region 构造方法

        static FormEditNew()
        {
            // The static constructor runs once, before the first FormEditNew is created or act is
            // read, so every form shares this one value until code assigns act.
            act = "ACT_PLACEHOLDER";
        }

        public FormEditNew()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += FormEditNewLoad;
        }

        #endregion

        #region 界面控件事件实现

        protected void FormEditNewLoad(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Normal;
            this.ControlBox = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            LoadValue();
        }
        private void LoadValue()
        {
            try
            {
                // With ObjTextBox not set this throws NullReferenceException, which the catch
                // turns into a message box, and txtValue keeps its text.
                txtValue.Text = ObjTextBox.Text;
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }

        }

        /// <summary>
        /// 判断返回值
        /// </summary>
        /// <param name="modifyCombobox"></param>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        private void SetReturnValue(ComboBox modifyCombobox, string str1, string str2)
        {
            for (int i = 0; i < modifyCombobox.Items.Count; i++)
            {
                // str1 takes precedence when it is non-empty; otherwise str2 is matched. Both
                // sides are trimmed, and if several items match, the last one wins. With items "
                // A" and "B", str1 "" and str2 "A ", ObjTextBox gets " A". No match leaves it
                // unchanged, and a null str2 with an empty str1 throws.
                if (String.IsNullOrEmpty(str1))
                {
                    if (str2.Trim().Equals(modifyCombobox.Items[i].ToString().Trim()))
                    {
                        ObjTextBox.Text = modifyCombobox.Items[i].ToString();
                    }
                }
                else
                {
                    if (str1.Trim().Equals(modifyCombobox.Items[i].ToString().Trim()))
                    {
                        ObjTextBox.Text = modifyCombobox.Items[i].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 提交事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnSubmitClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BtnCancleClick(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 选择复合权限
        protected void LblactModoClick(object sender, EventArgs e)
        {
            FormUserRightRuleModo formUserRightRuleModo = new FormUserRightRuleModo();
            if (DialogResult.OK == formUserRightRuleModo.ShowDialog())
            {
                object[] ruleModos = formUserRightRuleModo.GetAgentRightRuleModo(out listCFInitial);
                // An empty or null rule array leaves ObjTextBox empty rather than keeping the old
                // text.
                ObjTextBox.Text = (null != ruleModos && 0 < ruleModos.Length) ? string.Join(",", ruleModos) : null;
                LoadValue();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its results have been read.
            formUserRightRuleModo.Dispose();
        }
        #endregion

        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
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
