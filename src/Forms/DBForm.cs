using System;
using System.Windows.Forms;
using BaseWinFrom;

namespace Com.TELMEBEX.Forms
{
    public class DBForm : BaseWinFrom.BaseForm
    {
        private Button btnOk;
        private Button btnTest;
        private Button btnCancel;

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
            this.btnOk = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(12, 12);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 25);
            this.btnTest.Text = "测试连接";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(112, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(212, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DBForm
            // 
            this.ClientSize = new System.Drawing.Size(314, 49);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "DBForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据库设置";
            this.Load += new System.EventHandler(this.DBFormLoad);
            this.ResumeLayout(false);
        }

        public DBForm( )
        {
            InitializeComponent();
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
