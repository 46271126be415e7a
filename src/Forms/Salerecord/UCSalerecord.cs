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
        private Panel panelBottom;
        /// <summary>
        /// Shared by every instance. It is the first cell of the first result row divided by
        /// FrmMainForm.PAGE, and it stays fractional: 45 divided by a PAGE of 20 gives 2.25, not 3.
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
		}
		#endregion
		
		#region 构造输入区域
		public UCSalerecord()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		#endregion
        #region 内部函数 清区域
        private void LoadData()
		{
		}

		private void ResetQuery()
		{
		}
		private void ShowSubKind()
		{
			EntityKind entity = new EntityKind(GlobalInfo.Instance.Language, "All");
			new FormTheSubKind(entity).ShowDialog();

		}
		private void ShowSubBigkind()
		{
			EntityBigkind entity = new EntityBigkind(GlobalInfo.Instance.Language, "All");
			new FormTheSubBigkind(entity).ShowDialog();

		}

        /// <summary>
        /// Same quoting rules as SqlText in UCStaticKC: single quotes doubled, null becomes "".
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Double quotes doubled for values wrapped in "..."; null becomes "".
        /// </summary>
        private static string SqlName(string value)
        {
            return value == null ? "" : value.Replace("\"", "\"\"");
        }
        #endregion

        #region 页面控件 清区域 控件事件叠加 清区域
        /// <summary>
        /// Builds the querytype 108 call from every non-empty filter. strFH only records that a
        /// filter was added; both branches append the same text.
        /// </summary>
        private void BtnQueryClick(object sender, EventArgs e)
		{
            string strFH ="" ;
            String sql = "exec sale_record_proc @querytype = 108, @p1 = " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
            // All arguments are named, because T-SQL rejects a positional argument after a named
            // one. Any new filter must use a @name too.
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
            // The member, phone, fax, address and telephone filters are read from labels that
            // SelectMemberClick fills. They stay in force until a new member is picked.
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
            // The @p15 filter depends on the button caption matching this exact text. Changing the
            // caption silently drops the filter.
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
            // @p21 is always sent, as 1 or 0, and only this query sends it.
            if (chkPrint.Checked == true)//打印
            {
                sql += ",@p21=1";
            }
            else
            {
                sql += ",@p21=0";
            }
            sql += ",@p18=1";
            // @p17 packs both dates as "start;end;" with a trailing semicolon. Example: dates a
            // and b give 'a;b;'.
            sql += ",@p17 = '" + SqlText(calStart.Text) + ";" + SqlText(calEnd.Text) + ";'";
            DataTable dt = CommonDBFunction.getDataTable(sql);
            if (dt.Rows.Count > 0)
            {
                UCSalerecord.allPages = Convert.ToDouble(dt.Rows[0][0].ToString()) / FrmMainForm.PAGE;
                dgvSalerecord.AutoGenerateColumns = false;
                // Four decimals on the money columns. These columns must exist in the designer,
                // because generated columns are off.
                dgvSalerecord.Columns["dgvReceivable"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.Columns["dgvArrears"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.Columns["dgvCollections"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.DataSource = dt;
                if (dgvSalerecord.Rows.Count > 0)
                {
                    // The dgvID numbers are written after binding and are 1-based. Any rebinding
                    // clears them until this loop runs again.
                    for (int i = 0; i < dgvSalerecord.Rows.Count; i++)
                    {
                        dgvSalerecord.Rows[i].Cells["dgvID"].Value = i + 1;
                    }
                }
            }
            // An empty result goes to Init_Choice and leaves the previous data source bound.
            if (dt.Rows.Count == 0)
            {
                Init_Choice();
            }
        }

        private void QueryOptionClick(object sender, EventArgs e)
        {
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
            if (btnShowUnchanged.Text == "只显示未变更记录")
            {
                sql += ",@p15=1";
            }
            sql += ",@p18=1";
            sql += ",@p19=" + (dgvSalerecord.CurrentCell.RowIndex * FrmMainForm.PAGE);
            sql += ",@p20=" + FrmMainForm.PAGE;
            sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";
            return sql;
        }

        /// <summary>
        /// Any exception from building or showing the dialog is caught and discarded without a
        /// message.
        /// </summary>
        private void ShowSubBigclass(object sender, EventArgs e)
		{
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

            // FormSelect is driven through static fields, so they must be set before it opens.
            // mainkey goes in as a column name and comes back as the chosen value.
            FormSelect.selectName = "Custquery";
            FormSelect.mainkey = "Tid";
            FormSelect.formfield = "Tid,Stid,Memberid,Membername,Cellphone,Feature";
            FormSelect frmSelectCus = new FormSelect();
            frmSelectCus.ShowDialog();
            if (FormSelect.mainkey != null && FormSelect.mainkey != "")
            {
                // Loads the picked customer with querytype 100. Only the first returned row is
                // used.
                String sql = "exec sale_record_proc @querytype=100,  @p1=" + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""" + ",@p2=" + @"""" + SqlName(FormSelect.mainkey) + @"""";
                DataTable dt = CommonDBFunction.getDataTable(sql);
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        // Each column name must appear in the result set; DataRow throws
                        // ArgumentException for an unknown column.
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
		/// btnEdit. Reordering grid columns changes which action runs. A cell with a null value
		/// does nothing.
		/// </summary>
		private void DgvSalerecordCellClick(object sender, DataGridViewCellEventArgs e)
		{
			DataGridViewCell c = ((DataGridView)sender).CurrentCell;
			if (c.Value == null) return;
			switch (c.ColumnIndex)
			{
				case 15:
                    String sql = "exec sale_record_proc @querytype=100,  @p1=" + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""" + ",@p2=" + @"""" + SqlName(Convert.ToString(dgvSalerecord.CurrentRow.Cells["dgvMemberid"].Value)) + @"""";
					DataTable dt = CommonDBFunction.getDataTable(sql);
					if (dt != null)
					{
						if (dt.Rows.Count > 0)
						{
                            DataRow dr = dt.Rows[0];
                            // An empty lvljrmGc88 opens FormCustomer in add mode, filled from this
                            // row. Otherwise that value must parse as an int to open
                            // FormEditPregnancy.
                            if (dr["lvljrmGc88"].ToString() == "")
                            {
                                FormCustomer frmCustomer = new FormCustomer("cus", "add");
                                frmCustomer.TopMost = true;
                                frmCustomer.SetData(dr);
                                frmCustomer.Show();
                            }
                            else
                            {
                                FormEditPregnancy frmEdit = new FormEditPregnancy(Convert.ToInt32(dr["lvljrmGc88"]));
                                frmEdit.ShowInTaskbar = false;
                                // Arguments are positional and must follow SetData's parameter
                                // order. Convert.ToInt32 on QoOXXWAsOO or GfxCkD8E7 throws on
                                // DBNull or non-numeric text.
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
			EntityProduct entity = new EntityProduct(GlobalInfo.Instance.Language, "All");
			new FormTheProductData(entity).ShowDialog();
		}

        private void LnkPrintTemplateLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			FrmPrintmusterSelect frm = new FrmPrintmusterSelect();
			frm.ShowDialog();

		}

        /*短信发送*/
        private void LnkSendSmsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            // The SMS form receives query text, not rows. The text carries the current filters and
            // paging offset.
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
				// The same exec text is kept in StringClass.StrBar1 and also run here.
				StringClass.StrBar1 = "exec one_fee_proc @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
				DataTable dt = CommonDBFunction.getDataTable("exec one_fee_proc @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""");

				// Shows one Pay dialog per row, in result order. Any answer other than Yes stops
				// the loop, and rows after that one get no dialog. An exception, such as a
				// non-numeric Fact, also ends the loop without a message.
				foreach (DataRow dr in dt.Rows)
				{
					Pay pay = new Pay(1, 1);
                    pay.SetPayInfo(Convert.ToDecimal(dr["Fact"]),dr["Tid"].ToString(),dr["Memberid"].ToString(),dr["Memberid"].ToString(),dr["Username"].ToString(),dr["Smscontent"].ToString(),"0");
					if (pay.ShowDialog() != DialogResult.Yes)
					{
                        return;
					}
				}
			}
			catch
			{
			}
		}

        private void TxtSearchEnter(object sender, EventArgs e)
		{
			// Entering the box clears it, so each quick search starts from empty text.
			txtSearch.Clear();
		}

        private void BtnSearchClick(object sender, EventArgs e)
		{
			// Quick search sends the text as @p2, the same slot as the table number. It ignores
			// every other filter and sends no paging arguments.
			String sql = "exec sale_record_proc @querytype = 108, @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""" + ",@p2=" + @"""" + SqlName(txtSearch.Text) + @"""";
			DataTable dt = CommonDBFunction.getDataTable(sql);
			if (dt.Rows.Count > 0)
			{
				dgvSalerecord.AutoGenerateColumns = false;
				dgvSalerecord.DataSource = dt;
			}
		}

        /*退出*/
        private void ExitMouseClick(object sender, MouseEventArgs e)
		{
			if (this.ParentForm != null) this.ParentForm.Close();
		}

        private void ExportClick(object sender, EventArgs e)
		{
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
			StringClass.KPGG = sql + ",@p18=0";
		}

        private void PrintMouseClick(object sender, MouseEventArgs e)
		{
			Show_Salerecord_Winshow();
			// Printing reloads with offset 0 and a page size of 100000, without the screen
			// filters. Up to 100000 rows are bound before printing.
			String sql = "exec sale_record_proc @querytype = 108, @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""" + ",@p18=1" + ",@p19=0" + ",@p20=100000";
			DataTable dt = CommonDBFunction.getDataTable(sql);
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
			PrintDocument document = new PrintDocument();
			// Prints a snapshot of the grid control at its on-screen size. Rows scrolled out of
			// view are not drawn, and HasMorePages is never set, so output is one page.
			document.PrintPage += (s, args) =>
			{
				// The Bitmap constructor throws on a zero or negative size, so a collapsed grid
				// prints a blank page instead.
				if (dgvSalerecord.Width <= 0 || dgvSalerecord.Height <= 0) return;
				using (Bitmap bitmap = new Bitmap(dgvSalerecord.Width, dgvSalerecord.Height))
				{
					dgvSalerecord.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
					args.Graphics.DrawImage(bitmap, 0, 0);
				}
			};
			// With OriginAtMargins on, (0,0) is the margin corner. Margins are in hundredths of an
			// inch, so 60 means 0.6 inch on every side.
			document.OriginAtMargins = true;
			document.DefaultPageSettings.Landscape = true;
			document.DefaultPageSettings.Margins.Top = 60;
			document.DefaultPageSettings.Margins.Bottom = 60;
			document.DefaultPageSettings.Margins.Left = 60;
			document.DefaultPageSettings.Margins.Right = 60;
			// Print sends to the default printer without a printer dialog.
			document.Print();
		}

        private void ShowWinMouseClick(object sender, MouseEventArgs e)
		{
			this.Show_Salerecord_Winshow();
		}

        private void CalStartDateSelected(object sender, DateRangeEventArgs e)
		{
			// Refuses to query when DateDiff with "D" between the two selection starts is greater
			// than 1.
			if (DateTimeOperate.DateDiff("D", Convert.ToDateTime(calStart.SelectionStart.ToString()), Convert.ToDateTime(calEnd.SelectionStart.ToString())) > 1)
			{
				MessageBox.Show("所选日期区间过大，不能查找！");
				return;
			}
			// This date query applies only the dates, the user and the first page; other filters
			// on screen are not sent.
			String sql = "exec sale_record_proc @querytype = 108, @p1= " + @"""" + SqlName(GlobalInfo.Instance.UserName) + @"""";
			if (calStart.Text.Trim() != "")
			{
				sql += ",@p11 = '" + SqlText(calStart.Text.ToString()) + "'" + ",@p12 = '" + SqlText(calEnd.Text.ToString()) + "'";

				sql += ",@p18=1";//收款逻辑
				sql += ",@p19=0";
				sql += ",@p20 = " + FrmMainForm.PAGE;
				sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";

				DataTable dt = CommonDBFunction.getDataTable(sql);
				if (dt.Rows.Count > 0)
				{
					UCSalerecord.allPages = Convert.ToDouble(dt.Rows[0][0].ToString()) / FrmMainForm.PAGE;
					dgvSalerecord.AutoGenerateColumns = false;
					dgvSalerecord.Columns["dgvReceivable"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.Columns["dgvArrears"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.Columns["dgvCollections"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.DataSource = dt;
				}
				else
				{
					Init_Choice();
					// An empty result resets the start calendar to the range from DAY days ago to
					// today, and the end calendar to today.
					calStart.SetSelectionRange(DateTime.Now.AddDays(-FrmMainForm.DAY), DateTime.Now);
					calEnd.SetSelectionRange(DateTime.Now, DateTime.Now);

				}
			}
		}

		/// <summary>
		/// Alternates on each click: ShowColumns runs only when the flag is not "true". The next
		/// click just clears the flag.
		/// </summary>
		private void ColumnSettingClick(object sender, EventArgs e)
		{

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
		/// Only warns; this handler never runs a query.
		/// </summary>
		private void CalEndDateSelected(object sender, DateRangeEventArgs e)
		{
			if (DateTimeOperate.DateDiff("D", Convert.ToDateTime(calStart.SelectionStart.ToString()), Convert.ToDateTime(calEnd.SelectionStart.ToString())) > 1)
			{
				MessageBox.Show("所选日期区间过大，不能查找！");
				return;
			}
		}

		/// <summary>
		/// Same toggle as ColumnSettingClick, but with its own flag, so the two buttons alternate
		/// independently.
		/// </summary>
		private void ColumnSetting2Click(object sender, EventArgs e)
		{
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

		private void ProductQueryClick(object sender, EventArgs e)
		{
			String sql = "exec sale_record_proc @querytype = 108, @p1= "+@""""+SqlName(GlobalInfo.Instance.UserName) + @"""";
			if (calStart.Text.Trim() != "")
			{
				sql += ",@p11 = '" + SqlText(calStart.Text.ToString()) + "',@p12 = '" + SqlText(calEnd.Text.ToString()) + "'";
            }
            // The product name is trimmed before quoting, so surrounding spaces never reach @p13.
            if (lblProductName.Text.Trim() != "")
            {
                sql += ",@p13="+ @"""" +SqlName(lblProductName.Text.Trim())+ @"""";
            }
           
				sql += ",@p18=1";
				sql += ",@p19=0";
				sql += ",@p20 = " + FrmMainForm.PAGE;
				sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";
				DataTable dt = CommonDBFunction.getDataTable(sql);
				if (dt.Rows.Count > 0)
				{
                    UCSalerecord. allPages = Convert.ToDouble(dt.Rows[0][0].ToString()) / FrmMainForm.PAGE;
					dgvSalerecord.AutoGenerateColumns = false;
					dgvSalerecord.Columns["dgvReceivable"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.Columns["dgvArrears"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.Columns["dgvCollections"].DefaultCellStyle.Format = "N4";
					dgvSalerecord.DataSource = dt;
				}
				else
				{
					Init_Choice();
					calStart.SetSelectionRange(DateTime.Now.AddDays(FrmMainForm.DAY), DateTime.Now);
                    calEnd.SetSelectionRange(DateTime.Now, DateTime.Now);
				}
			
		}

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
            sql += ",@p20=" + FrmMainForm.PAGE;
            sql += ",@p17 = '" + SqlText(calStart.Text.ToString()) + ";" + SqlText(calEnd.Text.ToString()) + ";'";
            DataTable dt = CommonDBFunction.getDataTable(sql);
            if (dt.Rows.Count > 0)
            {
				UCSalerecord.allPages = Convert.ToDouble(dt.Rows[0][0].ToString()) / FrmMainForm.PAGE;
                dgvSalerecord.AutoGenerateColumns = false;
                dgvSalerecord.Columns["dgvReceivable"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.Columns["dgvArrears"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.Columns["dgvCollections"].DefaultCellStyle.Format = "N4";
                dgvSalerecord.DataSource = dt;
            }
            else
            {
                Init_Choice();
                calStart.SetSelectionRange(DateTime.Now.AddDays(FrmMainForm.DAY), DateTime.Now);
                calEnd.SetSelectionRange(DateTime.Now, DateTime.Now);
            }
           

		}
		#endregion

		private void DgvSalerecordRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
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

        #region 客户同步区域
		/// <summary>
		/// Scrolls the entered row to the top, then calls Sync three times, with kinds 1, 2 and 3,
		/// for that row's member id.
		/// </summary>
		private void DgvSalerecordRowEnter(object sender, DataGridViewCellEventArgs e)
		{

			dgvSalerecord.FirstDisplayedScrollingRowIndex = e.RowIndex;
            CustomerSync.Sync(dgvSalerecord.CurrentRow.Cells["dgvMemberid"].Value.ToString(),1);
            CustomerSync.Sync(dgvSalerecord.CurrentRow.Cells["dgvMemberid"].Value.ToString(), 2);
            CustomerSync.Sync(dgvSalerecord.CurrentRow.Cells["dgvMemberid"].Value.ToString(), 3);

		}
        #endregion

        /// <summary>
        /// Refreshes the stock dates for kinds 1, 2 and 3, in that order.
        /// </summary>
        private void RefreshStockDateClick(object sender, EventArgs e)
        {
            UCProduct.Set_SelectKCDate(1);
            UCProduct.Set_SelectKCDate(2);
            UCProduct.Set_SelectKCDate(3);
        }

        private void ShowStockClick(object sender, EventArgs e)
        {
            UCStaticKC uCStaticKC = new UCStaticKC();
            ShowControl(uCStaticKC);
        }

		
	}
}
