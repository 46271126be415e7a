/*
 * Provides a generic list editor for simple lookup tables. CodeTableEntity names a table, its key
 * and its editable columns, reads all rows in key order, and writes back a DataTable's changes row
 * by row through DbHelperMySQL. FormCodeTable shows that DataTable in a grid, keeps a blank row at
 * the bottom for new entries, and on Save ends the edit, writes the changes and reloads.
 * EntityKind with FormTheSubKind is one such pairing, for t_kind. Table and column names are
 * concatenated into the SQL, while cell values travel as parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Com.TELMEBEX.DBUtility;
using MySql.Data.MySqlClient;

namespace Com.TELMEBEX.AppCode.Troduct
{
    /// <summary>
    /// A table of product data listed and edited in a grid: its key and the columns shown.
    /// </summary>
    public class CodeTableEntity
    {
        public string Language;
        public string Scope;
        public readonly string Table;
        public readonly string Key;
        /// <summary>False when the key is typed in (products), true when the table numbers its rows.</summary>
        public readonly bool AutoKey;
        /// <summary>
        /// Columns and Captions are matched by index: LoadList reads Captions[i] for each
        /// Columns[i], so Captions must be at least as long as Columns.
        /// </summary>
        public readonly string[] Columns;
        public readonly string[] Captions;

        public CodeTableEntity(string table, string key, bool autoKey, string[] columns, string[] captions, string language, string scope)
        {
            Table = table;
            Key = key;
            AutoKey = autoKey;
            Columns = columns;
            Captions = captions;
            Language = language;
            Scope = scope;
        }

        public DataTable GetList()
        {
            // Selects the key first and then the columns, so the returned table has a column named
            // after Key that LoadList and Save address by name.
            return DbHelperMySQL.Query("select " + Key + "," + string.Join(",", Columns) + " from " + Table + " order by " + Key).Tables[0];
        }

        /// <summary>Writes the added, changed and deleted rows of the grid's table.</summary>
        public void Save(DataTable dt)
        {
            foreach (DataRow dr in dt.Rows)
            {
                List<MySqlParameter> parms = new List<MySqlParameter>();
                // rows left without a name (blank rows of the grid) are skipped
                if (Convert.ToString(dr[Columns[0], dr.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current]).Trim() == "") continue;
                if (dr.RowState == DataRowState.Deleted)
                {
                    // Deletes by the key as it was loaded. A row added and then deleted before
                    // saving becomes detached rather than Deleted, so it never reaches this point.
                    DbHelperMySQL.ExecuteSql("delete from " + Table + " where " + Key + "=@key", new MySqlParameter("@key", dr[Key, DataRowVersion.Original]));
                    continue;
                }
                // Unchanged rows and any other state write nothing.
                if (dr.RowState != DataRowState.Added && dr.RowState != DataRowState.Modified) continue;
                List<string> columns = new List<string>(Columns);
                // A typed-in key is written like any other column; an auto-numbered key is left to
                // the database on insert and is never set on update.
                if (!AutoKey) columns.Insert(0, Key);
                List<string> sets = new List<string>();
                foreach (string column in columns)
                {
                    // Each column becomes a parameter named after it, e.g. @Kindname, and also a
                    // SET clause for the update branch.
                    parms.Add(new MySqlParameter("@" + column, dr[column]));
                    sets.Add(column + "=@" + column);
                }
                if (dr.RowState == DataRowState.Added)
                {
                    DbHelperMySQL.ExecuteSql("insert into " + Table + " (" + string.Join(",", columns.ToArray()) + ") values (@" + string.Join(",@", columns.ToArray()) + ")", parms.ToArray());
                }
                else
                {
                    // The WHERE clause uses the original key, so an edited typed-in key still
                    // finds its old row; e.g. changing a product key from A1 to A2 updates row A1
                    // and sets its key to A2.
                    parms.Add(new MySqlParameter("@oldkey", dr[Key, DataRowVersion.Original]));
                    DbHelperMySQL.ExecuteSql("update " + Table + " set " + string.Join(",", sets.ToArray()) + " where " + Key + "=@oldkey", parms.ToArray());
                }
            }
            // Marks every row unchanged, so a second Save without reloading writes nothing. If any
            // statement throws, this line is skipped and the table keeps its pending states.
            dt.AcceptChanges();
        }
    }

    /// <summary>
    /// Lists the rows of a CodeTableEntity in a grid to add, edit and delete, with Save and Close.
    /// </summary>
    public class FormCodeTable : Form
    {
        public readonly CodeTableEntity Entity;
        public readonly DataGridView dgvList = new DataGridView();
        private readonly Button btnSave = new Button();
        private readonly Button btnClose = new Button();

        public FormCodeTable(CodeTableEntity entity, string title)
        {
            Entity = entity;
            this.Text = title;
            this.ClientSize = new Size(520, 360);
            this.StartPosition = FormStartPosition.CenterScreen;
            Panel panelBottom = new Panel();
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Height = 36;
            btnSave.Text = "保存";
            btnSave.Location = new Point(340, 6);
            btnSave.Click += BtnSaveClick;
            btnClose.Text = "关闭";
            btnClose.Location = new Point(430, 6);
            btnClose.Click += delegate { this.Close(); };
            panelBottom.Controls.Add(btnSave);
            panelBottom.Controls.Add(btnClose);
            dgvList.Dock = DockStyle.Fill;
            // the grid's own new row can't commit under Mono once it holds two rows: a blank row of the table stands in for it
            dgvList.AllowUserToAddRows = false;
            // Editing a cell in the last row appends a fresh blank row, so an empty row stays at
            // the end once the previous one is filled. BeginInvoke defers the add until the
            // current cell event has finished.
            dgvList.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (e.RowIndex == dgvList.Rows.Count - 1) dgvList.BeginInvoke(new MethodInvoker(AddBlankRow));
            };
            this.Controls.Add(dgvList);
            this.Controls.Add(panelBottom);
            // Loading waits for the Load event, so the grid gets its DataSource only when the form
            // is first shown.
            this.Load += delegate { LoadList(); };
        }

        public void LoadList()
        {
            dgvList.DataSource = Entity.GetList();
            // Auto-numbered keys are read-only in the grid; typed-in keys stay editable.
            dgvList.Columns[Entity.Key].ReadOnly = Entity.AutoKey;
            for (int i = 0; i < Entity.Columns.Length; i++)
            {
                dgvList.Columns[Entity.Columns[i]].HeaderText = Entity.Captions[i];
            }
            // The blank row enters the DataTable as an Added row. Save skips it while its first
            // column is empty, because Convert.ToString of DBNull gives "".
            AddBlankRow();
        }

        private void AddBlankRow()
        {
            DataTable dt = (DataTable)dgvList.DataSource;
            dt.Rows.Add(dt.NewRow());
        }

        public void BtnSaveClick(object sender, EventArgs e)
        {
            // Commits the cell currently being edited into the DataTable; without this its value
            // would not be written.
            dgvList.EndEdit();
            Entity.Save((DataTable)dgvList.DataSource);
            // Reloads from the database, which replaces the table that AcceptChanges just cleared
            // and adds a new blank row.
            LoadList();
        }
    }

    /// <summary>
    /// 产品种类
    /// </summary>
    public class EntityKind : CodeTableEntity
    {
        public EntityKind(string language, string scope)
            : base("t_kind", "Tid", true, new string[] { "Kindname", "Remark" }, new string[] { "种类", "备注" }, language, scope)
        {
        }
    }

    public class FormTheSubKind : FormCodeTable
    {
        public FormTheSubKind(EntityKind entity) : base(entity, "产品种类")
        {
        }
    }
}
