using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PresentationControls;
using System.Windows.Forms.VisualStyles;
using System.Security.Permissions;
using System.Drawing.Imaging;

namespace Com.TELMEBEX.AppCode.Common
{
    /// <summary>
    /// Static helpers that build and configure WinForms controls. The public static fields are
    /// shared by every caller in the process, so a value one form sets is what every other form
    /// sees.
    /// </summary>
    public class WinControl
    {

        public static int page = 1;
        /// <summary>
        /// Records per page. getPageContent divides by it, so it must be set to a positive value
        /// before paging. Being static, the last value any form set is the one used.
        /// </summary>
        public static int pageSize = 0;
        public static string actstatus = "";
        public static Color ControlColor = SystemColors.Control;



        /// <summary>
        /// DataGridView control column sorting
        /// </summary>
        /// <param name="dgvColumn">columns</param>
        /// <param name="mothod">sort method</param>
        public static void DataGridView_ColumnMoveClick(DataGridView dgvColumn, string mothod)
        {
            // Moves the current row one place "up" or "down" by swapping its values with the
            // neighbour's, so bound and unbound grids both keep the new order.
            if (dgvColumn.CurrentRow == null) return;
            int from = dgvColumn.CurrentRow.Index;
            int to = mothod == "up" ? from - 1 : from + 1;
            int last = dgvColumn.AllowUserToAddRows ? dgvColumn.RowCount - 2 : dgvColumn.RowCount - 1;
            if (to < 0 || to > last) return;
            for (int c = 0; c < dgvColumn.ColumnCount; c++)
            {
                object value = dgvColumn.Rows[from].Cells[c].Value;
                dgvColumn.Rows[from].Cells[c].Value = dgvColumn.Rows[to].Cells[c].Value;
                dgvColumn.Rows[to].Cells[c].Value = value;
            }
            dgvColumn.CurrentCell = dgvColumn.Rows[to].Cells[dgvColumn.CurrentCell.ColumnIndex];
        }


        /// <summary>
        /// Every row header shows its row number, starting at 1.
        /// </summary>
        private static void DrawRowNumbers(DataGridView dgv)
        {
            // Only a changed number is set: setting it repaints the row, which paints the numbers again.
            for (int i = 0; i < dgv.RowCount; i++)
            {
                if (!Convert.ToString(i + 1).Equals(dgv.Rows[i].HeaderCell.Value))
                    dgv.Rows[i].HeaderCell.Value = Convert.ToString(i + 1);
            }
        }

        
        /// <summary>
        /// DataGridView of selected lines have serial number
        /// </summary>
        /// <param name="e"></param>
        private static void NumberRowsFromSelection(DataGridView e)
        {
               // Needs at least one selected row, otherwise SelectedRows[0] throws. With several
               // rows selected, SelectedRows[0] is not necessarily the topmost. Numbering runs
               // from that row to the last row, and rows above it keep their header values. The
               // header text is the index plus one, so the row at index 3 shows "4".
               for (int i = e.SelectedRows[0].Index; i < e.RowCount; i++)
               {
                   e.Rows[i].HeaderCell.Value = Convert.ToString(i + 1);
                   e.Rows[i].HeaderCell.ToolTipText = "Double-click for modifying";
                   ControlColor = ColorTranslator.FromHtml("#FF0000");
               }
        }

        
        /// <summary>
        /// DataGridView set up DataGridViewRowPostPaint event
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetDataGridViewPostPaint(DataGridView dgv, DataGridViewRowPostPaintEventArgs e)
        {
            DrawRowNumbers(dgv);
        }

        /// <summary>
        /// DataGridView column for programmed sort mode
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetDataGridViewColumnSortMode(DataGridView dgv)
        {
            // Only columns present at the call are changed; columns added later keep their own
            // SortMode. Programmatic means a header click does not sort, so the caller must sort
            // and set the glyph.
            for (int i = 0; i < dgv.ColumnCount; i++)
            {
                dgv.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
            }
        }

        /// <summary>
        /// DataGridView set style
        /// </summary>
        /// <param name="dgv">control name</param>
        public static void SetDataGridViewStyle(DataGridView dgv)
        {
            //Header style
            dgv.EnableHeadersVisualStyles = false;
            // These header colours only show because header visual styles are turned off on the
            // line above. With the theme on, the grid ignores them.
            dgv.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#C0EAFF");
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = ColorTranslator.FromHtml("#000000");
            // Applies to the column headers only; cells keep the grid's default font.
            dgv.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }

        /// <summary>
        /// DataGridView add TextBox column
        /// </summary>
        /// <param name="ColumnName">column name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="Width">The width of the column container control</param>
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible)
        {
            // Builds a text column and appends it after the existing columns. Fill mode makes the
            // grid share the spare width among its fill columns, so Width is only a starting value
            // here.
            DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
            Column.Name = ColumnName;
            Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.HeaderText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            // A header click will not sort this column by itself.
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            dgv.Columns.Add(Column);
        }

