/*
 * Lists customers in a grid twenty to a page, with search boxes, tick-box deletion and page links.
 * InitControls, run on Load, fills the channel-area list, builds the grid columns and runs the
 * first Search. SearchCondition turns the boxes into a SQL condition through the field titles
 * ColumnService maps to columns. Query uses it both for the page rows and for the record count
 * that sets the static allPages. The page state lives in the labels: lblCurrentPage holds the page
 * number Query reads, and every page link rewrites it with lblPageRange and lblPageInfo before
 * calling Query.
 */
#region 引用命名空间

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Common;

#endregion

namespace Com.TELMEBEX.Forms.NewSys
{
    /// <summary>
    /// 客户信息管理：查询、录入、维护客户信息
    /// </summary>
    public partial class UCTel : UserControl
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

        public UCTel()
        {
            InitializeComponent();
        }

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
            // the channel areas are the choices of the customer field titled 渠道区域
            DataTable areas = new DataTable();
            areas.Columns.Add("Name");
            areas.Columns.Add("Value");
            areas.Rows.Add("全部", "");
            string areaField = Field("渠道区域");
            // Split on an empty string gives one empty item, which the check below skips, so with
            // no mapped field or no values the list holds only 全部. Its empty value, passed on
            // through textBox5, means no area filter in SearchCondition.
            foreach (string area in (areaField == "" ? "" : columnService.GetColumnValue(areaField)).Split(','))
            {
                if (area != "") areas.Rows.Add(area, area);
            }
            cbChannelArea.DisplayMember = "Name";
            cbChannelArea.ValueMember = "Value";
            cbChannelArea.DataSource = areas;
            // The grid is made editable and then each column it gets is set read-only, so only the
            // check column inserted next at index 0 can be ticked.
            dataGridViewSelect.ReadOnly = false;
            cfService.ShowNewList(dataGridViewSelect);
            foreach (DataGridViewColumn column in dataGridViewSelect.Columns) column.ReadOnly = true;
            DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
            check.Name = "chk";
            check.HeaderText = "";
            check.Width = 30;
            dataGridViewSelect.Columns.Insert(0, check);
            btnSearch.Click += BtnSearchClick;
            Search();
        }

        private readonly CFService cfService = new CFService();
        private readonly ColumnService columnService = new ColumnService();

        /// <summary>The customer field with that title ("" when none is set).</summary>
        private string Field(string title)
        {
            return columnService.GetMapfieldName(title, "", "t_customer");
        }

        private static string Like(string field, string text)
        {
            // The text is escaped for the quoted literal, but a % or _ in it still acts as a LIKE
            // wildcard. For field Mobile and text 139 this gives Mobile like '%139%'.
            return field + " like '%" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(text) + "%'";
        }

        /// <summary>
        /// The conditions of the search boxes: the keyword in any shown field, the mobile in the
        /// 手机 or 电话 field, the linkman in the 联系人 field, the chosen channel area.
        /// </summary>
        private string SearchCondition()
        {
            List<string> conds = new List<string>();
            string keyword = txtKeyword.Text.Trim();
            if (keyword != "")
            {
                List<string> any = new List<string>();
                // Every column marked Isshow = 1 is searched by its Mapfield, plus Seeid: keyword
                // ab with fields F1 and F2 gives (F1 like '%ab%' or F2 like '%ab%' or Seeid like
                // '%ab%').
                foreach (DataRow column in columnService.GetColumnList("Isshow = 1").Rows) any.Add(Like(column["Mapfield"].ToString(), keyword));
                any.Add(Like("Seeid", keyword));
                conds.Add("(" + string.Join(" or ", any.ToArray()) + ")");
            }
            if (txtMobile.Text.Trim() != "")
            {
                List<string> phones = new List<string>();
                foreach (string title in new string[] { "手机", "电话" })
                {
                    if (Field(title) != "") phones.Add(Like(Field(title), txtMobile.Text.Trim()));
                }
                // If neither 手机 nor 电话 is mapped, 1=0 makes the search find nothing rather than
                // drop the mobile filter. The linkman box does the same, while an unmapped channel
                // area is just ignored.
                conds.Add(phones.Count == 0 ? "1=0" : "(" + string.Join(" or ", phones.ToArray()) + ")");
            }
            if (txtLinkman.Text.Trim() != "")
            {
                conds.Add(Field("联系人") == "" ? "1=0" : Like(Field("联系人"), txtLinkman.Text.Trim()));
            }
            if (textBox5.Text.Trim() != "" && Field("渠道区域") != "")
            {
                conds.Add(Field("渠道区域") + " = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(textBox5.Text.Trim()) + "'");
            }
            // All boxes empty gives an empty string; otherwise the parts are joined with and.
            return string.Join(" and ", conds.ToArray());
        }

        private void BtnSearchClick(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>Searches from page 1.</summary>
        private void Search()
        {
            // Resetting the page label first makes Query load page 1.
            lblCurrentPage.Text = "1";
            lblPageRange.Text = "1-20";
            Query();
            lblPageInfo.Text = "20/" + UCTel.allPages;
        }

        /// <summary>Shows the page in lblCurrentPage, 20 rows a page.</summary>
        private void Query()
        {
            // WinControl.pageSize is saved, set to 20 for this list and put back after GetCFList,
            // so other lists keep their own page size. CFService.pageflag is set from
            // lblCurrentPage just before GetCFList runs in page mode.
            int size = WinControl.pageSize;
            WinControl.pageSize = 20;
            CFService.pageflag = Convert.ToInt32(lblCurrentPage.Text);
            DataTable dt = cfService.GetCFList("", SearchCondition(), "page");
            WinControl.pageSize = size;
            // allPages is the count over the same condition, divided by 20 and rounded up: 45
            // customers give 3 pages, none gives 0. CBDelete is reset because the newly loaded
            // rows come unticked.
            UCTel.allPages = Math.Ceiling(cfService.GetRecordCount("t_customer", SearchCondition()) / 20.0);
            dataGridViewSelect.DataSource = dt;
            CBDelete.Checked = false;
        }

        #endregion

        #region dataGridViewA表格点击事件

        protected void DgvNewCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has RowIndex -1 and is ignored.
            if (e.RowIndex < 0) return;
            // the clicked customer is the current one (FormPic and the edits apply to it)
            CFService.cf_seeid = dataGridViewSelect.Rows[e.RowIndex].Cells["Seeid"].Value.ToString();
            // and the customer that 选取会员 (FormSelect) offers
            ZHKCommons.GlobalInfo.Instance.TorteroMarket = ((DataRowView)dataGridViewSelect.Rows[e.RowIndex].DataBoundItem)["Tid"].ToString();
            // Committing at once lets a click in the chk column count as a tick without leaving
            // the cell.
            dataGridViewSelect.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion

        #region 删除管理事件定义
        protected void LllDeleteSomeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // EndEdit comes first so a tick still being edited is counted.
            dataGridViewSelect.EndEdit();
            List<string> seeids = new List<string>();
            foreach (DataGridViewRow row in dataGridViewSelect.Rows)
            {
                if (Convert.ToBoolean(row.Cells["chk"].Value)) seeids.Add(row.Cells["Seeid"].Value.ToString());
            }
            if (seeids.Count == 0)
            {
                MessageBox.Show("请选择要删除的客户", "提示");
                return;
            }
            // The ticked Seeids go as one comma-separated list, and Query then reloads the same
            // page number without returning to page 1.
            cfService.deleteCustomerList(string.Join(",", seeids.ToArray()));
            Query();
        }

        protected void CheckBox1CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewSelect.Rows)
            {
                // Only rows of the page on screen are ticked or cleared.
                row.Cells["chk"].Value = CBDelete.Checked;
            }
        }

        #endregion
        
        #region 模糊查询 加分页
        protected void LllNextPageClick(object sender, EventArgs e)
        {
            int tempGvRecord = Convert.ToInt32(lblCurrentPage.Text);
            // allPages is static and shared by every UCTel. Paging stops at the last page.
            if (tempGvRecord >= UCTel.allPages)
            {
                return;
            }
            // From page 2 this gives range 41-60, page 3 and page info 60/allPages; the page info
            // shows the last row number of the page over the page count.
            lblPageRange.Text = (((tempGvRecord + 1) * 20) - 19).ToString() + "-" + (tempGvRecord + 1) * 20;
            lblCurrentPage.Text = (tempGvRecord + 1).ToString();

            lblPageInfo.Text = "      " + ((tempGvRecord + 1) * 20) + "/" + UCTel.allPages;
            Query();
        }

        protected void LllLastPageClick(object sender, EventArgs e)
        {
            // This handler moves to the last page.
            int tempGvRecord = (int)Math.Max(1, UCTel.allPages) - 1;
            if (tempGvRecord + 1 == Convert.ToInt32(lblCurrentPage.Text))
            {
                return;

            }
            lblPageRange.Text = (((tempGvRecord + 1) * 20) - 19).ToString() + "-" + (tempGvRecord + 1) * 20;
            lblCurrentPage.Text = (tempGvRecord + 1).ToString();
            lblPageInfo.Text = "   " + ((tempGvRecord + 1) * 20) + "/" + UCTel.allPages;
            Query();
        }

        protected void LnkFirstPageClick(object sender, EventArgs e)
        {
            // Page 1 is the lower bound; nothing changes there. Otherwise goes to page 1.
            if (Convert.ToInt32(lblCurrentPage.Text) == 1)
            {
                return;
            }
            else
            {
                // With tempGvRecord 2 the formulas give page 1, range 1-20 and page info
                // 20/allPages.
                int tempGvRecord = 2;
                lblPageRange.Text = (((tempGvRecord - 1) * 20) - 19).ToString() + "-" + (tempGvRecord - 1) * 20;
                lblCurrentPage.Text = (tempGvRecord - 1).ToString();
                lblPageInfo.Text = ((tempGvRecord - 1) * 20) + "/" + UCTel.allPages;
                Query();
            }
        }

        protected void LnkBottomPageClick(object sender, EventArgs e)
        {
            // This handler moves back one page.
            int tempGvRecord = Convert.ToInt32(lblCurrentPage.Text);
            if (tempGvRecord == 1)
            {
                return;
            }
            else
            {
                // From page 3 this gives range 21-40, page 2 and page info 40/allPages.
                lblPageRange.Text = (((tempGvRecord - 1) * 20) - 19).ToString() + "-" + (tempGvRecord - 1) * 20;
                lblCurrentPage.Text = (tempGvRecord - 1).ToString();
                lblPageInfo.Text = ((tempGvRecord - 1) * 20) + "/" + UCTel.allPages;
                Query();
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
            // The number is centred across the header width and uses RowIndex + 1, so the first
            // row shows 1. Font and format are disposed after each row.
            Font font = new Font(this.Font.FontFamily, 10);
            e.Graphics.DrawString((e.RowIndex + 1).ToString(),
                font, SystemBrushes.ControlText, rt, stringFormat);
            font.Dispose();
            stringFormat.Dispose();
        }
        #endregion

        #region 进入选项框时 自动打开日历控件

        /// <summary>
        /// 显示日历控件
        /// </summary>
        protected void DtpTimeEnter(object sender, EventArgs e)
        {
            monthCalendar1.Visible = true;
            // removed first, so that each Enter leaves each handler added once
            monthCalendar1.DateChanged -= MonthCalendarDateChanged;
            monthCalendar1.DateChanged += MonthCalendarDateChanged;
            monthCalendar1.DateSelected -= MonthCalendarReceiptToDateSelected;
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
            // The first character is dropped and the rest split on @: "@A@B" fills A and B and
            // selects A. An empty path makes Substring throw.
            string str1 = path.Substring(1, path.Length - 1);
            string[] path1 = str1.Split('@');
            foreach (string item in path1)
            {
                comboBox1.Items.Add(item);
            }

            comboBox1.SelectedIndex = 0;
        }

        /// <summary>
        /// 渠道区域选择后的控件赋值
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void CbChannelAreaSelectedIndexChanged(object sender, EventArgs e)
        {
            // textBox5 carries the chosen area's value to SearchCondition; 全部 gives an empty value
            // and so no area filter.
            textBox5.Text = cbChannelArea.SelectedValue.ToString();
        }

        #endregion

        #region 远程通讯选择
        /// <summary>
        /// 根据条件查询数据
        /// </summary>
        public void ShowFormShow(string phonenumber)
        {
            // Keyword and linkman are cleared and the area list moved to its first entry before
            // the phone number goes into the mobile box and the search runs from page 1.
            txtKeyword.Text = "";
            txtLinkman.Text = "";
            cbChannelArea.SelectedIndex = cbChannelArea.Items.Count > 0 ? 0 : -1;
            txtMobile.Text = phonenumber;
            Search();
            ShowControl();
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
