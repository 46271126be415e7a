namespace Com.TELMEBEX.Forms.Params
{
    partial class FormBase
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.ToolStrip toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSetTui = new System.Windows.Forms.ToolStripButton();
            this.tsbSetlingShou = new System.Windows.Forms.ToolStripButton();
            this.tbKeyWord = new System.Windows.Forms.TextBox();
            this.btnPreNodeSel = new System.Windows.Forms.Button();
            toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsbSetTui, this.tsbSetlingShou });
            // 
            // tsbSetTui
            // 
            this.tsbSetTui.Name = "tsbSetTui";
            this.tsbSetTui.Text = "退";
            this.tsbSetTui.Click += new System.EventHandler(this.ToolStripButtonClick);
            // 
            // tsbSetlingShou
            // 
            this.tsbSetlingShou.Name = "tsbSetlingShou";
            this.tsbSetlingShou.Text = "零售";
            this.tsbSetlingShou.Click += new System.EventHandler(this.ToolStripButtonClick);
            // 
            // tbKeyWord
            // 
            this.tbKeyWord.Location = new System.Drawing.Point(12, 36);
            this.tbKeyWord.Name = "tbKeyWord";
            this.tbKeyWord.Size = new System.Drawing.Size(200, 21);
            // 
            // btnPreNodeSel
            // 
            this.btnPreNodeSel.Location = new System.Drawing.Point(220, 35);
            this.btnPreNodeSel.Name = "btnPreNodeSel";
            this.btnPreNodeSel.Size = new System.Drawing.Size(75, 23);
            this.btnPreNodeSel.Text = "上一级";
            // 
            // FormBase
            // 
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.btnPreNodeSel);
            this.Controls.Add(this.tbKeyWord);
            this.Controls.Add(toolStrip1);
            this.Name = "FormBase";
            this.Text = "FormBase";
            this.Load += new System.EventHandler(this.FormBaseLoad);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripButton tsbSetTui;
        private System.Windows.Forms.ToolStripButton tsbSetlingShou;
        private System.Windows.Forms.TextBox tbKeyWord;
        private System.Windows.Forms.Button btnPreNodeSel;
    }
}
