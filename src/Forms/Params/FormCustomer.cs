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
        }
    }
}
