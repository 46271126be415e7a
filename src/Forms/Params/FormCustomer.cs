/*
 * A customer editor made of two parts: a grid of CFService customers filtered by keyword and
 * province, and a group box of inputs built by CFService.BindControl that shows one customer at a
 * time. Clicking a row, the previous/next buttons, the arrow keys or SetData each load a customer
 * through ShowCustomer. ShowCustomer stores the customer's id in the static CFService.cf_seeid and
 * switches act to "edit". SaveCustomer gathers the inputs by the Mapfield names from ColumnService
 * and passes them to CFService with otherthing and act. The link labels read the phone, mobile and
 * email inputs by their label titles.
 */
namespace Com.TELMEBEX.Forms.Params
{
    using GPZ.TService.AppCode.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Com.TELMEBEX.AppCode.Customer;
    using Com.TELMEBEX.AppCode.SysParam;
    using Com.TELMEBEX.Forms.NewSys;

    public partial class FormCustomer : BaseWinFrom.BaseForm
    {
        public FormCustomer()
        {
            this.InitializeComponent();
            base.Load +=new EventHandler(FormCustomerLoad);
            this.dgvSetDate.CellClick +=new DataGridViewCellEventHandler(DgvSetDateCellClick);
            this.btnLastRow.Click +=new EventHandler(BtnLastRowClick);
            this.btnNextRow.Click +=new EventHandler(BtnNextRowClick);
            this.llblcontent.LinkClicked +=new LinkLabelLinkClickedEventHandler(LlblContentLinkClicked);
            this.btnSaveMemberData.Click +=new EventHandler(BtnSaveMemberDataClick);
            this.btnCancle.Click +=new EventHandler(BtnCancleClick);
            this.btnSubmit.Click +=new EventHandler(BtnSubmitClick);
            this.cmbProvince.SelectedIndexChanged +=new EventHandler(CmbProvinceSelectedIndexChanged);
            this.llbTel.LinkClicked +=new LinkLabelLinkClickedEventHandler(LlbTelLinkClicked);
        }

        private readonly CFService cfService = new CFService();
        /// <summary>"cus": the editor works on the customers of t_customer.</summary>
        private string kind = "cus";
        /// <summary>"add" saves a new customer, "edit" the one in CFService.cf_seeid.</summary>
        private string act = "add";
        /// <summary>The customer's content (Otherthing), saved with the fields.</summary>
        private string otherthing = "";
        /// <summary>
        /// Set once BindFields has built the inputs. If SetData ran before the form loaded,
        /// FormCustomerLoad sees this flag and does not rebuild them over the data already shown.
        /// </summary>
        private bool fieldsBuilt;

        /// <summary>
        /// Runs the parameterless constructor first, so all event wiring is in place before kind
        /// and act are set.
        /// </summary>
        public FormCustomer(string kind, string act) : this()
        {
            this.kind = kind;
            this.act = act;
        }

        /// <summary>
        /// Fills the editor from a row: the customer it names (its Seeid or Stid) when that one is
        /// stored, else the fields from the row's columns of the same name.
        /// </summary>
        public void SetData(DataRow row)
        {
            // Seeid is preferred over Stid. A row with neither column yields "" and goes straight
            // to the column-by-column copy.
            string seeid = row.Table.Columns.Contains("Seeid") ? row["Seeid"].ToString() : row.Table.Columns.Contains("Stid") ? row["Stid"].ToString() : "";
            if (seeid != "" && ShowCustomer(seeid))
            {
                return;
            }
            // The empty inputs are built first. Then each column whose name equals an input's Name
            // fills that input. Labels and any other columns are ignored.
            BindFields(null);
            foreach (Control input in gbFields.Controls)
            {
                if (!(input is Label) && row.Table.Columns.Contains(input.Name)) input.Text = row[input.Name].ToString();
            }
            UpdateLinks();
        }

        private void BindFields(DataTable data)
        {
            cfService.BindControl(gbFields, data, null, null);
            fieldsBuilt = true;
        }

