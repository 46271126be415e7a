// Stand-in for CSharpWin (outside UI helper library): conversions, binders and message boxes the screens call.
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CSharpWin
{
    public static class ZFunc
    {
        public static int ToInt(string text)
        {
            int value;
            return int.TryParse(text, out value) ? value : 0;
        }

        public static int ToIntValue(object value, bool throwOnError)
        {
            int result;
            if (int.TryParse(Convert.ToString(value), out result) || !throwOnError) return result;
            throw new FormatException(Convert.ToString(value));
        }

        public static bool IsNotEmpty(string text)
        {
            return !string.IsNullOrEmpty(text) && text.Trim().Length > 0;
        }

        public static string ToTrimString(object value, bool nullAsNull)
        {
            return value == null ? (nullAsNull ? null : "") : value.ToString().Trim();
        }

        public static string TrimEndChar(string text, string end)
        {
            return text.EndsWith(end) ? text.Substring(0, text.Length - end.Length) : text;
        }

        public static string[] Split(string text, string separator)
        {
            return (text ?? "").Split(new string[] { separator }, StringSplitOptions.None);
        }
    }

    public static class ZConvert
    {
        public static int ToInt(object value, int defaultValue, bool throwOnError)
        {
            int result;
            if (value != null && int.TryParse(value.ToString(), out result)) return result;
            if (throwOnError) throw new FormatException(Convert.ToString(value));
            return defaultValue;
        }

        public static bool ToBool(object value, bool defaultValue)
        {
            bool result;
            return value != null && bool.TryParse(value.ToString(), out result) ? result : defaultValue;
        }
    }

    public static class ZEncoding
    {
        public static double ToDouble(string text)
        {
            double value;
            return double.TryParse(text, out value) ? value : 0;
        }
    }

    public static class MessageBoxEx
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text, "提示");
        }
    }

    public static class Util
    {
        public static void ShowError(string text)
        {
            MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>Writes a value of appSettings in the program's config file.</summary>
    public static class ConfigurationFileHelper
    {
        public static void WriteConfig(string key, string value)
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            if (config.AppSettings.Settings[key] == null)
                config.AppSettings.Settings.Add(key, value);
            else
                config.AppSettings.Settings[key].Value = value;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }

    public static class DateHelper
    {
        public static void InitCombo(ComboBox combo)
        {
            combo.DataSource = null;
            combo.Items.Clear();
        }

        public static int GetQuarterIndex(int month)
        {
            return (month - 1) / 3;
        }

        public static string GetNowText()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm");
        }
    }

    public static class DataBinder
    {
        public static void Bind(ComboBox combo, string[] items)
        {
            combo.Items.Clear();
            combo.Items.AddRange(items ?? new string[0]);
            if (combo.Items.Count > 0) combo.SelectedIndex = 0;
        }

        /// <summary>Binds the rows to the grid, each row's Tag the value of the first column.</summary>
        public static void Bind(ref DataGridView grid, DataTable data)
        {
            GridBinder.Bind(grid, data, 0);
        }
    }

    public static class GridBinder
    {
        /// <summary>Binds the rows to the grid, each row's Tag the value of column keyColumn.</summary>
        public static void Bind(DataGridView grid, DataTable data, int keyColumn)
        {
            grid.DataSource = data;
            if (data == null) return;
            for (int i = 0; i < grid.Rows.Count && i < data.Rows.Count; i++)
            {
                grid.Rows[i].Tag = data.Rows[i][keyColumn];
            }
        }

        public static void DrawRowNumber(int rowIndex, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rect = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, 36, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (rowIndex + 1).ToString(), SystemFonts.DefaultFont, rect, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
    }

    public static class DateSelector
    {
        /// <summary>Hides the date picker box once a date is chosen.</summary>
        public static void ReferDate(Control box)
        {
            box.Visible = false;
        }
    }
}
