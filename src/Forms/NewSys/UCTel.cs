#region 引用命名空间

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace Com.TELMEBEX.Forms.NewSys
{
    /// <summary>
    /// 客户信息管理：查询、录入、维护客户信息
    /// </summary>
    public class UCTel : UserControl
    {
        #region 公开成员变量

        /// <summary>
        /// 总页数
        /// </summary>
        public static double allPages;

        /// <summary>
        /// 选中的菜单
        /// </summary>
        private string menuId = "";

        /// <summary>
        /// 是否新增过补丁单
        /// </summary>
        public bool isAddPatch;
        public string current_main_tabitem;

        #endregion

        #region 成员变量

        private TextBox txtKeyword;
        private IContainer components = null;
        private Label lblPageRange;
        private Panel panelPage;
        private Label lblCurrentPage;
        private Button btnSearch;
        private LinkLabel lnkFirstPage;
        private LinkLabel lllLastPage;
        private Label lblPageInfo;
        private LinkLabel lnkBottomPage;
        private LinkLabel lllNextPage;
        private Panel ucNewPanel7;
        private LinkLabel lllDeleteSome;
        private CheckBox CBDelete;
        private DataGridView dataGridViewSelect;
        private Label label7;
        private ToolTip toolTip1;
        private Panel pnlSelect;
        private Panel ucNewPanel4;
        private TextBox txtMobile;
        private TextBox txtLinkman;
        private Label lblLinkman;
        private TextBox textBox5;
        private ComboBox cbChannelArea;
        private Label label27;
        private Label lblMobile;
        private Button btTestNode;
        private ComboBox comboBox3;
        private Label lblOpenClass;
        private MonthCalendar monthCalendar1;
        private ComboBox comboBox1;
        private Label label2;
        #endregion

        #region UC加载

        protected void UCNewLoad(object sender, EventArgs e)
        {
            LoadMenu(menuId);
        }

        private void LoadMenu(string menuId)
        {
            InitControls();
        }

        private void InitControls()
        {
        }

        #endregion

        #region dataGridViewA表格点击事件

        protected void DgvNewCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }
        #endregion

        #region 删除管理事件定义
        protected void LllDeleteSomeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        protected void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion
        
        #region 模糊查询 加分页
        protected void LllNextPageClick(object sender, EventArgs e)
        {
            // lblCurrentPage must hold an integer; any other text makes Convert throw a
            // FormatException.
            int tempGvRecord = Convert.ToInt32(lblCurrentPage.Text);
            // allPages is static and shared by every UCTel. The int is compared with a double, so
            // paging stops only when they are exactly equal.
            if (tempGvRecord == UCTel.allPages)
            {
                return;
            }
            // Pages hold 20 rows. Moving to page 3 shows "41-60".
            lblPageRange.Text = (((tempGvRecord + 1) * 20) - 19).ToString() + "-" + (tempGvRecord + 1) * 20;
            lblCurrentPage.Text = (tempGvRecord + 1).ToString();

            // Shows the new page's last row number over allPages, for example "60/5".
            lblPageInfo.Text = "      " + ((tempGvRecord + 1) * 20) + "/" + UCTel.allPages;
        }

        protected void LllLastPageClick(object sender, EventArgs e)
        {
            // This handler moves forward one page, just as the next-page handler does.
            int tempGvRecord = Convert.ToInt32(lblCurrentPage.Text);
            if (tempGvRecord == UCTel.allPages)
            {
                return;

            }
            lblPageRange.Text = (((tempGvRecord + 1) * 20) - 19).ToString() + "-" + (tempGvRecord + 1) * 20;
            lblCurrentPage.Text = (tempGvRecord + 1).ToString();
            lblPageInfo.Text = "   " + ((tempGvRecord + 1) * 20) + "/" + UCTel.allPages;
        }

        protected void LnkFirstPageClick(object sender, EventArgs e)
        {
            int tempGvRecord = Convert.ToInt32(lblCurrentPage.Text);
            // Page 1 is the lower bound; nothing changes there.
            if (tempGvRecord == 1)
            {
                return;
            }
            else
            {
                // Going from page 3 to page 2 shows "21-40".
                lblPageRange.Text = (((tempGvRecord - 1) * 20) - 19).ToString() + "-" + (tempGvRecord - 1) * 20;
                lblCurrentPage.Text = (tempGvRecord - 1).ToString();
                lblPageInfo.Text = ((tempGvRecord - 1) * 20) + "/" + UCTel.allPages;
            }
        }

        protected void LnkBottomPageClick(object sender, EventArgs e)
        {
            // This handler also moves back one page, just as the first-page handler does.
            int tempGvRecord = Convert.ToInt32(lblCurrentPage.Text);
            if (tempGvRecord == 1)
            {
                return;
            }
            else
            {
                lblPageRange.Text = (((tempGvRecord - 1) * 20) - 19).ToString() + "-" + (tempGvRecord - 1) * 20;
                lblCurrentPage.Text = (tempGvRecord - 1).ToString();
                lblPageInfo.Text = ((tempGvRecord - 1) * 20) + "/" + UCTel.allPages;
            }
        }
        #endregion

        #region 表格自动行号
        protected void DgvNewRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            StringFormat stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;
            Rectangle rt = new Rectangle(e.RowBounds.Left, e.RowBounds.Top,
                dataGridViewSelect.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString((e.RowIndex + 1).ToString(),
                new Font(this.Font.FontFamily, 10), SystemBrushes.ControlText, rt, stringFormat);
        }
        #endregion

        #region 进入选项框时 自动打开日历控件

        /// <summary>
        /// 显示日历控件
        /// </summary>
        protected void DtpTimeEnter(object sender, EventArgs e)
        {
            monthCalendar1.Visible = true;
            // Each Enter adds these handlers again, so after n entries each one runs n times.
            monthCalendar1.DateChanged += MonthCalendarDateChanged;
            monthCalendar1.DateSelected += MonthCalendarReceiptToDateSelected;
        }

        /// <summary>
        /// 日历控件取消按钮
        /// </summary>
        private void MonthCalendarReceiptToDateSelected(object sender, DateRangeEventArgs e)
        {
            monthCalendar1.Visible = false;
        }

        /// <summary>
        /// 时间选择
        /// </summary>
        private void MonthCalendarDateChanged(object sender, EventArgs e)
        {
            monthCalendar1.Visible = false;
        }
        #endregion

        #region 初始化控件赋值
        /// <summary>
        /// 初始化控件赋值
        /// </summary>
        private void FillComboItems(string path)
        {
            comboBox1.Items.Clear();
            // Drops the first character and splits on '@', so "@a@b" gives "a" and "b". An empty
            // path makes Substring throw.
            string str1 = path.Substring(1, path.Length - 1);
            string[] path1 = str1.Split('@');
            foreach (string item in path1)
            {
                comboBox1.Items.Add(item);
            }

            // Split always returns at least one element, so index 0 exists even for "@".
            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// 渠道区域选择后的控件赋值
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void CbChannelAreaSelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null when nothing is selected, and ToString then throws.
            textBox5.Text = cbChannelArea.SelectedValue.ToString();
        }

        #endregion

        #region 远程通讯选择
        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        public void ShowFormShow(string phonenumber)
        {

        }
        #endregion

        #region  用户编辑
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

        private void ShowControl()
        {
            this.Visible = true;

        }

        #endregion
    }
}
