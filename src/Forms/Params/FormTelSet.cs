using System;
using System.Windows.Forms;
using BaseWinFrom;
using Com.TELMEBEX.Forms;


namespace Com.TELMEBEX.Forms.Params
{
    public class FormTelSet : BaseWinFrom.BaseForm
    {
      
        public FormTelSet( )
        {
        }

        private void btnExit_Click( object sender, EventArgs e )
        {
        }

        protected void ShowTelList( )
        {
            
        }
        /// <summary>
        /// Runs after every row paints, on each repaint of the grid, so work here should stay
        /// light.
        /// </summary>
        protected void DgvNewRowPostPaint( object sender,
                     DataGridViewRowPostPaintEventArgs e )
        {
        }

        private void FormTelSet_Load( object sender, EventArgs e )
        {
        }

        private void dgvInvoice_RowHeaderMouseDoubleClick( object sender,
                            DataGridViewCellEventArgs e )
        {
        }

        /// <summary>
        /// Same order as the other forms: this form's cleanup first, then base.Dispose on both
        /// paths.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {

            }
            base.Dispose( disposing );
        }

        private void InitializeComponent( )
        {

        }
    }
}
