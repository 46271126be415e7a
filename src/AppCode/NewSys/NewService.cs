using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using ZQBase.DataBase;
using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SysParam;
using GPZ.TService.AppCode.Rule;

namespace Com.TELMEBEX.AppCode.NewSys
{
	/// <summary>
	/// 新版定制化系统
	/// </summary>
	public class NewService : BusinessRule
	{
		/// <summary>
		/// These static fields are shared by every NewService instance and keep their values for
		/// the life of the process, so whatever a caller last assigned stays in force for all later
		/// callers.
		/// </summary>
		public static string mainkey = "";
		public static string mainName = "";
		public static string seeid = "";
		public static string condition = "";
		/// <summary>
		/// This pageflag is independent of CFService.pageflag, which starts at 0. The two never
		/// change together.
		/// </summary>
		public static int pageflag = 1;
		public static string DataSys = "";
		/// <summary>
		/// Tid has no initializer, so it starts as null, unlike the string fields above it that
		/// start empty.
		/// </summary>
		public static string Tid;
		/// <summary>
		/// Holds null until a table is assigned, so readers must check for null before touching
		/// columns or rows.
		/// </summary>
		public static DataTable dtNewColumn = null;
		/// <summary>
		/// Starts at 2 and, being static, any change made through one instance applies to all of
		/// them.
		/// </summary>
		public static int icol = 2;

		public string GetNewName(string dtable)
		{
			return null;
		}

		public DataTable GetNewNameList(string paramgroup, string paramvalue)
		{
			return null;
		}

		public DataTable GetTabNameList(string mainFrom_table)
		{
			return null;
		}

		public DataTable GetMainTabNameList(string maintab_tables)
		{
			return null;
		}

		public bool SaveData_NewEntity(List<ColumnEntity> listNew, string vtable, string remark, string act)
		{
			return true;
		}

		public string GetAllFields(string dtable)
		{
			return null;
		}

		public string GetAllFields(string cond, string dtable, out DataTable dtColumn)
		{
			dtColumn = null;
			return null;
		}

		public string GetAllFields()
		{
			return null;
		}

		public string GetAllFields(string cond, out DataTable dtColumn)
		{
			dtColumn = null;
			return null;
		}

		public DataTable GetList(string vdata, string cond)
		{
			return null;
		}

		public DataTable GetList(string vtable, string vdata, string cond)
		{
			return null;
		}

		public string GetInfo(string vtable, string vdata, string cond)
		{
			return null;
		}

		private bool ValidateEntity(NewEntity entity)
		{
			return true;
		}

		private bool InsertEntity(NewEntity entity)
		{
			return true;
		}

		private bool UpdateEntity(NewEntity entity)
		{
			return true;
		}

		private bool DeleteEntity(NewEntity entity)
		{
			return true;
		}

		private bool CheckRepeat(NewEntity entity, string act)
		{
			return true;
		}

		public bool DeleteInfo(string cond, string dtable)
		{
			return true;
		}

		public bool DeleteNewSystem(string cond, string dtable)
		{
			return true;
		}

		public int ShowExplorerControl(Panel frmPanel)
		{
			return 0;
		}

		public int ShowNewDetail(Panel panelTitle, Panel panelValue, DataTable initData, bool titleEnable, ToolTip toolTip)
		{
			return 0;
		}

		public int BindControl(GroupBox frmGroupBox, DataTable initData, int colnum, EventHandler eventHandler)
		{
			return 0;
		}

		public int BindControl(GroupBox frmGroupBox, DataTable initData, EventHandler titleEventHandler, EventHandler eventHandler)
		{
			return 0;
		}

		public int BindSearchControl(Panel frmPanel)
		{
			return 0;
		}

		public void ComboBoxClick(ComboBox cmb)
		{
		}

		private void FillComboBox(ComboBox comboBox, bool dropDown)
		{
		}

		private string GetColumnValue(DataTable table, string columnName)
		{
			return null;
		}

		public string ShowStaticInfo(DataGridView dgv, string strStaticList, string strStaticTitles)
		{
			return null;
		}

		public DataTable GetTreeNode(string vtable, string vdata, string cond)
		{
			return null;
		}

		public DataTable GetData(string vtable, string vdata, string cond)
		{
			return null;
		}

		public DataTable InsertDeailt(string vdata)
		{
			return null;
		}

		public bool ProSql(string vdata)
		{
			return true;
		}

		public bool UpdateInfo(string vtable, string vdata, string cond)
		{
			return true;
		}

		public bool proSql(string vdata)
		{
			return true;
		}

		public int BindControl_Cus(GroupBox frmGroupBox, DataTable initData, EventHandler titleEventHandler, EventHandler eventHandler, DataTable dtsColumn)
		{
			return 0;
		}

		public string GetAllFields_Cus(string dbName, ref DataTable dtsColumn)
		{
			return null;
		}

		public DataTable GetList_see(string vdata, string cond)
		{
			return null;
		}
	}
}
