namespace Com.TELMEBEX.Forms.Params
{
    using GPZ.TService.AppCode.Data;
    using System;
    using System.Windows.Forms;

    public partial class FormCustomer : BaseWinFrom.BaseForm
    {
        /// <summary>
        /// Handlers are attached here once per instance. A handler subscribed again would run twice
        /// per event.
        /// </summary>
        public FormCustomer()
        {
            this.InitializeComponent();
            base.Load +=new EventHandler(FormCustomerLoad);
            this.dgvSetDate.CellClick +=new DataGridViewCellEventHandler(DgvSetDateCellClick);
            // Previous and next row buttons each have their own handler.
            this.btnLastRow.Click +=new EventHandler(BtnLastRowClick);
            this.btnNextRow.Click +=new EventHandler(BtnNextRowClick);
            this.llblcontent.LinkClicked +=new LinkLabelLinkClickedEventHandler(LlblContentLinkClicked);
            this.btnSaveMemberData.Click +=new EventHandler(BtnSaveMemberDataClick);
            this.btnCancle.Click +=new EventHandler(BtnCancleClick);
            this.btnSubmit.Click +=new EventHandler(BtnSubmitClick);
            // Runs on every index change, including programmatic ones.
            this.cmbProvince.SelectedIndexChanged +=new EventHandler(CmbProvinceSelectedIndexChanged);
            this.llbTel.LinkClicked +=new LinkLabelLinkClickedEventHandler(LlbTelLinkClicked);
        }

        private void FormCustomerLoad(object sender, EventArgs e)
        {
        }

        private void CmbProvinceSelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void BtnSubmitClick(object sender, EventArgs e)
        {
        }

        private void InitBuildTreeview()
        {
        }

        private void NumberKeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void LlblContentLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void LlbMobileLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void LlbEmailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }

        private void RefreshSetDateGrid()
        {
        }

        private void BtnLastRowClick(object sender, EventArgs e)
        {
        }

        private void ClearMemberData()
        {
        }

        protected void DgvSetDateRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }

        private void DgvSetDateCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void BtnNextRowClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Accepts every value, including null and empty text, so no input is ever rejected.
        /// </summary>
        private bool IsValidInput(string value)
        {
            return true;
        }

        private void TbKeyWordKeyUp(object sender, KeyEventArgs e)
        {
        }

        private void DgvSetDateKeyUp(object sender, KeyEventArgs e)
        {
        }

        private void BtnSaveMemberDataClick(object sender, EventArgs e)
        {
        }

        private void BtnCancleClick(object sender, EventArgs e)
        {
        }

        private void LlbTelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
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
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetDate)).BeginInit();
            this.SuspendLayout();
            this.tbKeyWord.Location = new System.Drawing.Point(12, 12);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.Size = new System.Drawing.Size(200, 21);
            this.tbKeyWord.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TbKeyWordKeyUp);
            this.dgvSetDate.Location = new System.Drawing.Point(12, 40);
            this.dgvSetDate.Name = "dgvSetDate";
            this.dgvSetDate.Size = new System.Drawing.Size(660, 260);
            this.dgvSetDate.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvSetDateRowPostPaint);
            this.dgvSetDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DgvSetDateKeyUp);
            this.cmbProvince.Location = new System.Drawing.Point(12, 312);
            this.cmbProvince.Name = "cmbProvince";
            this.cmbProvince.Size = new System.Drawing.Size(160, 20);
            this.llblcontent.Location = new System.Drawing.Point(190, 315);
            this.llblcontent.Name = "llblcontent";
            this.llblcontent.Size = new System.Drawing.Size(100, 20);
            this.llblcontent.Text = "内容";
            this.llbTel.Location = new System.Drawing.Point(300, 315);
            this.llbTel.Name = "llbTel";
            this.llbTel.Size = new System.Drawing.Size(100, 20);
            this.llbTel.Text = "电话";
            this.llbMobile.Location = new System.Drawing.Point(410, 315);
            this.llbMobile.Name = "llbMobile";
            this.llbMobile.Size = new System.Drawing.Size(100, 20);
            this.llbMobile.Text = "手机";
            this.llbMobile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlbMobileLinkClicked);
            this.llbEmail.Location = new System.Drawing.Point(520, 315);
            this.llbEmail.Name = "llbEmail";
            this.llbEmail.Size = new System.Drawing.Size(150, 20);
            this.llbEmail.Text = "Email";
            this.llbEmail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LlbEmailLinkClicked);
            this.btnLastRow.Location = new System.Drawing.Point(12, 350);
            this.btnLastRow.Name = "btnLastRow";
            this.btnLastRow.Size = new System.Drawing.Size(75, 23);
            this.btnLastRow.Text = "上一条";
            this.btnNextRow.Location = new System.Drawing.Point(93, 350);
            this.btnNextRow.Name = "btnNextRow";
            this.btnNextRow.Size = new System.Drawing.Size(75, 23);
            this.btnNextRow.Text = "下一条";
            this.btnSaveMemberData.Location = new System.Drawing.Point(435, 350);
            this.btnSaveMemberData.Name = "btnSaveMemberData";
            this.btnSaveMemberData.Size = new System.Drawing.Size(75, 23);
            this.btnSaveMemberData.Text = "保存";
            this.btnCancle.Location = new System.Drawing.Point(516, 350);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.Text = "取消";
            this.btnSubmit.Location = new System.Drawing.Point(597, 350);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.Text = "提交";
            this.ClientSize = new System.Drawing.Size(684, 385);
            this.Controls.Add(this.tbKeyWord);
            this.Controls.Add(this.dgvSetDate);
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
            this.Text = "FormCustomer";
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
    }
}
