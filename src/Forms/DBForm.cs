using System;
using System.Windows.Forms;
using BaseWinFrom;

namespace Com.TELMEBEX.Forms
{
    public class DBForm : BaseWinFrom.BaseForm
    {
        /// <summary>
        /// Standard Windows Forms dispose pattern. Managed resources are released only when
        /// disposing is true, and base.Dispose runs on both paths.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {

            }
            // Runs last so the base form releases its own resources after this form's cleanup.
            base.Dispose( disposing );
        }
        private void InitializeComponent( )
        {
        }

        public DBForm( )
        {
        }

        private void btnOk_Click( object sender, EventArgs e )
        {
        }

        private void btnTest_Click( object sender, EventArgs e )
        {
        }

        protected void DBFormLoad( object sender, EventArgs e )
        {
        }

        private void InitializeListView()
        {
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
        }


        private void TextChangeEvent( string ctlName )
        {
        }

        private void LabelAutoClickEvent( Label ctlName, bool isF8Pressed )
        {

        }

        private void TagTxtEventKeyUp( object sender, KeyEventArgs e )
        {
        }



    }
}
