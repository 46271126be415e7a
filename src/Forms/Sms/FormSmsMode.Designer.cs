namespace Com.TELMEBEX.Forms.Sms
{
    partial class FormSmsMode
    {
        private void InitializeComponent()
        {
            this.groupBoxType = new System.Windows.Forms.GroupBox();
            this.tvSmsModeType = new System.Windows.Forms.TreeView();
            this.panelTop = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNodeName = new System.Windows.Forms.TextBox();
            this.dgvSmsMode = new System.Windows.Forms.DataGridView();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBoxType.SuspendLayout();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSmsMode)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxType
            // 
            this.groupBoxType.Controls.Add(this.tvSmsModeType);
            this.groupBoxType.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBoxType.Name = "groupBoxType";
            this.groupBoxType.Size = new System.Drawing.Size(200, 400);
            this.groupBoxType.Text = "模板类型";
            // 
            // tvSmsModeType
            // 
            this.tvSmsModeType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvSmsModeType.LabelEdit = true;
            this.tvSmsModeType.Name = "tvSmsModeType";
            // top-level nodes (parentid 0) cannot be renamed, child nodes can
            this.tvSmsModeType.BeforeLabelEdit += (s, e) => e.CancelEdit = e.Node.Parent == null;
            this.tvSmsModeType.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TvSmsModeTypeAfterLabelEdit);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.label1);
            this.panelTop.Controls.Add(this.txtNodeName);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(400, 36);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Text = "类型名称:";
            // 
            // txtNodeName
            // 
            this.txtNodeName.Location = new System.Drawing.Point(72, 8);
            this.txtNodeName.Name = "txtNodeName";
            this.txtNodeName.Size = new System.Drawing.Size(200, 21);
            // 
            // dgvSmsMode
            // 
            this.dgvSmsMode.AllowUserToAddRows = false;
            this.dgvSmsMode.Columns.Add("id", "id");
            this.dgvSmsMode.Columns["id"].DataPropertyName = "id";
            this.dgvSmsMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSmsMode.Name = "dgvSmsMode";
            this.dgvSmsMode.ReadOnly = true;
            this.dgvSmsMode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSmsMode.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvSmsModeCellMouseDoubleClick);
            this.dgvSmsMode.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvSmsModeRowPostPaint);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.button1);
            this.panelBottom.Controls.Add(this.button2);
            this.panelBottom.Controls.Add(this.button3);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(600, 40);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(340, 8);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "查看";
            this.button1.Click += new System.EventHandler(this.BtnViewClick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(425, 8);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "确定";
            this.button2.Click += new System.EventHandler(this.BtnOkClick);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(510, 8);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 25);
            this.button3.Text = "取消";
            this.button3.Click += new System.EventHandler(this.BtnCancelClick);
            // 
            // FormSmsMode
            // 
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.Controls.Add(this.dgvSmsMode);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.groupBoxType);
            this.Controls.Add(this.panelBottom);
            this.Name = "FormSmsMode";
            this.Text = "选择短信模板";
            this.groupBoxType.ResumeLayout(false);
            this.groupBoxType.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSmsMode)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
