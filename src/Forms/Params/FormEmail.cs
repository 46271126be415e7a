using System;
using System.Runtime.CompilerServices;
using System.Data;
using System.Windows.Forms;
using BaseWinFrom;
using Com.TELMEBEX.Forms;

namespace Com.TELMEBEX.Forms.Params
{
    public class FormEmail : BaseWinFrom.BaseForm
    {
        /// <summary>
        /// Dispose pattern as in the other forms. base.Dispose always runs, after this form's own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {

            }
            base.Dispose(disposing);
        }

        private void InitializeComponent( )
        {
        }

        public FormEmail( )
        {
        }

        private void btnClose_Click( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Held as a field so handlers can share one table. It is null until something assigns it.
        /// </summary>
        DataTable dtEmail;
        private void RefreshDataGridView( )
        {
            
        }

        private void btnOk_Click_1( object sender, EventArgs e )
        {
         
        }

        private void FormEmailListSearch_KeyUp( object sender, KeyEventArgs e )
        {
        }

       
    }

   
}
