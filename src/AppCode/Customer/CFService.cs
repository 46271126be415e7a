/*
 * Manages customer records in t_customer. Their user-defined fields are described by ColumnService
 * settings: Mapfield names both the entity property and the table column, Columnname is the
 * caption, and the flags Isneed, Isrepeat and Isshow drive validation, duplicate checks and
 * display. Form values arrive as ColumnEntity lists and are copied into a CFEntity by reflection.
 * The entity is then given defaults and checked, and its non-null properties are written as
 * parameters. Static fields hold the selected customer, the extra filter, the sort, the page and
 * the last shown columns, so later calls depend on what earlier ones left there. Excel imports
 * pass through t_customer_tmp, where duplicates are flagged before the rows are copied over.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using GemBox.ExcelLite;
using GPZ.TService.AppCode.Rule;
using Com.TELMEBEX.AppCode.NewSys;
using Com.TELMEBEX.AppCode.SysParam;
using Com.TELMEBEX.AppCode.Common;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;
using ZHKCommons;
using ZZ_AppDefine.Object;

namespace Com.TELMEBEX.AppCode.Customer
{
	/// <summary>
	/// 客户管理系统
	/// </summary>
	public class CFService : BusinessRule
	{
		/// <summary>
		/// Current page, counted from 1. GetPageFC clamps it into range, so the starting 0 becomes
		/// 1.
		/// </summary>
		public static int pageflag = 0;
		/// <summary>
		/// Seeid of the selected customer. ShowDetaile sets it; edits without a Seeid, input-box
		/// duplicate checks and attachments use it.
		/// </summary>
		public static string cf_seeid = "";
		public static string cf_tid;
		public static string cf_seeids;
		public static DataTable dtColumn = null;
		/// <summary>
		/// Extra filter that BuildCondition adds to list and count queries while it is set.
		/// </summary>
		public static string condition;
		/// <summary>
		/// Field list last built by GetAllFields.
		/// </summary>
		public static string sqldata_long = "";
		/// <summary>
		/// Mapped columns of the last imported sheet's header, joined with commas.
		/// </summary>
		public static string sqldata_import = "";
		/// <summary>
		/// When empty, lists are sorted newest Tid first.
		/// </summary>
		public static string sortCond = string.Empty;
		/// <summary>
		/// Last generated customer code.
		/// </summary>
		public static string autocode = "";

		/// <summary>
		/// With act "add" a new customer is inserted. Any other act updates the customer whose
		/// Seeid was sent, or cf_seeid when none was sent. Returns false with message set when a
		/// check refuses.
		/// </summary>
		public bool ExecuteCFEntity(List<ColumnEntity> listCF, string sOther, string act)
		{
			CFEntity entity = new CFEntity();
			foreach (ColumnEntity column in listCF)
			{
				// Mapfields that match no CFEntity property are ignored.
				SetValue(entity, column.Mapfield, column.Fieldvalue);
			}
			entity.Otherthing = sOther;
			FillEntity(act, entity);
			if (!CheckEntity(entity, act))
			{
				return false;
			}
			return act == "add" ? InsertCustomer(entity) : UpdateCustomer(entity);
		}

		private void FillEntity(string act, CFEntity entity)
		{
			if (act == "add")
			{
				if (string.IsNullOrEmpty(entity.Username)) entity.Username = GlobalInfo.Instance.UserName;
				if (string.IsNullOrEmpty(entity.Usergroup)) entity.Usergroup = LoginInfo.AUidOfHQ;
				if (string.IsNullOrEmpty(entity.Seeid))
				{
					// The code is a 15-digit stamp (yyMMddHHmmssfff) followed by a two-digit
					// counter modulo 100. The first code in a process ends in 01 and the hundredth
					// in 00, so codes made within one millisecond, as during an import, still
					// differ for up to 100 in a row.
					autocode = DateTime.Now.ToString("yyMMddHHmmssfff") + (++codeCount % 100).ToString("00");
					entity.Seeid = autocode;
				}
				// Every insert gets a fresh 32-character hex key.
				entity.Mainkey = Guid.NewGuid().ToString("N");
				entity.InputUser = GlobalInfo.Instance.UserName;
				entity.Regdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			}
			else if (string.IsNullOrEmpty(entity.Seeid))
			{
				// An edit without a Seeid targets the selected customer.
				entity.Seeid = cf_seeid;
			}
		}

		/// <summary>
		/// Walks all column settings in order and stops at the first failure, leaving its reason in
		/// message.
		/// </summary>
		private bool CheckEntity(CFEntity entity, string act)
		{
			message = "";
			if (act != "add" && string.IsNullOrEmpty(entity.Seeid))
			{
				message = "没有选择客户";
				return false;
			}
			foreach (DataRow column in Columns().Rows)
			{
				string mapfield = column["Mapfield"].ToString();
				string value = GetValue(entity, mapfield);
				// On add, a required field fails whenever it is empty. On edit it fails only when
				// it was sent as an empty string. A null value means the field was not sent, and
				// Update then leaves that column unchanged.
				if (column["Isneed"].ToString() == "1" && string.IsNullOrEmpty(value) && (act == "add" || value != null))
				{
					message = column["Columnname"] + "不能为空";
					return false;
				}
				// Only non-empty values are checked for duplicates.
				if (column["Isrepeat"].ToString() == "1" && !string.IsNullOrEmpty(value) && !CheckRepeat("t_customer", mapfield, value, entity.Seeid, act))
				{
					message = column["Columnname"] + "[" + value + "]已存在";
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// True when no other row holds the value. On edits the customer's own row is excluded by
		/// Seeid, so saving unchanged values passes.
		/// </summary>
		private bool CheckRepeat(string table, string field, string value, string seeid, string act)
		{
			string sql = "select count(*) from " + table + " where " + field + " = @value";
			if (act != "add")
			{
				sql += " and Seeid <> @seeid";
			}
			return !DbHelperMySQL.Exists(sql, new MySqlParameter("@value", value), new MySqlParameter("@seeid", seeid));
		}

		/// <summary>
		/// The opposite sense to CheckEntity: true means a duplicate was found. It reads the
		/// NewEntity's properties by the same Mapfield names, and message is set only when a
		/// duplicate turns up.
		/// </summary>
		public bool IsRepCustomer(NewEntity newEntity, string act)
		{
			foreach (DataRow column in Columns().Rows)
			{
				string mapfield = column["Mapfield"].ToString();
				string value = GetValue(newEntity, mapfield);
				if (column["Isrepeat"].ToString() == "1" && !string.IsNullOrEmpty(value) && !CheckRepeat("t_customer", mapfield, value, newEntity.Seeid, act))
				{
					message = column["Columnname"] + "[" + value + "]已存在";
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Checks one text box whose Name is its Mapfield. A box whose field has no setting is left
		/// untouched. A pink background marks a refusal and white clears it.
		/// </summary>
		public void CheckInputBox(TextBox txt, string act)
		{
			message = "";
			DataTable column = new ColumnService().GetColumnRecord(txt.Name, "t_customer");
			if (column.Rows.Count == 0)
			{
				return;
			}
			DataRow row = column.Rows[0];
			string value = txt.Text.Trim();
			if (row["Isneed"].ToString() == "1" && value == "")
			{
				message = row["Columnname"] + "不能为空";
			}
			else if (row["Isrepeat"].ToString() == "1" && value != "" && !CheckRepeat("t_customer", txt.Name, value, cf_seeid, act))
			{
				message = row["Columnname"] + "[" + value + "]已存在";
			}
			txt.BackColor = message == "" ? Color.White : Color.MistyRose;
		}

		public DataTable GetCFList(string vdata, string vwhere)
		{
			return GetCFList(vdata, vwhere, "");
		}

		/// <summary>
		/// Example: where "a=1 or b=2" with condition "Username='x'" gives "1=1 and (a=1 or b=2)
		/// and (Username='x')". The parentheses keep an "or" inside either part from widening the
		/// filter.
		/// </summary>
		private string BuildCondition(string where)
		{
			string cond = "1=1";
			if (!string.IsNullOrEmpty(where)) cond += " and (" + where + ")";
			if (!string.IsNullOrEmpty(condition)) cond += " and (" + condition + ")";
			return cond;
		}

		/// <summary>
		/// act "page" counts the matching rows first, because GetPageFC needs recordTotal to clamp
		/// the page.
		/// </summary>
		public DataTable GetCFList(string vdata, string vwhere, string act)
		{
			if (string.IsNullOrEmpty(vdata)) vdata = GetAllFields();
			string sql = "select " + vdata + " from t_customer where " + BuildCondition(vwhere);
			sql += string.IsNullOrEmpty(sortCond) ? " order by Tid desc" : " order by " + sortCond;
			if (act == "page")
			{
				GetRecordCount("t_customer", vwhere);
				sql += GetPageFC();
			}
			return DbHelperMySQL.Query(sql).Tables[0];
		}

		public DataTable GetCheckList(string vwhere)
		{
			// Unlike GetCFList, this ignores the static condition and sort.
			return DbHelperMySQL.Query("select " + GetAllFields() + " from t_customer where " + Where(vwhere) + " order by Tid").Tables[0];
		}

		/// <summary>
		/// The fixed columns come first, followed by each shown setting's Mapfield. It also
		/// refreshes dtColumn, which the display methods read afterwards.
		/// </summary>
		public string GetAllFields()
		{
			dtColumn = new ColumnService().GetColumnList("Isshow = 1");
			string fields = "Tid,Seeid,Username,Usergroup,Regdate";
			foreach (DataRow row in dtColumn.Rows)
			{
				fields += "," + row["Mapfield"];
			}
			sqldata_long = fields;
			return fields;
		}

		private bool InsertCustomer(CFEntity entity)
		{
			return InsertInto("t_customer", entity);
		}

		private bool UpdateCustomer(CFEntity entity)
		{
			// Update never sets Seeid, so the key appears only in the where clause.
			return Update(entity, "Seeid = @whereSeeid", new MySqlParameter("@whereSeeid", entity.Seeid));
		}

		public bool UpdateCF(string vdata, string vwhere)
		{
			return DbHelperMySQL.ExecuteSql("update t_customer set " + vdata + " where " + Where(vwhere)) > 0;
		}

		public bool deleteCustomer(string seeid)
		{
			return DbHelperMySQL.ExecuteSql("delete from t_customer where Seeid = @seeid", new MySqlParameter("@seeid", seeid)) > 0;
		}

		public bool deleteCustomerList(string seeids)
		{
			List<string> names = new List<string>();
			List<MySqlParameter> values = new List<MySqlParameter>();
			// Accepts ids with or without quotes and spaces. For example, "'A1', 'B2'," binds
			// @s0=A1 and @s1=B2. Empty pieces are skipped, and a list with nothing left deletes
			// nothing and returns false.
			foreach (string seeid in seeids.Split(','))
			{
				if (seeid.Trim(' ', '\'') == "") continue;
				names.Add("@s" + names.Count);
				values.Add(new MySqlParameter(names[names.Count - 1], seeid.Trim(' ', '\'')));
			}
			if (names.Count == 0) return false;
			return DbHelperMySQL.ExecuteSql("delete from t_customer where Seeid in (" + string.Join(",", names.ToArray()) + ")", values.ToArray()) > 0;
		}

		private string GetColumnValue(DataTable table, string columnName)
		{
			return ColumnValue(table, columnName);
		}

		/// <summary>The column's value in the first row; "" when there is none.</summary>
		internal static string ColumnValue(DataTable table, string columnName)
		{
			if (table == null || table.Rows.Count == 0 || !table.Columns.Contains(columnName)) return "";
			return table.Rows[0][columnName].ToString();
		}

		public string GetOtherthing(string seeid)
		{
			return DbHelperMySQL.GetValue("select Otherthing from t_customer where Seeid = @seeid", new MySqlParameter("@seeid", seeid));
		}

		public string GetCustField(string valueField, string condition)
		{
			return DbHelperMySQL.GetValue("select " + valueField + " from t_customer where " + Where(condition));
		}

		public void ShowDetaile(string seeid)
		{
			// When no row matches, both fields become empty, which clears the selection.
			DataTable dt = DbHelperMySQL.Query("select Tid, Seeid from t_customer where Seeid = @seeid", new MySqlParameter("@seeid", seeid)).Tables[0];
			cf_seeid = GetColumnValue(dt, "Seeid");
			cf_tid = GetColumnValue(dt, "Tid");
		}

		public int ShowExplorerControl(Panel frmPanel)
		{
			return ShowChecks(frmPanel, Columns());
		}

		/// <summary>One check box a column, ticked when the column is shown.</summary>
		internal static int ShowChecks(Panel frmPanel, DataTable columns)
		{
			frmPanel.Controls.Clear();
			for (int i = 0; i < columns.Rows.Count; i++)
			{
				DataRow row = columns.Rows[i];
				CheckBox checkBox = WinControl.SetControl_CheckBox(row["Mapfield"].ToString(), row["Columnname"].ToString(), row["Isshow"].ToString() == "1");
				// Boxes are stacked 24 pixels apart.
				checkBox.Location = new Point(5, 5 + i * 24);
				frmPanel.Controls.Add(checkBox);
			}
			return columns.Rows.Count;
		}

		public int ShowCustomerInfo(Panel panelTitle, Panel panelValue, DataTable initData, bool titleEnable)
		{
			// Refreshes dtColumn so only shown columns are listed.
			GetAllFields();
			return ShowLabels(panelTitle, panelValue, dtColumn, initData, titleEnable, null);
		}

		/// <summary>A title and a value label a column, the value from the first row of initData.</summary>
		internal static int ShowLabels(Panel panelTitle, Panel panelValue, DataTable columns, DataTable initData, bool titleEnable, ToolTip toolTip)
		{
			panelTitle.Controls.Clear();
			panelValue.Controls.Clear();
			for (int i = 0; i < columns.Rows.Count; i++)
			{
				string mapfield = columns.Rows[i]["Mapfield"].ToString();
				Label title = WinControl.SetControl_Label("lbl" + mapfield, columns.Rows[i]["Columnname"].ToString());
				title.Enabled = titleEnable;
				// A title and its value share the same vertical position, so they line up across
				// the two panels.
				title.Location = new Point(5, 5 + i * 25);
				panelTitle.Controls.Add(title);
				Label value = WinControl.SetControl_Label(mapfield, ColumnValue(initData, mapfield));
				value.AutoSize = true;
				value.Location = new Point(5, 5 + i * 25);
				if (toolTip != null) toolTip.SetToolTip(value, value.Text);
				panelValue.Controls.Add(value);
			}
			return columns.Rows.Count;
		}

		public int BindControl(GroupBox frmGroupBox, DataTable initData, EventHandler eventHandler, EventHandler eventHandlerLeaver)
		{
			frmGroupBox.Controls.Clear();
			DataTable columns = Columns();
			// Uses every setting, not only the shown ones, laid out two fields to a row.
			for (int i = 0; i < columns.Rows.Count; i++)
			{
				DataRow row = columns.Rows[i];
				Control input = BuildInput(row, GetColumnValue(initData, row["Mapfield"].ToString()), eventHandler, eventHandlerLeaver);
				AddField(frmGroupBox, row, input, i, 2);
			}
			return columns.Rows.Count;
		}

		public int BindSearchControl(Panel frmPanel)
		{
			frmPanel.Controls.Clear();
			GetAllFields();
			for (int i = 0; i < dtColumn.Rows.Count; i++)
			{
				DataRow row = dtColumn.Rows[i];
				AddField(frmPanel, row, WinControl.SetControl_TextBox(row["Mapfield"].ToString(), "", 150), i, 1);
			}
			return dtColumn.Rows.Count;
		}

		/// <summary>
		/// Flags temp rows whose no-repeat field is non-empty and either already exists in
		/// t_customer or is held by an earlier temp row (lower Tid). The first of several equal
		/// imported rows is therefore kept. Returns false when a statement reports changed rows.
		/// </summary>
		public bool InportData()
		{
			bool noRepeat = true;
			foreach (DataRow column in Columns().Rows)
			{
				if (column["Isrepeat"].ToString() != "1") continue;
				string field = column["Mapfield"].ToString();
				if (DbHelperMySQL.ExecuteSql("update t_customer_tmp t set t.Isrepeat = 1 where t." + field + " <> '' and (exists (select 1 from t_customer c where c." + field + " = t." + field + ")" +
					" or exists (select 1 from t_customer_tmp p where p." + field + " = t." + field + " and p.Tid < t.Tid))") > 0)
				{
					noRepeat = false;
				}
			}
			return noRepeat;
		}

		public DataTable GetNeedCFList()
		{
			return new ColumnService().GetColumnList("Isneed = 1");
		}

		public string GetCounts(string vwhere)
		{
			return DbHelperMySQL.GetValue("select count(*) from t_customer where " + Where(vwhere));
		}

		public DataTable GetCFs(string vwhere)
		{
			return DbHelperMySQL.Query("select * from t_customer where " + Where(vwhere)).Tables[0];
		}

		public DataTable GetCustomer_formNotice(string vwhere)
		{
			return DbHelperMySQL.Query("select Seeid, Username, Cf01, Cf02 from t_customer where " + Where(vwhere)).Tables[0];
		}

		/// <summary>
		/// Reads the first sheet. Row 0 holds captions, which are mapped to Mapfields through the
		/// settings; a caption without a match yields "" and its column is skipped. The temp table
		/// is emptied first. Each data row then gets the same defaults as a new customer, including
		/// its own code and Mainkey. The loaded rows are shown in a read-only grid in the panel.
		/// </summary>
		public void CustomerImporter(Panel frmPanel, string sFileName)
		{
			ExcelFile excel = new ExcelFile();
			excel.LoadXls(sFileName);
			ExcelWorksheet sheet = excel.Worksheets[0];
			ColumnService columnService = new ColumnService();
			List<string> fields = new List<string>();
			for (int c = 0; c < sheet.CalculateMaxUsedColumns(); c++)
			{
				object title = sheet.GetCell(0, c).Value;
				fields.Add(title == null ? "" : columnService.GetMapfieldName(title.ToString().Trim(), "", "t_customer"));
			}
			sqldata_import = string.Join(",", fields.FindAll(f => f != "").ToArray());
			deleteCFtmp();
			for (int r = 1; r < sheet.RowCount; r++)
			{
				CFEntity entity = new CFEntity();
				for (int c = 0; c < fields.Count; c++)
				{
					object value = sheet.GetCell(r, c).Value;
					if (fields[c] != "" && value != null) SetValue(entity, fields[c], value.ToString());
				}
				FillEntity("add", entity);
				InsertInto("t_customer_tmp", entity);
			}
			DataGridView dgv = new DataGridView();
			dgv.Dock = DockStyle.Fill;
			dgv.ReadOnly = true;
			// When no column was mapped, only Seeid and Username are shown.
			dgv.DataSource = DbHelperMySQL.Query("select Seeid," + (sqldata_import == "" ? "Username" : sqldata_import) + " from t_customer_tmp order by Tid").Tables[0];
			frmPanel.Controls.Clear();
			frmPanel.Controls.Add(dgv);
		}

		public void ImportToExcel(DataTable dt, string sFileName)
		{
			// Works on a copy so the caller's table keeps its names.
			DataTable table = dt.Copy();
			ColumnService columnService = new ColumnService();
			foreach (DataColumn column in table.Columns)
			{
				string title = columnService.GetColumnName(column.ColumnName);
				// A caption already used as a column name is not applied again, because DataTable
				// column names must be unique.
				if (title != "" && !table.Columns.Contains(title)) column.ColumnName = title;
			}
			WriteExcel(table, sFileName);
		}

		private void WriteExcel(DataTable table, string fileName)
		{
			ExcelFile excel = new ExcelFile();
			ExcelWorksheet sheet = excel.Worksheets.Add("Sheet1");
			// The header goes in row 0 and the data starts at row 1.
			for (int c = 0; c < table.Columns.Count; c++)
			{
				sheet.GetCell(0, c).Value = table.Columns[c].ColumnName;
				for (int r = 0; r < table.Rows.Count; r++)
				{
					sheet.GetCell(r + 1, c).Value = table.Rows[r][c];
				}
			}
			excel.SaveXls(fileName);
		}

		public void DataExport_ToExcel(DataTable dt, string sExcelFileName, List<string> lstColumnText)
		{
			DataTable table = dt.Copy();
			// Renames by position as far as both lists go; extra columns keep their names.
			for (int c = 0; c < table.Columns.Count && c < lstColumnText.Count; c++)
			{
				if (!table.Columns.Contains(lstColumnText[c])) table.Columns[c].ColumnName = lstColumnText[c];
			}
			WriteExcel(table, sExcelFileName);
		}

		public DataTable GetRemark_ExploreList(string condition)
		{
			return DbHelperMySQL.Query("select Seeid, Remark, Username, Regdate from t_customer where Remark <> '' and " + Where(condition) + " order by Regdate desc").Tables[0];
		}

		public bool UpdateCust(CFEntity onjCFEntity, string vwhere)
		{
			return Update(onjCFEntity, Where(vwhere));
		}

		public bool UpdateRepeat(string vwhere)
		{
			return DbHelperMySQL.ExecuteSql("update t_customer set Isrepeat = 1 where " + Where(vwhere)) > 0;
		}

		public bool UpdateUser(string username, string usergroup, string vwhere)
		{
			return DbHelperMySQL.ExecuteSql("update t_customer set Username = @username, Usergroup = @usergroup, Movedate = now() where " + Where(vwhere),
				new MySqlParameter("@username", username), new MySqlParameter("@usergroup", usergroup)) > 0;
		}

		public bool UpdateNotice(string username, string vwhere)
		{
			// The test is >= 0, so matching no notice still counts as success.
			return DbHelperMySQL.ExecuteSql("update t_notice set Username = @username where " + Where(vwhere), new MySqlParameter("@username", username)) >= 0;
		}

		public DataTable GetRepeatCusts(string vdata, string isrepeat)
		{
			if (string.IsNullOrEmpty(vdata)) vdata = GetAllFields();
			return DbHelperMySQL.Query("select " + vdata + " from t_customer where Isrepeat = @isrepeat order by Tid", new MySqlParameter("@isrepeat", isrepeat)).Tables[0];
		}

		/// <summary>
		/// Copies the unflagged temp rows into t_customer in import order and returns how many were
		/// inserted. The column list is fixed: the listed base fields plus Cf01 to Cf50.
		/// </summary>
		public int ImportData()
		{
			string fields = "Mainkey,Seeid,Memberid,Datasys,Movedate,InputUser,Regdate,Usergroup,Username,Remark,Otherthing,Qqstat";
			for (int i = 1; i <= 50; i++) fields += ",Cf" + i.ToString("00");
			return DbHelperMySQL.ExecuteSql("insert into t_customer (" + fields + ") select " + fields + " from t_customer_tmp where Isrepeat = 0 order by Tid");
		}

		public bool deleteCFtmp()
		{
			return DbHelperMySQL.ExecuteSql("delete from t_customer_tmp") >= 0;
		}

		public bool updateQQStat(CFEntity objCFEntity, string vwhere)
		{
			return DbHelperMySQL.ExecuteSql("update t_customer set Qqstat = @qqstat where " + Where(vwhere), new MySqlParameter("@qqstat", objCFEntity.Qqstat)) > 0;
		}

		public void BindCustomer(ComboBox cmb, string CName, string Seeid)
		{
			// Applies the static condition, so the choices follow the current filter.
			DataTable dt = DbHelperMySQL.Query("select Seeid, " + CName + " as CName from t_customer where " + BuildCondition("") + " order by Tid").Tables[0];
			WinControl.BindCombox(cmb, dt, "CName", "Seeid");
			cmb.SelectedValue = Seeid;
		}

		public void Update_dtColumn(string sfield, string columnWidth)
		{
			if (dtColumn != null)
			{
				// Quotes are doubled to suit the DataTable filter syntax. The cached settings
				// change along with the stored ones.
				foreach (DataRow row in dtColumn.Select("Mapfield = '" + sfield.Replace("'", "''") + "'"))
				{
					row["Columnwidth"] = columnWidth;
				}
			}
			new ColumnService().UpdateColumn("t_customer", sfield, columnWidth);
		}

		public DataTable GetData(string vtable, string vdata, string cond)
		{
			return DbHelperMySQL.Query("select " + vdata + " from " + vtable + " where " + Where(cond)).Tables[0];
		}

		public bool ProSql(string vdata)
		{
			// Runs any statement. Success means it ran, even if no row changed.
			return DbHelperMySQL.ExecuteSql(vdata) >= 0;
		}

		public DataTable GetCustTrackList(string seeid)
		{
			return DbHelperMySQL.Query("select * from t_custtrack where Seeid = @seeid order by Trackdate desc, Tid desc", new MySqlParameter("@seeid", seeid)).Tables[0];
		}

		public bool AddCustTrack(string seeid, string sta, string username, string nick)
		{
			return DbHelperMySQL.ExecuteSql("insert into t_custtrack (Seeid, Sta, Username, Nick) values (@seeid, @sta, @username, @nick)",
				new MySqlParameter("@seeid", seeid), new MySqlParameter("@sta", sta), new MySqlParameter("@username", username), new MySqlParameter("@nick", nick)) > 0;
		}

		public bool AddCustTrack_Import(string nick)
		{
			// Adds one track entry for each unflagged import row. It must run while t_customer_tmp
			// still holds the import.
			return DbHelperMySQL.ExecuteSql("insert into t_custtrack (Seeid, Sta, Username, Nick) select Seeid, '导入', Username, @nick from t_customer_tmp where Isrepeat = 0",
				new MySqlParameter("@nick", nick)) >= 0;
		}

		public bool AddCustTrack_Move(string nick, string condition)
		{
			return DbHelperMySQL.ExecuteSql("insert into t_custtrack (Seeid, Sta, Username, Nick) select Seeid, '转移', Username, @nick from t_customer where " + Where(condition),
				new MySqlParameter("@nick", nick)) >= 0;
		}

		public int GetRecordCount(string vtable, string vwhere)
		{
			// Uses the same condition as the list, so the page count agrees with the rows, and
			// keeps the total in recordTotal.
			recordTotal = Convert.ToInt32(DbHelperMySQL.GetSingle("select count(*) from " + vtable + " where " + BuildCondition(vwhere)));
			return recordTotal;
		}

		public string GetPageFC()
		{
			// Example: 45 rows at page size 20 make 3 pages. A pageflag of 5 is clamped to 3,
			// which gives " limit 40,20".
			int size = WinControl.pageSize > 0 ? WinControl.pageSize : FormMain.PAGE;
			int pages = Math.Max(1, (recordTotal + size - 1) / size);
			if (pageflag > pages) pageflag = pages;
			if (pageflag < 1) pageflag = 1;
			return " limit " + ((pageflag - 1) * size) + "," + size;
		}

		public void ShowNewList(DataGridView dgvNew)
		{
			// Columns are built by hand from the settings, so their order, widths and alignment
			// follow the settings.
			dgvNew.AutoGenerateColumns = false;
			dgvNew.Columns.Clear();
			WinControl.AddTextBoxColumn("Seeid", dgvNew, "编号", "Seeid", 100, true);
			GetAllFields();
			foreach (DataRow row in dtColumn.Rows)
			{
				AddGridColumn(dgvNew, row);
			}
			WinControl.AddTextBoxColumn("Username", dgvNew, "业务员", "Username", 80, true);
		}

		public void ShowContactList(DataGridView dgvNew)
		{
			dgvNew.AutoGenerateColumns = false;
			dgvNew.Columns.Clear();
			WinControl.AddTextBoxColumn("Seeid", dgvNew, "编号", "Seeid", 100, true);
			foreach (DataRow row in new ColumnService().GetColumnList("Mapfield in ('Cf01','Cf02')").Rows)
			{
				AddGridColumn(dgvNew, row);
			}
		}

		/// <summary>Why the last check refused (empty when it passed).</summary>
		public static string message = "";
		/// <summary>
		/// Row count of the last paged query.
		/// </summary>
		private static int recordTotal;
		/// <summary>
		/// Counter behind the last two digits of generated codes.
		/// </summary>
		private static int codeCount;

		private static DataTable Columns()
		{
			return new ColumnService().GetColumnList("");
		}

		private static string Where(string vwhere)
		{
			return string.IsNullOrEmpty(vwhere) ? "1=1" : vwhere;
		}

		private static PropertyInfo Property(object entity, string name)
		{
			// The lookup ignores case, so Mapfield "cf01" finds property Cf01.
			return string.IsNullOrEmpty(name) ? null : entity.GetType().GetProperty(name, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
		}

		private static string GetValue(object entity, string mapfield)
		{
			PropertyInfo property = Property(entity, mapfield);
			// Reads the property as a string. The result is null both when there is no such
			// property and when it holds no value.
			return property == null ? null : (string)property.GetValue(entity, null);
		}

		private static void SetValue(object entity, string mapfield, string value)
		{
			PropertyInfo property = Property(entity, mapfield);
			if (property != null) property.SetValue(entity, value, null);
		}

		private bool Update(CFEntity entity, string where, params MySqlParameter[] whereParams)
		{
			List<string> sets = new List<string>();
			List<MySqlParameter> values = new List<MySqlParameter>(whereParams);
			foreach (PropertyInfo property in typeof(CFEntity).GetProperties())
			{
				object value = property.GetValue(entity, null);
				// Null properties are left out, so a partial entity changes only the fields it
				// carries. The key and creation fields are never rewritten.
				if (value == null || property.Name == "Seeid" || property.Name == "Mainkey" || property.Name == "InputUser" || property.Name == "Regdate") continue;
				sets.Add(property.Name + " = @" + property.Name);
				values.Add(new MySqlParameter("@" + property.Name, value));
			}
			// With nothing to set, it returns false without running a query.
			if (sets.Count == 0) return false;
			return DbHelperMySQL.ExecuteSql("update t_customer set " + string.Join(", ", sets.ToArray()) + " where " + where, values.ToArray()) > 0;
		}

		private bool InsertInto(string table, CFEntity entity)
		{
			List<string> names = new List<string>();
			List<MySqlParameter> values = new List<MySqlParameter>();
			foreach (PropertyInfo property in typeof(CFEntity).GetProperties())
			{
				object value = property.GetValue(entity, null);
				// Only non-null properties become columns.
				if (value == null) continue;
				names.Add(property.Name);
				values.Add(new MySqlParameter("@" + property.Name, value));
			}
			// Example: with only Seeid and Cf01 set, this runs "insert into t_customer
			// (Seeid,Cf01) values (@Seeid,@Cf01)".
			return DbHelperMySQL.ExecuteSql("insert into " + table + " (" + string.Join(",", names.ToArray()) + ") values (@" + string.Join(",@", names.ToArray()) + ")", values.ToArray()) > 0;
		}

		/// <summary>A box for the field: a drop-down when the setting lists choices, else a text box; named by the field.</summary>
		internal static Control BuildInput(DataRow column, string value, EventHandler eventHandler, EventHandler eventHandlerLeaver)
		{
			string mapfield = column["Mapfield"].ToString();
			string choices = column["Columnvalue"].ToString();
			// A non-empty Columnvalue holds the choice list.
			if (choices != "")
			{
				return WinControl.SetControl_ComboBox(mapfield, choices, value, eventHandler, 180);
			}
			return WinControl.SetControl_TextBox(mapfield, value, 180, 500, eventHandlerLeaver);
		}

		/// <summary>Title and box of the index-th field, laid in cols columns.</summary>
		internal static Label AddField(Control parent, DataRow column, Control input, int index, int cols)
		{
			// Example with cols 2: index 3 lands in column 1 of row 1, so x = 300 and y = 48. The
			// box starts 95 pixels to the right of its title.
			int x = 10 + (index % cols) * 290;
			int y = 20 + (index / cols) * 28;
			Label title = WinControl.SetControl_Label("lbl" + column["Mapfield"], column["Columnname"].ToString());
			title.Location = new Point(x, y + 3);
			title.Size = new Size(90, 20);
			input.Location = new Point(x + 95, y);
			parent.Controls.Add(title);
			parent.Controls.Add(input);
			return title;
		}

		internal static void AddGridColumn(DataGridView dgv, DataRow column)
		{
			string alignment = column["Alignment"].ToString().ToLower();
			int width;
			// A width that cannot be parsed, or is not positive, falls back to 100.
			int.TryParse(column["Columnwidth"].ToString(), out width);
			WinControl.AddTextBoxColumn(column["Mapfield"].ToString(), dgv, column["Columnname"].ToString(), column["Mapfield"].ToString(), width > 0 ? width : 100, true,
				DataGridViewAutoSizeColumnMode.None,
				alignment == "center" ? DataGridViewContentAlignment.MiddleCenter : alignment == "right" ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft);
		}
	}
}
