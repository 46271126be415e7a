/*
 * Shows workload figures for one group and one date. cmbGroup is filled on construction, and
 * txtTime is filled from a pop-up month calendar. The search button sends both values as Date and
 * GroupName to GetAllWorkload. Each part of the returned WorkloadResult goes to its own Bind
 * method, which skips that part when its info is null. The Bind methods number grid rows, put info
 * text into a label or text box, or, for three grids, sum two columns into a "served/total" label.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.OleDb;
using System.Drawing;
using Com.Client.RemoteObjectCall;
using CSharpWin;
using ZZ_AppDefine.Object;
using ZZ_AppDefine.BusinessObject;


namespace Com.TELMEBEX.Forms.MySpace
{
	/// <summary>
	/// 个人中心-》所有工作量
	/// </summary>
	public partial class FormAllPro : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblGroupInfo;
		private System.Windows.Forms.Label lblOtherDetail;
		private System.Windows.Forms.DataGridView dgvPersonPending;
		private System.Windows.Forms.DataGridView dgvPersonDone;
		private System.Windows.Forms.ComboBox cmbGroup;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblOtherInfo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.DataGridView dgvPersonCreated;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.DataGridView dgvPersonPlan;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.DataGridView dgvPersonPlanDetail;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.DataGridView dgvGroupTotal;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.MonthCalendar monthCalendar1;
		private System.Windows.Forms.Button btnSearch;
		private System.Windows.Forms.Label lblPersonInfo;
		private System.Windows.Forms.Label lblPersonCreatedSum;
		private System.Windows.Forms.TextBox txtPersonTotal;
		private System.Windows.Forms.TextBox txtTime;
		private System.Windows.Forms.Label lblPersonPlanSum;
		private System.Windows.Forms.Panel panel_middle;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblGroupSum;
		private System.Windows.Forms.TextBox txtOtherSum;

		public FormAllPro()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			InitForm();
		}
		#region//2015/12/17 UserDefined region
		private void InitForm()
		{
			Dock=DockStyle.None;//调整窗体的尺寸
			BindGroupList();
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region//事件处理
		protected void FormAllProLoad(object sender, EventArgs e)
		{
			
		}
		
		protected void BindGroupList()
		{
			cmbGroup.DataSource=ZManager.FirmGroupCenterManager.OutGroupEmp;
		    // The first group is selected only when the list has items; with an empty list
		    // SelectedItem stays null.
		    if(cmbGroup.Items.Count>0){
		    	cmbGroup.SelectedIndex =0;//选中第一项
		    }
		}
		
		protected void DtpTimeEnter(object sender, EventArgs e)
		{
			// Shows the calendar 108 pixels right of txtTime's left edge, at a fixed height of 45.
			monthCalendar1.Location = new System.Drawing.Point(txtTime.Location.X + 108, 45);
			monthCalendar1.Visible = true;
		}
		
		protected void MonthCalendar1DateChanged(object sender, DateRangeEventArgs e)
		{
			//向本控件赋值
			txtTime.Text =monthCalendar1.SelectionStart.ToString("yyyy-MM-dd");
			txtTime.Location = new System.Drawing.Point(txtTime.Location.X, txtTime.Location.Y);
		}
		
		protected void MonthCalendar1MouseLeave(object sender, EventArgs e)
		{
			// The calendar hides when the mouse leaves it or when the middle panel is clicked.
			monthCalendar1.Visible = false;
		}
		
		protected void Panel_middleMouseDown(object sender, MouseEventArgs e)
		{
			if(monthCalendar1.Visible==true)
				monthCalendar1.Visible = false;
		}
		#endregion
		/// <summary>
		/// 搜索功能
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void BtnSearchClick(object sender, EventArgs e)
		{
			try
			{
				// SelectedItem.ToString() throws when no group is selected; that exception and any
				// other are handed to Application.OnThreadException.
				BindWorkload(txtTime.Text,cmbGroup.SelectedItem.ToString());
			}
			catch (Exception ex)
			{
				Application.OnThreadException(ex);
			}
		}
		#region//2015/12/16建议书总计算
		/// <summary>
		/// 绑定数据
		/// </summary>
		/// <param name="date"></param>
		/// <param name="groupName"></param>
		private void BindWorkload(string date, string groupName)
		{
			try {
				// One server call returns every part. The Bind calls run in this order, and an
				// exception in one skips the rest and shows only its message.
				Hashtable condition = new Hashtable();
				condition.Add("Date", date);
				condition.Add("GroupName", groupName);
				WorkloadResult result = ZManager.FirmGroupCenterManager.GetAllWorkload(condition);
				BindGroupTotal(result.GroupInfo, date, groupName);
				BindPersonPlan(result.PersonPlanInfo, date, groupName);
				BindPersonTotal(result.PersonTotalInfo, date, groupName);
				BindPersonCreated(result.PersonCreatedInfo, date, groupName);
				BindPersonDone(result.PersonDoneInfo, date, groupName);
				BindPersonPending(result.PersonPendingInfo, date, groupName);
				BindOtherTotal(result.OtherInfo, date, groupName);
				BindOtherDetail(result.OtherDetailInfo, date, groupName);
			} catch (Exception ex) {
				MessageBoxEx.Show(ex.Message);
			}
		}
		//绑定组织共情
		private void BindGroupTotal(string info, string date, string groupName)
		{
			// The sums come from cells 3 and 4 of the rows already in dgvGroupTotal, not from
			// info. Example: rows holding 2 and 5, then 3 and 4, give "5/9".
			if(info==null)return;
			double served=0,total=0;//总计划服务量和总量
			for (int i = 0; i < dgvGroupTotal.Rows.Count; i++) {
				// Cell 0 gets a 1-based row number as a string.
				dgvGroupTotal.Rows[i].Cells[0].Value =""+ (1+i);
				served+=ZEncoding.ToDouble(Convert.ToString(dgvGroupTotal.Rows[i].Cells[3].Value));
				total+=ZEncoding.ToDouble(Convert.ToString(dgvGroupTotal.Rows[i].Cells[4].Value));
			}
			lblGroupInfo.Text=info;//绑定组织公用信息
			lblGroupSum.Text=""+served+"/"+total+"";
		}
		//绑定个人计划量
		private void BindPersonPlan(string info, string date, string groupName)
		{
			if(info==null)return;
			for (int i = 0; i < dgvPersonPlan.Rows.Count; i++) {
				dgvPersonPlan.Rows[i].Cells[0].Value =""+ (1+i);
			}
			double served=0,total=0;//总计划服务量和总量
			// Only the detail grid is summed; dgvPersonPlan just gets row numbers.
			for (int i = 0; i < dgvPersonPlanDetail.Rows.Count; i++) {
				dgvPersonPlanDetail.Rows[i].Cells[0].Value =""+ (1+i);
				served+=ZEncoding.ToDouble(Convert.ToString(dgvPersonPlanDetail.Rows[i].Cells[3].Value));
				total+=ZEncoding.ToDouble(Convert.ToString(dgvPersonPlanDetail.Rows[i].Cells[4].Value));
			}
			lblPersonInfo.Text=info;//绑定人员公用信息
			lblPersonPlanSum.Text=""+served+"/"+total+"";
		}
		//绑定个人总共情
		private void BindPersonTotal(string info, string date, string groupName)
		{
			if(info==null)return;
			txtPersonTotal.Text=info;//绑定人员公用信息
		}
		//绑定个人已生成
		private void BindPersonCreated(string info, string date, string groupName)
		{
			if(info==null)return;
			double planServed=0,planTotal=0;//计划应服务量，计划总量
			// Part i goes into cell 3 of row i, so info needs at least as many parts as the grid
			// has rows, or indexing throws and BindWorkload shows the error.
			string[] parts=ZFunc.Split(info,",");
			for (int i = 0; i < dgvPersonCreated.Rows.Count; i++) {
				dgvPersonCreated.Rows[i].Cells[0].Value =""+ (1+i);
				dgvPersonCreated.Rows[i].Cells[3].Value=parts[i];//刷新相关信息
				planServed+=ZEncoding.ToDouble(Convert.ToString(dgvPersonCreated.Rows[i].Cells[4].Value));
				planTotal+=ZEncoding.ToDouble(Convert.ToString(dgvPersonCreated.Rows[i].Cells[5].Value));
			}
			lblPersonCreatedSum.Text =""+planServed+"/"+planTotal+"";
		}
		private void BindPersonDone(string info, string date, string groupName)
		{
			if(info==null)return;
			// Only row numbers are written; info is checked for null but not otherwise used.
			for (int i = 0; i < dgvPersonDone.Rows.Count; i++) {
				dgvPersonDone.Rows[i].Cells[0].Value =""+ (1+i);
			}
		}
		private void BindPersonPending(string info, string date, string groupName)
		{
			if(info==null)return;
			for (int i = 0; i < dgvPersonPending.Rows.Count; i++) {
				dgvPersonPending.Rows[i].Cells[0].Value =""+ (1+i);
			}
		}
		private void BindOtherTotal(string info, string date, string groupName)
		{
			if(info==null)return;
			lblOtherInfo.Text=info;//绑定组织公用信息
		}
		private void BindOtherDetail(string info, string date, string groupName)
		{
			if(info==null)return;
			lblOtherDetail.Text=info;
		}
		//绑定个人明细行控制
		protected void DgvRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
		{
		}
		#endregion
	}
}
