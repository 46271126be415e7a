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
		/// These static fields carry the dialog's input and output and persist between uses.
		/// Callers set selectName, mainkey (a column name) and formfield. After a pick, isfromtab
		/// is "1@" plus each formfield value followed by '@': fields Tid,Stid with values A and B
		/// give "1@A@B@".
		/// </summary>
		public static string selectName = "";
                          public static string mainkey = "";
                          public static string fromdb = "";
                          public static string formfield="";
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
		/// <summary>
		/// Only "Custquery" loads data; any other name shows an empty grid. With exactly one row it
		/// picks that row and closes. With none it closes and nothing is picked.
		/// </summary>
		protected void FormSameCustomersLoad(object sender, EventArgs e)
		{
			if (selectName=="Custquery")
			{
                // Single quotes are doubled for the literal. A null market queries Tid = ''.
                string market = GlobalInfo.Instance.TorteroMarket == null ? "" : GlobalInfo.Instance.TorteroMarket.Replace("'", "''");
                string strSql = "select * from Custquery where Tid = '" + market + "'";
				DataTable data=CommonDBFunction.getDataTable_Small(strSql);
				if (data.Rows.Count>0)
				{
					dgvSelect.AutoGenerateColumns=false;
					dgvSelect.DataSource=data;
					if (data.Rows.Count==1)
					{
						DataRow dr=data.Rows[0];
						// mainkey is used as the column name before being overwritten with the
						// value, so it must be reset to a column name before every use.
						mainkey=dr[mainkey].ToString();
						isfromtab = "1" + "@";
						// formfield is split on ',' only, so names must carry no spaces, and each
						// must be a column of the row, or the indexer throws.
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
       	    // Assumes the grid is bound to a DataTable, whose rows surface as DataRowView.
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
		protected void FormSameCustomersFormClosed(object sender, FormClosedEventArgs e)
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

            Rectangle rect = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, grid.RowHeadersWidth - 4, e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics,

                       e.RowIndex.ToString(),

                       grid.RowHeadersDefaultCellStyle.Font,

                       rect,

                       grid.RowHeadersDefaultCellStyle.ForeColor,

                       TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
	}
}
