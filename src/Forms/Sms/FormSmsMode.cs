/*
 * A dialog for choosing an SMS template. On Load the type tree is built from SmsModeTypeBLL and
 * the grid is filled from sqlSmsMode. Selecting a tree node refilters the grid and keeps the node
 * in txtNodeName.Tag for renaming. A double-click on a row, BtnViewClick or BtnOkClick reads the
 * chosen template's text through SmsModeBLL into smstext_bySelected and sets DialogResult to OK,
 * which closes the form when it was shown modally. The caller then reads smstext_bySelected.
 */
#region 引用命名空间

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using KHSYSBLL.Promotion;
using Com.TELMEBEX.DBUtility;
using Com.TELMEBEX.IBLL.Promotion.IBLLSmsMode;
using Com.TELMEBEX.IBLL.Promotion.IBLLSmsModeType;

#endregion

namespace Com.TELMEBEX.Forms.Sms
{
    /// <summary>
    /// 选择短信模板页面
    /// </summary>
    public partial class FormSmsMode : Form
    {
        #region 控件

        private IContainer components;
        private Button button1;
        private Button button2;
        private Button button3;
        private Button button4;
        private Button button5;
        private Button button6;
        private Panel panelBottom;
        private DataGridView dgvSmsMode;
        private Panel panelTop;
        private GroupBox groupBoxType;
        private Label label1;
        private TextBox txtNodeName;
        private TreeView tvSmsModeType;
        private Label label2;
        private Label label3;

        #endregion

        #region 公共成员变量

        public string smstext_bySelected;

        #endregion

        #region 成员变量
        /// <summary>
        /// Only types with a name and rule 00 or 01 are listed, sorted by rule and then type name.
        /// typename is the column ShowSmsModeList filters on, and id is the key the selection
        /// handlers read.
        /// </summary>
        private string sqlSmsMode = "SELECT DISTINCT l.id, l.name, t.name AS typename, t.rule,l.starttime,l.endtime " + Environment.NewLine +
                                                            "FROM dbo.sms_mode_list l " + Environment.NewLine +
                                                            "INNER JOIN dbo.sms_mode_type t ON l.typeid=t.id " + Environment.NewLine +
                                                            "WHERE t.name IS NOT NULL and (t.rule='00' or t.rule='01')" + Environment.NewLine +
                                                            "ORDER BY t.rule, t.name ";
        #endregion

        #region 构造方法

        public FormSmsMode()
        {
            InitializeComponent();
            this.Load += FormSmsModeLoad;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Choosing a type shows its templates; the node is kept for renaming.
            this.tvSmsModeType.AfterSelect += (s, e) =>
            {
                txtNodeName.Text = e.Node.Text;
                txtNodeName.Tag = e.Node;
                ShowSmsModeList(e.Node);
            };
        }

        #endregion

        #region 事件实现

        private void FormSmsModeLoad(object sender, EventArgs e)
        {
            InitSmsModeTypeTree(tvSmsModeType);
            // null shows every template until a type is chosen.
            ShowSmsModeList(null);
        }

        /// <summary>
        /// Fills the grid from sqlSmsMode: every template, or those of the chosen child type.
        /// </summary>
        private void ShowSmsModeList(TreeNode typeNode)
        {
            // The query runs on every call, and the filter is applied in memory on the DataView by
            // type name, so two types with the same name show together.
            DataTable dt = DbHelperMySQL.Query(sqlSmsMode).Tables[0];
            // Only a child node filters; a root node or null shows every template.
            if (typeNode != null && typeNode.Parent != null)
            {
                // Quotes are doubled for the RowFilter literal: type a'b becomes typename =
                // 'a''b'.
                dt.DefaultView.RowFilter = "typename = '" + typeNode.Text.Replace("'", "''") + "'";
            }
            dgvSmsMode.DataSource = dt.DefaultView;
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void DgvSmsModeCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                // The row is taken from CurrentRow, not from the clicked cell, so a double-click
                // on a header still uses the row already current.
                DataGridViewRow dgvr = dgvSmsMode.CurrentRow;
                if (dgvr == null)
                {
                    return;
                }
                //短信模板ID
                string smsId = dgvr.Cells["id"].Value.ToString();
                ISmsMode smsMode = new SmsModeBLL();
                DataTable dt = smsMode.GetSmstextBySmsid(Convert.ToInt32(smsId));
                // A template id with no row makes Rows[0] throw, and the catch shows the error
                // with the dialog left open.
                smstext_bySelected = dt.Rows[0]["smstext"].ToString();

                // On a modal dialog setting DialogResult closes it; shown modelessly, the form
                // stays open.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// 行已生成事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        protected void DgvSmsModeRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            //用行号作为行头，以与 Access 风格一致
            using (StringFormat stringFormat = new StringFormat())
            using (Font font = new Font("Verdana", 10))
            {
                stringFormat.Alignment = StringAlignment.Center;
                stringFormat.LineAlignment = StringAlignment.Center;

                Rectangle rt = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                        dgvSmsMode.RowHeadersWidth, e.RowBounds.Height);
                // RowIndex counts from 0, so the first row is numbered 1, centred in the header
                // strip.
                e.Graphics.DrawString((e.RowIndex + 1).ToString(),
                        font, SystemBrushes.ControlText, rt, stringFormat);
            }
        }

