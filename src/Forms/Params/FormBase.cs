namespace Com.TELMEBEX.Forms.Params
{
    using BaseWinFrom;
    using System;
    using System.Windows.Forms;

    public partial class FormBase : BaseForm
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitBuildTreeview()
        {
        }

        /// <summary>
        /// Both toolbar toggles start unchecked. Handlers are attached once per instance.
        /// </summary>
        public FormBase()
        {
            this.tsbSetTui.Checked = false;
            this.tsbSetlingShou.Checked = false;
            this.btnPreNodeSel.Click +=new EventHandler(BtnPreNodeSelClick);
            this.tbKeyWord.KeyUp +=new KeyEventHandler(TbKeyWordKeyUp);
        }

        private void FormBaseLoad(object sender, EventArgs e)
        {
        }

        private void BuildTree()
        {
        }

        private void BtnPreNodeSelClick(object sender, EventArgs e)
        {
        }

        private void ToolStripButtonClick(object sender, EventArgs e)
        {
        }

        private void TbKeyWordKeyUp(object sender, KeyEventArgs e)
        {
        }
    }
}
