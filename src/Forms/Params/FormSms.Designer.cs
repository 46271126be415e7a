namespace Com.TELMEBEX.Forms.Params
{
    partial class FormSms
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.tbKeyWord = new System.Windows.Forms.TextBox();
            this.dgvSmsType = new System.Windows.Forms.DataGridView();
            this.cbbType = new System.Windows.Forms.ComboBox();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this.rb2Complate = new System.Windows.Forms.RichTextBox();
            this.wordCounter = new ZZControls.WordCounter();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSmsType)).BeginInit();
            this.SuspendLayout();
            // 
            // tbKeyWord
            // 
            this.tbKeyWord.Location = new System.Drawing.Point(12, 12);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.Size = new System.Drawing.Size(300, 21);
            // 
            // dgvSmsType
            // 
            this.dgvSmsType.AllowUserToAddRows = false;
            this.dgvSmsType.ReadOnly = true;
            this.dgvSmsType.Location = new System.Drawing.Point(12, 40);
            this.dgvSmsType.Name = "dgvSmsType";
            this.dgvSmsType.Size = new System.Drawing.Size(450, 488);
            // 
            // cbbType
            // 
            this.cbbType.Location = new System.Drawing.Point(474, 12);
            this.cbbType.Name = "cbbType";
            this.cbbType.Size = new System.Drawing.Size(200, 20);
            // 
            // rtbMessage
            // 
            this.rtbMessage.Location = new System.Drawing.Point(474, 40);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.Size = new System.Drawing.Size(474, 240);
            // 
            // rb2Complate
            // 
            this.rb2Complate.Location = new System.Drawing.Point(474, 288);
            this.rb2Complate.Name = "rb2Complate";
            this.rb2Complate.Size = new System.Drawing.Size(474, 210);
            // 
            // wordCounter
            // 
            this.wordCounter.Location = new System.Drawing.Point(474, 506);
            this.wordCounter.Name = "wordCounter";
            this.wordCounter.Size = new System.Drawing.Size(200, 20);
            // 
            // FormSms
            // 
            this.ClientSize = new System.Drawing.Size(960, 540);
            this.Controls.Add(this.tbKeyWord);
            this.Controls.Add(this.dgvSmsType);
            this.Controls.Add(this.cbbType);
            this.Controls.Add(this.rtbMessage);
            this.Controls.Add(this.rb2Complate);
            this.Controls.Add(this.wordCounter);
            this.Name = "FormSms";
            this.Text = "FormSms";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSmsType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbKeyWord;
        private System.Windows.Forms.DataGridView dgvSmsType;
        private System.Windows.Forms.ComboBox cbbType;
        private System.Windows.Forms.RichTextBox rtbMessage;
        private System.Windows.Forms.RichTextBox rb2Complate;
        private ZZControls.WordCounter wordCounter;
    }
}
