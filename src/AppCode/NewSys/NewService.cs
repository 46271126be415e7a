/*
 * Stores generic records for configurable tables. Every table's rows live in t_new and are told
 * apart by Vtable. ColumnService settings describe each table's fields, and t_newtable lists the
 * tables along with the tab tables under a main table. Saving fills a NewEntity from a
 * ColumnEntity list by reflection, checks required and unique fields, then inserts or updates with
 * parameters built from its non-null properties. Static fields hold the current table, record key,
 * parent key and last loaded settings, so mainName must be set before the overloads that omit a
 * table are used. Refusal reasons go to CFService.message, and the layout helpers are shared with
 * CFService.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Com.TELMEBEX.AppCode.Customer;
using Com.TELMEBEX.AppCode.SysParam;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;
using ZZ_AppDefine.Object;

namespace Com.TELMEBEX.AppCode.NewSys
{
	/// <summary>
	/// 新版定制化系统
	/// </summary>
	public class NewService : BusinessRule
	{
		/// <summary>
		/// Key of the current record. It is set after a successful insert and is the target of
		/// edits.
		/// </summary>
		public static string mainkey = "";
		/// <summary>
		/// Dtable of the current table, used by the overloads that take no table.
		/// </summary>
		public static string mainName = "";
		/// <summary>
		/// Parent key written into Seeid of new rows; tab rows hang on their main row this way.
		/// </summary>
		public static string seeid = "";
		public static string condition = "";
		public static int pageflag = 1;
		public static string DataSys = "";
		public static string Tid;
		public static DataTable dtNewColumn = null;
		/// <summary>
		/// Default number of field columns in forms.
		/// </summary>
		public static int icol = 2;

		public string GetNewName(string dtable)
		{
			return DbHelperMySQL.GetValue("select Tablename from t_newtable where Dtable = @dtable", new MySqlParameter("@dtable", dtable));
		}

		public DataTable GetNewNameList(string paramgroup, string paramvalue)
		{
			// An empty or null paramvalue lists the whole group.
			return DbHelperMySQL.Query("select * from t_sysparam where PARAMGROUP = @group and (@value = '' or PARAMVALUE = @value) order by TID",
				new MySqlParameter("@group", paramgroup), new MySqlParameter("@value", paramvalue ?? "")).Tables[0];
		}

		public DataTable GetTabNameList(string mainFrom_table)
		{
			return DbHelperMySQL.Query("select * from t_newtable where Maintable = @main order by Sortid, Tid", new MySqlParameter("@main", mainFrom_table)).Tables[0];
		}

		public DataTable GetMainTabNameList(string maintab_tables)
		{
			// Quotes and spaces are removed, so "'a', 'b'" becomes "a,b", the form find_in_set
			// matches against.
			return DbHelperMySQL.Query("select * from t_newtable where find_in_set(Dtable, @tables) order by Sortid, Tid", new MySqlParameter("@tables", maintab_tables.Replace("'", "").Replace(" ", ""))).Tables[0];
		}

		public bool SaveData_NewEntity(List<ColumnEntity> listNew, string vtable, string remark, string act)
		{
			NewEntity entity = new NewEntity();
			foreach (ColumnEntity column in listNew)
			{
				PropertyInfo property = Property(column.Mapfield);
				if (property != null) property.SetValue(entity, column.Fieldvalue, null);
			}
			entity.Vtable = vtable;
			entity.Remark = remark;
			// Only new rows get a key, parent, owner, time and source. Edits leave those fields
			// null, so UpdateEntity keeps their stored values.
			if (act == "add")
			{
				entity.Mainkey = Guid.NewGuid().ToString("N");
				entity.Seeid = seeid;
				entity.Username = GlobalInfo.Instance.UserName;
				entity.Usergroup = LoginInfo.AUidOfHQ;
				entity.Regdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
				entity.Datasys = DataSys;
			}
			else
			{
				entity.Mainkey = mainkey;
			}
			// Both checks must pass before anything is written; each sets CFService.message when
			// it refuses.
			if (!ValidateEntity(entity) || !CheckRepeat(entity, act))
			{
				return false;
			}
			if (act != "add")
			{
				return UpdateEntity(entity);
			}
			if (!InsertEntity(entity))
			{
				return false;
			}
			// Keeps the new key so later saves and edits target this record.
			mainkey = entity.Mainkey;
			return true;
		}

		public string GetAllFields(string dtable)
		{
			DataTable dtColumn;
			return GetAllFields("Isshow = 1", dtable, out dtColumn);
		}

		public string GetAllFields(string cond, string dtable, out DataTable dtColumn)
		{
			dtColumn = new ColumnService().GetColumnList(cond, dtable);
			// Also caches the settings in dtNewColumn, which the display methods read.
			dtNewColumn = dtColumn;
			string fields = "Tid,Mainkey,Seeid,Username,Regdate,Remark";
			foreach (DataRow row in dtColumn.Rows)
			{
				fields += "," + row["Mapfield"];
			}
			return fields;
		}

		public string GetAllFields()
		{
			return GetAllFields(mainName);
		}

		public string GetAllFields(string cond, out DataTable dtColumn)
		{
			return GetAllFields(cond, mainName, out dtColumn);
		}

		public DataTable GetList(string vdata, string cond)
		{
			return GetList(mainName, vdata, cond);
		}

		public DataTable GetList(string vtable, string vdata, string cond)
		{
			if (string.IsNullOrEmpty(vdata)) vdata = GetAllFields(vtable);
			// Without a field list, the shown fields are used; rows come newest first.
			return DbHelperMySQL.Query("select " + vdata + " from t_new where Vtable = @vtable and " + Where(cond) + " order by Tid desc", new MySqlParameter("@vtable", vtable)).Tables[0];
		}

		public string GetInfo(string vtable, string vdata, string cond)
		{
			return DbHelperMySQL.GetValue("select " + vdata + " from t_new where Vtable = @vtable and " + Where(cond), new MySqlParameter("@vtable", vtable));
		}

		private bool ValidateEntity(NewEntity entity)
		{
			foreach (DataRow row in new ColumnService().GetColumnList("Isneed = 1", entity.Vtable).Rows)
			{
				PropertyInfo property = Property(row["Mapfield"].ToString());
				// A Mapfield with no NewEntity property reads as "" and always fails. Regdate is
				// set only on add, so the test below tells new rows from edits by it.
				string value = property == null ? "" : (string)property.GetValue(entity, null);
				// a new row needs every such field; an edit only those it changes
				if (value == "" || (value == null && entity.Regdate != null))
				{
					CFService.message = row["Columnname"] + "不能为空";
					return false;
				}
			}
			return true;
		}

		private bool InsertEntity(NewEntity entity)
		{
			List<string> names = new List<string>();
			List<MySqlParameter> values = new List<MySqlParameter>();
			foreach (PropertyInfo property in typeof(NewEntity).GetProperties())
			{
				object value = property.GetValue(entity, null);
				// Only non-null properties become columns.
				if (value == null) continue;
				names.Add(property.Name);
				values.Add(new MySqlParameter("@" + property.Name, value));
			}
			return DbHelperMySQL.ExecuteSql("insert into t_new (" + string.Join(",", names.ToArray()) + ") values (@" + string.Join(",@", names.ToArray()) + ")", values.ToArray()) > 0;
		}

		private bool UpdateEntity(NewEntity entity)
		{
			List<string> sets = new List<string>();
			List<MySqlParameter> values = new List<MySqlParameter>();
			foreach (PropertyInfo property in typeof(NewEntity).GetProperties())
			{
				object value = property.GetValue(entity, null);
				// Mainkey and Vtable only select the row, so they are never changed.
				if (value == null || property.Name == "Mainkey" || property.Name == "Vtable") continue;
				sets.Add(property.Name + " = @" + property.Name);
				values.Add(new MySqlParameter("@" + property.Name, value));
			}
			values.Add(new MySqlParameter("@Mainkey", entity.Mainkey));
			values.Add(new MySqlParameter("@Vtable", entity.Vtable));
			return DbHelperMySQL.ExecuteSql("update t_new set " + string.Join(", ", sets.ToArray()) + " where Vtable = @Vtable and Mainkey = @Mainkey", values.ToArray()) > 0;
		}

		private bool DeleteEntity(NewEntity entity)
		{
			// the rows of its tab tables hang on the row's key through Seeid
			DbHelperMySQL.ExecuteSql("delete from t_new where Seeid = @mainkey and Vtable in (select Dtable from t_newtable where Maintable = @vtable)",
				new MySqlParameter("@mainkey", entity.Mainkey), new MySqlParameter("@vtable", entity.Vtable));
			// Tab rows are removed first. The result reflects only whether the main row was
			// deleted.
			return DbHelperMySQL.ExecuteSql("delete from t_new where Vtable = @vtable and Mainkey = @mainkey",
				new MySqlParameter("@mainkey", entity.Mainkey), new MySqlParameter("@vtable", entity.Vtable)) > 0;
		}

		private bool CheckRepeat(NewEntity entity, string act)
		{
			foreach (DataRow row in new ColumnService().GetColumnList("Isrepeat = 1", entity.Vtable).Rows)
			{
				string field = row["Mapfield"].ToString();
				PropertyInfo property = Property(field);
				string value = property == null ? null : (string)property.GetValue(entity, null);
				// Empty values are not checked for duplicates.
				if (string.IsNullOrEmpty(value)) continue;
				string sql = "select count(*) from t_new where Vtable = @vtable and " + field + " = @value";
				// On edits the record itself is excluded by Mainkey.
				if (act != "add") sql += " and Mainkey <> @mainkey";
				if (DbHelperMySQL.Exists(sql, new MySqlParameter("@vtable", entity.Vtable), new MySqlParameter("@value", value), new MySqlParameter("@mainkey", entity.Mainkey)))
				{
					CFService.message = row["Columnname"] + "[" + value + "]已存在";
					return false;
				}
			}
			return true;
		}

		public bool DeleteInfo(string cond, string dtable)
		{
			return DbHelperMySQL.ExecuteSql("delete from t_new where Vtable = @vtable and " + Where(cond), new MySqlParameter("@vtable", dtable)) > 0;
		}

		public bool DeleteNewSystem(string cond, string dtable)
		{
			bool done = false;
			// Deletes the matching main rows one at a time, so each takes its tab rows along. The
			// result is true when at least one was removed.
			foreach (DataRow row in GetList(dtable, "Mainkey", cond).Rows)
			{
				done |= DeleteEntity(new NewEntity { Vtable = dtable, Mainkey = row["Mainkey"].ToString() });
			}
			return done;
		}

		public int ShowExplorerControl(Panel frmPanel)
		{
			return CFService.ShowChecks(frmPanel, new ColumnService().GetColumnList("", mainName));
		}

		public int ShowNewDetail(Panel panelTitle, Panel panelValue, DataTable initData, bool titleEnable, ToolTip toolTip)
		{
			GetAllFields();
			// GetAllFields first reloads dtNewColumn with the shown fields.
			return CFService.ShowLabels(panelTitle, panelValue, dtNewColumn, initData, titleEnable, toolTip);
		}

		public int BindControl(GroupBox frmGroupBox, DataTable initData, int colnum, EventHandler eventHandler)
		{
			frmGroupBox.Controls.Clear();
			DataTable columns = new ColumnService().GetColumnList("", mainName);
			dtNewColumn = columns;
			for (int i = 0; i < columns.Rows.Count; i++)
			{
				DataRow row = columns.Rows[i];
				// A colnum of 0 or less falls back to icol. The same handler is passed for both
				// box events.
				CFService.AddField(frmGroupBox, row, CFService.BuildInput(row, GetColumnValue(initData, row["Mapfield"].ToString()), eventHandler, eventHandler), i, colnum > 0 ? colnum : icol);
			}
			return columns.Rows.Count;
		}

		public int BindControl(GroupBox frmGroupBox, DataTable initData, EventHandler titleEventHandler, EventHandler eventHandler)
		{
			return BindControl_Cus(frmGroupBox, initData, titleEventHandler, eventHandler, new ColumnService().GetColumnList("", mainName));
		}

		public int BindSearchControl(Panel frmPanel)
		{
			frmPanel.Controls.Clear();
			GetAllFields();
			for (int i = 0; i < dtNewColumn.Rows.Count; i++)
			{
				DataRow row = dtNewColumn.Rows[i];
				CFService.AddField(frmPanel, row, WinControl.SetControl_TextBox(row["Mapfield"].ToString(), "", 150), i, 1);
			}
			return dtNewColumn.Rows.Count;
		}

		public void ComboBoxClick(ComboBox cmb)
		{
			FillComboBox(cmb, true);
		}

		private void FillComboBox(ComboBox comboBox, bool dropDown)
		{
			// The typed text is saved before the items are rebuilt from the comma-separated
			// Columnvalue setting, and restored afterwards.
			string text = comboBox.Text;
			DataTable record = new ColumnService().GetColumnRecord(comboBox.Name, mainName);
			string choices = record.Rows.Count > 0 ? record.Rows[0]["Columnvalue"].ToString() : "";
			comboBox.DataSource = null;
			comboBox.Items.Clear();
			foreach (string item in choices.Split(','))
			{
				if (item != "") comboBox.Items.Add(item);
			}
			comboBox.Text = text;
			// The list drops open only when there are choices.
			if (dropDown && comboBox.Items.Count > 0) comboBox.DroppedDown = true;
		}

		private string GetColumnValue(DataTable table, string columnName)
		{
			return CFService.ColumnValue(table, columnName);
		}

		public string ShowStaticInfo(DataGridView dgv, string strStaticList, string strStaticTitles)
		{
			// the sums of the listed columns over the grid's rows, each after its title: "title1:sum1  title2:sum2"
			string[] fields = strStaticList.Split(',');
			string[] titles = strStaticTitles.Split(',');
			string info = "";
			for (int i = 0; i < fields.Length; i++)
			{
				// Fields the grid lacks are skipped, but the titles stay matched by position.
				if (!dgv.Columns.Contains(fields[i])) continue;
				decimal sum = 0;
				foreach (DataGridViewRow row in dgv.Rows)
				{
					decimal value;
					// Empty or non-numeric cells add nothing; for example, 2, "x" and 3.5 sum to
					// 5.5.
					if (row.Cells[fields[i]].Value != null && decimal.TryParse(row.Cells[fields[i]].Value.ToString(), out value)) sum += value;
				}
				// A missing title falls back to the field name.
				info += (info == "" ? "" : "  ") + (i < titles.Length ? titles[i] : fields[i]) + ":" + sum;
			}
			return info;
		}

		public DataTable GetTreeNode(string vtable, string vdata, string cond)
		{
			return DbHelperMySQL.Query("select distinct " + vdata + " from t_new where Vtable = @vtable and " + Where(cond) + " order by 1", new MySqlParameter("@vtable", vtable)).Tables[0];
		}

		public DataTable GetData(string vtable, string vdata, string cond)
		{
			return DbHelperMySQL.Query("select " + vdata + " from " + vtable + " where " + Where(cond)).Tables[0];
		}

		public DataTable InsertDeailt(string vdata)
		{
			DataSet ds = DbHelperMySQL.Query(vdata);
			// Returns the last result set, so a batch ending in a select gives that select's rows.
			// With no result it returns an empty table.
			return ds.Tables.Count > 0 ? ds.Tables[ds.Tables.Count - 1] : new DataTable();
		}

		public bool ProSql(string vdata)
		{
			// Runs any statement; success means it ran, even when no row changed.
			return DbHelperMySQL.ExecuteSql(vdata) >= 0;
		}

		public bool UpdateInfo(string vtable, string vdata, string cond)
		{
			return DbHelperMySQL.ExecuteSql("update t_new set " + vdata + " where Vtable = @vtable and " + Where(cond), new MySqlParameter("@vtable", vtable)) > 0;
		}

		public bool proSql(string vdata)
		{
			return ProSql(vdata);
		}

		public int BindControl_Cus(GroupBox frmGroupBox, DataTable initData, EventHandler titleEventHandler, EventHandler eventHandler, DataTable dtsColumn)
		{
			frmGroupBox.Controls.Clear();
			// The given settings become the cache that the display methods read.
			dtNewColumn = dtsColumn;
			for (int i = 0; i < dtsColumn.Rows.Count; i++)
			{
				DataRow row = dtsColumn.Rows[i];
				Label title = CFService.AddField(frmGroupBox, row, CFService.BuildInput(row, GetColumnValue(initData, row["Mapfield"].ToString()), eventHandler, eventHandler), i, icol);
				// The title labels get the click handler when one is given.
				if (titleEventHandler != null) title.Click += titleEventHandler;
			}
			return dtsColumn.Rows.Count;
		}

		public string GetAllFields_Cus(string dbName, ref DataTable dtsColumn)
		{
			// Reads all settings of the named table, shown or not.
			return GetAllFields("", dbName, out dtsColumn);
		}

		public DataTable GetList_see(string vdata, string cond)
		{
			return DbHelperMySQL.Query("select " + vdata + " from t_see where " + Where(cond) + " order by Seedate desc").Tables[0];
		}
	
		private static string Where(string cond)
		{
			return string.IsNullOrEmpty(cond) ? "1=1" : cond;
		}

		private static PropertyInfo Property(string name)
		{
			// The lookup ignores case, so Mapfield "cf01" finds property Cf01.
			return string.IsNullOrEmpty(name) ? null : typeof(NewEntity).GetProperty(name, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
		}
}
}
