// Stand-in for ZHKCommons (outside common library): the small helpers the sale screens call.
using System;
using System.Windows.Forms;

namespace ZHKCommons
{
    /// <summary>Last query texts kept for other screens (print, pay).</summary>
    public static class StringClass
    {
        public static string StrBar1 = "";
        public static string KPGG = "";
    }

    /// <summary>Toggle flags of the column-setting buttons.</summary>
    public static class ColumnFlags
    {
        public static string SaleGridFlag = "";
        public static string SaleGridFlag2 = "";
    }

    public static class DateTimeOperate
    {
        /// <summary>Difference end - start in the unit named by interval ("D" days, "H" hours, "M" months, "Y" years).</summary>
        public static long DateDiff(string interval, DateTime start, DateTime end)
        {
            switch (interval.ToUpper())
            {
                case "Y": return end.Year - start.Year;
                case "M": return (end.Year - start.Year) * 12 + end.Month - start.Month;
                case "H": return (long)(end - start).TotalHours;
                default: return (long)(end.Date - start.Date).TotalDays;
            }
        }
    }

    /// <summary>Lets the user tick which columns of a grid are shown.</summary>
    public static class ColumnSetting
    {
        public static void ShowColumns(DataGridView grid)
        {
            using (Form form = new Form())
            {
                CheckedListBox list = new CheckedListBox();
                list.Dock = DockStyle.Fill;
                list.CheckOnClick = true;
                foreach (DataGridViewColumn column in grid.Columns)
                {
                    list.Items.Add(column.HeaderText, column.Visible);
                }
                list.ItemCheck += delegate(object sender, ItemCheckEventArgs e)
                {
                    grid.Columns[e.Index].Visible = e.NewValue == CheckState.Checked;
                };
                form.Text = "列设置";
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.Add(list);
                form.ShowDialog();
            }
        }
    }
}