        /// <summary>Shows the stored customer seeid in the fields and makes it the one an edit applies to.</summary>
        private bool ShowCustomer(string seeid)
        {
            // EscapeString is applied to the id before it is placed in the condition passed to
            // GetCFs.
            DataTable dt = cfService.GetCFs("Seeid = '" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(seeid) + "'");
            if (dt.Rows.Count == 0)
            {
                return false;
            }
            // cf_seeid is static, so every user of CFService shares it. RefreshSetDateGrid uses it
            // to reselect this customer's row.
            CFService.cf_seeid = seeid;
            this.act = "edit";
            otherthing = dt.Rows[0]["Otherthing"].ToString();
            BindFields(dt);
            UpdateLinks();
            return true;
        }

        /// <summary>The text of the field whose title contains one of the titles ("" when none).</summary>
        private string FieldText(params string[] titles)
        {
            // Pairs each label named "lbl" + X with the control named X in gbFields. For example,
            // a label lblTel titled 电话 yields the trimmed text of control Tel. The first label in
            // control order whose title contains any of the titles wins.
            foreach (Control title in gbFields.Controls)
            {
                if (!(title is Label) || !title.Name.StartsWith("lbl")) continue;
                foreach (string t in titles)
                {
                    Control input = gbFields.Controls[title.Name.Substring(3)];
                    if (title.Text.Contains(t) && input != null) return input.Text.Trim();
                }
            }
            return "";
        }

        private void UpdateLinks()
        {
            // The tooltips show the current values. This runs after every bind, so they follow the
            // customer on screen.
            toolTip.SetToolTip(llbTel, FieldText("电话"));
            toolTip.SetToolTip(llbMobile, FieldText("手机"));
            toolTip.SetToolTip(llbEmail, FieldText("Email", "邮箱"));
        }

        private readonly ToolTip toolTip = new ToolTip();

        /// <summary>Stores the fields through CFService; shows the reason when it refuses.</summary>
        private bool SaveCustomer()
        {
            List<ColumnEntity> list = new List<ColumnEntity>();
            // GetColumnList is called with an empty condition. Only columns whose Mapfield names
            // an input in gbFields are sent.
            foreach (DataRow column in new ColumnService().GetColumnList("").Rows)
            {
                Control input = gbFields.Controls[column["Mapfield"].ToString()];
                if (input != null) list.Add(new ColumnEntity { Mapfield = input.Name, Fieldvalue = input.Text.Trim() });
            }
            // On refusal, CFService.message holds the reason and act stays as it was, so the next
            // save retries the same operation.
            if (!cfService.ExecuteCFEntity(list, otherthing, act))
            {
                MessageBox.Show(CFService.message, "提示");
                return false;
            }
            // After an add, CFService.autocode holds the new id. Making it cf_seeid and switching
            // to "edit" means a second save updates this customer instead of adding it again.
            if (act == "add")
            {
                CFService.cf_seeid = CFService.autocode;
                act = "edit";
            }
            RefreshSetDateGrid();
            return true;
        }

        /// <summary>Shows the customer of the grid's current row.</summary>
        private void ShowCurrentRow()
        {
            if (dgvSetDate.CurrentRow != null)
            {
                // Reads the Seeid cell, so the grid's data must carry a Seeid column. If that id
                // is no longer stored, the inputs keep what they showed.
                ShowCustomer(dgvSetDate.CurrentRow.Cells["Seeid"].Value.ToString());
            }
        }