        /// <summary>
        /// 构造查看按钮单击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void BtnViewClick(object sender, EventArgs e)
        {
            try
            {
                // OK only once a template's text is read: an error or no row chosen leaves the
                // dialog open.
                if (SelectSmsText())
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// 构造“确定”按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void BtnOkClick(object sender, EventArgs e)
        {
            try
            {
                // An error or no row chosen leaves the dialog open. Opened from the menu (not
                // modal) the window closes itself.
                if (SelectSmsText())
                {
                    this.DialogResult = DialogResult.OK;
                }
                if (!this.Modal)
                {
                    this.Close();
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        /// <summary>
        /// 构造“取消”按钮点击事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void BtnCancelClick(object sender, EventArgs e)
        {
            // This closes the form only when it was shown with ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 初始化树图
        /// </summary>
        /// <param name="treeView">树图控件</param>
        private void InitSmsModeTypeTree(TreeView treeView)
        {
            try
            {
                // Clearing first keeps a second call from adding the types twice.
                treeView.Nodes.Clear();
                ISmsModeType smsModeType = new SmsModeTypeBLL();
                // The using disposes the reader even when a row throws.
                using (IDataReader sdr = smsModeType.GetSmsModeType())
                {
                    int countType = 0;

                    Dictionary<int, TreeNode> typeNodeTable = new Dictionary<int, TreeNode>();

                    while (sdr.Read())
                    {
                        int typeId = Convert.ToInt32(sdr["id"].ToString()); //类型编号
                        string typeName = sdr["name"].ToString();   //类型名称
                        // parentid 0 marks a root type; any other value must be the id of a type
                        // read earlier.
                        int parentId = Convert.ToInt32(sdr["parentid"].ToString());    //父节点编号

                        TreeNode typeNode = new TreeNode(); //创建树节点
                        typeNode.Name = typeName;    //设置节点名称
                        typeNode.Text = typeName;    //设置节点文本
                        // The Tag keeps the type id, while the grid filter uses the node text
                        // instead.
                        typeNode.Tag = typeId; //设置节点Tag值为模块类型ID

                        // A duplicate id makes Add throw. The catch below shows the error, and the
                        // tree stops at that row.
                        typeNodeTable.Add(typeId, typeNode);

                        if (parentId == 0)
                        {
                            treeView.Nodes.Add(typeNode);    //将节点添加到菜单列表
                            countType = countType + 1;
                        }
                        else
                        {
                            // A child is attached only if its parent was read before it, so rows
                            // must come parents first. A child whose parent comes later or is
                            // missing is left out of the tree, and so are its own children.
                            if (typeNodeTable.ContainsKey(parentId))
                            {
                                TreeNode parentNode = typeNodeTable[parentId];
                                parentNode.Nodes.Add(typeNode);
                            }
                        }
                    }
                }

            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message);
            }
        }

        #region 确定方法

        private bool SelectSmsText()
        {
            // With no current row this returns false and leaves smstext_bySelected unchanged.
            DataGridViewRow dgvr = dgvSmsMode.CurrentRow;
            if (dgvr == null)
            {
                return false;
            }
            //短信模板ID
            string smsId = dgvr.Cells["id"].Value.ToString();
            // The template text is fetched by id from SmsModeBLL, apart from the grid query, and
            // the first returned row's smstext becomes the result.
            ISmsMode smsMode = new SmsModeBLL();
            DataTable dt = smsMode.GetSmstextBySmsid(Convert.ToInt32(smsId));
            // An id with no row makes Rows[0] throw; the button handlers catch it and keep the
            // dialog open.
            smstext_bySelected = dt.Rows[0]["smstext"].ToString();
            return true;
        }

        #endregion

        #region 节点右击事件
        private void MenuRenameClick(object sender, EventArgs e)
        {
            // Nothing happens until a node has been selected, because only the AfterSelect handler
            // sets the tag.
            if (null != txtNodeName.Tag)
            {
                TreeNode node = (TreeNode)txtNodeName.Tag;
                if (null != node)
                {
                    // The edit starts on SelectedNode, which the AfterSelect handler also stored
                    // in the tag. BeginEdit throws when the tree's LabelEdit is off.
                    if (!tvSmsModeType.SelectedNode.IsEditing)
                    {
                        tvSmsModeType.SelectedNode.BeginEdit();
                    }
                }
            }
        }

        /// <summary>
        /// The new label is accepted and kept only in the tree; this handler writes nothing back.
        /// </summary>
        private void TvSmsModeTypeAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            //树节点值编辑状态保持中
            e.CancelEdit = false;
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