        /// <summary>
        /// DataGridView add TextBox column, set the AutoSizeMode
        /// </summary>
        /// <param name="ColumnName">column name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="Width">The width of the column container control</param>
        /// <param name="AutoSizeColumnMode">AutoSizeMode attribute instance</param>
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, DataGridViewAutoSizeColumnMode AutoSizeColumnMode)
        {
            DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
            Column.Name = ColumnName;
            // The size mode comes from the caller. With None, Width is the column's final width.
            Column.AutoSizeMode = AutoSizeColumnMode;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.HeaderText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            dgv.Columns.Add(Column);
        }

        /// <summary>
        /// DataGridView add TextBox column, set the AutoSizeMode
        /// </summary>
        /// <param name="ColumnName">column name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="Width">The width of the column container control</param>
        /// <param name="Alignment">The contents alignment</param>
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, DataGridViewAutoSizeColumnMode AutoSizeColumnMode, DataGridViewContentAlignment Alignment)
        {
            DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
            Column.Name = ColumnName;
            // Each column gets its own new style, so changing one column's alignment never touches
            // another column built here.
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = Alignment;
            Column.DefaultCellStyle = cellStyle;
            Column.AutoSizeMode = AutoSizeColumnMode;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.HeaderText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            dgv.Columns.Add(Column);
        }

        /// <summary>
        /// DataGridView add TextBox column, set the AutoSizeMode
        /// </summary>
        /// <param name="ColumnName">column name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="Width">The width of the column container control</param>
        /// <param name="Alignment">The contents alignment</param>
        /// <param name="Frozen">d column is frozen into place when scrolling</param>
        public static void AddTextBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, bool Frozen, DataGridViewAutoSizeColumnMode AutoSizeColumnMode, DataGridViewContentAlignment Alignment)
        {
            DataGridViewTextBoxColumn Column = new DataGridViewTextBoxColumn();
            Column.Name = ColumnName;
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = Alignment;
            Column.DefaultCellStyle = cellStyle;
            // Freezing a column also freezes every column displayed to its left, so frozen columns
            // always form one block at the left edge.
            Column.Frozen = Frozen;
            Column.AutoSizeMode = AutoSizeColumnMode;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.HeaderText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;

            Column.ReadOnly = false;//It is set to false or can not edit data.

            dgv.Columns.Add(Column);
        }

        /// <summary>
        /// DataGridView add ComboBox column
        /// </summary>
        /// <param name="ColumnName">Column Name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="dt">Entry source</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="DisplayMember">Presentation table mapping column name</param>
        /// <param name="ValueMember">Hidden values, dt to register the corresponding column in the table</param>
        /// <param name="Width">The width of the column container control</param>
        /// <param name="Visible">Whether the hiding column is not true</param>
        public static void AddComboBoxColumn(string ColumnName, DataGridView dgv, DataTable dt, string HeaderText, string DataPropertyName, string DisplayMember, string ValueMember, int Width, bool Visible)
        {
            // The list is dt itself, read through the DisplayMember and ValueMember set below.
            DataGridViewComboBoxColumn Column = new DataGridViewComboBoxColumn();
            Column.Name = ColumnName;
            Column.DataSource = dt;

            Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.HeaderText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;

            Column.ValueMember = ValueMember;
            Column.DisplayMember = DisplayMember;

            dgv.Columns.Add(Column);
        }


        /// <summary>
        /// DataGridView add CheckBox column
        /// </summary>
        /// <param name="ColumnName">column name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="Width">The width of the column container control</param>
        public static void AddCheckBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible, bool Frozen)
        {
            // Unlike the overload below, this one fills spare width and can freeze the column.
            DataGridViewCheckBoxColumn Column = new DataGridViewCheckBoxColumn();
            Column.Name = ColumnName;
            Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.HeaderText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            Column.Frozen = Frozen;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            dgv.Columns.Add(Column);
        }


        /// <summary>
        /// DataGridView add CheckBox column
        /// </summary>
        /// <param name="ColumnName">column name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="Width">The width of the column container control</param>
        public static void AddCheckBoxColumn(string ColumnName, DataGridView dgv, string HeaderText, string DataPropertyName, int Width, bool Visible)
        {
            DataGridViewCheckBoxColumn Column = new DataGridViewCheckBoxColumn();
            Column.Name = ColumnName;
            // None keeps the column at exactly Width pixels.
            Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.HeaderText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            dgv.Columns.Add(Column);
        }

        public static void AddButtonColumn(string ColumnName, DataGridView dgv, string DataPropertyName, string HeaderText, string LableText, int Width, bool Visible)
        {
            DataGridViewButtonColumn Column = new DataGridViewButtonColumn();

            Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;


            // Every button shows the column's Text (LableText) instead of the bound cell value.
            Column.UseColumnTextForButtonValue = true;
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            Column.DefaultCellStyle = cellStyle;

            Column.Name = ColumnName;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            Column.Text = LableText;
            dgv.Columns.Add(Column);
        }

        /// <summary>
        /// DataGridView Sample
        /// </summary>
        /// <param name="ColumnName">column name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="objImage">Picture files</param>
        /// <param name="Width">The width of the column container control</param>
        public static void AddImageColumn(string ColumnName,
                                               DataGridView dgv,
                                               string DataPropertyName,
                                               string HeaderText,
                                               Image objImage,
                                               int Width,
                                               bool Visible
                                               )
        {
            DataGridViewImageColumn Column = new DataGridViewImageColumn();
            Column.Name = ColumnName;
            Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            // Shown in cells whose value is not set.
            Column.Image = objImage;
            dgv.Columns.Add(Column);
        }

        /// <summary>
        /// DataGridView Sample
        /// </summary>
        /// <param name="ColumnName">column name</param>
        /// <param name="dgv">DataGridView object name</param>
        /// <param name="DataPropertyName">Labeled property name</param>
        /// <param name="HeaderText">Display column header caption</param>
        /// <param name="objImage">Picture files</param>
        /// <param name="Width">The width of the column container control</param>
        /// <param name="Frozen">d column is frozen into place when scrolling</param>
        public static void AddImageColumn(string ColumnName,
                                               DataGridView dgv,
                                               string DataPropertyName,
                                               string HeaderText, Image objImage,
                                               int Width,
                                               bool Visible,
                                               bool Frozen
                                               )
        {
            DataGridViewImageColumn Column = new DataGridViewImageColumn();
            Column.Name = ColumnName;
            Column.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column.HeaderCell.ToolTipText = HeaderText;
            Column.DataPropertyName = DataPropertyName;
            Column.Width = Width;
            Column.Visible = Visible;
            // Freezing also freezes every column displayed to its left.
            Column.Frozen = Frozen;
            Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            Column.Image = objImage;
            dgv.Columns.Add(Column);
        }

        /// <summary>
        ///  Bind ToolStripComboBox
        /// </summary>
        /// <param name="comboBox">ComboBox name</param>
        /// <param name="dt">Entry source</param>
        /// <param name="DisplayMember">ComboBox中Display the corresponding column name in a dt</param>
        /// <param name="ValueMember">ComboBox中隐藏值为dt中注册的相应列名</param>
        /// <param name="InitKeyValue">Initial presentation content</param>
        public static void BindToolStripCombox(ToolStripComboBox comboBox, DataTable dt, string DisplayMember, string ValueMember, string InitKeyValue)
        {
            // When dt is empty, nothing is added to the list, but the style settings below still
            // apply. A non-empty InitKeyValue inserts a placeholder row at index 0 of the caller's
            // own table. The table keeps that row after this call, and binding the same table
            // again adds another. Only DisplayMember is filled in that row; its other columns keep
            // their defaults. InitKeyValue must not be null.
            if (dt.Rows.Count > 0)
            {
                if (InitKeyValue.Length > 0)
                {
                    DataRow dr = dt.NewRow();
                    dr[DisplayMember] = InitKeyValue;
                    dt.Rows.InsertAt(dr, 0);
                }
                // The items are the display values themselves, so reading the selection gives back
                // text, not a row.
                foreach (DataRow dr in dt.Rows)
                {
                    comboBox.Items.Add(dr[DisplayMember]);
                }
            }
            // Left unsorted so the placeholder stays first and is the entry selected below.
            comboBox.Sorted = false;             
            comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            // Drop-down height in pixels.
            comboBox.DropDownHeight = 600;
            // Selects the first entry only if one exists. A DBNull display value counts as
            // non-null here.
            if ((comboBox.Items.Count > 0) && (comboBox.Items[0] != null))
            {
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        ///  Bind ComboBox
        /// </summary>
        /// <param name="comboBox">ComboBox name</param>
        /// <param name="lst">Data source</param>
        /// <param name="DisplayMember">Mapped by ComboBox column name corresponding to the current data source lst</param>
        /// <param name="ValueMember">Hidden values for the current data source lst register in the corresponding column names in the</param>
        public static void BindCombox(ComboBox comboBox, System.Collections.Generic.List<ComboxItem> lst, string DisplayMember, string ValueMember)
        {
            // DisplayMember and ValueMember name properties of ComboxItem. A List raises no change
            // notifications, so items added to lst later do not refresh the box.
            comboBox.DataSource = lst;
            comboBox.DisplayMember = DisplayMember;
            comboBox.ValueMember = ValueMember;
        }

        /// <summary>
        ///  Bind ComboBox
        /// </summary>
        /// <param name="comboBox">ComboBox name</param>
        /// <param name="dt">Entry source</param>
        /// <param name="DisplayMember">ComboBox中Display the corresponding column name in a dt</param>
        /// <param name="ValueMember">ComboBox中隐藏值为dt中注册的相应列名</param>
        /// <param name="InitKeyValue">Initial presentation content</param>
        public static void BindCombox(ComboBox comboBox, DataTable dt, string DisplayMember, string ValueMember, string InitKeyValue)
        {
            // An empty table leaves the box untouched: no data source, no style, no selection. For
            // a non-empty table, the placeholder row is inserted into the caller's table with only
            // DisplayMember set.
            if (dt.Rows.Count > 0)
            {
                if (InitKeyValue.Length > 0)
                {
                    DataRow dr = dt.NewRow();
                    dr[DisplayMember] = InitKeyValue;
                    dt.Rows.InsertAt(dr, 0);
                }
                // Binding to DefaultView means any sort or filter already set on that view decides
                // the order, and a sort can move the placeholder away from index 0.
                comboBox.DataSource = dt.DefaultView;
                comboBox.DisplayMember = DisplayMember;
                comboBox.ValueMember = ValueMember;
                // Must stay false: a ComboBox with a DataSource cannot be sorted, and setting true
                // throws.
                comboBox.Sorted = false;                                  
                comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.DropDownHeight = 600;
                // Safe here because the table has at least one row.
                comboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        ///  Bind ComboBox
        /// </summary>
        /// <param name="comboBox">ComboBox控件名</param>
        /// <param name="dt">Entry source</param>
        /// <param name="DisplayMember">ComboBox中映射的列名与Current dt对应</param>
        /// <param name="ValueMember">ComboBox中隐藏值为dt中注册的相应列名</param>
        public static void BindCombox(ComboBox comboBox, DataTable dt, string DisplayMember, string ValueMember)
        {
            // Binding a DataTable binds its DefaultView, so any sort or filter on that view
            // applies.
            comboBox.DataSource = dt;
            comboBox.DisplayMember = DisplayMember;
            comboBox.ValueMember = ValueMember;
            comboBox.Sorted = false;            
            comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
            comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            comboBox.DropDownHeight = 600;
            // Guarded because setting SelectedIndex to 0 on an empty list throws.
            if (dt.Rows.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }


        /// <summary>
        /// Binding combo Box cart
        /// </summary>
        /// <param name="comboBox">command box name</param>
        /// <param name="dt">Data source</param>
        /// <param name="DisplayMember">The corresponding column name in the button corresponding to the current dt is mapped</param>
        /// <param name="ValueMember">Hidden values for the current dt register in the corresponding column names</param>
        public static void BindCombox_items(ComboBox comboBox, DataTable dt, string DisplayMember, string ValueMember, string InitKeyValue)
        {
            // Fills the ComboBox with display strings rather than bound rows. An empty table
            // leaves the box untouched. A non-empty InitKeyValue adds the placeholder row to the
            // caller's table, as in the other overloads.
            if (dt.Rows.Count > 0)
            {
                if (InitKeyValue.Length > 0)
                {
                    DataRow dr = dt.NewRow();
                    dr[DisplayMember] = InitKeyValue;
                    dt.Rows.InsertAt(dr, 0);
                }

                foreach (DataRow dr in dt.Rows)
                {
                    comboBox.Items.Add(dr[DisplayMember]);
                }


                comboBox.Sorted = false;
                comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
                comboBox.DropDownHeight = 600;
                if ((comboBox.Items.Count > 0) && (comboBox.Items[0] != null))
                {
                    comboBox.SelectedIndex = 0;
                }
                
            }
        }

        /// <summary>
        /// Get ComboBox in ValueMember
        /// </summary>
        /// <param name="comboBox">ComboBox combobox name</param>
        public static string GetComboxValue(ComboBox comboBox)
        {
            // Needs a selection: with none, SelectedValue is null and ToString throws. A
            // placeholder row's value is DBNull, which turns into an empty string.
            return comboBox.SelectedValue.ToString();
        }

        /// <summary>
        /// Set a window control collection
        /// </summary>
        /// <param name="frm">Form name</param>
        /// <param name="control">control name</param>
        public static void SetControl_Form(Form frm, Control control)
        {
            // A control has only one parent, so adding it here removes it from any container it
            // was in.
            frm.Controls.Add(control);
        }

        /// <summary>
        /// 设置GroupBox中控件集合
        /// </summary>
        /// <param name="groupBox">GroupBox name</param>
        /// <param name="control">control name</param>
        public static void SetControl_GroupBox(GroupBox groupBox, Control control)
        {
            groupBox.Controls.Add(control);
        }
        /// <summary>
        /// 设置Panel中控件集合
        /// </summary>
        /// <param name="panel">Panel name</param>
        /// <param name="control">control name</param>
        public static void SetControl_Panel(Panel panel, Control control)
        {
            panel.Controls.Add(control);
        }

        /// <summary>
        /// setting Panel
        /// </summary>
        /// <param name="panelName">Panel name</param>
        /// <param name="control">控件集合</param>
        /// <param name="PanelLength">Panel length</param>
        /// <param name="PanelHight">Panel width</param>
        /// <param name="x">Xposition</param>
        /// <param name="y">Yposition</param>
        /// <returns></returns>
        public static Panel SetControl_Panel(string PanelName, Control control, int PanelLength, int PanelHight, int x, int y)
        {
            Panel panel = new Panel();
            panel.Name = PanelName;
            panel.Size = new System.Drawing.Size(PanelLength, PanelHight);
            // x sets left and right padding and y sets top and bottom padding. The panel's
            // Location is not set.
            panel.Padding = new Padding(x, y, x, y);
            // The control moves into the new panel, leaving any earlier parent.
            panel.Controls.Add(control);
            return panel;
        }

        /// <summary>
        /// setting Panel
        /// </summary>
        /// <param name="panelName">Panel name</param>
        /// <param name="control">控件集合</param>
        /// <param name="PanelLength">Panel length</param>
        /// <param name="PanelHight">Panel width</param>
        /// <param name="x">Xposition</param>
        /// <param name="y">Yposition</param>
        /// <returns></returns>
        public static Panel SetControl_Panel(string PanelName, Label label, Control control, int PanelLength, int PanelHight, int x, int y)
        {
            Panel panel = new Panel();
            panel.Name = PanelName;
            panel.Size = new System.Drawing.Size(PanelLength, PanelHight);
            panel.Padding = new Padding(x, y, x, y);
            // Added first, so the control sits in front of the label where the two overlap.
            panel.Controls.Add(control);
            panel.Controls.Add(label);
            return panel;
        }

        /// <summary>
        /// Set up Label control 
        /// </summary>
        /// <param name="labelName">Control name</param>
        /// <param name="labelText">Display content</param>
        /// <param name="toolTip">Control Tips</param>
        /// <param name="alignment">Relative to the client area content alignment Label</param>
        /// <param name="color">Control font color</param>
        /// <param name="width">Control width</param>
        /// <param name="height">Control height</param>
        /// <param name="x">No Xposition</param>
        /// <param name="y">No Yposition</param>
        /// <returns></returns>
        public static System.Windows.Forms.Label SetControl_Label(string labelName, string labelText, ToolTip toolTip, System.Drawing.ContentAlignment alignment, Color color, int width, int height, int x, int y)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Name = labelName;
            label.Text = labelText;
            label.BackColor = ColorTranslator.FromHtml("#C0EAFF");
            label.BorderStyle = BorderStyle.None;
            // Without a ToolTip the label gets no hover text. With one, the hover text repeats the
            // label text, which helps when the width cuts it off.
            if (toolTip != null)
            {
                toolTip.SetToolTip(label, labelText);
            }
            label.TextAlign = alignment;
            label.ForeColor = color;
            label.Size = new System.Drawing.Size(width, height);
            // Padding, not position: x pads left and right, y pads top and bottom.
            label.Padding = new Padding(x, y, x, y);
            return label;

        }

        public static System.Windows.Forms.Label SetControl_Label(string labelName, string labelText)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Name = labelName;
            label.Text = labelText;
            label.BackColor = ColorTranslator.FromHtml("#C0EAFF");
            label.BorderStyle = BorderStyle.None;
            return label;

        }

        /// <summary>
        /// The parameter hides the static ControlColor field, so the label takes the colour passed
        /// in.
        /// </summary>
        public static System.Windows.Forms.Label SetControl_Label(string labelName, string labelText, Color ControlColor)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Name = labelName;
            label.Text = labelText;
            label.BackColor = ControlColor;
            label.BorderStyle = BorderStyle.None;
            return label;

        }

        public static ComboBox SetControl_ComboBox(string comboBoxName, string comboBoxItems, string comboBoxText, int x, int y)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.Name = comboBoxName;

            // The items come from a comma-separated string with no trimming, so "A, B" gives "A"
            // and " B". An empty string still splits into one empty item, so the check below is
            // always true and the list gets one blank entry.
            string[] comboBoxItemsArray = comboBoxItems.Split(",".ToCharArray());
            if (comboBoxItemsArray.Length > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("value", typeof(string)));
                dt.Columns.Add(new DataColumn("text", typeof(string)));
                foreach (string str in comboBoxItemsArray)
                {
                    DataRow row = dt.NewRow();
                    row["value"] = str;
                    row["text"] = str;
                    dt.Rows.Add(row);
                }

                // A DataTable binds through its DefaultView, so this sort shows the items ordered
                // by their text.
                dt.DefaultView.Sort = "text";
                // Bound now, not when first shown, so the text set below stays selected.
                comboBox.BindingContext = new BindingContext();
                comboBox.DataSource = dt;
                comboBox.DisplayMember = "Text";
                comboBox.ValueMember = "Value";

                // Autocomplete suggests items while the user types. DropDown style also accepts
                // text that is not in the list.
                comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            }
            comboBox.Text = comboBoxText;
            return comboBox;

        }

         public static ComboBox SetControl_ComboBox(string comboBoxName, string comboBoxItems, string comboBoxText, EventHandler eventHandler,int widthSize)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.Name = comboBoxName;

            string[] comboBoxItemsArray = comboBoxItems.Split(",".ToCharArray());
            if (comboBoxItemsArray.Length > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("value", typeof(string)));
                dt.Columns.Add(new DataColumn("text", typeof(string)));
                foreach (string str in comboBoxItemsArray)
                {
                    DataRow row = dt.NewRow();
                    row["value"] = str;
                    row["text"] = str;
                    dt.Rows.Add(row);
                }

                // Unlike the other overloads, this list keeps input order and has no autocomplete.
                // Bound now, as in the first overload.
                comboBox.BindingContext = new BindingContext();
                comboBox.DataSource = dt;
                comboBox.DisplayMember = "Text";
                comboBox.ValueMember = "Value";
            }
            comboBox.Text = comboBoxText;
            // Subscribed after the data source and text are set, so those assignments in this
            // method do not run the handler.
            comboBox.SelectedIndexChanged += eventHandler;
            comboBox.Width = widthSize;

            // Up to 30 rows show before the list scrolls. The setter accepts only 1 to 100.
            comboBox.MaxDropDownItems = 30;
            return comboBox;

        }


        public static ComboBox SetControl_ComboBox(string comboBoxName, string comboBoxItems, string comboBoxText)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.Name = comboBoxName;

            string[] comboBoxItemsArray = comboBoxItems.Split(",".ToCharArray());
            if (comboBoxItemsArray.Length > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("value", typeof(string)));
                dt.Columns.Add(new DataColumn("text", typeof(string)));
                foreach (string str in comboBoxItemsArray)
                {
                    DataRow row = dt.NewRow();
                    row["value"] = str;
                    row["text"] = str;
                    dt.Rows.Add(row);
                }

                // Same alphabetical ordering as the first overload.
                dt.DefaultView.Sort = "text";
                // Bound now, as in the first overload.
                comboBox.BindingContext = new BindingContext();
                comboBox.DataSource = dt;
                comboBox.DisplayMember = "Text";
                comboBox.ValueMember = "Value";

                comboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                comboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            }
            comboBox.Text = comboBoxText;
            return comboBox;

        }

        /// <summary>
        /// CheckBoxComboBox
        /// </summary>
        /// <param name="comboBoxName"></param>
        /// <param name="comboBoxItems"></param>
        /// <param name="comboBoxText"></param>
        /// <param name="inputlen"></param>
        /// <returns></returns>
        public static CheckBoxComboBox SetControl_CheckBoxComboBox(string comboBoxName, string comboBoxItems, string comboBoxText, int inputlen)
        {
            CheckBoxComboBox comboBox = new CheckBoxComboBox();
            comboBox.Name = comboBoxName;

            comboBox.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            comboBox.ForeColor = ColorTranslator.FromHtml("#333333");

            // Location and size are fixed values. Set them after this returns to place the box
            // elsewhere.
            comboBox.Location = new System.Drawing.Point(63, 18);
            comboBox.Size = new System.Drawing.Size(141, 20);
            comboBox.EditorWidth = inputlen;
            comboBox.DropDownHeight = 500;

            // Same splitting rule as the combo boxes above.
            comboBox.Items.AddRange(comboBoxItems.Split(",".ToCharArray()));
            comboBox.Text = comboBoxText;
            return comboBox;
        }


        /// <summary>
        /// Set up CheckBox control
        /// </summary>
        /// <param name="checkBoxName">Control name</param>
        /// <param name="checkBoxText">Display content</param>
        /// <param name="checkEnable">d selected</param>
        /// <returns></returns>
        public static CheckBox SetControl_CheckBox(string checkBoxName, string checkBoxText, bool checkEnable)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Name = checkBoxName;
            checkBox.Text = checkBoxText;
            checkBox.Checked = checkEnable;
            return checkBox;
        }

        /// <summary>
        /// Set up DateTimePicker control 
        /// </summary>
        /// <param name="dateTimePickerName">Control name</param>
        /// <param name="CustomFormat">Date control format</param>
        /// <param name="dateTimePickerText">Display content</param>
        /// <returns></returns>
        public static DateTimePicker SetControl_DateTimePicker(string dateTimePickerName, string CustomFormat, string dateTimePickerText)
        {
            DateTimePicker dateTimePicker = new DateTimePicker();
            dateTimePicker.Name = dateTimePickerName;
            // CustomFormat is used only when Format is Custom, so the two lines belong together.
            dateTimePicker.Format = DateTimePickerFormat.Custom;
            dateTimePicker.CustomFormat = CustomFormat;
            dateTimePicker.Text = dateTimePickerText;
            return dateTimePicker;
        }

        /// <summary>
        /// Set up Label control 
        /// </summary>
        /// <param name="labelName">Control name</param>
        /// <param name="labelText">Display content</param>
        /// <param name="alignment">Relative to the client area content alignment Label</param>
        /// <param name="color">Control font color</param>
        /// <param name="width">Control width</param>
        /// <param name="height">Control height</param>
        /// <param name="x">No Xposition</param>
        /// <param name="y">No Yposition</param>
        /// <returns></returns>
        public static System.Windows.Forms.Label SetControl_Label(string labelName, string labelText, System.Drawing.ContentAlignment alignment, Color color, int width, int height, int x, int y)
        {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Name = labelName;
            label.Text = labelText;
            label.BackColor = ColorTranslator.FromHtml("#C0EAFF");
            label.BorderStyle = BorderStyle.None;
            label.TextAlign = alignment;
            label.ForeColor = color;
            label.Size = new System.Drawing.Size(width, height);
            label.Padding = new Padding(x, y, x, y);
            return label;
        }

        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText, int textBoxLength, int txtMaxLength)
        {
            TextBox txt = new TextBox();
            txt.Name = textBoxName;
            // Input method editors are turned off, so text that needs IME composition cannot be
            // entered here.
            txt.ImeMode = ImeMode.Disable;

            txt.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            txt.ForeColor = ColorTranslator.FromHtml("#34A8CA");

            txt.BorderStyle = BorderStyle.Fixed3D;
            // A negative MaxLength throws.
            txt.MaxLength = txtMaxLength;
            // A single-line box sizes its height to the font, so the 30 only takes effect once
            // Multiline is on.
            txt.Size = new System.Drawing.Size(textBoxLength, 30);
            txt.Text = textBoxText;
            return txt;
        }

        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText, int textBoxLength, int txtMaxLength, EventHandler eventHandlerLeaver)
        {
            TextBox txt = new TextBox();
            txt.Name = textBoxName;
            txt.ImeMode = ImeMode.Disable;

            txt.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            txt.ForeColor = ColorTranslator.FromHtml("#34A8CA");

            txt.BorderStyle = BorderStyle.Fixed3D;
            txt.MaxLength = txtMaxLength;
            txt.Size = new System.Drawing.Size(textBoxLength, 30);
            txt.Text = textBoxText;
            // The handler runs each time focus leaves the box.
            txt.Leave += eventHandlerLeaver;
            return txt;
        }
        /// <summary>
        ///  Set up TextBox control
        /// </summary>
        /// <param name="textBoxName">Control name</param>
        /// <param name="textBoxText">Display content</param>
        /// <param name="textBoxLength">input length</param>
        /// <param name="textBoxHeight">input height</param>
        /// <param name="textBox_MaxLength">maximum text length</param>
        /// <returns></returns>
        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText, int textBoxLength, int textBoxHeight, int textBox_MaxLength)
        {
            TextBox txt = new TextBox();
            txt.Name = textBoxName;
            txt.ImeMode = ImeMode.Disable;

            txt.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            txt.ForeColor = ColorTranslator.FromHtml("#34A8CA");

            txt.BorderStyle = BorderStyle.Fixed3D;
            txt.MaxLength = textBox_MaxLength;
            // textBoxHeight only takes effect on a multiline box; a single-line box follows the
            // font height.
            txt.Size = new System.Drawing.Size(textBoxLength, textBoxHeight);
            txt.Text = textBoxText;
            return txt;
        }

        /// <summary>
        ///  Set up TextBox control
        /// </summary>
        /// <param name="textBoxName">Control name</param>
        /// <param name="textBoxText">Display content</param>
        /// <param name="textBoxLength">input length</param>
        /// <returns></returns>
        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText, int textBoxLength)
        {
            TextBox txt = new TextBox();
            txt.Name = textBoxName;
            txt.ImeMode = ImeMode.Disable;

            txt.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            txt.ForeColor = ColorTranslator.FromHtml("#34A8CA");

            txt.BorderStyle = BorderStyle.Fixed3D;
            // MaxLength is not set here, so the box keeps the default limit.
            txt.Size = new System.Drawing.Size(textBoxLength, 30);
            txt.Text = textBoxText;
            return txt;
        }

        /// <summary>
        /// Set up TextBox control
        /// </summary>
        /// <param name="textBoxName">Control name</param>
        /// <param name="textBoxText">Display content</param>
        /// <param name="textBoxLength">input length</param>
        /// <param name="txtMaxLength">maximum text length</param>
        /// <param name="x">X Axis</param>
        /// <param name="y">Y Axis</param>
        /// <returns></returns>
        public static TextBox SetControl_TextBox(string textBoxName, string textBoxText, int textBoxLength, int txtMaxLength, int x, int y)
        {
            TextBox txt = new TextBox();
            txt.Name = textBoxName;
            txt.ImeMode = ImeMode.Disable;

            txt.BackColor = ColorTranslator.FromHtml("#FFFFFF");
            txt.ForeColor = ColorTranslator.FromHtml("#34A8CA");

            txt.BorderStyle = BorderStyle.Fixed3D;
            txt.Size = new System.Drawing.Size(textBoxLength, 30);
            txt.Text = textBoxText;
            txt.MaxLength = txtMaxLength;
            // Padding, not position: x pads left and right, y pads top and bottom.
            txt.Padding = new Padding(x, y, x, y);
            return txt;
        }
        /// <summary>
        /// Set up CheckBox control
        /// </summary>
        /// <param name="checkBoxName">Control name</param>
        /// <param name="checkBoxText">Display content</param>
        /// <param name="checkEnable">d selected</param>
        /// <param name="x">X Axis</param>
        /// <param name="y">Y Axis</param>
        /// <returns></returns>
        public static CheckBox SetControl_CheckBox(string checkBoxName, string checkBoxText, bool checkEnable, int x, int y)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Name = checkBoxName;
            checkBox.Text = checkBoxText;
            checkBox.Checked = checkEnable;
            checkBox.Padding = new Padding(x, y, x, y);
            return checkBox;
        }


        /// <summary>
        /// Set up RadioButton control
        /// </summary>
        /// <param name="radioButtonName">Control name</param>
        /// <param name="radioButtonText">Display content</param>
        /// <param name="checkEnable">d selected</param>
        /// <param name="x">X Axis</param>
        /// <param name="y">Y Axis</param>
        /// <returns></returns>
        public static RadioButton SetControl_RadioButton(string radioButtonName, string radioButtonText, bool checkEnable, int x, int y)
        {
            RadioButton radioButton = new RadioButton();
            radioButton.Name = radioButtonName;
            radioButton.Text = radioButtonText;
            radioButton.Checked = checkEnable;
            radioButton.Padding = new Padding(x, y, x, y);
            return radioButton;
        }


        public static CheckedListBox SetControl_CheckedListBox(string checkedListBoxName, string checkedListBoxItems, string checkedListBoxItemsValue, int width, int height, int x, int y)
        {
            CheckedListBox checkedListBox = new CheckedListBox();
            checkedListBox.Name = checkedListBoxName;
            // DisplayMember points at "value" and ValueMember at "text". Both columns hold the
            // same string, so either shows the same.
            checkedListBox.DisplayMember = "value";
            checkedListBox.ValueMember = "text";

            // Same splitting rule as the combo boxes: an empty list string gives one blank item.
            string[] checkedListBoxItemsArray = checkedListBoxItems.Split(",".ToCharArray());
            if (checkedListBoxItemsArray.Length > 0)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add(new DataColumn("value", typeof(string)));
                dt.Columns.Add(new DataColumn("text", typeof(string)));
                foreach (string str in checkedListBoxItemsArray)
                {
                    DataRow row = dt.NewRow();
                    row["value"] = str;
                    row["text"] = str;
                    dt.Rows.Add(row);
                }
                // The box has no parent yet, so it needs its own binding context to list dt's rows.
                checkedListBox.BindingContext = new BindingContext();
                checkedListBox.DataSource = dt;

                // Only the first comma-separated entry is used, read as a zero-based item index,
                // so "2,5" checks only the third item. Null or empty checks nothing. A non-number
                // or an out-of-range index throws.
                string[] checkedListBoxItemsValueArray = (checkedListBoxItemsValue ?? "").Split(",".ToCharArray());
                if (checkedListBoxItemsValueArray.Length > 0 && checkedListBoxItemsValueArray[0].Length > 0)
                {
                    checkedListBox.SetItemChecked(Convert.ToInt32(checkedListBoxItemsValueArray[0]), true);
                }
            }
            // Padding, not position.
            checkedListBox.Padding = new Padding(x, y, x, y);
            checkedListBox.Size = new System.Drawing.Size(width, height);
            return checkedListBox;
        }

        /// <summary>
        /// The number of pages
        /// </summary>
        /// <param name="dtcount">Total count</param>
        /// <param name="allPages">Total Page</param>
        /// <returns>"Total" + allPages + "页"</returns>
        public static string getPageContent(Int32 dtcount, out double allPages)
        {
            // Converting to double keeps the fraction for Ceiling. Integer division would cut 2.25
            // to 2 first. Example: 45 records with pageSize 20 gives 45 / 20 = 2.25, rounded up
            // to 3 pages, text "Total3页". Zero records gives 0 pages.
            double dtNum = Convert.ToDouble(dtcount);

            allPages = Math.Ceiling(dtNum / pageSize);

            return "Total" + allPages + "页";
        }
    }
}