        private void FormCustomerLoad(object sender, EventArgs e)
        {
            // Index 0 is 全部. RefreshSetDateGrid treats only an index above 0 as a province to
            // search for.
            this.cmbProvince.Items.AddRange(new object[] { "全部", "北京", "天津", "上海", "重庆", "河北", "山西", "辽宁", "吉林", "黑龙江", "江苏", "浙江", "安徽", "福建", "江西",
                "山东", "河南", "湖北", "湖南", "广东", "海南", "四川", "贵州", "云南", "陕西", "甘肃", "青海", "台湾", "内蒙古", "广西", "西藏", "宁夏", "新疆", "香港", "澳门" });
            cfService.ShowNewList(dgvSetDate);
            RefreshSetDateGrid();
            // If SetData already filled the inputs, they are left alone. Otherwise, in edit mode,
            // the customer with the stored cf_seeid is shown. If that id is not found, the grid's
            // current row is shown instead.
            if (!fieldsBuilt)
            {
                BindFields(null);
                if (act == "edit" && !ShowCustomer(CFService.cf_seeid)) ShowCurrentRow();
            }
        }

        /// <summary>The grid shows the customers of the chosen province (all for 全部).</summary>
        private void CmbProvinceSelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshSetDateGrid();
        }

        /// <summary>Stores the customer and closes.</summary>
        protected void BtnSubmitClick(object sender, EventArgs e)
        {
            if (SaveCustomer())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void InitBuildTreeview()
        {
        }

        private void NumberKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>Edits the customer's content, saved with the fields.</summary>
        private void LlblContentLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form form = new Form();
            form.Text = llblcontent.Text;
            form.ClientSize = new Size(360, 200);
            TextBox txt = new TextBox();
            txt.Multiline = true;
            txt.Text = otherthing;
            txt.SetBounds(8, 8, 344, 150);
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(277, 166, 75, 25);
            ok.DialogResult = DialogResult.OK;
            form.Controls.AddRange(new Control[] { txt, ok });
            form.AcceptButton = ok;
            // The text is written to otherthing only when the dialog closes with OK. Nothing
            // reaches the database until SaveCustomer runs.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                otherthing = txt.Text;
            }
        }

        /// <summary>Shows the customers with this mobile number.</summary>
        private void LlbMobileLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowTel(FieldText("手机"));
        }

        /// <summary>Writes a mail to the customer's address.</summary>
        private void LlbEmailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string email = FieldText("Email", "邮箱");
            if (email != "")
            {
                // the machine's mail program writes it; without one, says so
                try { System.Diagnostics.Process.Start("mailto:" + email); }
                catch (System.ComponentModel.Win32Exception ex) { MessageBox.Show(ex.Message, "提示"); }
            }
        }

        /// <summary>UCTel in the main window, showing the customers with that number.</summary>
        private void ShowTel(string number)
        {
            // An empty phone or mobile input opens nothing.
            if (number == "")
            {
                return;
            }
            UCTel tel = new UCTel();
            // Inside the main window the query opens through FormMain.Open. Otherwise a separate
            // window sized to the control holds it.
            FormMain main = FormCommon.ParentForm as FormMain;
            if (main != null)
            {
                main.Open(tel, "客户查询");
            }
            else
            {
                Form form = new Form();
                form.ClientSize = tel.Size;
                tel.Dock = DockStyle.Fill;
                form.Controls.Add(tel);
                form.Show();
            }
            // The number is handed over after the control has been placed, in both cases.
            tel.ShowFormShow(number);
        }

        /// <summary>The customers whose fields hold the keyword and the chosen province.</summary>
        private void RefreshSetDateGrid()
        {
            List<string> conds = new List<string>();
            // There are two search words: the keyword, and the province (only when one other than
            // 全部 is chosen). Each word becomes an OR over the shown columns, and the words are
            // joined with AND. For example, keyword 张 with province 北京 over columns A and B gives
            // (A like '%张%' or B like '%张%') and (A like '%北京%' or B like '%北京%').
            foreach (string word in new string[] { tbKeyWord.Text.Trim(), cmbProvince.SelectedIndex > 0 ? cmbProvince.Text : "" })
            {
                if (word == "") continue;
                List<string> any = new List<string>();
                foreach (DataRow column in new ColumnService().GetColumnList("Isshow = 1").Rows)
                {
                    any.Add(column["Mapfield"] + " like '%" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(word) + "%'");
                }
                // With no shown columns a word cannot match anything, so 1=0 empties the result
                // instead of silently dropping the word.
                conds.Add(any.Count == 0 ? "1=0" : "(" + string.Join(" or ", any.ToArray()) + ")");
            }
            dgvSetDate.DataSource = cfService.GetCFList("", string.Join(" and ", conds.ToArray()));
            // Moves the current cell to cf_seeid's row, so the customer being edited stays
            // selected after each refresh.
            foreach (DataGridViewRow row in dgvSetDate.Rows)
            {
                if (row.Cells["Seeid"].Value.ToString() == CFService.cf_seeid) dgvSetDate.CurrentCell = row.Cells["Seeid"];
            }
        }

        private void BtnLastRowClick(object sender, EventArgs e)
        {
            // Row 0 has no previous row. Otherwise the selection moves up and that customer is
            // shown.
            if (dgvSetDate.CurrentRow != null && dgvSetDate.CurrentRow.Index > 0)
            {
                dgvSetDate.CurrentCell = dgvSetDate.Rows[dgvSetDate.CurrentRow.Index - 1].Cells["Seeid"];
                ShowCurrentRow();
            }
        }

        private void ClearMemberData()
        {
        }

        protected void DgvSetDateRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Com.TELMEBEX.AppCode.Common.WinControl.SetDataGridViewPostPaint(dgvSetDate, e);
        }

        private void DgvSetDateCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row.
            if (e.RowIndex >= 0)
            {
                ShowCurrentRow();
            }
        }

        private void BtnNextRowClick(object sender, EventArgs e)
        {
            // The last row has no next row.
            if (dgvSetDate.CurrentRow != null && dgvSetDate.CurrentRow.Index < dgvSetDate.Rows.Count - 1)
            {
                dgvSetDate.CurrentCell = dgvSetDate.Rows[dgvSetDate.CurrentRow.Index + 1].Cells["Seeid"];
                ShowCurrentRow();
            }
        }

        private bool IsValidInput(string value)
        {
            return true;
        }

        private void TbKeyWordKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                RefreshSetDateGrid();
            }
        }

        private void DgvSetDateKeyUp(object sender, KeyEventArgs e)
        {
            // KeyUp fires after the grid has moved its current row, so the customer shown is the
            // newly reached one.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                ShowCurrentRow();
            }
        }

        private void BtnSaveMemberDataClick(object sender, EventArgs e)
        {
            SaveCustomer();
        }

        private void BtnCancleClick(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>Shows the customers with this telephone number.</summary>
        private void LlbTelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ShowTel(FieldText("电话"));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbKeyWord = new System.Windows.Forms.TextBox();
            this.dgvSetDate = new System.Windows.Forms.DataGridView();
            this.cmbProvince = new System.Windows.Forms.ComboBox();
            this.llblcontent = new System.Windows.Forms.LinkLabel();
            this.llbTel = new System.Windows.Forms.LinkLabel();
            this.llbMobile = new System.Windows.Forms.LinkLabel();
            this.llbEmail = new System.Windows.Forms.LinkLabel();
            this.btnLastRow = new System.Windows.Forms.Button();
            this.btnNextRow = new System.Windows.Forms.Button();
            this.btnSaveMemberData = new System.Windows.Forms.Button();
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.gbFields = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetDate)).BeginInit();
            this.SuspendLayout();
            this.tbKeyWord.Location = new System.Drawing.Point(12, 12);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.Size = new System.Drawing.Size(200, 21);
            this.tbKeyWord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TbKeyWordKeyUp);
            this.dgvSetDate.Location = new System.Drawing.Point(12, 40);
            this.dgvSetDate.Name = "dgvSetDate";
            this.dgvSetDate.Size = new System.Drawing.Size(660, 200);
            this.dgvSetDate.AllowUserToAddRows = false;
            this.dgvSetDate.ReadOnly = true;
            this.dgvSetDate.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gbFields.Location = new System.Drawing.Point(12, 246);
            this.gbFields.Name = "gbFields";
            this.gbFields.Size = new System.Drawing.Size(660, 150);
            this.gbFields.Text = "客户资料";
            this.dgvSetDate.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvSetDateRowPostPaint);
            this.dgvSetDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DgvSetDateKeyUp);
            this.cmbProvince.Location = new System.Drawing.Point(12, 402);
            this.cmbProvince.Name = "cmbProvince";
            this.cmbProvince.Size = new System.Drawing.Size(160, 20);
            this.llblcontent.Location = new System.Drawing.Point(190, 405);
            this.llblcontent.Name = "llblcontent";
            this.llblcontent.Size = new System.Drawing.Size(100, 20);
            this.llblcontent.Text = "内容";
            this.llbTel.Location = new System.Drawing.Point(300, 405);
            this.llbTel.Name = "llbTel";
            this.llbTel.Size = new System.Drawing.Size(100, 20);
            this.llbTel.Text = "电话";
            this.llbMobile.Location = new System.Drawing.Point(410, 405);
            this.llbMobile.Name = "llbMobile";
            this.llbMobile.Size = new System.Drawing.Size(100, 20);
            this.llbMobile.Text = "手机";
            this.llbMobile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlbMobileLinkClicked);
            this.llbEmail.Location = new System.Drawing.Point(520, 405);
            this.llbEmail.Name = "llbEmail";
            this.llbEmail.Size = new System.Drawing.Size(150, 20);
            this.llbEmail.Text = "Email";
            this.llbEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlbEmailLinkClicked);
            this.btnLastRow.Location = new System.Drawing.Point(12, 440);
            this.btnLastRow.Name = "btnLastRow";
            this.btnLastRow.Size = new System.Drawing.Size(75, 23);
            this.btnLastRow.Text = "上一条";
            this.btnNextRow.Location = new System.Drawing.Point(93, 440);
            this.btnNextRow.Name = "btnNextRow";
            this.btnNextRow.Size = new System.Drawing.Size(75, 23);
            this.btnNextRow.Text = "下一条";
            this.btnSaveMemberData.Location = new System.Drawing.Point(435, 440);
            this.btnSaveMemberData.Name = "btnSaveMemberData";
            this.btnSaveMemberData.Size = new System.Drawing.Size(75, 23);
            this.btnSaveMemberData.Text = "保存";
            this.btnCancle.Location = new System.Drawing.Point(516, 440);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.Text = "取消";
            this.btnSubmit.Location = new System.Drawing.Point(597, 440);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.Text = "提交";
            this.ClientSize = new System.Drawing.Size(684, 475);
            this.Controls.Add(this.tbKeyWord);
            this.Controls.Add(this.dgvSetDate);
            this.Controls.Add(this.gbFields);
            this.Controls.Add(this.cmbProvince);
            this.Controls.Add(this.llblcontent);
            this.Controls.Add(this.llbTel);
            this.Controls.Add(this.llbMobile);
            this.Controls.Add(this.llbEmail);
            this.Controls.Add(this.btnLastRow);
            this.Controls.Add(this.btnNextRow);
            this.Controls.Add(this.btnSaveMemberData);
            this.Controls.Add(this.btnCancle);
            this.Controls.Add(this.btnSubmit);
            this.Name = "FormCustomer";
            this.Text = "客户资料";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetDate)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbKeyWord;
        private System.Windows.Forms.DataGridView dgvSetDate;
        private System.Windows.Forms.ComboBox cmbProvince;
        private System.Windows.Forms.LinkLabel llblcontent;
        private System.Windows.Forms.LinkLabel llbTel;
        private System.Windows.Forms.LinkLabel llbMobile;
        private System.Windows.Forms.LinkLabel llbEmail;
        private System.Windows.Forms.Button btnLastRow;
        private System.Windows.Forms.Button btnNextRow;
        private System.Windows.Forms.Button btnSaveMemberData;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.GroupBox gbFields;
    }
}
