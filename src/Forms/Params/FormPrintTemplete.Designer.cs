namespace Com.TELMEBEX.Forms.Params
{
    partial class FormPrintTemplete
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.txtCont1 = new System.Windows.Forms.TextBox();
            this.btnSplit = new System.Windows.Forms.Button();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnColor2 = new System.Windows.Forms.Button();
            this.btnColorDel = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.lstLabel = new System.Windows.Forms.ListBox();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lstLabel
            // 
            this.lstLabel.Location = new System.Drawing.Point(424, 12);
            this.lstLabel.Name = "lstLabel";
            this.lstLabel.Size = new System.Drawing.Size(160, 200);
            // 
            // cmbProduct
            // 
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.Location = new System.Drawing.Point(424, 223);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(160, 20);
            // 
            // txtCont1
            // 
            this.txtCont1.Location = new System.Drawing.Point(12, 12);
            this.txtCont1.Multiline = true;
            this.txtCont1.Name = "txtCont1";
            this.txtCont1.Size = new System.Drawing.Size(400, 200);
            this.txtCont1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtCont1KeyUp);
            // 
            // btnSplit
            // 
            this.btnSplit.Location = new System.Drawing.Point(12, 222);
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.Size = new System.Drawing.Size(75, 23);
            this.btnSplit.Text = "分隔";
            this.btnSplit.Click += new System.EventHandler(this.BtnSplitClick);
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(93, 222);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(75, 23);
            this.btnColor.Text = "颜色";
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            this.btnColor.DoubleClick += new System.EventHandler(this.btnColor_DoubleClick);
            // 
            // btnColor2
            // 
            this.btnColor2.Location = new System.Drawing.Point(174, 222);
            this.btnColor2.Name = "btnColor2";
            this.btnColor2.Size = new System.Drawing.Size(75, 23);
            this.btnColor2.Text = "颜色2";
            this.btnColor2.Click += new System.EventHandler(this.BtnColor2Click);
            // 
            // btnColorDel
            // 
            this.btnColorDel.Location = new System.Drawing.Point(255, 222);
            this.btnColorDel.Name = "btnColorDel";
            this.btnColorDel.Size = new System.Drawing.Size(75, 23);
            this.btnColorDel.Text = "删除颜色";
            this.btnColorDel.Click += new System.EventHandler(this.BtnColorDelClick);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(336, 222);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 23);
            this.btnDel.Text = "删除";
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // FormPrintTemplete
            // 
            this.ClientSize = new System.Drawing.Size(596, 257);
            this.Controls.Add(this.lstLabel);
            this.Controls.Add(this.cmbProduct);
            this.Controls.Add(this.txtCont1);
            this.Controls.Add(this.btnSplit);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnColor2);
            this.Controls.Add(this.btnColorDel);
            this.Controls.Add(this.btnDel);
            this.Name = "FormPrintTemplete";
            this.Text = "FormPrintTemplete";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtCont1;
        private System.Windows.Forms.Button btnSplit;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Button btnColor2;
        private System.Windows.Forms.Button btnColorDel;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.ListBox lstLabel;
        private System.Windows.Forms.ComboBox cmbProduct;
    }
}
