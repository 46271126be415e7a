/*
 * Shows a read-only, full-row grid from which the user picks one record, and hands the pick back
 * through public static fields rather than a return value. Before showing the dialog, a caller
 * sets selectName, sets mainkey to a column name and sets formfield to a comma list of column
 * names. On the Custquery path, Load fills the grid. A double-click or the confirm button runs
 * SelectCurrentRow, which writes the results into mainkey and isfromtab and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZHKCommons;
using ZCommons;

namespace Com.TELMEBEX.Forms.NewSys
{
	/// <summary>
	/// Description of FormSelect.
	/// </summary>
	public class FormSelect : Form
	{
        #region 声明清 区域
        private System.ComponentModel.IContainer components;
        private Panel panelBottom;
        private Panel panelMain;
        private Button btnSubmit;
        private Button btnCancle;
        private DataGridView dgvSelect;
		#endregion


		#region 公有字段区域 清区域
		/// <summary>
		/// These statics are shared by every instance and outlive the form, so each caller sets
		/// them again before showing it. mainkey goes in as a column name and comes out as that
		/// column's value from the picked row.
		/// </summary>
		public static string selectName = "";
                          public static string mainkey = "";
                          public static string fromdb = "";
                          public static string formfield="";
                          /// <summary>
                          /// After a pick, isfromtab is "1@" followed by each formfield value and
                          /// an '@'. With formfield "Tid,Stid" and a row holding 7 and A, it
                          /// becomes "1@7@A@".
                          /// </summary>
                          public static string isfromtab = "";
                          #endregion

		#region 析构清区域
		/// <summary>
		/// Disposes resources used by this form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion
		
		#region 变量区域
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelMain = new System.Windows.Forms.Panel();
			this.btnSubmit = new System.Windows.Forms.Button();
			this.btnCancle = new System.Windows.Forms.Button();
			this.dgvSelect = new System.Windows.Forms.DataGridView();
			this.panelBottom.SuspendLayout();
			this.panelMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvSelect
			// 
			this.dgvSelect.AllowUserToAddRows = false;
			this.dgvSelect.ReadOnly = true;
			this.dgvSelect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvSelect.Columns.Add(new DataGridViewTextBoxColumn { Name = "Tid", DataPropertyName = "Tid", HeaderText = "编号" });
			this.dgvSelect.Columns.Add(new DataGridViewTextBoxColumn { Name = "Stid", DataPropertyName = "Stid", HeaderText = "子编号" });
			this.dgvSelect.Columns.Add(new DataGridViewTextBoxColumn { Name = "Memberid", DataPropertyName = "Memberid", HeaderText = "会员编号" });
			this.dgvSelect.Columns.Add(new DataGridViewTextBoxColumn { Name = "Membername", DataPropertyName = "Membername", HeaderText = "会员名称" });
			this.dgvSelect.Columns.Add(new DataGridViewTextBoxColumn { Name = "Cellphone", DataPropertyName = "Cellphone", HeaderText = "手机" });
			this.dgvSelect.Columns.Add(new DataGridViewTextBoxColumn { Name = "Feature", DataPropertyName = "Feature", HeaderText = "特征" });
			this.dgvSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvSelect.Name = "dgvSelect";
			this.dgvSelect.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvSelectCellDoubleClick);
			this.dgvSelect.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.DgvSelectRowPostPaint);
			// 
			// panelMain
			// 
			this.panelMain.Controls.Add(this.dgvSelect);
			this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelMain.Name = "panelMain";
			// 
			// btnSubmit
			// 
			this.btnSubmit.Location = new System.Drawing.Point(400, 8);
			this.btnSubmit.Name = "btnSubmit";
			this.btnSubmit.Size = new System.Drawing.Size(80, 25);
			this.btnSubmit.Text = "确定";
			this.btnSubmit.Click += new System.EventHandler(this.BtnSubmitClick);
			// 
			// btnCancle
			// 
			this.btnCancle.Location = new System.Drawing.Point(490, 8);
			this.btnCancle.Name = "btnCancle";
			this.btnCancle.Size = new System.Drawing.Size(80, 25);
			this.btnCancle.Text = "取消";
			this.btnCancle.Click += new System.EventHandler(this.BtnCancleClick);
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.btnSubmit);
			this.panelBottom.Controls.Add(this.btnCancle);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(584, 41);
			// 
			// FormSelect
			// 
			this.ClientSize = new System.Drawing.Size(584, 361);
			this.Controls.Add(this.panelMain);
			this.Controls.Add(this.panelBottom);
			this.Name = "FormSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "选择";
			this.Load += new System.EventHandler(this.FormSelectLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSelectFormClosed);
			this.panelBottom.ResumeLayout(false);
			this.panelMain.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		#region 配置构造区域
		public FormSelect()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		#endregion

		#region 窗体加载事件区域 清区域
		protected void FormSelectLoad(object sender, EventArgs e)
		{
			// Only the Custquery name loads anything; any other selectName leaves the grid empty.
			if (selectName=="Custquery")
			{
                string market = GlobalInfo.Instance.TorteroMarket == null ? "" : GlobalInfo.Instance.TorteroMarket.Replace("'", "''");
                string strSql = "select * from Custquery where Tid = '" + market + "'";
				DataTable data=CommonDBFunction.getDataTable_Small(strSql);
				if (data.Rows.Count>0)
				{
					dgvSelect.AutoGenerateColumns=false;
					dgvSelect.DataSource=data;
					// A single match is taken without asking. The results are written the same way
					// as in SelectCurrentRow, and the dialog closes from inside Load before the
					// user sees a choice, as it also does on no rows.
					if (data.Rows.Count==1)
					{
						DataRow dr=data.Rows[0];
						mainkey=dr[mainkey].ToString();
						isfromtab = "1" + "@";
						foreach (string arryData in formfield.Split(','))
						{
							isfromtab +=dr[arryData].ToString()+'@';
						}
						this.Close();
					}
				}
				else
				{
					this.Close();
				}
			}
		}
		#endregion
		
        #region 内部函数 清区域
		private void SelectCurrentRow()
		{
			if(dgvSelect.CurrentRow!=null)
			{
       	    // DataBoundItem is a DataRowView because Load binds a DataTable. The row's own values,
       	    // not the displayed cells, feed the results.
       	    DataRow dr=((DataRowView)dgvSelect.CurrentRow.DataBoundItem).Row;
       	    if (dr!=null)
       	    {
				mainkey=dr[mainkey].ToString();
				isfromtab = "1" + "@";
				foreach (string data in formfield.Split(','))
				{
					isfromtab +=dr[data].ToString()+'@';
				}
				this.Close();
       	    }
			}
		}
		#endregion
		
		#region 窗体关闭事件区域 清区域
		protected void FormSelectFormClosed(object sender, FormClosedEventArgs e)
		{
			this.Close();
		}
		#endregion
		
		#region 导航区域清 区域
		protected void DgvSelectCellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			SelectCurrentRow();
		}
		protected void BtnCancleClick(object sender, EventArgs e)
		{
			this.Close();
		}
		protected void BtnSubmitClick(object sender, EventArgs e)
		{
            SelectCurrentRow();
		}
		#endregion

        private void DgvSelectRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;

            // Draws the 1-based row number right-aligned in the row header, in a box 4 pixels
            // narrower than the header.
            Rectangle rect = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics,

                       (e.RowIndex + 1).ToString(),

                       grid.RowHeadersDefaultCellStyle.Font,

                       rect,

                       grid.RowHeadersDefaultCellStyle.ForeColor,

                       TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
	}
}
