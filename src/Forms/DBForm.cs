/*
 * Dialog for editing the six database connection settings. The text boxes, the names array, the
 * columns of Search_DBSetup and the parameters of Set_DBSetup share one order, so index i means
 * the same setting everywhere. Test writes the typed values to the config file and then opens a
 * connection. The test button puts the stored values back afterwards, while OK keeps the typed
 * values and closes once a connection succeeds.
 */
using System;
using System.Windows.Forms;
using BaseWinFrom;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.Forms
{
    public class DBForm : BaseWinFrom.BaseForm
    {
        private Button btnOk;
        private Button btnTest;
        private Button btnCancel;
        private Label lblMessage;
        /// <summary>
        /// One box per entry of names, in the same order.
        /// </summary>
        private TextBox[] fields;
        private DBSetupService service = new DBSetupService();
        /// <summary>
        /// Used as the label texts and box names; the order must match Set_DBSetup's parameters.
        /// </summary>
        private static readonly string[] names = { "dbType", "dbServer", "dbPort", "dbUser", "dbPass", "dbName" };

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
            {

            }
            base.Dispose( disposing );
        }
        /// <summary>
        /// Label and box for row i sit 28 pixels apart; box 4 (dbPass) hides its text.
        /// </summary>
        private void InitializeComponent( )
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.fields = new TextBox[names.Length];
            this.SuspendLayout();
            for (int i = 0; i < names.Length; i++)
            {
                this.Controls.Add(new Label { Text = names[i], Location = new System.Drawing.Point(12, 15 + i * 28), Size = new System.Drawing.Size(80, 20) });
                this.fields[i] = new TextBox { Name = names[i], Tag = names[i], Location = new System.Drawing.Point(100, 12 + i * 28), Size = new System.Drawing.Size(202, 21) };
                this.fields[i].KeyUp += new KeyEventHandler(this.TagTxtEventKeyUp);
                this.Controls.Add(this.fields[i]);
            }
            this.fields[4].PasswordChar = '*';
            this.lblMessage.Location = new System.Drawing.Point(12, 216);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(290, 60);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(12, 180);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 25);
            this.btnTest.Text = "测试连接";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(112, 180);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 25);
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(212, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DBForm
            // 
            this.ClientSize = new System.Drawing.Size(314, 280);
            this.Controls.Add(this.lblMessage);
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
            // Values are filled in by the Load handler, not here.
            InitializeComponent();
        }

        /// <summary>
        /// Writes the settings; closes when the server can be reached, else shows why not.
        /// </summary>
        private void btnOk_Click( object sender, EventArgs e )
        {
            // Test has already written the typed values, so they stay saved even when the
            // connection fails and the dialog stays open.
            if (this.Test(this.Values()))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Tries the settings typed, then puts the stored ones back.
        /// </summary>
        private void btnTest_Click( object sender, EventArgs e )
        {
            // Read before Test, because Test overwrites the config file.
            string[] stored = this.Stored();
            this.Test(this.Values());
            // Restores the earlier settings; the write result is not checked.
            this.Write(stored);
        }

        /// <summary>
        /// Shows the stored settings and, when the last test failed (the start found no server), its message.
        /// </summary>
        protected void DBFormLoad( object sender, EventArgs e )
        {
            this.ShowStoredSettings();
            // Shows a failure left by an earlier TestDBConnection.
            if (DBSetupService.ErrorMessage != "") this.lblMessage.Text = "无法连接数据库: " + DBSetupService.ErrorMessage;
        }

        private void ShowStoredSettings()
        {
            string[] stored = this.Stored();
            // Fills each box from the stored values in the same index order.
            for (int i = 0; i < names.Length; i++) this.fields[i].Text = stored[i];
        }

        private string[] Stored()
        {
            // Row 0 of Search_DBSetup, with each value converted to a string, ordered dbType to
            // dbName.
            return Array.ConvertAll(this.service.Search_DBSetup().Rows[0].ItemArray, Convert.ToString);
        }

        private string[] Values()
        {
            // Trimmed box texts in names order.
            return Array.ConvertAll(this.fields, f => f.Text.Trim());
        }

        private int Write(string[] v)
        {
            // Passed by position, so the array order must match the parameters.
            return this.service.Set_DBSetup(v[0], v[1], v[2], v[3], v[4], v[5]);
        }

        private bool Test(string[] v)
        {
            // The connection is tried only when the write returned 1; a failed write shows the
            // last stored ErrorMessage.
            bool ok = this.Write(v) == 1 && this.service.TestDBConnection();
            this.lblMessage.Text = ok ? "连接成功!" : "无法连接数据库: " + DBSetupService.ErrorMessage;
            return ok;
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            // Closes without writing anything.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        private void TextChangeEvent( string ctlName )
        {
            // Clears the result of the last test once the user types.
            this.lblMessage.Text = "";
        }

        private void LabelAutoClickEvent( Label ctlName, bool isF8Pressed )
        {

        }

        /// <summary>
        /// Enter tests the settings; any other key clears the last message.
        /// </summary>
        private void TagTxtEventKeyUp( object sender, KeyEventArgs e )
        {
            // Enter runs the same steps as the test button, including restoring the stored
            // settings.
            if (e.KeyCode == Keys.Enter) this.btnTest_Click(sender, e);
            else this.TextChangeEvent(((Control)sender).Name);
        }



    }
}
