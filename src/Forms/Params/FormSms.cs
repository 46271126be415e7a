namespace Com.TELMEBEX.Forms.Params
{
    using GPZ.TService.AppCode.Data;
    using System.Drawing;
    using System.Windows.Forms;
    public partial class FormSms : BaseWinFrom.BaseForm
    {
        /// <summary>
        /// Focus and key handlers are attached here. Load adds the grid's KeyDown.
        /// </summary>
        public FormSms()
        {
            this.Load += new System.EventHandler(this.FormSmsLoad);
            this.MinimumSize = new System.Drawing.Size(0x3c9, 0x23c);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.cbbType.LostFocus+=new System.EventHandler(this.CbbTypeLostFocus);
            this.rtbMessage.LostFocus+=new System.EventHandler(this.RtbMessageLostFocus);
            this.rtbMessage.GotFocus+=new System.EventHandler(this.RtbMessageGotFocus);
            this.tbKeyWord.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.TbKeyWordKeyUp);
        }
        private void FormSmsLoad(object sender, System.EventArgs e)
        {
            this.CbbTypeLoad();
            // Keys pressed in the grid run the same filter as the keyword box.
            this.dgvSmsType.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.TbKeyWordKeyUp);
        }
        private void CbbTypeLostFocus(object sender, System.EventArgs e)
        {
            this.SelDataRow();
        }
        /// <summary>
        /// Keeps the latest message text under the tuning key. The check avoids calling Add on a
        /// key that is already present.
        /// </summary>
        private void RtbMessageLostFocus(object sender, System.EventArgs e)
        {
            if (!this.changeData.ContainsKey(FormSms.tuning))
            {
                this.changeData.Add(FormSms.tuning, this.rtbMessage.Text);
            }
            else
            {
                this.changeData[FormSms.tuning] = this.rtbMessage.Text;
            }
        }
        private void RtbMessageGotFocus(object sender, System.EventArgs e)
        {
            // Remembers the rb2Complate text at the moment the editor gains focus.
            this.rtbMessage.Tag = this.rb2Complate.Text;
            this.wordCounter.WordSize = (float) (this.rb2Complate.Text.Length - this.rb2Complate.Text.Length);
        }
        /// <summary>
        /// Every key release re-runs the filter.
        /// </summary>
        private void TbKeyWordKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            this.WhereArrsmsTypeLoad();
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        /// <summary>
        /// Repeats wiring done in the constructor and Load. Running both would attach each handler
        /// twice.
        /// </summary>
        private void WireControlEvents()
        {
            if (this.dgvSmsType != null)
            {
                this.dgvSmsType.KeyDown+=new System.Windows.Forms.KeyEventHandler(this.TbKeyWordKeyUp);
            }
            if (this.cbbType != null)
            {
                this.cbbType.LostFocus+=new System.EventHandler(this.CbbTypeLostFocus);
            }
            if (this.rtbMessage != null)
            {
                this.rtbMessage.GotFocus+=new System.EventHandler(this.RtbMessageGotFocus);
                this.rtbMessage.LostFocus+=new System.EventHandler(this.RtbMessageLostFocus);
            }
        }
    }
}
