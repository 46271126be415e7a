/*
 * Shows stock quantities for the signed-in user in a read-only grid, fetched from cusfile_proc
 * with querytype 101. Load fills the product combo and runs BtnQueryClick, which asks for optype 0
 * with an optional product. Three extra toolbar buttons, one per movement, run LoadStock with
 * optype 1, 2 or 3, which also sets the title and the grid's background colour. The three filter
 * boxes never query again; they narrow whatever table is bound through its DefaultView.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Bigclass;
using Com.TELMEBEX.AppCode.Bigkind;
using Com.TELMEBEX.AppCode.Product;
using Com.TELMEBEX.AppCode.Salerecord;
using Com.TELMEBEX.AppCode.Troduct;
using ZHKCommons;


namespace Com.TELMEBEX.Forms.Static
{
	/// <summary>
	/// Description of UCStaticKC.
	/// </summary>
	public class UCStaticKC : UserControl
	{
        #region 声明清区域
		private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel lblProduct;
        private ToolStripComboBox cboProduct;
        private ToolStripLabel toolStripLabel2;
        private ToolStripTextBox txtFilter1;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox txtFilter2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox txtFilter3;
        private ToolStripButton btnQuery;
        private ToolStripSeparator toolStripSeparator3;
        private Panel panelMain;
        private DataGridView dgvStock;
        private Label lblTitle;
        private ToolStripButton btnKind;
        private ToolStripButton btnRefreshDate;
        #endregion

        #region 析构函数 清区域
		/// <summary>
		/// Disposes resources used by this control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

        #region 窗体加载时后的事件
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.lblProduct = new System.Windows.Forms.ToolStripLabel();
			this.cboProduct = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.txtFilter1 = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.txtFilter2 = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
			this.txtFilter3 = new System.Windows.Forms.ToolStripTextBox();
			this.btnQuery = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnKind = new System.Windows.Forms.ToolStripButton();
			this.btnRefreshDate = new System.Windows.Forms.ToolStripButton();
			this.panelMain = new System.Windows.Forms.Panel();
			this.dgvStock = new System.Windows.Forms.DataGridView();
			this.lblTitle = new System.Windows.Forms.Label();
			this.toolStrip.SuspendLayout();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvStock)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.lblProduct, this.cboProduct, this.toolStripSeparator1,
				this.toolStripLabel2, this.txtFilter1, this.toolStripLabel3, this.txtFilter2, this.toolStripSeparator2,
				this.toolStripLabel4, this.txtFilter3, this.btnQuery, this.toolStripSeparator3,
				this.btnKind, this.btnRefreshDate});
			// The three movements LoadStock shows by optype.
			string[] movements = { "期初数", "带进客户", "带出客户" };
			for (int i = 0; i < movements.Length; i++)
			{
				string optype = (i + 1).ToString();
				this.toolStrip.Items.Add(movements[i], null, delegate { LoadStock(optype); });
			}
			this.toolStrip.Name = "toolStrip";
			this.lblProduct.Text = "产品:";
			this.cboProduct.Name = "cboProduct";
			this.toolStripLabel2.Text = "种类:";
			this.txtFilter1.Name = "txtFilter1";
			this.txtFilter1.TextBox.MinimumSize = new System.Drawing.Size(80, 0);
			this.txtFilter1.TextChanged += new System.EventHandler(this.TxtFilterTextChanged);
			this.toolStripLabel3.Text = "产品名:";
			this.txtFilter2.Name = "txtFilter2";
			this.txtFilter2.TextBox.MinimumSize = new System.Drawing.Size(80, 0);
			this.txtFilter2.TextChanged += new System.EventHandler(this.TxtFilterTextChanged);
			this.toolStripLabel4.Text = "编号:";
			this.txtFilter3.Name = "txtFilter3";
			this.txtFilter3.TextBox.MinimumSize = new System.Drawing.Size(80, 0);
			this.txtFilter3.TextChanged += new System.EventHandler(this.TxtFilterTextChanged);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Text = "查询";
			this.btnQuery.Click += new System.EventHandler(this.BtnQueryClick);
			this.btnKind.Name = "btnKind";
			this.btnKind.Text = "类别";
			this.btnKind.Click += new System.EventHandler(this.BtnKindClick);
			this.btnRefreshDate.Name = "btnRefreshDate";
			this.btnRefreshDate.Text = "刷新库存日期";
			this.btnRefreshDate.Click += new System.EventHandler(this.BtnRefreshDateClick);
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(800, 23);
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// dgvStock
			// 
			this.dgvStock.AllowUserToAddRows = false;
			this.dgvStock.Columns.Add(new DataGridViewTextBoxColumn { Name = "dgvKind", DataPropertyName = "Kind", HeaderText = "种类" });
			this.dgvStock.Columns.Add(new DataGridViewTextBoxColumn { Name = "dgvProductid", DataPropertyName = "Productid", HeaderText = "编号" });
			this.dgvStock.Columns.Add(new DataGridViewTextBoxColumn { Name = "dgvProductname", DataPropertyName = "Productname", HeaderText = "产品" });
			this.dgvStock.Columns.Add(new DataGridViewTextBoxColumn { Name = "dgvsl", DataPropertyName = "sl", HeaderText = "数量" });
			this.dgvStock.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvStock.Name = "dgvStock";
			this.dgvStock.ReadOnly = true;
			this.dgvStock.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvStockRowPostPaint);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.dgvStock);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Name = "panelMain";
			// 
			// UCStaticKC
			// 
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.toolStrip);
			this.Name = "UCStaticKC";
			this.Size = new System.Drawing.Size(800, 500);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.panelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvStock)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		#region 构造输入区域
		public UCStaticKC()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// Loading waits for Load, so the first query runs when the control is first shown.
			this.Load += UCStaticKCLoad;
		}

		/// <summary>
		/// Offers the products to query and shows the stock now.
		/// </summary>
		private void UCStaticKCLoad(object sender, EventArgs e)
		{
			// Items are appended without clearing, so a second Load would list them twice. The
			// empty entry means no product filter.
			cboProduct.Items.Add("");
			foreach (DataRow dr in new SalerecordService().GetProductList().Rows)
			{
				cboProduct.Items.Add(dr["productName"].ToString());
			}
			BtnQueryClick(this, EventArgs.Empty);
		}

		/// <summary>
		/// Keeps the rows whose kind, product name and number contain the three filter texts.
		/// </summary>
		private void TxtFilterTextChanged(object sender, EventArgs e)
		{
			DataTable dt = dgvStock.DataSource as DataTable;
			// Before any table is bound, typing filters nothing.
			if (dt == null) return;
			// Each box becomes a LIKE '%text%' test with quotes doubled, and the three tests are
			// ANDed; an empty box gives '%%'. Typing ab in the product name box keeps rows whose
			// Productname contains ab.
			dt.DefaultView.RowFilter = "Kind LIKE '%" + txtFilter1.Text.Replace("'", "''") + "%' AND Productname LIKE '%" + txtFilter2.Text.Replace("'", "''")
				+ "%' AND Productid LIKE '%" + txtFilter3.Text.Replace("'", "''") + "%'";
		}
		#endregion
        #region 内部函数区域 清区域
        /// <summary>
        /// Same escaping as in UCSalerecord: single quotes are doubled for '...' values, double
        /// quotes are doubled for "..." values, and null becomes empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private static string SqlName(string value)
        {
            return value == null ? "" : value.Replace("\"", "\"\"");
        }

        private void LoadStock(string optype)
        {
            // Title and background colour are set before querying, so they change even when the
            // query returns nothing. Any other optype leaves both as they were.
            switch (optype)
            {
                case "1":
                    lblTitle.Text = "95" + "期初数:";
                    dgvStock.DefaultCellStyle.BackColor = Color.FromArgb(190, 255, 203);
                    break;
                case "2":
                    lblTitle.Text = "97" + "带进客户:";
                    dgvStock.DefaultCellStyle.BackColor = Color.FromArgb(190, 255, 227);
                    break;
                case "3":
                    lblTitle.Text = "96" + "带出客户:";
                    dgvStock.DefaultCellStyle.BackColor = Color.FromArgb(190, 255, 247);
                    break;
            }
            // The optype goes in single quotes as @optype and the user in double quotes as @p1; no
            // product filter is sent here.
            string sql = "exec cusfile_proc @querytype = 101, @optype='" + SqlText(optype) + "',@p1 = " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
            DataTable dt = CommonDBFunction.getDataTable(sql);
            // A null or empty result keeps the previous table, and its row filter, in the grid.
            if (dt != null && dt.Rows.Count > 0)
            {
                dgvStock.AutoGenerateColumns = false;
                // N6 shows six decimals, so 2.5 appears as 2.500000.
                dgvStock.Columns["dgvsl"].DefaultCellStyle.Format = "N6";
                // Binding a new table shows that table's DefaultView, whose RowFilter starts empty
                // even when the filter boxes still hold text.
                dgvStock.DataSource = dt;
            }
        }
        #endregion

        #region 页面区域 清区域
        void BtnRefreshDateClick(object sender, EventArgs e)
        {
            // Refreshes stock dates 1, 2 and 3, in that order.
            UCProduct.Set_SelectKCDate(1);
            UCProduct.Set_SelectKCDate(2);
            UCProduct.Set_SelectKCDate(3);
        }

        void BtnKindClick(object sender, EventArgs e)
        {
            // Modal kind dialog with the "All" argument, as in UCSalerecord.
            EntityKind entityKind = new EntityKind(GlobalInfo.Instance.Language, "All");
            new FormTheSubKind(entityKind).ShowDialog();
        }

        void BtnQueryClick(object sender, EventArgs e)
        {
            // optype '0' is sent, with the chosen product name as @p2 in single quotes when one is
            // picked.
            string sql = "exec cusfile_proc @querytype = 101, @optype='0',@p1 = " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
            if (cboProduct.Text != "")
            {
                sql += ",@p2='" + SqlText(cboProduct.Text) + "'";
            }
            DataTable dt = CommonDBFunction.getDataTable(sql);
            if (dt != null && dt.Rows.Count > 0)
            {
                dgvStock.AutoGenerateColumns = false;
                dgvStock.Columns["dgvsl"].DefaultCellStyle.Format = "N6";
                dgvStock.DataSource = dt;
            }
        }

        void DgvStockRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;

            Rectangle rect = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics,

                       e.RowIndex.ToString(),

                       grid.RowHeadersDefaultCellStyle.Font,

                       rect,

                       grid.RowHeadersDefaultCellStyle.ForeColor,

                       TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        #endregion
    }
}
