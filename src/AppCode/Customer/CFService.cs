using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using GemBox.ExcelLite;
using ZQBase.DataBase;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.AppCode.NewSys;
using Com.TELMEBEX.AppCode.SysParam;

namespace Com.TELMEBEX.AppCode.Customer
{
	/// <summary>
	/// 客户管理系统
	/// </summary>
	public class CFService : BusinessRule
	{
		/// <summary>
		/// Static fields belong to the type, not to an instance, so every CFService object and
		/// every form that reads them share one value for the whole life of the process. A change
		/// made in one place is seen everywhere.
		/// </summary>
		public static int pageflag = 0;
		public static string cf_seeid = "";
		/// <summary>
		/// cf_tid and cf_seeids have no initializer, so they start as null rather than empty like
		/// the fields around them. Test them for null before calling string members on them.
		/// </summary>
		public static string cf_tid;
		public static string cf_seeids;
		/// <summary>
		/// Holds null until some caller assigns a table, so code that reads its rows must handle
		/// null first.
		/// </summary>
		public static DataTable dtColumn = null;
		public static string condition;
		public static string sqldata_long = "";
		public static string sqldata_import = "";
		/// <summary>
		/// string.Empty is the same value as "", so sortCond starts out empty just like the strings
		/// above it.
		/// </summary>
		public static string sortCond = string.Empty;
		public static string autocode = "";

		public bool ExecuteCFEntity(List<ColumnEntity> listCF, string sOther, string act)
		{
			return true;
		}

		private void FillEntity(string act, CFEntity entity)
		{
		}

		private bool CheckEntity(CFEntity entity, string act)
		{
			return true;
		}

		private bool CheckRepeat(string table, string field, string value, string seeid, string act)
		{
			return true;
		}

		public bool IsRepCustomer(NewEntity newEntity, string act)
		{
			return true;
		}

		public void CheckInputBox(TextBox txt, string act)
		{
		}

		public DataTable GetCFList(string vdata, string vwhere)
		{
			return null;
		}

		private string BuildCondition(string where)
		{
			return null;
		}

		public DataTable GetCFList(string vdata, string vwhere, string act)
		{
			return null;
		}

		public DataTable GetCheckList(string vwhere)
		{
			return null;
		}

		public string GetAllFields()
		{
			return null;
		}

		private bool InsertCustomer(CFEntity entity)
		{
			return true;
		}

		private bool UpdateCustomer(CFEntity entity)
		{
			return true;
		}

		public bool UpdateCF(string vdata, string vwhere)
		{
			return true;
		}

		public bool deleteCustomer(string seeid)
		{
			return true;
		}

		public bool deleteCustomerList(string seeids)
		{
			return true;
		}

		private string GetColumnValue(DataTable table, string columnName)
		{
			return null;
		}

		public string GetOtherthing(string seeid)
		{
			return null;
		}

		public string GetCustField(string valueField, string condition)
		{
			return null;
		}

		public void ShowDetaile(string seeid)
		{
		}

		public int ShowExplorerControl(Panel frmPanel)
		{
			return 0;
		}

		public int ShowCustomerInfo(Panel panelTitle, Panel panelValue, DataTable initData, bool titleEnable)
		{
			return 0;
		}

		public int BindControl(GroupBox frmGroupBox, DataTable initData, EventHandler eventHandler, EventHandler eventHandlerLeaver)
		{
			return 0;
		}

		public int BindSearchControl(Panel frmPanel)
		{
			return 0;
		}

		public bool InportData()
		{
			return true;
		}

		public DataTable GetNeedCFList()
		{
			return null;
		}

		public string GetCounts(string vwhere)
		{
			return null;
		}

		public DataTable GetCFs(string vwhere)
		{
			return null;
		}

		public DataTable GetCustomer_formNotice(string vwhere)
		{
			return null;
		}

		public void CustomerImporter(Panel frmPanel, string sFileName)
		{
		}

		public void ImportToExcel(DataTable dt, string sFileName)
		{
		}

		private void WriteExcel(DataTable table, string fileName)
		{
		}

		public void DataExport_ToExcel(DataTable dt, string sExcelFileName, List<string> lstColumnText)
		{
		}

		public DataTable GetRemark_ExploreList(string condition)
		{
			return null;
		}

		public bool UpdateCust(CFEntity onjCFEntity, string vwhere)
		{
			return true;
		}

		public bool UpdateRepeat(string vwhere)
		{
			return true;
		}

		public bool UpdateUser(string username, string usergroup, string vwhere)
		{
			return true;
		}

		public bool UpdateNotice(string username, string vwhere)
		{
			return true;
		}

		public DataTable GetRepeatCusts(string vdata, string isrepeat)
		{
			return null;
		}

		public int ImportData()
		{
			return 0;
		}

		public bool deleteCFtmp()
		{
			return true;
		}

		public bool updateQQStat(CFEntity objCFEntity, string vwhere)
		{
			return true;
		}

		public void BindCustomer(ComboBox cmb, string CName, string Seeid)
		{
		}

		public void Update_dtColumn(string sfield, string columnWidth)
		{
		}

		public DataTable GetData(string vtable, string vdata, string cond)
		{
			return null;
		}

		public bool ProSql(string vdata)
		{
			return true;
		}

		public DataTable GetCustTrackList(string seeid)
		{
			return null;
		}

		public bool AddCustTrack(string seeid, string sta, string username, string nick)
		{
			return true;
		}

		public bool AddCustTrack_Import(string nick)
		{
			return true;
		}

		public bool AddCustTrack_Move(string nick, string condition)
		{
			return true;
		}

		public int GetRecordCount(string vtable, string vwhere)
		{
			return 0;
		}

		public string GetPageFC()
		{
			return null;
		}

		public void ShowNewList(DataGridView dgvNew)
		{
		}

		public void ShowContactList(DataGridView dgvNew)
		{
		}
	}
}
