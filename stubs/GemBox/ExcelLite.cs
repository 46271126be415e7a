// Stand-in for GemBox.ExcelLite (outside spreadsheet library): reads and writes .xls through NPOI.
// Only what CFService calls: load/save a workbook, its sheets, their rows and cells.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GemBox.ExcelLite
{
    public class ExcelFile
    {
        private HSSFWorkbook book = new HSSFWorkbook();

        public ExcelWorksheetCollection Worksheets
        {
            get { return new ExcelWorksheetCollection(book); }
        }

        public void LoadXls(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                book = new HSSFWorkbook(fs);
            }
        }

        public void SaveXls(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
        }
    }

    public class ExcelWorksheetCollection
    {
        private readonly HSSFWorkbook book;

        internal ExcelWorksheetCollection(HSSFWorkbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.NumberOfSheets; }
        }

        public ExcelWorksheet this[int index]
        {
            get { return new ExcelWorksheet(book.GetSheetAt(index)); }
        }

        public ExcelWorksheet Add(string name)
        {
            return new ExcelWorksheet(book.CreateSheet(name));
        }
    }

    public class ExcelWorksheet
    {
        private readonly ISheet sheet;

        internal ExcelWorksheet(ISheet sheet)
        {
            this.sheet = sheet;
        }

        public string Name
        {
            get { return sheet.SheetName; }
        }

        /// <summary>Rows up to the last used one.</summary>
        public int RowCount
        {
            get { return sheet.PhysicalNumberOfRows == 0 ? 0 : sheet.LastRowNum + 1; }
        }

        public int CalculateMaxUsedColumns()
        {
            int max = 0;
            for (int i = 0; i < RowCount; i++)
            {
                IRow row = sheet.GetRow(i);
                if (row != null && row.LastCellNum > max) max = row.LastCellNum;
            }
            return max;
        }

        public ExcelCell GetCell(int row, int column)
        {
            return new ExcelCell(sheet, row, column);
        }
    }

    public class ExcelCell
    {
        private readonly ISheet sheet;
        private readonly int row;
        private readonly int column;

        internal ExcelCell(ISheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        /// <summary>Text, number or date of the cell (null when empty); numbers are written as numbers, the rest as text.</summary>
        public object Value
        {
            get
            {
                IRow r = sheet.GetRow(row);
                ICell c = r == null ? null : r.GetCell(column);
                if (c == null) return null;
                CellType type = c.CellType == CellType.Formula ? c.CachedFormulaResultType : c.CellType;
                switch (type)
                {
                    case CellType.Numeric:
                        if (DateUtil.IsCellDateFormatted(c)) return c.DateCellValue;
                        return c.NumericCellValue;
                    case CellType.Boolean:
                        return c.BooleanCellValue;
                    case CellType.Blank:
                        return null;
                    default:
                        return c.StringCellValue;
                }
            }
            set
            {
                IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
                ICell c = r.GetCell(column) ?? r.CreateCell(column);
                if (value is double || value is int || value is long || value is decimal || value is float)
                {
                    c.SetCellValue(System.Convert.ToDouble(value));
                }
                else
                {
                    // Here a DateTime or bool goes into the cell as its text, and null or DBNull
                    // as an empty text cell, while GemBox keeps a DateTime or bool value in the
                    // cell with its own type.
                    c.SetCellValue(value == null || value is System.DBNull ? "" : value.ToString());
                }
            }
        }
    }
}
