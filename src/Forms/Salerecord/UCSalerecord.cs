/*
 * Shows the signed-in user's sale records in a grid that the user narrows with typed filters, a
 * picked member, a product and two calendars. Each query is an exec of sale_record_proc built by
 * appending named arguments, escaped by SqlText inside single quotes and by SqlName inside double
 * quotes, and run through CommonDBFunction; most handlers bind the result to the grid. The filter
 * controls act as shared state: SelectMemberClick and DgvSalerecordRowEnter fill labels that later
 * queries read back, and the btnShowUnchanged caption doubles as a flag. Other handlers open
 * dialogs, export, print, or open UCStaticKC.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Com.TELMEBEX.AppCode.Bigclass;
using Com.TELMEBEX.AppCode.Bigkind;
using Com.TELMEBEX.AppCode.Product;
using Com.TELMEBEX.AppCode.Sms;
using Com.TELMEBEX.AppCode.Troduct;
using Com.TELMEBEX.Forms.NewSys;
using Com.TELMEBEX.Forms.Static;
using Com.TELMEBEX.Forms.Params;
using Com.TELMEBEX.AppCode.Salerecord;
using ZHKCommons;
namespace Com.TELMEBEX.Forms.Salerecord
{
	/// <summary>
	/// Description of UCSalerecord.
	/// </summary>
	public partial class UCSalerecord : UserControl
	{
		private System.ComponentModel.IContainer components;
        private Panel panelMain;
        private ToolTip toolTip;
        private Timer timer;
        private Panel panelTop;
        private CheckBox chkPrint;
        private LinkLabel lnkPrintTemplate;
        private Label lblTools;
        private LinkLabel lnkSendSms;
        private LinkLabel lnkPayAll;
        private Panel panelLeft;
        private Panel panelRight;
        private Panel panelSearch;
        private Panel panelSearchBox;
        private TextBox txtSearch;
        private Panel panelSearchTitle;
        private Label lblSearch;
        private Panel panelCustomer;
        private Panel panelCustomerTitle;
        private Label lblCustomerTitle;
        private GroupBox grpCustomer;
        private Label lblCaption1;
        private Label lblCaption2;
        private Label lblTelephone;
        private Label lblCaption3;
        private Label lblAddress;
        private Label lblCaption4;
        private Label lblCaption5;
        private Label lblFax;
        private Label lblMobilephone;
        private Label lblCellphone;
        private Label lblCaption6;
        private Label lblMembername;
        private Label lblCaption7;
        private Panel panelProduct;
        private GroupBox grpProduct;
        private Label lblProductName;
        private Label lblProductCaption1;
        private Label lblProductValue2;
        private Label lblProductCaption2;
        private Label lblProductValue3;
        private Label lblProductCaption3;
        private GroupBox grpMember;
        private Label lblMemberCaption1;
        private Label lblMemberValue1;
        private Label lblMemberCaption2;
        private Label lblMemberValue2;
        private Label lblMemberCaption3;
        private Label lblMemberid;
        private GroupBox grpSale;
        private Label lblSaleValue1;
        private Label lblSaleCaption1;
        private Label lblSaleValue2;
        private Label lblSaleCaption2;
        private Label lblSaleValue3;
        private Label lblSaleCaption3;
        private Panel panelStartDate;
        private Label lblStartDate;
        private Panel panelEndDate;
        private Label lblEndDate;
        private Panel panelGrid;
        private MonthCalendar calEnd;
        private MonthCalendar calStart;
        private DataGridView dgvSalerecord;
        private GroupBox grpQuery;
        private Button btnShowUnchanged;
        private Button btnQuery;
        private ComboBox cboWholesale;
        private Label lblWholesale;
        private ComboBox cboProduct;
        private Label lblProduct;
        private TextBox txtCondition;
        private TextBox txtTableNo;
        private TextBox txtTid;
        private Label lblCondition;
        private Label lblTableNo;
        private Label lblTid;
        private Button btnEdit;
        private Button btnSearch;
        private Button selectMember;
        private Button export;
        private Button print;
        private Button showWin;
        private Button columnSetting;
        private Button columnSetting2;
        private Button productQuery;
        private Button productQuery2;
        private Button refreshStockDate;
        private Button showStock;
        private Button showSubBigclass;
        private Button exit;
        private Panel panelBottom;
        /// <summary>
        /// Shared by every instance. It is the first cell of the first result row divided by
        /// FormMain.PAGE, and it stays fractional: 45 divided by a PAGE of 20 gives 2.25, not 3.
        /// </summary>
        public static Double allPages = 0;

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

		#region  页面 定义 变量 区域
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.panelMain = new System.Windows.Forms.Panel();
			this.panelTop = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelRight = new System.Windows.Forms.Panel();
			this.panelSearch = new System.Windows.Forms.Panel();
			this.panelSearchBox = new System.Windows.Forms.Panel();
			this.panelSearchTitle = new System.Windows.Forms.Panel();
			this.panelCustomer = new System.Windows.Forms.Panel();
			this.panelCustomerTitle = new System.Windows.Forms.Panel();
			this.panelProduct = new System.Windows.Forms.Panel();
			this.panelStartDate = new System.Windows.Forms.Panel();
			this.panelEndDate = new System.Windows.Forms.Panel();
			this.panelGrid = new System.Windows.Forms.Panel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.chkPrint = new System.Windows.Forms.CheckBox();
			this.lnkPrintTemplate = new System.Windows.Forms.LinkLabel();
			this.lnkSendSms = new System.Windows.Forms.LinkLabel();
			this.lnkPayAll = new System.Windows.Forms.LinkLabel();
			this.lblTools = new System.Windows.Forms.Label();
			this.lblSearch = new System.Windows.Forms.Label();
			this.lblCustomerTitle = new System.Windows.Forms.Label();
			this.lblCaption1 = new System.Windows.Forms.Label();
			this.lblCaption2 = new System.Windows.Forms.Label();
			this.lblTelephone = new System.Windows.Forms.Label();
			this.lblCaption3 = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.lblCaption4 = new System.Windows.Forms.Label();
			this.lblCaption5 = new System.Windows.Forms.Label();
			this.lblFax = new System.Windows.Forms.Label();
			this.lblMobilephone = new System.Windows.Forms.Label();
			this.lblCellphone = new System.Windows.Forms.Label();
			this.lblCaption6 = new System.Windows.Forms.Label();
			this.lblMembername = new System.Windows.Forms.Label();
			this.lblCaption7 = new System.Windows.Forms.Label();
			this.lblProductName = new System.Windows.Forms.Label();
			this.lblProductCaption1 = new System.Windows.Forms.Label();
			this.lblProductValue2 = new System.Windows.Forms.Label();
			this.lblProductCaption2 = new System.Windows.Forms.Label();
			this.lblProductValue3 = new System.Windows.Forms.Label();
			this.lblProductCaption3 = new System.Windows.Forms.Label();
			this.lblMemberCaption1 = new System.Windows.Forms.Label();
			this.lblMemberValue1 = new System.Windows.Forms.Label();
			this.lblMemberCaption2 = new System.Windows.Forms.Label();
			this.lblMemberValue2 = new System.Windows.Forms.Label();
			this.lblMemberCaption3 = new System.Windows.Forms.Label();
			this.lblMemberid = new System.Windows.Forms.Label();
			this.lblSaleValue1 = new System.Windows.Forms.Label();
			this.lblSaleCaption1 = new System.Windows.Forms.Label();
			this.lblSaleValue2 = new System.Windows.Forms.Label();
			this.lblSaleCaption2 = new System.Windows.Forms.Label();
			this.lblSaleValue3 = new System.Windows.Forms.Label();
			this.lblSaleCaption3 = new System.Windows.Forms.Label();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.lblEndDate = new System.Windows.Forms.Label();
			this.lblWholesale = new System.Windows.Forms.Label();
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblCondition = new System.Windows.Forms.Label();
			this.lblTableNo = new System.Windows.Forms.Label();
			this.lblTid = new System.Windows.Forms.Label();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.txtCondition = new System.Windows.Forms.TextBox();
			this.txtTableNo = new System.Windows.Forms.TextBox();
			this.txtTid = new System.Windows.Forms.TextBox();
			this.grpCustomer = new System.Windows.Forms.GroupBox();
			this.grpProduct = new System.Windows.Forms.GroupBox();
			this.grpMember = new System.Windows.Forms.GroupBox();
			this.grpSale = new System.Windows.Forms.GroupBox();
			this.grpQuery = new System.Windows.Forms.GroupBox();
			this.calEnd = new System.Windows.Forms.MonthCalendar();
			this.calStart = new System.Windows.Forms.MonthCalendar();
			this.dgvSalerecord = new System.Windows.Forms.DataGridView();
			this.btnShowUnchanged = new System.Windows.Forms.Button();
			this.btnQuery = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnSearch = new System.Windows.Forms.Button();
			this.selectMember = new System.Windows.Forms.Button();
			this.export = new System.Windows.Forms.Button();
			this.print = new System.Windows.Forms.Button();
			this.showWin = new System.Windows.Forms.Button();
			this.columnSetting = new System.Windows.Forms.Button();
			this.columnSetting2 = new System.Windows.Forms.Button();
			this.productQuery = new System.Windows.Forms.Button();
			this.productQuery2 = new System.Windows.Forms.Button();
			this.refreshStockDate = new System.Windows.Forms.Button();
			this.showStock = new System.Windows.Forms.Button();
			this.showSubBigclass = new System.Windows.Forms.Button();
			this.exit = new System.Windows.Forms.Button();
			this.cboWholesale = new System.Windows.Forms.ComboBox();
			this.cboProduct = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvSalerecord)).BeginInit();
			this.SuspendLayout();
			// 
			// panelTop
			// 
			this.lblTools.Location = new System.Drawing.Point(8, 9);
			this.lblTools.Size = new System.Drawing.Size(50, 18);
			this.lblTools.Text = "工具:";
			this.lnkPrintTemplate.Location = new System.Drawing.Point(60, 9);
			this.lnkPrintTemplate.Size = new System.Drawing.Size(60, 18);
			this.lnkPrintTemplate.Text = "打印模板";
			this.lnkPrintTemplate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkPrintTemplateLinkClicked);
			this.lnkSendSms.Location = new System.Drawing.Point(124, 9);
			this.lnkSendSms.Size = new System.Drawing.Size(60, 18);
			this.lnkSendSms.Text = "发送短信";
			this.lnkSendSms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkSendSmsLinkClicked);
			this.lnkPayAll.Location = new System.Drawing.Point(188, 9);
			this.lnkPayAll.Size = new System.Drawing.Size(60, 18);
			this.lnkPayAll.Text = "一键交费";
			this.lnkPayAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkPayAllLinkClicked);
			this.chkPrint.Location = new System.Drawing.Point(252, 6);
			this.chkPrint.Size = new System.Drawing.Size(60, 22);
			this.chkPrint.Text = "打印";
			this.export.Location = new System.Drawing.Point(316, 4);
			this.export.Size = new System.Drawing.Size(75, 25);
			this.export.Text = "导出";
			this.export.Name = "export";
			this.export.Click += new System.EventHandler(this.ExportClick);
			this.print.Location = new System.Drawing.Point(396, 4);
			this.print.Size = new System.Drawing.Size(75, 25);
			this.print.Text = "打印";
			this.print.Name = "print";
			this.print.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PrintMouseClick);
			this.showWin.Location = new System.Drawing.Point(476, 4);
			this.showWin.Size = new System.Drawing.Size(75, 25);
			this.showWin.Text = "显示";
			this.showWin.Name = "showWin";
			this.showWin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ShowWinMouseClick);
			this.columnSetting.Location = new System.Drawing.Point(556, 4);
			this.columnSetting.Size = new System.Drawing.Size(75, 25);
			this.columnSetting.Text = "列设置";
			this.columnSetting.Name = "columnSetting";
			this.columnSetting.Click += new System.EventHandler(this.ColumnSettingClick);
			this.columnSetting2.Location = new System.Drawing.Point(636, 4);
			this.columnSetting2.Size = new System.Drawing.Size(75, 25);
			this.columnSetting2.Text = "列设置2";
			this.columnSetting2.Name = "columnSetting2";
			this.columnSetting2.Click += new System.EventHandler(this.ColumnSetting2Click);
			this.refreshStockDate.Location = new System.Drawing.Point(716, 4);
			this.refreshStockDate.Size = new System.Drawing.Size(95, 25);
			this.refreshStockDate.Text = "刷新库存日期";
			this.refreshStockDate.Name = "refreshStockDate";
			this.refreshStockDate.Click += new System.EventHandler(this.RefreshStockDateClick);
			this.showStock.Location = new System.Drawing.Point(816, 4);
			this.showStock.Size = new System.Drawing.Size(75, 25);
			this.showStock.Text = "库存";
			this.showStock.Name = "showStock";
			this.showStock.Click += new System.EventHandler(this.ShowStockClick);
			this.showSubBigclass.Location = new System.Drawing.Point(896, 4);
			this.showSubBigclass.Size = new System.Drawing.Size(75, 25);
			this.showSubBigclass.Text = "类别";
			this.showSubBigclass.Name = "showSubBigclass";
			this.showSubBigclass.Click += new System.EventHandler(this.ShowSubBigclass);
			this.exit.Location = new System.Drawing.Point(976, 4);
			this.exit.Size = new System.Drawing.Size(75, 25);
			this.exit.Text = "退出";
			this.exit.Name = "exit";
			this.exit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ExitMouseClick);
			this.panelTop.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblTools, this.lnkPrintTemplate, this.lnkSendSms, this.lnkPayAll, this.chkPrint, this.export, this.print, this.showWin, this.columnSetting, this.columnSetting2, this.refreshStockDate, this.showStock, this.showSubBigclass, this.exit});
			this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelTop.Name = "panelTop";
			this.panelTop.Size = new System.Drawing.Size(1061, 34);
			// 
			// panelSearch
			// 
			this.lblSearch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSearch.Text = "快速搜索";
			this.panelSearchTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblSearch});
			this.panelSearchTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSearchTitle.Size = new System.Drawing.Size(220, 20);
			this.txtSearch.Location = new System.Drawing.Point(4, 4);
			this.txtSearch.Size = new System.Drawing.Size(140, 21);
			this.txtSearch.Enter += new System.EventHandler(this.TxtSearchEnter);
			this.btnSearch.Location = new System.Drawing.Point(150, 2);
			this.btnSearch.Size = new System.Drawing.Size(66, 25);
			this.btnSearch.Text = "搜索";
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Click += new System.EventHandler(this.BtnSearchClick);
			this.panelSearchBox.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txtSearch, this.btnSearch});
			this.panelSearchBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelSearchBox, this.panelSearchTitle});
			this.panelSearch.Location = new System.Drawing.Point(0, 0);
			this.panelSearch.Size = new System.Drawing.Size(220, 52);
			// 
			// panelCustomer
			// 
			this.lblCustomerTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblCustomerTitle.Text = "客户信息";
			this.panelCustomerTitle.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblCustomerTitle});
			this.panelCustomerTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCustomerTitle.Size = new System.Drawing.Size(220, 20);
			this.lblCaption1.Location = new System.Drawing.Point(6, 18);
			this.lblCaption1.Size = new System.Drawing.Size(200, 18);
			this.lblCaption1.Text = "客户:";
			this.lblCaption2.Location = new System.Drawing.Point(6, 38);
			this.lblCaption2.Size = new System.Drawing.Size(64, 18);
			this.lblCaption2.Text = "电话:";
			this.lblTelephone.Location = new System.Drawing.Point(72, 38);
			this.lblTelephone.Size = new System.Drawing.Size(140, 18);
			this.lblCaption3.Location = new System.Drawing.Point(6, 58);
			this.lblCaption3.Size = new System.Drawing.Size(64, 18);
			this.lblCaption3.Text = "地址:";
			this.lblAddress.Location = new System.Drawing.Point(72, 58);
			this.lblAddress.Size = new System.Drawing.Size(140, 18);
			this.lblCaption4.Location = new System.Drawing.Point(6, 78);
			this.lblCaption4.Size = new System.Drawing.Size(64, 18);
			this.lblCaption4.Text = "传真:";
			this.lblFax.Location = new System.Drawing.Point(72, 78);
			this.lblFax.Size = new System.Drawing.Size(140, 18);
			this.lblCaption5.Location = new System.Drawing.Point(6, 98);
			this.lblCaption5.Size = new System.Drawing.Size(64, 18);
			this.lblCaption5.Text = "移动电话:";
			this.lblMobilephone.Location = new System.Drawing.Point(72, 98);
			this.lblMobilephone.Size = new System.Drawing.Size(140, 18);
			this.lblCaption6.Location = new System.Drawing.Point(6, 118);
			this.lblCaption6.Size = new System.Drawing.Size(64, 18);
			this.lblCaption6.Text = "手机:";
			this.lblCellphone.Location = new System.Drawing.Point(72, 118);
			this.lblCellphone.Size = new System.Drawing.Size(140, 18);
			this.lblCaption7.Location = new System.Drawing.Point(6, 138);
			this.lblCaption7.Size = new System.Drawing.Size(64, 18);
			this.lblCaption7.Text = "会员:";
			this.lblMembername.Location = new System.Drawing.Point(72, 138);
			this.lblMembername.Size = new System.Drawing.Size(140, 18);
			this.grpCustomer.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblCaption1, this.lblCaption2, this.lblTelephone, this.lblCaption3, this.lblAddress, this.lblCaption4, this.lblFax, this.lblCaption5, this.lblMobilephone, this.lblCaption6, this.lblCellphone, this.lblCaption7, this.lblMembername});
			this.grpCustomer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCustomer.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.grpCustomer, this.panelCustomerTitle});
			this.panelCustomer.Location = new System.Drawing.Point(0, 54);
			this.panelCustomer.Size = new System.Drawing.Size(220, 185);
			// 
			// panelProduct
			// 
			this.lblProductCaption1.Location = new System.Drawing.Point(6, 18);
			this.lblProductCaption1.Size = new System.Drawing.Size(64, 18);
			this.lblProductCaption1.Text = "产品:";
			this.lblProductName.Location = new System.Drawing.Point(72, 18);
			this.lblProductName.Size = new System.Drawing.Size(140, 18);
			this.lblProductCaption2.Location = new System.Drawing.Point(6, 38);
			this.lblProductCaption2.Size = new System.Drawing.Size(64, 18);
			this.lblProductCaption2.Text = "规格:";
			this.lblProductValue2.Location = new System.Drawing.Point(72, 38);
			this.lblProductValue2.Size = new System.Drawing.Size(140, 18);
			this.lblProductCaption3.Location = new System.Drawing.Point(6, 58);
			this.lblProductCaption3.Size = new System.Drawing.Size(64, 18);
			this.lblProductCaption3.Text = "单价:";
			this.lblProductValue3.Location = new System.Drawing.Point(72, 58);
			this.lblProductValue3.Size = new System.Drawing.Size(140, 18);
			this.productQuery.Location = new System.Drawing.Point(6, 78);
			this.productQuery.Size = new System.Drawing.Size(100, 25);
			this.productQuery.Text = "产品查询";
			this.productQuery.Name = "productQuery";
			this.productQuery.Click += new System.EventHandler(this.ProductQueryClick);
			this.productQuery2.Location = new System.Drawing.Point(112, 78);
			this.productQuery2.Size = new System.Drawing.Size(100, 25);
			this.productQuery2.Text = "产品查询2";
			this.productQuery2.Name = "productQuery2";
			this.productQuery2.Click += new System.EventHandler(this.ProductQuery2Click);
			this.grpProduct.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblProductCaption1, this.lblProductName, this.lblProductCaption2, this.lblProductValue2, this.lblProductCaption3, this.lblProductValue3, this.productQuery, this.productQuery2});
			this.grpProduct.Location = new System.Drawing.Point(0, 0);
			this.grpProduct.Size = new System.Drawing.Size(220, 112);
			this.grpProduct.Text = "产品";
			this.lblMemberCaption1.Location = new System.Drawing.Point(6, 18);
			this.lblMemberCaption1.Size = new System.Drawing.Size(64, 18);
			this.lblMemberCaption1.Text = "会员卡号:";
			this.lblMemberValue1.Location = new System.Drawing.Point(72, 18);
			this.lblMemberValue1.Size = new System.Drawing.Size(140, 18);
			this.lblMemberCaption2.Location = new System.Drawing.Point(6, 38);
			this.lblMemberCaption2.Size = new System.Drawing.Size(64, 18);
			this.lblMemberCaption2.Text = "会员级别:";
			this.lblMemberValue2.Location = new System.Drawing.Point(72, 38);
			this.lblMemberValue2.Size = new System.Drawing.Size(140, 18);
			this.lblMemberCaption3.Location = new System.Drawing.Point(6, 58);
			this.lblMemberCaption3.Size = new System.Drawing.Size(64, 18);
			this.lblMemberCaption3.Text = "会员编号:";
			this.lblMemberid.Location = new System.Drawing.Point(72, 58);
			this.lblMemberid.Size = new System.Drawing.Size(140, 18);
			this.selectMember.Location = new System.Drawing.Point(6, 78);
			this.selectMember.Size = new System.Drawing.Size(100, 25);
			this.selectMember.Text = "选取会员";
			this.selectMember.Name = "selectMember";
			this.selectMember.Click += new System.EventHandler(this.SelectMemberClick);
			this.grpMember.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblMemberCaption1, this.lblMemberValue1, this.lblMemberCaption2, this.lblMemberValue2, this.lblMemberCaption3, this.lblMemberid, this.selectMember});
			this.grpMember.Location = new System.Drawing.Point(0, 114);
			this.grpMember.Size = new System.Drawing.Size(220, 112);
			this.grpMember.Text = "会员";
			this.lblSaleCaption1.Location = new System.Drawing.Point(6, 18);
			this.lblSaleCaption1.Size = new System.Drawing.Size(64, 18);
			this.lblSaleCaption1.Text = "应收:";
			this.lblSaleValue1.Location = new System.Drawing.Point(72, 18);
			this.lblSaleValue1.Size = new System.Drawing.Size(140, 18);
			this.lblSaleCaption2.Location = new System.Drawing.Point(6, 38);
			this.lblSaleCaption2.Size = new System.Drawing.Size(64, 18);
			this.lblSaleCaption2.Text = "已收:";
			this.lblSaleValue2.Location = new System.Drawing.Point(72, 38);
			this.lblSaleValue2.Size = new System.Drawing.Size(140, 18);
			this.lblSaleCaption3.Location = new System.Drawing.Point(6, 58);
			this.lblSaleCaption3.Size = new System.Drawing.Size(64, 18);
			this.lblSaleCaption3.Text = "欠款:";
			this.lblSaleValue3.Location = new System.Drawing.Point(72, 58);
			this.lblSaleValue3.Size = new System.Drawing.Size(140, 18);
			this.grpSale.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblSaleCaption1, this.lblSaleValue1, this.lblSaleCaption2, this.lblSaleValue2, this.lblSaleCaption3, this.lblSaleValue3});
			this.grpSale.Location = new System.Drawing.Point(0, 228);
			this.grpSale.Size = new System.Drawing.Size(220, 84);
			this.grpSale.Text = "销售";
			this.panelProduct.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.grpProduct, this.grpMember, this.grpSale});
			this.panelProduct.Location = new System.Drawing.Point(0, 241);
			this.panelProduct.Size = new System.Drawing.Size(220, 314);
			// 
			// panelStartDate
			// 
			this.lblStartDate.Location = new System.Drawing.Point(0, 0);
			this.lblStartDate.Size = new System.Drawing.Size(200, 18);
			this.lblStartDate.Text = "开始日期";
			this.calStart.Location = new System.Drawing.Point(0, 20);
			this.calStart.Name = "calStart";
			this.calStart.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalDateChanged);
			this.calStart.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalStartDateSelected);
			this.panelStartDate.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblStartDate, this.calStart});
			this.panelStartDate.Location = new System.Drawing.Point(0, 557);
			this.panelStartDate.Size = new System.Drawing.Size(220, 186);
			// 
			// panelEndDate
			// 
			this.lblEndDate.Location = new System.Drawing.Point(0, 0);
			this.lblEndDate.Size = new System.Drawing.Size(200, 18);
			this.lblEndDate.Text = "结束日期";
			this.calEnd.Location = new System.Drawing.Point(0, 20);
			this.calEnd.Name = "calEnd";
			this.calEnd.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalDateChanged);
			this.calEnd.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalEndDateSelected);
			this.panelEndDate.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblEndDate, this.calEnd});
			this.panelEndDate.Location = new System.Drawing.Point(0, 745);
			this.panelEndDate.Size = new System.Drawing.Size(220, 186);
			// 
			// panelLeft
			// 
			this.panelLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelSearch, this.panelCustomer, this.panelProduct, this.panelStartDate, this.panelEndDate});
			this.panelLeft.AutoScroll = true;
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(240, 600);
			// 
			// grpQuery
			// 
			this.lblTableNo.Location = new System.Drawing.Point(8, 22);
			this.lblTableNo.Size = new System.Drawing.Size(50, 18);
			this.lblTableNo.Text = "表号:";
			this.txtTableNo.Location = new System.Drawing.Point(60, 19);
			this.txtTableNo.Size = new System.Drawing.Size(110, 21);
			this.lblTid.Location = new System.Drawing.Point(180, 22);
			this.lblTid.Size = new System.Drawing.Size(50, 18);
			this.lblTid.Text = "编号:";
			this.txtTid.Location = new System.Drawing.Point(232, 19);
			this.txtTid.Size = new System.Drawing.Size(110, 21);
			this.lblCondition.Location = new System.Drawing.Point(352, 22);
			this.lblCondition.Size = new System.Drawing.Size(50, 18);
			this.lblCondition.Text = "条件:";
			this.txtCondition.Location = new System.Drawing.Point(404, 19);
			this.txtCondition.Size = new System.Drawing.Size(160, 21);
			this.lblProduct.Location = new System.Drawing.Point(8, 52);
			this.lblProduct.Size = new System.Drawing.Size(50, 18);
			this.lblProduct.Text = "产品:";
			this.cboProduct.Location = new System.Drawing.Point(60, 49);
			this.cboProduct.Size = new System.Drawing.Size(110, 20);
			this.lblWholesale.Location = new System.Drawing.Point(180, 52);
			this.lblWholesale.Size = new System.Drawing.Size(50, 18);
			this.lblWholesale.Text = "批发:";
			this.cboWholesale.Location = new System.Drawing.Point(232, 49);
			this.cboWholesale.Size = new System.Drawing.Size(110, 20);
			this.btnQuery.Location = new System.Drawing.Point(352, 46);
			this.btnQuery.Size = new System.Drawing.Size(70, 25);
			this.btnQuery.Text = "查询";
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Click += new System.EventHandler(this.BtnQueryClick);
			this.btnShowUnchanged.Location = new System.Drawing.Point(428, 46);
			this.btnShowUnchanged.Size = new System.Drawing.Size(136, 25);
			this.btnShowUnchanged.Text = "只显示未变更记录";
			this.btnShowUnchanged.Name = "btnShowUnchanged";
			this.btnEdit.Location = new System.Drawing.Point(570, 46);
			this.btnEdit.Size = new System.Drawing.Size(70, 25);
			this.btnEdit.Text = "编辑";
			this.btnEdit.Name = "btnEdit";
			this.btnShowUnchanged.Click += new System.EventHandler(this.QueryOptionClick);
			Button btnKind = new Button { Text = "种类", Location = new System.Drawing.Point(646, 46), Size = new System.Drawing.Size(60, 25) };
			btnKind.Click += delegate { ShowSubKind(); };
			Button btnBigkind = new Button { Text = "大类", Location = new System.Drawing.Point(712, 46), Size = new System.Drawing.Size(60, 25) };
			btnBigkind.Click += delegate { ShowSubBigkind(); };
			this.grpQuery.Controls.AddRange(new Control[] { btnKind, btnBigkind });
			this.grpQuery.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblTableNo, this.txtTableNo, this.lblTid, this.txtTid, this.lblCondition, this.txtCondition, this.lblProduct, this.cboProduct, this.lblWholesale, this.cboWholesale, this.btnQuery, this.btnShowUnchanged, this.btnEdit});
			this.grpQuery.Dock = System.Windows.Forms.DockStyle.Top;
			this.grpQuery.Size = new System.Drawing.Size(660, 80);
			this.grpQuery.Text = "查询";
			// 
			// dgvSalerecord
			// 
			this.dgvSalerecord.AllowUserToAddRows = false;
			// Column 15 (会员) opens the member, column 16 (变更) disables btnEdit: see DgvSalerecordCellClick.
			string[,] columns = {
				{ "dgvID", "", "序号" }, { "dgvTid", "Tid", "记录号" }, { "dgvStid", "Stid", "表号" }, { "dgvSaledate", "Saledate", "销售日期" },
				{ "dgvProductid", "Productid", "产品编号" }, { "dgvProductname", "Productname", "产品" }, { "dgvSaletype", "Saletype", "批发" },
				{ "dgvReceivable", "Receivable", "应收" }, { "dgvCollections", "Collections", "已收" }, { "dgvArrears", "Arrears", "欠款" },
				{ "dgvBackdate", "Backdate", "退货日期" }, { "dgvRemark", "Remark", "备注" }, { "dgvUsername", "Username", "业务员" },
				{ "dgvCellphone", "Cellphone", "手机" }, { "dgvMemberid", "Memberid", "会员编号" }, { "dgvCustname", "Custname", "会员" },
				{ "dgvIschange", "Ischange", "变更" } };
			for (int i = 0; i < columns.GetLength(0); i++)
			{
				this.dgvSalerecord.Columns.Add(new DataGridViewTextBoxColumn { Name = columns[i, 0], DataPropertyName = columns[i, 1], HeaderText = columns[i, 2] });
			}
			this.dgvSalerecord.ReadOnly = true;
			this.dgvSalerecord.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvSalerecord.Name = "dgvSalerecord";
			this.dgvSalerecord.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSalerecordCellClick);
			this.dgvSalerecord.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSalerecordCellDoubleClick);
			this.dgvSalerecord.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSalerecordRowEnter);
			this.dgvSalerecord.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvSalerecordRowPostPaint);
			this.panelGrid.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.dgvSalerecord});
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Size = new System.Drawing.Size(660, 24);
			this.panelRight.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelGrid, this.panelBottom, this.grpQuery});
			this.panelRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelRight.Name = "panelRight";
			this.panelMain.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.panelRight, this.panelLeft});
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Name = "panelMain";
			// 
			// UCSalerecord
			// 
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelTop);
			this.Name = "UCSalerecord";
			this.Size = new System.Drawing.Size(1061, 700);
			((System.ComponentModel.ISupportInitialize)(this.dgvSalerecord)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		#region 构造输入区域
		public UCSalerecord()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// DateChanged is wired here on top of the DateSelected wiring. A date reached by
			// scrolling or keyboard, or set in code through SetSelectionRange, therefore also
			// rewrites the calendar's text.
			calStart.DateChanged += CalDateChanged;
			calEnd.DateChanged += CalDateChanged;
			// Loading waits for the Load event, when the control is first shown, rather than
			// running in the constructor.
			this.Load += delegate { LoadData(); };
		}
		#endregion
        #region 内部函数 清区域
        /// <summary>
        /// Fills the product and wholesale choices and the all-time sale totals, then shows the
        /// records of the signed-in user.
        /// </summary>
        private void LoadData()
		{
			cboProduct.Items.Clear();
			// The empty first entry lets the user clear the product filter, since BtnQueryClick
			// skips @p13 when the text is empty.
			cboProduct.Items.Add("");
			// Each row's productName column fills the combo, from the same product list that
			// UCStaticKC loads.
			foreach (DataRow dr in new SalerecordService().GetProductList().Rows)
			{
				cboProduct.Items.Add(dr["productName"].ToString());
			}
			cboWholesale.Items.Clear();
			// Empty again means no filter; the other two texts are sent as @p14 exactly as shown.
			cboWholesale.Items.AddRange(new object[] { "", "批发", "零售" });
			// One label, never added to the control, takes the first six outputs of
			// GetSaleStaticInfo, so only the three sale totals reach the screen.
			Label unused = new Label();
			new SalerecordService().GetSaleStaticInfo(unused, unused, unused, unused, unused, unused, lblSaleValue1, lblSaleValue2, lblSaleValue3, GlobalInfo.Instance.UserName);
			// After the reset, the first query carries only the user and the unchanged-only flag
			// that the caption starts with. It also carries @p18=1, @p21=0 for the unchecked print
			// box, and an @p17 of ';;'.
			ResetQuery();
			// The sender passed is this control; BtnQueryClick does not read it.
			BtnQueryClick(this, EventArgs.Empty);
		}

		/// <summary>
		/// Clears every filter: typed ones, the picked member and product, and the dates (an
		/// empty calendar text means no date filter).
		/// </summary>
		private void ResetQuery()
		{
			// The filters that BtnQueryClick reads are cleared here, along with lblMobilephone and
			// lblProductName. The member card, level and sale labels keep their text.
			txtTableNo.Text = txtTid.Text = txtCondition.Text = "";
			cboProduct.Text = cboWholesale.Text = "";
			lblMemberid.Text = lblMembername.Text = lblMobilephone.Text = lblCellphone.Text = "";
			lblFax.Text = lblAddress.Text = lblTelephone.Text = lblProductName.Text = "";
			calStart.Text = calEnd.Text = "";
		}

		/// <summary>
		/// MonthCalendar keeps no text of its own: the chosen date becomes its text, which the
		/// queries send. It runs on DateSelected too, before the date handlers, as a click on the
		/// date already selected changes nothing.
		/// </summary>
		private void CalDateChanged(object sender, DateRangeEventArgs e)
		{
			((MonthCalendar)sender).Text = e.Start.ToString("yyyy-MM-dd");
		}

		/// <summary>
		/// An empty result: no pages, and a hint over the grid, which keeps its rows.
		/// </summary>
		private void Init_Choice()
		{
			UCSalerecord.allPages = 0;
			toolTip.Show("没有符合条件的记录", dgvSalerecord, 20, 20, 3000);
		}

		/// <summary>
		/// Shows or hides the left panel (customer, product, dates), giving the grid the width.
		/// </summary>
		private void Show_Salerecord_Winshow()
		{
			panelLeft.Visible = !panelLeft.Visible;
		}

		/// <summary>
		/// Opens a screen in a window of the main window (a window of its own without one).
		/// </summary>
		private void ShowControl(Control control)
		{
			// The first open FormMain found takes the screen. The fallback window takes the
			// control's own size (800 by 500 for UCStaticKC) before docking fills it.
			foreach (Form form in Application.OpenForms)
			{
				if (form is FormMain)
				{
					((FormMain)form).Open(control, "库存统计");
					return;
				}
			}
			// The fallback window is modeless and has no Owner set, so it stays open on its own.
			Form window = new Form();
			window.Text = "库存统计";
			window.ClientSize = control.Size;
			control.Dock = DockStyle.Fill;
			window.Controls.Add(control);
			window.Show();
		}
		private void ShowSubKind()
		{
			// The "All" argument is passed as given to the entity constructor, and the dialog is
			// modal, so the screen waits until it closes.
			EntityKind entity = new EntityKind(GlobalInfo.Instance.Language, "All");
			new FormTheSubKind(entity).ShowDialog();

		}
		/// <summary>
		/// Same modal pattern as ShowSubKind, with the big-kind entity and form.
		/// </summary>
		private void ShowSubBigkind()
		{
			EntityBigkind entity = new EntityBigkind(GlobalInfo.Instance.Language, "All");
			new FormTheSubBigkind(entity).ShowDialog();

		}

        /// <summary>
        /// Doubles each single quote for a value placed inside '...' in the exec text; O'Neil
        /// becomes O''Neil, and null becomes empty.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles each double quote for a value placed inside "..." in the exec text; a"b becomes
        /// a""b, and null becomes empty.
        /// </summary>
        private static string SqlName(string value)
        {
            return value == null ? "" : value.Replace("\"", "\"\"");
        }
        #endregion

        #region 页面控件 清区域 控件事件叠加 清区域
        private void BtnQueryClick(object sender, EventArgs e)
		{
            string strFH ="" ;
            String sql = "exec sale_record_proc @querytype = 108, @p1 = " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
            // Table number, free condition, product and wholesale go in double quotes through
            // SqlName; every other value goes in single quotes through SqlText.
            if (txtTableNo.Text != "")//表号 
            {
                strFH = "where ";
                sql += ",@p2 = " + @"""" + SqlName(txtTableNo.Text) + @"""";
            }
            if (txtTid.Text != "")
            {
                if (strFH != "")
                {
                    sql += ",@p3 ='" + SqlText(txtTid.Text) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p3 ='" + SqlText(txtTid.Text) + "'";
                }
            }
            // The member filters come from labels that SelectMemberClick fills, not from anything
            // the user types. ResetQuery empties them again.
            string memberid = lblMemberid.Text;
            if (memberid != "")
            {
                if (strFH != "")
                {
                    sql += ",@p4 ='" + SqlText(memberid) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p4 ='" + SqlText(memberid) + "'";
                }
            }
            string membername = lblMembername.Text;

            if (membername != "")
            {
                if (strFH != "")
                {
                    sql += ",@p5 ='" + SqlText(membername) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p5='" + SqlText(membername) + "'";
                }
            }
            if (lblCellphone.Text != "")
            {
                if (strFH != "")
                {
                    sql += ",@p6='" + SqlText(lblCellphone.Text) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p6='" + SqlText(lblCellphone.Text) + "'";
                }
            }
            if (lblFax.Text != "")
            {
                if (strFH != "")
                {
                    sql += ",@p7='" + SqlText(lblFax.Text) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p7='" + SqlText(lblFax.Text) + "'";
                }
            }
            string address = lblAddress.Text;
            if (address != "")
            {
                if (strFH != "")
                {
                    sql += ",@p8='" + SqlText(address) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p8='" + SqlText(address) + "'";
                }
            }
            string telephone = lblTelephone.Text;
            if (telephone != "")
            {
                if (strFH != "")
                {
                    sql += ",@p9='" + SqlText(telephone) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p9='" + SqlText(telephone) + "'";
                }
            }
            if (txtCondition.Text != "")
            {
                if (strFH != "")
                {
                    sql += ",@p10 = " + @"""" + SqlName(txtCondition.Text) + @"""";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p10 = " + @"""" + SqlName(txtCondition.Text) + @"""";

                }
            }
            // @p11 carries the end calendar's text and @p12 the start's. An empty text, as after
            // ResetQuery, sends no date filter.
            if (calEnd.Text != "")
            {
                if (strFH != "")
                {
                    sql += ",@p11 = '" + SqlText(calEnd.Text) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p11 = '" + SqlText(calEnd.Text) + "'";
                }
            }
            if (calStart.Text != "")
            {
                if (strFH != "")
                {
                    sql += ",@p12 = '" + SqlText(calStart.Text) + "'";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p12 = '" + SqlText(calStart.Text) + "'";
                }
            }
            if (cboProduct.Text != "")
            {
                if (strFH != "")
                {
                    sql += ",@p13 = " + @"""" + SqlName(cboProduct.Text) + @"""";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p13 = " + @"""" + SqlName(cboProduct.Text) + @"""";
                }
            }
            if (cboWholesale.Text != "")//批发
            {
                if (strFH != "")
                {
                    sql += ",@p14 = " + @"""" + SqlName(cboWholesale.Text) + @"""";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p14 = " + @"""" + SqlName(cboWholesale.Text) + @"""";
                }
            }
            // @p15=1 is sent while the caption reads "只显示未变更记录". QueryOptionClick flips the
            // caption, so the caption string is the flag and must match this literal exactly.
            if (btnShowUnchanged.Text == "只显示未变更记录")
            {
                if (strFH != "")
                {
                    sql += ",@p15=1";
                }
                else
                {
                    strFH = "where ";
                    sql += ",@p15=1";
                }
            }
            // @p21 is always sent, as 1 or 0 from the print check box.
            if (chkPrint.Checked == true)//打印
            {
                sql += ",@p21=1";
            }
            else
            {
                sql += ",@p21=0";
            }
            // @p18=1 is always sent. No @p19 or @p20 page arguments are added here, unlike in
            // BuildPageQuery.
            sql += ",@p18=1";
            // @p17 joins both calendar texts, each followed by a semicolon. With no dates it is
            // ';;', and with only a start S it is 'S;;'.
            sql += ",@p17 = '" + SqlText(calStart.Text) + ";" + SqlText(calEnd.Text) + ";'";
            DataTable dt = CommonDBFunction.getDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                UCSalerecord.allPages = Convert.ToDouble(dt.Rows[0][0].ToString()) / FormMain.PAGE;
                // With AutoGenerateColumns off, only the 17 predefined columns show, matched to
                // the table by DataPropertyName.
                dgvSalerecord.AutoGenerateColumns = false;
                // N4 shows four decimals with group separators; under an English culture 1234.5
                // shows as 1,234.5000.
                dgvSalerecord.Columns["dgvReceivable"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.Columns["dgvArrears"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.Columns["dgvCollections"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.DataSource = dt;
                if (dgvSalerecord.Rows.Count > 0)
                {
                    // dgvID has no DataPropertyName, so the sequence 1, 2, 3 is written into its
                    // cells after binding. Handlers that rebind without this loop leave the column
                    // blank.
                    for (int i = 0; i < dgvSalerecord.Rows.Count; i++)
                    {
                        dgvSalerecord.Rows[i].Cells["dgvID"].Value = i + 1;
                    }
                }
            }
            // No rows keeps the previous rows in the grid; only allPages is reset and the hint is
            // shown.
            if (dt.Rows.Count == 0)
            {
                Init_Choice();
            }
        }

        /// <summary>
        /// Switches btnShowUnchanged between showing only unchanged records and all records,
        /// then queries again.
        /// </summary>
        private void QueryOptionClick(object sender, EventArgs e)
        {
            btnShowUnchanged.Text = btnShowUnchanged.Text == "只显示未变更记录" ? "显示全部记录" : "只显示未变更记录";
            BtnQueryClick(sender, e);
        }

        private string BuildPageQuery()
        {
            String sql = "exec sale_record_proc @querytype = 108, @p1 = " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
            if (txtTableNo.Text != "")//表号 
            {
                sql += ",@p2 = " + @"""" + SqlName(txtTableNo.Text) + @"""";
            }
            if (txtTid.Text != "")
            {
                sql += ",@p3 ='" + SqlText(txtTid.Text) + "'";
            }
            string memberid = lblMemberid.Text;
            if (memberid != "")
            {
                sql += ",@p4 ='" + SqlText(memberid) + "'";
            }
            string membername = lblMembername.Text;
            if (membername != "")
            {
                sql += ",@p5 ='" + SqlText(membername) + "'";
            }
            if (lblCellphone.Text != "")
            {
                sql += ",@p6 ='" + SqlText(lblCellphone.Text) + "'";
            }
            if (lblFax.Text != "")
            {
                sql += ",@p7 ='" + SqlText(lblFax.Text) + "'";
            }
            string address = lblAddress.Text;
            if (address != "")
            {
                sql += ",@p8 ='" + SqlText(address) + "'";
            }
            string telephone = lblTelephone.Text;
            if (telephone != "")
            {
                sql += ",@p9 ='" + SqlText(telephone) + "'";
            }
            if (txtCondition.Text != "")
            {
                sql += ",@p10 = " + @"""" + SqlName(txtCondition.Text) + @"""";
            }
            if (calEnd.Text != "")
            {
                sql += ",@p11 = '" + SqlText(calEnd.Text.ToString()) + "'";
            }
            if (calStart.Text != "")
            {
                sql += ",@p12 = '" + SqlText(calStart.Text.ToString()) + "'";
            }
            if (cboProduct.Text != "")
            {
                sql += ",@p13 = " + @"""" + SqlName(cboProduct.Text) + @"""";

            }
            if (cboWholesale.Text != "")//批发
            {
                sql += ",@p14 = " + @"""" + SqlName(cboWholesale.Text) + @"""";
            }
            // Same caption check as in BtnQueryClick; the two must stay in step.
            if (btnShowUnchanged.Text == "只显示未变更记录")
            {
                sql += ",@p15=1";
            }
            sql += ",@p18=1";
            sql += ",@p19=0";
            // With a PAGE of 20, the text ends ",@p19=0,@p20=20" before @p17.
            sql += ",@p20=" + FormMain.PAGE;
            sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";
            return sql;
        }

        private void ShowSubBigclass(object sender, EventArgs e)
		{
			// Any exception from creating or showing the dialog is caught and dropped, so a
			// failure shows nothing.
			try
			{
				EntityBigclass entity = new EntityBigclass(GlobalInfo.Instance.Language, "All");
				new FormTheSubBigclass(entity).ShowDialog();
			}
			catch 
			{
			}
		}

        /*点击选取会员*/
        private void SelectMemberClick(object sender, EventArgs e)
		{

            // The statics are set before the form is created, since its Load reads them. mainkey
            // names the key column here and holds the picked Tid afterwards.
            FormSelect.selectName = "Custquery";
            FormSelect.mainkey = "Tid";
            // These six names must exist as columns of the Custquery result, since FormSelect
            // reads each of them from the picked row.
            FormSelect.formfield = "Tid,Stid,Memberid,Membername,Cellphone,Feature";
            FormSelect frmSelectCus = new FormSelect();
            frmSelectCus.ShowDialog();
            // A non-empty mainkey looks up the member through querytype 100, with mainkey as @p2.
            if (FormSelect.mainkey != null && FormSelect.mainkey != "")
            {
                String sql = "exec sale_record_proc @querytype=100,  @p1=" + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""" + ",@p2=" + @"""" + SqlName(FormSelect.mainkey) + @"""";
                DataTable dt = CommonDBFunction.getDataTable(sql);
                // A null table or an empty result leaves every filter as it was.
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first row is used. The filled text boxes and labels become
                        // filters for the next query, which this method does not run.
                        txtTableNo.Text = dt.Rows[0]["lvljrmGc88"].ToString();
                        txtTid.Text = dt.Rows[0]["Tid"].ToString();
                        lblMemberid.Text = dt.Rows[0]["Memberid2"].ToString();
                        lblMembername.Text = dt.Rows[0]["Membername"].ToString();
                        lblMobilephone.Text = dt.Rows[0]["Mobilephone"].ToString();
                        lblCellphone.Text = dt.Rows[0]["Cellphone"].ToString();
                        lblFax.Text = dt.Rows[0]["Fax"].ToString();
                        lblAddress.Text = dt.Rows[0]["Address"].ToString();
                        lblTelephone.Text = dt.Rows[0]["Telephone"].ToString();

                    }
                }
            }
        }

		/// <summary>
		/// Dispatches on the current cell's column index: 15 opens the customer and 16 disables
		/// btnEdit. Reordering grid columns changes which action runs. A header click or a cell
		/// with a null value does nothing.
		/// </summary>
		private void DgvSalerecordCellClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewCell c = ((DataGridView)sender).CurrentCell;
			if (e.RowIndex < 0 || c.Value == null) return;
			switch (c.ColumnIndex)
			{
				case 15:
                    // The member id comes from the current row's dgvMemberid cell, not from the
                    // clicked cell. A null or DBNull id converts to an empty @p2.
                    String sql = "exec sale_record_proc @querytype=100,  @p1=" + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""" + ",@p2=" + @"""" + SqlName(Convert.ToString(dgvSalerecord.CurrentRow.Cells["dgvMemberid"].Value)) + @"""";
					DataTable dt = CommonDBFunction.getDataTable(sql);
					if (dt != null)
					{
						if (dt.Rows.Count > 0)
						{
                            DataRow dr = dt.Rows[0];
                            // An empty lvljrmGc88 opens FormCustomer in add mode, filled from this
                            // row. Otherwise FormEditPregnancy opens with that table number.
                            if (dr["lvljrmGc88"].ToString() == "")
                            {
                                // The add-mode customer form is modeless and kept on top, so the
                                // grid stays usable behind it.
                                FormCustomer frmCustomer = new FormCustomer("cus", "add");
                                frmCustomer.TopMost = true;
                                frmCustomer.SetData(dr);
                                frmCustomer.Show();
                            }
                            else
                            {
                                FormEditPregnancy frmEdit = new FormEditPregnancy(dr["lvljrmGc88"].ToString());
                                frmEdit.ShowInTaskbar = false;
                                // QoOXXWAsOO and GfxCkD8E7 go through Convert.ToInt32, which
                                // throws on DBNull or non-numeric text before the dialog opens.
                                // The other values are passed as strings in this order.
                                frmEdit.SetData(
                                     dr["rmEMaJ8xXY"].ToString(),
                                     dr["Lsyg2b7mK"].ToString(),
                                     dr["PGH1G2tivX"].ToString(),
                                     dr["CNos5jl7"].ToString(),
                                     dr["Membername"].ToString(),
                                     dr["exq8nAVn2"].ToString(),
                                     dr["lvljrmGc88"].ToString(),
                                     dr["Telephone"].ToString(),
                                     dr["Mobilephone"].ToString(),
                                     dr["IDNumber"].ToString(),
                                     dr["Birthday"].ToString(),
                                     dr["Memberid"].ToString(),
                                     dr["UYkHWFulWO"].ToString(),
                                     dr["Carecode"].ToString(),
                                     dr["Recordid"].ToString(),
                                     dr["Remark"].ToString(),
                                     dr["Marriageday"].ToString(),
                                     dr["Marriage"].ToString(),
                                     dr["Jobcategory"].ToString(),
                                     Convert.ToInt32(dr["QoOXXWAsOO"]),
                                     dr["Memberclass"].ToString(),
                                     dr["Pregnancy"].ToString(),
                                     dr["Tid"].ToString(),
                                     dr["qyQ1pPPYjm"].ToString(),
                                     dr["NNYi5O2h"].ToString(),
                                     dr["IkGOmwPppf"].ToString(),
                                     dr["Xs1iu5ZP"].ToString(),
                                      dr["TKo1ZUJnQR"].ToString(),
                                     dr["Sc2zRABIw"].ToString(),
                                     dr["exq8nAVn2"].ToString(),
                                     Convert.ToInt32(dr["GfxCkD8E7"]),
                                     dr["Fax"].ToString(),
                                     dr["Care"].ToString(),
                                     dr["Memberclassname"].ToString(),
                                     dr["Recordname"].ToString()
                                    );
                                // The edit form is modal, so the click handler waits until it
                                // closes.
                                frmEdit.ShowDialog();
                            }
						}
					}
					break;
				
				case 16:
                    btnEdit.Enabled = false;
					break;
			}

		}

        private void DgvSalerecordCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click opens the product dialog; neither the row nor the cell is passed on.
			EntityProduct entity = new EntityProduct(GlobalInfo.Instance.Language, "All");
			new FormTheProductData(entity).ShowDialog();
		}

        private void LnkPrintTemplateLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Modal; nothing from the chosen template is read back into this screen.
			FrmPrintmusterSelect frm = new FrmPrintmusterSelect();
			frm.ShowDialog();

		}

        /*短信发送*/
        private void LnkSendSmsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            // The SMS form receives query text, not rows. The text carries the current filters and
            // the first page, where every query of this screen starts the grid.
            string strSql = BuildPageQuery();
			FrmSmsSend frmSmsSend = new FrmSmsSend();
			frmSmsSend.SetQuery(strSql);
			frmSmsSend.ShowDialog();
		}

        /*一键交费*/
        private void LnkPayAllLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// StringClass.StrBar1 is set to the same exec text that then runs, and is held
				// statically.
				StringClass.StrBar1 = "exec one_fee_proc @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
				DataTable dt = CommonDBFunction.getDataTable("exec one_fee_proc @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""");

				// Shows one Pay dialog per row, in result order. Any answer other than Yes stops
				// the loop, and rows after that one get no dialog. An exception, such as a
				// non-numeric Fact, also ends the loop, with its message shown.
				foreach (DataRow dr in dt.Rows)
				{
					// Each row gets a new Pay dialog with its Fact amount, Tid, user and
					// Smscontent. Memberid fills two arguments, and the last argument is "0".
					Pay pay = new Pay(1, 1);
                    pay.SetPayInfo(Convert.ToDecimal(dr["Fact"]),dr["Tid"].ToString(),dr["Memberid"].ToString(),dr["Memberid"].ToString(),dr["Username"].ToString(),dr["Smscontent"].ToString(),"0");
					if (pay.ShowDialog() != DialogResult.Yes)
					{
                        return;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

        private void TxtSearchEnter(object sender, EventArgs e)
		{
			// Entering the box clears it each time, so returning to it loses the last search text.
			txtSearch.Clear();
		}

        private void BtnSearchClick(object sender, EventArgs e)
		{
			// The search text is sent as @p2, the slot BtnQueryClick uses for the table number,
			// and no other filter is added.
			String sql = "exec sale_record_proc @querytype = 108, @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""" + ",@p2=" + @"""" + SqlName(txtSearch.Text) + @"""";
			DataTable dt = CommonDBFunction.getDataTable(sql);
			// A hit rebinds the grid without numbering dgvID, updating allPages or setting N4. No
			// hit leaves the grid as it was, with no hint.
			if (dt.Rows.Count > 0)
			{
				dgvSalerecord.AutoGenerateColumns = false;
				dgvSalerecord.DataSource = dt;
			}
		}

        /*退出*/
        private void ExitMouseClick(object sender, MouseEventArgs e)
		{
			// Closes the hosting form; with no parent form, nothing happens.
			if (this.ParentForm != null) this.ParentForm.Close();
		}

        private void ExportClick(object sender, EventArgs e)
		{
			// Export uses querytype 113 with the same filter arguments as BtnQueryClick, plus
			// @p16=1, and no page arguments.
			String sql = "exec sale_record_proc @querytype = 113, @p1 = " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
			if (txtTableNo.Text != "")//表号 
			{
				sql += ",@p2 = " + @"""" + SqlName(txtTableNo.Text) + @"""";
			}
			if (txtTid.Text != "")
			{
				sql += ",@p3 ='" + SqlText(txtTid.Text) + "'";
			}
			string memberid = lblMemberid.Text;
			if (memberid != "")
			{
				sql += ",@p4 ='" + SqlText(memberid) + "'";
			}
			string membername = lblMembername.Text;
			if (membername != "")
			{
				sql += ",@p5 ='" + SqlText(membername) + "'";
			}
			if (lblCellphone.Text != "")
			{
				sql += ",@p6 ='" + SqlText(lblCellphone.Text) + "'";
			}
			if (lblFax.Text != "")
			{
				sql += ",@p7 ='" + SqlText(lblFax.Text) + "'";
			}
			string address = lblAddress.Text;
			if (address != "")
			{
				sql += ",@p8 ='" + SqlText(address) + "'";
			}
			string telephone = lblTelephone.Text;
			if (telephone != "")
			{
				sql += ",@p9 ='" + SqlText(telephone) + "'";
			}
			if (txtCondition.Text != "")
			{
				sql += ",@p10 = " + @"""" + SqlName(txtCondition.Text) + @"""";
			}
			if (calEnd.Text != "")
			{
				sql += ",@p11 = '" + SqlText(calEnd.Text.ToString()) + "'";
			}
			if (calStart.Text != "")
			{
				sql += ",@p12 = '" + SqlText(calStart.Text.ToString()) + "'";
			}
			if (cboProduct.Text != "")
			{
				sql += ",@p13 = " + @"""" + SqlName(cboProduct.Text) + @"""";
			}
			if (cboWholesale.Text != "")//批发
			{
				sql += ",@p14 = " + @"""" + SqlName(cboWholesale.Text) + @"""";
			}
			if (btnShowUnchanged.Text == "只显示未变更记录")
			{
				sql += ",@p15=1";
			}
			sql += ",@p16=1";
			sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";
			// StringClass.KPGG keeps the full export text with @p18=0 appended. The query runs
			// only after a file name is accepted, so Cancel runs nothing.
			StringClass.KPGG = sql + ",@p18=0";
			SaveFileDialog dialog = new SaveFileDialog();
			// ImportToExcel receives the fetched table and the chosen .xls path.
			dialog.Filter = "Excel|*.xls";
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				new AppCode.Customer.CFService().ImportToExcel(CommonDBFunction.getDataTable(StringClass.KPGG), dialog.FileName);
			}
		}

        private void PrintMouseClick(object sender, MouseEventArgs e)
		{
			// The left panel is toggled first, so printing also shows or hides it on screen.
			Show_Salerecord_Winshow();
			// This load ignores every filter. It sends only the user, @p18=1, @p19=0 and a page
			// size of 100000.
			String sql = "exec sale_record_proc @querytype = 108, @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""" + ",@p18=1" + ",@p19=0" + ",@p20=100000";
			DataTable dt = CommonDBFunction.getDataTable(sql);
			// An empty result keeps the previous rows, and those are what gets printed.
			if (dt.Rows.Count > 0)
			{
				dgvSalerecord.AutoGenerateColumns = false;
				dgvSalerecord.DataSource = dt;
				if (dgvSalerecord.Rows.Count > 0)
				{
					for (int i = 0; i < dgvSalerecord.Rows.Count; i++)
					{
						dgvSalerecord.Rows[i].Cells["dgvID"].Value = i + 1;
					}
				}
			}
			// PrintPage reads the grid when the page is rendered, after the rebinding above.
			PrintDocument document = new PrintDocument();
			document.PrintPage += (s, args) =>
			{
				// The page image is the grid as drawn at its current on-screen size, so only what
				// the grid shows reaches paper. A zero-size grid gives a blank page.
				if (dgvSalerecord.Width <= 0 || dgvSalerecord.Height <= 0) return;
				using (Bitmap bitmap = new Bitmap(dgvSalerecord.Width, dgvSalerecord.Height))
				{
					dgvSalerecord.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
					args.Graphics.DrawImage(bitmap, 0, 0);
				}
			};
			// With OriginAtMargins set, drawing at 0,0 lands at the top-left margin. Margins are
			// in hundredths of an inch, so 60 is 0.6 inch on each side.
			document.OriginAtMargins = true;
			document.DefaultPageSettings.Landscape = true;
			document.DefaultPageSettings.Margins.Top = 60;
			document.DefaultPageSettings.Margins.Bottom = 60;
			document.DefaultPageSettings.Margins.Left = 60;
			document.DefaultPageSettings.Margins.Right = 60;
			// Print sends one landscape page to the default printer with no dialog, since
			// PrintPage never sets HasMorePages.
			document.Print();
		}

        private void ShowWinMouseClick(object sender, MouseEventArgs e)
		{
			this.Show_Salerecord_Winshow();
		}

        private void CalStartDateSelected(object sender, DateRangeEventArgs e)
		{
			// DateTimeOperate.DateDiff with "D" compares the two calendars' selected starts. A
			// result above 1 shows the message and skips the query.
			if (DateTimeOperate.DateDiff("D", calStart.SelectionStart, calEnd.SelectionStart) > 1)
			{
				MessageBox.Show("所选日期区间过大，不能查找！");
				return;
			}
			// This query reads only the dates and paging; the other filter boxes and labels are
			// not used.
			String sql = "exec sale_record_proc @querytype = 108, @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
			if (calStart.Text.Trim() != "")
			{
				sql += ",@p11 = '" + SqlText(calStart.Text.ToString()) + "'" + ",@p12 = '" + SqlText(calEnd.Text.ToString()) + "'";

				sql += ",@p18=1";//收款逻辑
				sql += ",@p19=0";
				sql += ",@p20 = " + FormMain.PAGE;
				sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";

				DataTable dt = CommonDBFunction.getDataTable(sql);
				if (dt.Rows.Count > 0)
				{
					UCSalerecord.allPages = Convert.ToDouble(dt.Rows[0][0].ToString()) / FormMain.PAGE;
					dgvSalerecord.AutoGenerateColumns = false;
					dgvSalerecord.Columns["dgvReceivable"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.Columns["dgvArrears"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.Columns["dgvCollections"].DefaultCellStyle.Format = "N4";
					// Formats and allPages are updated here, but dgvID is not numbered.
					dgvSalerecord.DataSource = dt;
				}
				else
				{
					Init_Choice();
					// No rows resets the start calendar to the last FormMain.DAY days through
					// today and the end calendar to today. SetSelectionRange raises DateChanged,
					// not DateSelected, so the texts follow through CalDateChanged without another
					// query.
					calStart.SetSelectionRange(DateTime.Now.AddDays(-FormMain.DAY), DateTime.Now);
					calEnd.SetSelectionRange(DateTime.Now, DateTime.Now);

				}
			}
		}

		private void ColumnSettingClick(object sender, EventArgs e)
		{

			// The flag is a static string shared by every instance. The first click shows the
			// column chooser and sets the flag to "true"; the next click only clears it, so the
			// chooser opens on every other click.
			if (ColumnFlags.SaleGridFlag != "true")
			{
				ColumnSetting.ShowColumns(dgvSalerecord);
				ColumnFlags.SaleGridFlag = "true";
			}
			else
			{

				ColumnFlags.SaleGridFlag = "";
			}

		}

		/// <summary>
		/// Only checks the range; picking an end date never queries by itself.
		/// </summary>
		private void CalEndDateSelected(object sender, DateRangeEventArgs e)
		{
			if (DateTimeOperate.DateDiff("D", calStart.SelectionStart, calEnd.SelectionStart) > 1)
			{
				MessageBox.Show("所选日期区间过大，不能查找！");
				return;
			}
		}

		private void ColumnSetting2Click(object sender, EventArgs e)
		{
			// Same pattern as ColumnSettingClick on the same grid, but with its own flag, so the
			// two buttons alternate independently of each other.
			if (ColumnFlags.SaleGridFlag2 != "true")
			{
				ColumnSetting.ShowColumns(dgvSalerecord);
				ColumnFlags.SaleGridFlag2 = "true";
			}
			else
			{

				ColumnFlags.SaleGridFlag2 = "";
			}
		}

		/// <summary>
		/// Queries by date and by the product name that DgvSalerecordRowEnter copies from the
		/// entered row, so it lists records of the current row's product. The other filters are not
		/// sent.
		/// </summary>
		private void ProductQueryClick(object sender, EventArgs e)
		{
			String sql = "exec sale_record_proc @querytype = 108, @p1= "+@""""+SqlName(GlobalInfo.Instance.UserName) + @"""";
			if (calStart.Text.Trim() != "")
			{
				// Both dates are sent whenever the start has text, the end even when it is empty.
				sql += ",@p11 = '" + SqlText(calStart.Text.ToString()) + "',@p12 = '" + SqlText(calEnd.Text.ToString()) + "'";
            }
            if (lblProductName.Text.Trim() != "")
            {
                sql += ",@p13="+ @"""" +SqlName(lblProductName.Text.Trim())+ @"""";
            }
           
				sql += ",@p18=1";
				sql += ",@p19=0";
				sql += ",@p20 = " + FormMain.PAGE;
				sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";
				DataTable dt = CommonDBFunction.getDataTable(sql);
				if (dt.Rows.Count > 0)
				{
                    UCSalerecord. allPages = Convert.ToDouble(dt.Rows[0][0].ToString()) / FormMain.PAGE;
					dgvSalerecord.AutoGenerateColumns = false;
					dgvSalerecord.Columns["dgvReceivable"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.Columns["dgvArrears"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.Columns["dgvCollections"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.DataSource = dt;
				}
				else
				{
					Init_Choice();
					calStart.SetSelectionRange(DateTime.Now.AddDays(-FormMain.DAY), DateTime.Now);
                    calEnd.SetSelectionRange(DateTime.Now, DateTime.Now);
				}
			
		}

		/// <summary>
		/// Sends the same query as ProductQueryClick and handles the result the same way.
		/// </summary>
		private void ProductQuery2Click(object sender, EventArgs e)
		{
			String sql = "exec sale_record_proc @querytype = 108, @p1= "+@""""+SqlName(GlobalInfo.Instance.UserName) + @"""";
			if (calStart.Text.Trim() != "")
			{
				sql += ",@p11 = '" + SqlText(calStart.Text.ToString()) + "',@p12 = '" + SqlText(calEnd.Text.ToString()) + "'";
            }
            if (lblProductName.Text.Trim() != "")
            {
                sql += ",@p13=" + @"""" + SqlName(lblProductName.Text.Trim()) + @"""";
            
            }

            sql += ",@p18=1";
            sql += ",@p19=0";
            sql += ",@p20=" + FormMain.PAGE;
            sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";
            DataTable dt = CommonDBFunction.getDataTable(sql);
            if (dt.Rows.Count > 0)
            {
				UCSalerecord.allPages = Convert.ToDouble(dt.Rows[0][0].ToString()) / FormMain.PAGE;
                dgvSalerecord.AutoGenerateColumns = false;
                dgvSalerecord.Columns["dgvReceivable"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.Columns["dgvArrears"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.Columns["dgvCollections"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.DataSource = dt;
            }
            else
            {
                Init_Choice();
                calStart.SetSelectionRange(DateTime.Now.AddDays(-FormMain.DAY), DateTime.Now);
                calEnd.SetSelectionRange(DateTime.Now, DateTime.Now);
            }
           

		}
		#endregion

		private void DgvSalerecordRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
			DataGridView grid = (DataGridView)sender;

			Rectangle rect = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);

			// Writes the 1-based row number into the row header, right-aligned and vertically
			// centred, 4 pixels short of the header width.
			TextRenderer.DrawText(e.Graphics,

						(e.RowIndex + 1).ToString(),

						grid.RowHeadersDefaultCellStyle.Font,

						rect,

						grid.RowHeadersDefaultCellStyle.ForeColor,

						TextFormatFlags.VerticalCenter | TextFormatFlags.Right);

		}

        #region 客户同步区域
		private void DgvSalerecordRowEnter(object sender, DataGridViewCellEventArgs e)
		{

			// Scrolls the entered row to the top of the visible rows.
			dgvSalerecord.FirstDisplayedScrollingRowIndex = e.RowIndex;
            // The member id is synced three times, with 1, 2 and 3. A cell whose Value is null
            // throws on ToString; DBNull gives an empty id.
            CustomerSync.Sync(dgvSalerecord.Rows[e.RowIndex].Cells["dgvMemberid"].Value.ToString(),1);
            CustomerSync.Sync(dgvSalerecord.Rows[e.RowIndex].Cells["dgvMemberid"].Value.ToString(), 2);
            CustomerSync.Sync(dgvSalerecord.Rows[e.RowIndex].Cells["dgvMemberid"].Value.ToString(), 3);
            // lblProductName is the product filter that ProductQueryClick and ProductQuery2Click
            // read.
            lblProductName.Text = Convert.ToString(dgvSalerecord.Rows[e.RowIndex].Cells["dgvProductname"].Value);

		}
        #endregion

        private void RefreshStockDateClick(object sender, EventArgs e)
        {
            // Refreshes the three stock dates in the order 1, 2, 3, as BtnRefreshDateClick in
            // UCStaticKC does.
            UCProduct.Set_SelectKCDate(1);
            UCProduct.Set_SelectKCDate(2);
            UCProduct.Set_SelectKCDate(3);
        }

        private void ShowStockClick(object sender, EventArgs e)
        {
            // A new UCStaticKC is created on every click.
            ShowControl(new UCStaticKC());
        }

		
	}
}
