// Stands in for Microsoft Excel, which can't run here, and for its interop assembly, which is not
// served: plain managed classes with the names and shapes of Excel's interop API, holding only the
// members that DataSpreadsheet calls. Cells live in memory, 1-based; SaveAs writes the workbook
// as plain text, and Workbooks.Open reads that form back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }
        public Workbooks Workbooks { get; private set; }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        /// <summary>
        /// The cell that Range.Select last selected.
        /// </summary>
        public Range ActiveCell { get; internal set; }
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        internal bool RaiseWorkbookBeforeClose(Workbook workbook)
        {
            bool boolCancel = false;
            if (WorkbookBeforeClose != null)
                WorkbookBeforeClose(workbook, ref boolCancel);
            return boolCancel;
        }
        /// <summary>
        /// There is no Excel process to end: the workbooks still open are closed unsaved.
        /// </summary>
        public void Quit()
        {
            foreach (Workbook workbook in Workbooks.ToList())
                workbook.Close(false);
        }
    }

    public class Workbooks : List<Workbook>
    {
        private readonly Application excelApplication;
        internal Workbooks(Application application)
        {
            excelApplication = application;
        }
        /// <summary>
        /// A new workbook holds one empty worksheet, Sheet1.
        /// </summary>
        public Workbook Add(object Template = null)
        {
            Workbook workbook = new Workbook(excelApplication);
            workbook.Worksheets.Add("Sheet1");
            base.Add(workbook);
            return workbook;
        }
        /// <summary>
        /// Reads a workbook in the plain-text form that Workbook.SaveAs writes: its worksheets and
        /// their cells (charts are not read back).
        /// </summary>
        public Workbook Open(string Filename)
        {
            Workbook workbook = new Workbook(excelApplication);
            _Worksheet worksheet = null;
            foreach (string strLine in File.ReadAllLines(Filename))
            {
                string[] strFields = strLine.Split('\t');
                if (strFields[0] == Workbook.WORKSHEET_TAG)
                    worksheet = workbook.Worksheets.Add(strFields[1]);
                else if (strFields[0] == Workbook.CHART_TAG)
                    worksheet = null;
                else if (worksheet != null && int.TryParse(strFields[0], out int intRow))
                {
                    for (int intColumn = 1; intColumn < strFields.Length; intColumn++)
                        if (strFields[intColumn] != string.Empty)
                            worksheet.Cells[intRow, intColumn] = strFields[intColumn];
                }
            }
            base.Add(workbook);
            return workbook;
        }
    }

    public class Workbook
    {
        internal const string WORKSHEET_TAG = "Worksheet";
        internal const string CHART_TAG = "Chart";
        internal readonly Application excelApplication;
        internal Workbook(Application application)
        {
            excelApplication = application;
            Worksheets = new Sheets(this);
        }
        public Sheets Worksheets { get; private set; }
        /// <summary>
        /// Writes each worksheet's name, its used rows (the row number, then the cells from
        /// column 1, tab-separated), then each chart's series (name, XValues, Values) and axis
        /// scales.
        /// </summary>
        public void SaveAs(object Filename)
        {
            List<string> listLines = new List<string>();
            foreach (_Worksheet worksheet in Worksheets)
            {
                listLines.Add(WORKSHEET_TAG + "\t" + worksheet.Name);
                foreach (int intRow in worksheet.cells.Keys.Select(cell => cell.Item1).Distinct().OrderBy(row => row))
                {
                    int intLastColumn = worksheet.cells.Keys.Where(cell => cell.Item1 == intRow).Max(cell => cell.Item2);
                    IEnumerable<string> cellTexts = Enumerable.Range(1, intLastColumn).Select(column => worksheet.GetText(intRow, column));
                    listLines.Add(intRow + "\t" + string.Join("\t", cellTexts));
                }
                int intChart = 1;
                foreach (ChartObjectClass chartObject in worksheet.chartObjects)
                {
                    listLines.Add(CHART_TAG + "\t" + intChart++);
                    foreach (Series series in chartObject.Chart.seriesCollection)
                        listLines.Add("Series\t" + series.Name + "\t" + series.XValues + "\t" + series.Values);
                    foreach (KeyValuePair<XlAxisType, Axis> axis in chartObject.Chart.axes)
                        listLines.Add("Axis\t" + axis.Key + "\t" + Convert.ToString(axis.Value.MinimumScale, CultureInfo.InvariantCulture) + "\t" + Convert.ToString(axis.Value.MaximumScale, CultureInfo.InvariantCulture));
                }
            }
            File.WriteAllLines((string)Filename, listLines);
        }
        /// <summary>
        /// Excel can't render a PDF here: the workbook's sheets are written in the plain-text form
        /// of SaveAs.
        /// </summary>
        public void ExportAsFixedFormat(XlFixedFormatType Type, object Filename)
        {
            SaveAs(Filename);
        }
        /// <summary>
        /// Raises the application's WorkbookBeforeClose; unless a handler cancels, the workbook
        /// leaves the application unsaved.
        /// </summary>
        public void Close(object SaveChanges = null)
        {
            if (!excelApplication.RaiseWorkbookBeforeClose(this))
                excelApplication.Workbooks.Remove(this);
        }
    }

    public class Sheets : List<_Worksheet>
    {
        private readonly Workbook excelWorkbook;
        internal Sheets(Workbook workbook)
        {
            excelWorkbook = workbook;
        }
        internal _Worksheet Add(string strName)
        {
            _Worksheet worksheet = new _Worksheet(excelWorkbook, strName);
            Add(worksheet);
            return worksheet;
        }
        /// <summary>
        /// Index is 1-based.
        /// </summary>
        public object this[object Index]
        {
            get { return base[Convert.ToInt32(Index) - 1]; }
        }
    }

    public class _Worksheet
    {
        internal readonly Workbook excelWorkbook;
        internal readonly Dictionary<Tuple<int, int>, object> cells = new Dictionary<Tuple<int, int>, object>();
        internal readonly ChartObjectsClass chartObjects = new ChartObjectsClass();
        internal _Worksheet(Workbook workbook, string strName)
        {
            excelWorkbook = workbook;
            Name = strName;
            Cells = new Range(this, 1, 1, Range.KIND_CELLS);
            Columns = new Range(this, 1, 1, Range.KIND_COLUMNS);
            Rows = new Range(this, 1, 1, Range.KIND_ROWS);
            Range = new Range(this, 1, 1, Range.KIND_CELLS);
        }
        public string Name { get; set; }
        public Range Cells { get; private set; }
        public Range Columns { get; private set; }
        public Range Rows { get; private set; }
        /// <summary>
        /// Range[Cell1, Cell2] gives the range that the two cells span.
        /// </summary>
        public Range Range { get; private set; }
        /// <summary>
        /// Missing.Value gives the collection; a 1-based index gives one chart object.
        /// </summary>
        public dynamic ChartObjects(object Index)
        {
            if (Index == Missing.Value)
                return chartObjects;
            return chartObjects._Default(Index);
        }
        /// <summary>
        /// The stand-in keeps no protection, so there is nothing to lift.
        /// </summary>
        public void Unprotect(object Password = null)
        {
        }
        internal string GetText(int intRow, int intColumn)
        {
            object value;
            cells.TryGetValue(Tuple.Create(intRow, intColumn), out value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    public class Range
    {
        internal const int KIND_CELLS = 0;
        internal const int KIND_COLUMNS = 1;
        internal const int KIND_ROWS = 2;
        /// <summary>
        /// Excel's default column width and row height, in points.
        /// </summary>
        private const double STANDARD_WIDTH = 48;
        private const double STANDARD_HEIGHT = 15;
        private readonly _Worksheet excelWorksheet;
        private readonly int intKind;
        internal Range(_Worksheet worksheet, int intRow, int intColumn, int intRangeKind, int intRowCount = 1, int intColumnCount = 1)
        {
            excelWorksheet = worksheet;
            Row = intRow;
            Column = intColumn;
            intKind = intRangeKind;
            RowCount = intRowCount;
            ColumnCount = intColumnCount;
        }
        public int Row { get; private set; }
        public int Column { get; private set; }
        internal int RowCount { get; private set; }
        internal int ColumnCount { get; private set; }
        public double Width { get { return STANDARD_WIDTH * ColumnCount; } }
        public double Height { get { return STANDARD_HEIGHT * RowCount; } }
        public Font Font { get; } = new FontClass();
        public Interior Interior { get; } = new InteriorClass();
        /// <summary>
        /// [row, column] of Cells is a cell, relative to this range; [n] of Columns or Rows is a
        /// column or row; [cell, cell] is the range they span. Setting a cell sets its value, and a
        /// text with a leading apostrophe is kept as that text.
        /// </summary>
        public dynamic this[object RowIndex, object ColumnIndex = null]
        {
            get
            {
                if (RowIndex is Range)
                {
                    Range first = (Range)RowIndex, last = (Range)ColumnIndex;
                    return new Range(excelWorksheet, first.Row, first.Column, KIND_CELLS, last.Row - first.Row + 1, last.Column - first.Column + 1);
                }
                int intIndex = Convert.ToInt32(RowIndex);
                if (intKind == KIND_COLUMNS)
                    return new Range(excelWorksheet, 1, intIndex, KIND_COLUMNS);
                if (intKind == KIND_ROWS)
                    return new Range(excelWorksheet, intIndex, 1, KIND_ROWS);
                return new Range(excelWorksheet, Row + intIndex - 1, Column + Convert.ToInt32(ColumnIndex) - 1, KIND_CELLS);
            }
            set
            {
                Tuple<int, int> cell = Tuple.Create(Row + Convert.ToInt32(RowIndex) - 1, Column + Convert.ToInt32(ColumnIndex) - 1);
                if (value is string && ((string)value).StartsWith("'"))
                    value = ((string)value).Substring(1);
                if (value == null || value as string == string.Empty)
                    excelWorksheet.cells.Remove(cell);
                else
                    excelWorksheet.cells[cell] = value;
            }
        }
        public void Select()
        {
            excelWorksheet.excelWorkbook.excelApplication.ActiveCell = this;
        }
    }

    public class FontClass : Font
    {
        public object Bold { get; set; } = false;
        public object Color { get; set; } = 0;
    }

    public class InteriorClass : Interior
    {
        /// <summary>
        /// White, packed as red + green*256 + blue*65536.
        /// </summary>
        public object Color { get; set; } = 16777215;
    }

    public enum XlFixedFormatType
    {
        xlTypePDF = 0,
    }
}

// DataSpreadsheet names this namespace but calls nothing in it.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
    }
}
