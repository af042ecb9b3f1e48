/*
 * Drives an Excel instance through COM interop in three modes: logging free-form torque readings
 * down columns of a new workbook with an optional scatter chart, tracking a calibration test run
 * on a fixed sheet layout, and filling a calibration template that is then exported to PDF. A
 * constructor calls Initialise to start Excel. Open then builds the sheet, or ExportToPDF opens a
 * template, and PostValue, PostTestValue or CancelLatestTestValue update cells. Save or Shutdown
 * releases the COM objects and quits Excel. The ExcelApplicationCreated and ExcelWorksheetOpen
 * flags gate most later calls and are cleared by Shutdown, Save and the workbook-close event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using System.Drawing;
using System.Windows.Forms;

namespace LordeNo
{
    /// <summary>
    /// One instance owns one Excel application. The COM fields below are filled by Open or
    /// ExportToPDF and share one set of references, so the two modes are not meant to run on the
    /// same instance at once.
    /// </summary>
    public class DataSpreadsheet
    {
        /// <summary>
        /// Shutdown releases excelWorksheets, excelCurrentWorkbook and excelApplication with
        /// FinalReleaseComObject and sets them to null; Open and ExportToPDF reassign the workbook
        /// and sheet fields.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application excelApplication;
        private Microsoft.Office.Interop.Excel.Workbooks excelWorkbooks;
        private Microsoft.Office.Interop.Excel.Workbook excelCurrentWorkbook;
        private Microsoft.Office.Interop.Excel.Sheets excelWorksheets;
        private Microsoft.Office.Interop.Excel._Worksheet excelCurrentWorksheet;
        /// <summary>
        /// Created by Open only when ExcelChartPresent. Series 1 is data set 1 and series 2 to 4
        /// are the high, target and low limit lines. Each later data set is appended after them, so
        /// data set k (k of 2 or more) is series k + 3.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Chart excelTorqueToSpreadsheetChart;
        /// <summary>
        /// With a chart, data starts at row 15, leaving the area the chart covers from row 3, ten
        /// rows tall, free of readings.
        /// </summary>
        private const int TORQUE_TO_SPREADSHEET_DEFAULT_START_ROW_WITHOUT_DATA_CHART = 3;
        private const int TORQUE_TO_SPREADSHEET_DEFAULT_START_ROW_WITH_DATA_CHART = 15;
        private const int TORQUE_TO_SPREADSHEET_DEFAULT_START_COLUMN = 1;
        /// <summary>
        /// Chart position and size are in cells: column 1, row 3, fifteen columns wide and ten rows
        /// tall. The hidden helper cells in rows 3 to 6 lie underneath it.
        /// </summary>
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_X_POSITION = 1;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_Y_POSITION = 3;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_WIDTH = 15;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_HEIGHT = 10;
        /// <summary>
        /// Hidden helper cells, with X as column and Y as row. High limit, target and low limit sit
        /// in row 3, columns 1, 2 and 3. The first x value 1 is in row 4, column 1, and the last x
        /// value (the highest reading count) in row 5, column 1. Reading numbers 1, 2, 3 and so on
        /// run along row 6 from column 1.
        /// </summary>
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_HIGH_LIMIT_X_POSITION = 1;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_HIGH_LIMIT_Y_POSITION = 3;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_TARGET_X_POSITION = 2;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_TARGET_Y_POSITION = 3;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_LOW_LIMIT_X_POSITION = 3;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_LOW_LIMIT_Y_POSITION = 3;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_1_X_POSITION = 1;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_1_Y_POSITION = 4;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_N_X_POSITION = 1;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_N_Y_POSITION = 5;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION = 1;
        private const int TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION = 6;
        /// <summary>
        /// Series ranges and the x axis start sized for three readings and grow when any data set
        /// gets more.
        /// </summary>
        private const int INITIAL_NUMBER_OF_READINGS_PER_DATASET = 3;
        /// <summary>
        /// Excel palette ColorIndex values for the dotted high, target and low limit lines.
        /// </summary>
        private const int COLOR_INDEX_RED = 3;
        private const int COLOR_INDEX_AMBER = 45;
        private const int COLOR_INDEX_GREEN = 10;
        /// <summary>
        /// Calibration sheet layout. Header labels start at row 2, column 2, with their values
        /// three columns right. The prompt is at row 9, column 2, and the status label at row 11,
        /// column 4, with its value two columns right. The data point table header is at row 13,
        /// column 2, with one row per data point beneath it.
        /// </summary>
        private const int CALIBRATION_TEST_HEADER_COLUMN = 2;
        private const int CALIBRATION_TEST_HEADER_ROW = 2;
        private const int CALIBRATION_TEST_SETTING_VALUE_OFFSET = 3;
        private const int CALIBRATION_TEST_STATUS_COLUMN = 4;
        private const int CALIBRATION_TEST_STATUS_ROW = 11;
        private const int CALIBRATION_TEST_STATUS_VALUE_OFFSET = 2;
        private const int CALIBRATION_TEST_PROMPT_COLUMN = 2;
        private const int CALIBRATION_TEST_PROMPT_ROW = 9;
        private const int CALIBRATION_TEST_DATA_POINTS_COLUMN = 2;
        private const int CALIBRATION_TEST_DATA_POINTS_ROW = 13;
        /// <summary>
        /// Template file names are appended to the application base directory in ExportToPDF.
        /// </summary>
        private const string EXPORT_TO_PDF_ELECTRIC_TEMPLATE = "\\Electric Calibration Template.xlsm";
        private const string EXPORT_TO_PDF_PNEUMATIC_TEMPLATE = "\\Pneumatic Calibration Template.xlsm";
        private const string EXPORT_TO_PDF_HYDRAULIC_TEMPLATE = "\\Hydraulic Calibration Template.xlsm";
        /// <summary>
        /// Passed to Unprotect for each template worksheet before any cell is written.
        /// </summary>
        private const string EXPORT_TO_PDF_PASSWORD = "<TEMPLATE_PASSWORD>";
        /// <summary>
        /// Export cells in the template, addressed by 1-based sheet index (1 input, 2 uncertainty,
        /// 3 support, 4 certificate, 5 readings) and by the row and column of each cell.
        /// </summary>
        private const int EXPORT_TO_PDF_INPUT_WORKSHEET = 1;
        private const int EXPORT_TO_PDF_INPUT_COLUMN = 2;
        private const int EXPORT_TO_PDF_INPUT_DESCRIPTION_ROW = 32;
        private const int EXPORT_TO_PDF_INPUT_MODEL_TYPE_ROW = 33;
        private const int EXPORT_TO_PDF_INPUT_MODEL_NUMBER_ROW = 34;
        private const int EXPORT_TO_PDF_INPUT_SERIAL_NUMBER_ROW = 35;
        private const int EXPORT_TO_PDF_UNCERTAINTY_WORKSHEET = 2;
        private const int EXPORT_TO_PDF_UUT_ACCURACY_COLUMN = 15;
        private const int EXPORT_TO_PDF_UUT_ACCURACY_ROW = 13;
        private const int EXPORT_TO_PDF_SUPPORT_WORKSHEET = 3;
        private const int EXPORT_TO_PDF_UUT_MAXIMUM_TORQUE_COLUMN = 9;
        private const int EXPORT_TO_PDF_UUT_MAXIMUM_TORQUE_ROW = 17;
        private const int EXPORT_TO_PDF_UUT_MAXIMUM_PRESSURE_COLUMN = 7;
        private const int EXPORT_TO_PDF_UUT_MAXIMUM_PRESSURE_ROW = 17;
        private const int EXPORT_TO_PDF_CERTIFICATE_WORKSHEET = 4;
        private const int EXPORT_TO_PDF_CALIBRATION_DETAILS_COLUMN = 9;
        private const int EXPORT_TO_PDF_SAMPLES_PER_DATA_POINT_ROW = 11;
        private const int EXPORT_TO_PDF_LIMIT_POINT_ROW = 12;
        private const int EXPORT_TO_PDF_READINGS_WORKSHEET = 5;
        /// <summary>
        /// Formula format strings; {0} receives a data point's certificate row, e.g. 23 gives
        /// =Certificate!$B$23. Electric templates take the target from column B, pneumatic and
        /// hydraulic templates from column C.
        /// </summary>
        private const string EXPORT_TO_PDF_ELECTRIC_TARGET_POINTER = "=Certificate!$B${0}";
        private const string EXPORT_TO_PDF_PNEUMATIC_HYDRAULIC_TARGET_POINTER = "=Certificate!$C${0}";
        /// <summary>
        /// The first data point's target is on certificate row 23, the next on 24, and so on.
        /// Readings rows begin at 2, with the target formula in column 3 and the sample in column
        /// 5.
        /// </summary>
        private const int EXPORT_TO_PDF_TARGET_SOURCE_START_ROW = 23;
        private const int EXPORT_TO_PDF_STARTING_ROW = 2;
        private const int EXPORT_TO_PDF_TARGET_COLUMN = 3;
        private const int EXPORT_TO_PDF_SAMPLE_COLUMN = 5;
        /// <summary>
        /// Set by Initialise when Excel starts. Cleared by Shutdown, by a successful Save and by
        /// the workbook-close event.
        /// </summary>
        public bool ExcelApplicationCreated { get; private set; }
        /// <summary>
        /// True once Open has built the sheet. Most public methods return early while it is false.
        /// </summary>
        public bool ExcelWorksheetOpen { get; private set; }
        /// <summary>
        /// Whether the torque-to-spreadsheet chart is drawn. Initialise clears it, the chart
        /// constructor sets it, and the close event clears it again.
        /// </summary>
        public bool ExcelChartPresent { get; private set; }
        /// <summary>
        /// Destination path used by SaveAs in Save.
        /// </summary>
        public string FullPathAndFilename { get; set; }
        /// <summary>
        /// When set before Open, Open builds the calibration test sheet instead of the data set
        /// sheet. PostTestValue, CancelLatestTestValue and ExportToPDF dereference it without a
        /// null check.
        /// </summary>
        public TestExecution CalibrationTestExecution { get; set; }
        /// <summary>
        /// Copied from the test routine during ExportToPDF and written to the certificate sheet.
        /// </summary>
        public double CurrentPercentageLimit { get; private set; }
        //torque to spreadsheet variables
        private List<float> listPostedTorqueToSpreadsheetValues = new List<float>();
        /// <summary>
        /// Row and column of the cell being posted to. UpdateSelectedCell resets them from Excel's
        /// active cell before each write.
        /// </summary>
        private int intTorqueToSpreadsheetCurrentRow = TORQUE_TO_SPREADSHEET_DEFAULT_START_ROW_WITHOUT_DATA_CHART;
        private int intTorqueToSpreadsheetCurrentColumn = TORQUE_TO_SPREADSHEET_DEFAULT_START_COLUMN;
        /// <summary>
        /// Cell StartNewDataSet selects next. The column is incremented after each use, so repeated
        /// calls step one column to the right.
        /// </summary>
        private int intTorqueToSpreadsheetNextDataSetRow = TORQUE_TO_SPREADSHEET_DEFAULT_START_ROW_WITHOUT_DATA_CHART;
        private int intTorqueToSpreadsheetNextDataSetColumn = TORQUE_TO_SPREADSHEET_DEFAULT_START_COLUMN + 1;
        /// <summary>
        /// Limit values drawn as flat lines on the chart. They are only set by the chart
        /// constructor.
        /// </summary>
        private float floatTorqueToSpreadsheetHighLimit = 0.0f;
        private float floatTorqueToSpreadsheetTarget = 0.0f;
        private float floatTorqueToSpreadsheetLowLimit = 0.0f;
        //chart variables
        private float floatTorqueToSpreadsheetChartHighValue = 0.0f;
        private float floatTorqueToSpreadsheetChartLowValue = 0.0f;
        /// <summary>
        /// 1-based number of the data set being filled. Its entry in listDataSetStartingLocations
        /// is at index intCurrentDataSet - 1.
        /// </summary>
        private int intCurrentDataSet = 1;
        /// <summary>
        /// Largest reading count of any data set so far, never below 3. It sets the length of every
        /// data series range and the x-axis maximum.
        /// </summary>
        private int intHighestReadingDataSetCount = INITIAL_NUMBER_OF_READINGS_PER_DATASET;
        /// <summary>
        /// 1-based number of the next reading in the current data set. It is reset to 1 when a new
        /// data set begins.
        /// </summary>
        private int intCurrentReadingDataSetCount = 1;
        /// <summary>
        /// Top-left cell of each data set, in order. The chart series for data set k reads the
        /// column downward from entry k - 1.
        /// </summary>
        private List<DataSetStartingLocation> listDataSetStartingLocations = new List<DataSetStartingLocation>();
        /// <summary>
        /// Set by every post and cleared when a new data set is recorded. Moving the cursor before
        /// any reading has been posted therefore relocates the current data set instead of starting
        /// another.
        /// </summary>
        private bool boolNewDataSetRequired = false;
        /// <summary>
        /// Unit labels chosen in SetTestRoutineHeader and copied into every data point row, so the
        /// header must be written before the rows.
        /// </summary>
        private string strTorqueUnits = string.Empty;
        private string strPressureUnits = string.Empty;
        /// <summary>
        /// Plain mode with no chart and no test: Open then builds an empty data set sheet starting
        /// at A3.
        /// </summary>
        public DataSpreadsheet()
        {
            Initialise();
        }
        /// <summary>
        /// Chart mode moves data to row 15 below the chart and feeds the limits to the limit lines
        /// and the initial axis range. Example: limits 40, 50 and -5 give chart bounds -5 clamped
        /// to 0 and 40, while the low limit line itself stays at -5. Without the flag the limit
        /// arguments are ignored and data starts at row 3.
        /// </summary>
        public DataSpreadsheet(bool boolShowDataChart, float floatHighLimit = 0.0f, float floatTarget = 0.0f, float floatLowLimit = 0.0f)
        {
            Initialise();
            intTorqueToSpreadsheetCurrentRow = TORQUE_TO_SPREADSHEET_DEFAULT_START_ROW_WITHOUT_DATA_CHART;
            if (boolShowDataChart)
            {
                intTorqueToSpreadsheetCurrentRow = TORQUE_TO_SPREADSHEET_DEFAULT_START_ROW_WITH_DATA_CHART;
                ExcelChartPresent = true;
                floatTorqueToSpreadsheetHighLimit = floatHighLimit;
                floatTorqueToSpreadsheetTarget = floatTarget;
                floatTorqueToSpreadsheetLowLimit = floatLowLimit;
                floatTorqueToSpreadsheetChartHighValue = floatHighLimit;
                floatTorqueToSpreadsheetChartLowValue = floatLowLimit;
                if (floatTorqueToSpreadsheetChartLowValue < 0)
                    floatTorqueToSpreadsheetChartLowValue = 0;
            }
            // The next data set begins on the same row as the first, one column to the right.
            intTorqueToSpreadsheetNextDataSetRow = intTorqueToSpreadsheetCurrentRow;
        }
        /// <summary>
        /// Builds a fresh execution from the routine, so Open lays out the calibration sheet.
        /// </summary>
        public DataSpreadsheet(TestRoutine testRoutine)
        {
            Initialise();
            CalibrationTestExecution = new TestExecution(testRoutine);
        }
        /// <summary>
        /// Wraps existing results, e.g. for ExportToPDF of a run already recorded.
        /// </summary>
        public DataSpreadsheet(TestExecution testResults)
        {
            Initialise();
            CalibrationTestExecution = testResults;
        }
        /// <summary>
        /// Starts a new Excel instance, hidden until Show. A failure is logged and leaves
        /// ExcelApplicationCreated false, so Open returns false and the gated methods do nothing.
        /// </summary>
        public void Initialise()
        {
            ExcelApplicationCreated = false;
            ExcelChartPresent = false;
            try
            {
                excelApplication = new Microsoft.Office.Interop.Excel.Application();
                ExcelApplicationCreated = true;
            }
            catch (Exception e)
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::Initialise", "Failed to launch Excel. Error: " + e.Message);
            }
        }
        /// <summary>
        /// Adds a new workbook: the calibration test sheet where CalibrationTestExecution is set,
        /// otherwise the first data set, with the data chart where ExcelChartPresent. Returns
        /// whether the worksheet is open.
        /// </summary>
        public bool Open()
        {
            if (!ExcelApplicationCreated)
                return false;
            try
            {
                // Adds a blank workbook and works on its first sheet.
                excelWorkbooks = excelApplication.Workbooks;
                excelCurrentWorkbook = excelWorkbooks.Add();
                excelWorksheets = excelCurrentWorkbook.Worksheets;
                excelCurrentWorksheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorksheets[1];
                // When the user closes the workbook, the handler clears the flags, so later posts
                // return early instead of touching a closed workbook.
                excelApplication.WorkbookBeforeClose += new Microsoft.Office.Interop.Excel.AppEvents_WorkbookBeforeCloseEventHandler(Event_WorkbookBeforeClose);
                // Calibration mode writes the headers once here. ExcelWorksheetOpen must be true
                // before UpdateCalibrationTest, which returns early otherwise.
                // SetTestRoutineHeader runs before any value row because it sets the unit labels
                // those rows copy.
                if (CalibrationTestExecution != null)
                {
                    SetTestRoutineHeader(CALIBRATION_TEST_HEADER_ROW, CALIBRATION_TEST_HEADER_COLUMN, CALIBRATION_TEST_SETTING_VALUE_OFFSET);
                    SetTestRoutineDataPointHeaders(CALIBRATION_TEST_DATA_POINTS_ROW, CALIBRATION_TEST_DATA_POINTS_COLUMN);
                    ExcelWorksheetOpen = true;
                    UpdateCalibrationTest();
                    return true;
                }
                // Records the first data set's start, A3 or A15 with a chart. UpdateSelectedCell
                // may move it on the first post.
                listDataSetStartingLocations.Add(new DataSetStartingLocation(intTorqueToSpreadsheetCurrentColumn, intTorqueToSpreadsheetCurrentRow));
                if (ExcelChartPresent)
                {
                    // The chart must exist before SetupChartDataSeries, which writes the hidden
                    // helper cells and adds the series to it.
                    excelTorqueToSpreadsheetChart = CreateChart(TORQUE_TO_SPREADSHEET_DATA_CHART_X_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_WIDTH, TORQUE_TO_SPREADSHEET_DATA_CHART_HEIGHT);
                    SetupChartDataSeries();
                }
                // Selecting the start cell makes it Excel's active cell, which the first PostValue
                // reads to find where to write.
                excelCurrentWorksheet.Cells[intTorqueToSpreadsheetCurrentRow, intTorqueToSpreadsheetCurrentColumn].Select();
                ExcelWorksheetOpen = true;
            }
            catch (Exception e)
            {
                // On failure the method returns false and ExcelWorksheetOpen is not set.
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::Open", "Failed to open Excel spreadsheet. Error: " + e.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills the calibration template of the UUT type with the test's unit details and samples
        /// and exports it to PDF. Returns an empty string, or the error to show the user.
        /// </summary>
        public string ExportToPDF(string strFilename)
        {
            // Requires CalibrationTestExecution and a started Excel. It reuses the shared workbook
            // and sheet fields for the template.
            TestRoutine testRoutine = CalibrationTestExecution.TestRoutine;
            // Defaults to the electric template with the column C pointer. Pneumatic and hydraulic
            // types switch the template. Every other type keeps the electric template and switches
            // to the column B pointer.
            string strTemplate = EXPORT_TO_PDF_ELECTRIC_TEMPLATE;
            string strTargetPointer = EXPORT_TO_PDF_PNEUMATIC_HYDRAULIC_TARGET_POINTER;
            if (testRoutine.UUTType == TestRoutine.UUT_TYPE_PNEUMATIC)
                strTemplate = EXPORT_TO_PDF_PNEUMATIC_TEMPLATE;
            else if (testRoutine.UUTType == TestRoutine.UUT_TYPE_HYDRAULIC)
                strTemplate = EXPORT_TO_PDF_HYDRAULIC_TEMPLATE;
            else
                strTargetPointer = EXPORT_TO_PDF_ELECTRIC_TARGET_POINTER;
            strTemplate = AppDomain.CurrentDomain.BaseDirectory + strTemplate;
            // A missing template returns before Excel is touched, leaving the instance running.
            if (!System.IO.File.Exists(strTemplate))
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::ExportToPDF", Properties.Resources.ERROR_TEMPLATE_NOT_FOUND + " " + strTemplate);
                return Properties.Resources.ERROR_TEMPLATE_NOT_FOUND;
            }
            try
            {
                excelWorkbooks = excelApplication.Workbooks;
                excelCurrentWorkbook = excelWorkbooks.Open(strTemplate);
                excelWorksheets = excelCurrentWorkbook.Worksheets;
            }
            catch (Exception e)
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::ExportToPDF", Properties.Resources.ERROR_FAILED_TO_OPEN_TEMPLATE + " " + strTemplate + ". Error: " + e.Message);
                // After a failed open, Excel is shut down, so this instance cannot be used again.
                Shutdown();
                return Properties.Resources.ERROR_FAILED_TO_OPEN_TEMPLATE;
            }
            try
            {
                // Every sheet is unprotected first, so the writes below succeed on any of them.
                foreach (Microsoft.Office.Interop.Excel._Worksheet worksheet in excelWorksheets)
                    worksheet.Unprotect(EXPORT_TO_PDF_PASSWORD);
                excelCurrentWorksheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorksheets[EXPORT_TO_PDF_INPUT_WORKSHEET];
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_INPUT_DESCRIPTION_ROW, EXPORT_TO_PDF_INPUT_COLUMN] = testRoutine.UUTDescription;
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_INPUT_MODEL_TYPE_ROW, EXPORT_TO_PDF_INPUT_COLUMN] = testRoutine.UUTModelType;
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_INPUT_MODEL_NUMBER_ROW, EXPORT_TO_PDF_INPUT_COLUMN] = testRoutine.UUTModelNumber;
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_INPUT_SERIAL_NUMBER_ROW, EXPORT_TO_PDF_INPUT_COLUMN] = testRoutine.UUTSerialNumber;
                excelCurrentWorksheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorksheets[EXPORT_TO_PDF_UNCERTAINTY_WORKSHEET];
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_UUT_ACCURACY_ROW, EXPORT_TO_PDF_UUT_ACCURACY_COLUMN] = testRoutine.UUTPercentageAccuracy;
                excelCurrentWorksheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorksheets[EXPORT_TO_PDF_SUPPORT_WORKSHEET];
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_UUT_MAXIMUM_TORQUE_ROW, EXPORT_TO_PDF_UUT_MAXIMUM_TORQUE_COLUMN] = testRoutine.UUTMaximumTorque;
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_UUT_MAXIMUM_PRESSURE_ROW, EXPORT_TO_PDF_UUT_MAXIMUM_PRESSURE_COLUMN] = testRoutine.UUTMaximumPressure;
                // The same limit is kept in CurrentPercentageLimit for callers after the export.
                CurrentPercentageLimit = testRoutine.PercentageLimit;
                excelCurrentWorksheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorksheets[EXPORT_TO_PDF_CERTIFICATE_WORKSHEET];
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_SAMPLES_PER_DATA_POINT_ROW, EXPORT_TO_PDF_CALIBRATION_DETAILS_COLUMN] = testRoutine.SamplesPerDataPoint;
                excelCurrentWorksheet.Cells[EXPORT_TO_PDF_LIMIT_POINT_ROW, EXPORT_TO_PDF_CALIBRATION_DETAILS_COLUMN] = CurrentPercentageLimit;
                // One row per sample in order, each pointing at its data point's target on the
                // certificate.
                excelCurrentWorksheet = (Microsoft.Office.Interop.Excel._Worksheet)excelWorksheets[EXPORT_TO_PDF_READINGS_WORKSHEET];
                // Example: electric routine with two data points of three samples each. Rows 2 to
                // 4 get =Certificate!$B$23 with their samples in column 5, and rows 5 to 7 get
                // =Certificate!$B$24. The row count equals the total number of samples held,
                // whatever SamplesPerDataPoint says.
                int intRow = EXPORT_TO_PDF_STARTING_ROW;
                for (int intDataPoint = 0; intDataPoint < CalibrationTestExecution.listDataPoints.Count; intDataPoint++)
                {
                    foreach (double dblSample in CalibrationTestExecution.listDataPoints[intDataPoint].Samples)
                    {
                        excelCurrentWorksheet.Cells[intRow, EXPORT_TO_PDF_TARGET_COLUMN] = string.Format(strTargetPointer, EXPORT_TO_PDF_TARGET_SOURCE_START_ROW + intDataPoint);
                        excelCurrentWorksheet.Cells[intRow++, EXPORT_TO_PDF_SAMPLE_COLUMN] = dblSample;
                    }
                }
                // Exports the whole workbook to strFilename. Shutdown then closes the template
                // with Close(false), so the file on disk keeps its original contents.
                excelCurrentWorkbook.ExportAsFixedFormat(Microsoft.Office.Interop.Excel.XlFixedFormatType.xlTypePDF, strFilename);
            }
            catch (Exception e)
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::ExportToPDF", "Failed to export " + strTemplate + " to " + strFilename + ". Error: " + e.Message);
                // Returns the exception text. The finally block still runs, so each call that
                // opened the template ends the Excel instance, whether it succeeds or fails.
                return e.Message;
            }
            finally
            {
                Shutdown();
            }
            // An empty string means success.
            return string.Empty;
        }
        /// <summary>
        /// Only acts once a sheet is open.
        /// </summary>
        public void Show()
        {
            if (!ExcelWorksheetOpen)
                return;
            try
            {
                // UserControl true marks the instance as under the user's control rather than this
                // program's.
                excelApplication.Visible = true;
                excelApplication.UserControl = true;
            }
            catch (Exception e)
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::Show", "Failed to show spreadsheet. Error: " + e.Message);
            }
        }
        /// <summary>
        /// Rewrites the prompt, the status and the whole data point table from
        /// CalibrationTestExecution after each sample change. Every cell is a separate COM call, so
        /// the cost grows with data points times samples.
        /// </summary>
        public void UpdateCalibrationTest()
        {
            if (!ExcelWorksheetOpen)
                return;
            SetTestRoutinePrompt(CALIBRATION_TEST_PROMPT_ROW, CALIBRATION_TEST_PROMPT_COLUMN);
            SetTestRoutineStatus(CALIBRATION_TEST_STATUS_ROW, CALIBRATION_TEST_STATUS_COLUMN, CALIBRATION_TEST_STATUS_VALUE_OFFSET);
            SetTestRoutineDataPointValues(CALIBRATION_TEST_DATA_POINTS_ROW, CALIBRATION_TEST_DATA_POINTS_COLUMN);
        }
        /// <summary>
        /// Only moves the selection. The next PostValue finds the active cell off the expected row
        /// and starts a new data set there. Example: the first set at A3 leaves the next location
        /// at row 3, column 2, so this selects B3 and moves the stored column to 3.
        /// </summary>
        public void StartNewDataSet()
        {
            if (!ExcelWorksheetOpen)
                return;
            //move to next data set location
            excelCurrentWorksheet.Cells[intTorqueToSpreadsheetNextDataSetRow, intTorqueToSpreadsheetNextDataSetColumn++].Select();
        }
        /// <summary>
        /// Writes at Excel's active cell, as found by UpdateSelectedCell, so a user clicking
        /// elsewhere redirects where data lands.
        /// </summary>
        public void PostValue(string strValueToPost)
        {
            if (!ExcelWorksheetOpen)
                return;
            // Must run first: it syncs the current row and column to the active cell and may start
            // or relocate a data set.
            UpdateSelectedCell();
            try
            {
                excelCurrentWorksheet.Cells[intTorqueToSpreadsheetCurrentRow, intTorqueToSpreadsheetCurrentColumn] = strValueToPost;
                // A non-numeric string is still written to the cell, but float.Parse then throws.
                // The catch logs it, and none of the counters, chart updates or selection moves
                // below happen.
                listPostedTorqueToSpreadsheetValues.Add(float.Parse(strValueToPost));
                if (ExcelChartPresent)
                {
                    // Bounds only widen: a reading above the high bound becomes the new top, and
                    // one below the low bound becomes the new bottom, each followed by a rescale.
                    if (listPostedTorqueToSpreadsheetValues.Max() > floatTorqueToSpreadsheetChartHighValue)
                    {
                        floatTorqueToSpreadsheetChartHighValue = listPostedTorqueToSpreadsheetValues.Max();
                        SetupChart(excelTorqueToSpreadsheetChart, floatTorqueToSpreadsheetChartLowValue, floatTorqueToSpreadsheetChartHighValue);
                    }
                    if (listPostedTorqueToSpreadsheetValues.Min() < floatTorqueToSpreadsheetChartLowValue)
                    {
                        floatTorqueToSpreadsheetChartLowValue = listPostedTorqueToSpreadsheetValues.Min();
                        SetupChart(excelTorqueToSpreadsheetChart, floatTorqueToSpreadsheetChartLowValue, floatTorqueToSpreadsheetChartHighValue);
                    }
                }
                boolNewDataSetRequired = true;//automatically start new data set on next row
                // Selecting the cell below is what UpdateSelectedCell expects on the next post.
                // Any other active row is treated as the user moving the cursor.
                excelCurrentWorksheet.Cells[intTorqueToSpreadsheetCurrentRow + 1, intTorqueToSpreadsheetCurrentColumn].Select();//move to next row
                if (ExcelChartPresent)
                {
                    // Example: the fourth reading of a set while the highest count is 3 raises the
                    // highest to 4. The N cell, the current series range and the x-axis maximum
                    // then grow to match.
                    if (intCurrentReadingDataSetCount > intHighestReadingDataSetCount)
                    {
                        //first store these to see if they have changed, if so, update chart series references
                        intHighestReadingDataSetCount = intCurrentReadingDataSetCount;
                        UpdateChartReadingCount();
                    }
                    // Writes this reading's number into row 6, e.g. reading 4 goes to column 4.
                    // These cells are the x values of every data series.
                    SetHiddenCell(TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION + (intCurrentReadingDataSetCount - 1), intCurrentReadingDataSetCount);
                }
                // Counted only after a successful write.
                intCurrentReadingDataSetCount++;
            }
            catch (Exception e)
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::PostValue", "Failed to write value to spreadsheet. Error: " + e.Message);
            }
        }
        public void PostTestValue(string strValueToPost)
        {
            if (!ExcelWorksheetOpen)
                return;
            if (CalibrationTestExecution.TestComplete)
                return;
            CalibrationTestExecution.AddSample(Convert.ToDouble(strValueToPost));
            this.UpdateCalibrationTest();
        }
        /// <summary>
        /// Nothing to remove while the status is EMPTY. Otherwise the latest sample is dropped and
        /// the sheet is rewritten, which blanks that sample's cell.
        /// </summary>
        public void CancelLatestTestValue()
        {
            if (!ExcelWorksheetOpen)
                return;
            if (CalibrationTestExecution.Status == TestExecution.TEST_STATUS.EMPTY)
                return;
            CalibrationTestExecution.RemoveLatestSample();
            this.UpdateCalibrationTest();
        }
        /// <summary>
        /// Checks only excelApplication, not ExcelWorksheetOpen. On a SaveAs failure it logs and
        /// returns with Excel still running and the flags unchanged. On success Excel is closed and
        /// both flags are cleared.
        /// </summary>
        public void Save()
        {
            if (excelApplication == null)
                return;
            try
            {
                //save assumes a closing action where the spreadsheet is removed from memory.
                excelCurrentWorkbook.SaveAs(FullPathAndFilename);
                Shutdown();
            }
            catch (Exception e)
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::Save", "Failed to save Excel spreadsheet to " + FullPathAndFilename + ". Error: " + e.Message);
                return;
            }
            ExcelApplicationCreated = false;
            ExcelWorksheetOpen = false;
        }
        /// <summary>
        /// Order matters: sheets are released before their workbook, and the workbook is closed
        /// before the application quits.
        /// </summary>
        public void Shutdown()
        {
            if (excelApplication == null)
                return;
            try
            {
                // Collecting twice and waiting on finalizers lets runtime callable wrappers held
                // by unreferenced objects (ranges, cells, series) release their COM references
                // before the explicit releases below.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();

                if (excelWorksheets != null)
                {
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(excelWorksheets);
                    excelWorksheets = null;
                }
                if (excelCurrentWorkbook != null)
                {
                    //close excel workbook without saving changes
                    excelCurrentWorkbook.Close(false);
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(excelCurrentWorkbook);
                    excelCurrentWorkbook = null;
                }
                if (excelApplication != null)
                {
                    //close excel application
                    excelApplication.Quit();
                    System.Runtime.InteropServices.Marshal.FinalReleaseComObject(excelApplication);
                    excelApplication = null;
                }

                // A last collection picks up wrappers left unreferenced by the releases above.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
            }
            catch (Exception e)
            {
                // On failure the flags stay set and the COM fields may be partly released and
                // nulled.
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::Shutdown", "Failed to shutdown Excel. Error: " + e.Message);
                return;
            }
            ExcelApplicationCreated = false;
            ExcelWorksheetOpen = false;
        }
        /// <summary>
        /// Writes a label column and, intSettingsOffset columns to the right, a value column, on
        /// rows intRow to intRow + 4, plus a sixth row for hydraulic and pneumatic units. With the
        /// calibration constants, labels go in column B and values in column E from row 2.
        /// </summary>
        private void SetTestRoutineHeader(int intRow, int intColumn, int intSettingsOffset)
        {
            // The leading apostrophe makes Excel store the text as written, so a value such as a
            // serial number with leading zeros is not turned into a number.
            excelCurrentWorksheet.Cells[intRow, intColumn] = "'" + Properties.Resources.LABEL_TEST_ROUTINE_NAME;
            excelCurrentWorksheet.Cells[intRow + 1, intColumn] = "'" + Properties.Resources.LABEL_UUT_SERIAL_NUMBER;
            excelCurrentWorksheet.Cells[intRow + 2, intColumn] = "'" + Properties.Resources.LABEL_UUT_MODEL_TYPE;
            excelCurrentWorksheet.Cells[intRow + 3, intColumn] = "'" + Properties.Resources.LABEL_UUT_MODEL_NUMBER;
            excelCurrentWorksheet.Cells[intRow + 4, intColumn] = "'" + Properties.Resources.LABEL_UUT_RATED_TORQUE;
            if ((CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_HYDRAULIC) || (CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_PNEUMATIC))
            {
                excelCurrentWorksheet.Cells[intRow + 5, intColumn] = "'" + Properties.Resources.LABEL_UUT_MAXIMUM_RATED_PRESSURE;
            }
            excelCurrentWorksheet.Cells[intRow, intColumn + intSettingsOffset] = "'" + CalibrationTestExecution.TestRoutine.Name;
            excelCurrentWorksheet.Cells[intRow + 1, intColumn + intSettingsOffset] = "'" + CalibrationTestExecution.TestRoutine.UUTSerialNumber;
            excelCurrentWorksheet.Cells[intRow + 2, intColumn + intSettingsOffset] = "'" + CalibrationTestExecution.TestRoutine.UUTModelType;
            excelCurrentWorksheet.Cells[intRow + 3, intColumn + intSettingsOffset] = "'" + CalibrationTestExecution.TestRoutine.UUTModelNumber;
            // Torque units default to the LBFT resource unless the routine uses Nm. Pressure units
            // likewise default to psi unless the routine uses bar.
            strTorqueUnits = Properties.Resources.OPTION_UUT_TORQUE_UNITS_LBFT;
            if (CalibrationTestExecution.TestRoutine.UUTTorqueUnits == TestRoutine.UUT_TORQUE_UNITS_NM)
                strTorqueUnits = Properties.Resources.OPTION_UUT_TORQUE_UNITS_NM;
            excelCurrentWorksheet.Cells[intRow + 4, intColumn + intSettingsOffset] = "'" + CalibrationTestExecution.TestRoutine.UUTMaximumTorque + " " + strTorqueUnits;
            if ((CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_HYDRAULIC) || (CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_PNEUMATIC))
            {
                strPressureUnits = Properties.Resources.OPTION_UUT_PRESSURE_UNITS_PSI;
                if (CalibrationTestExecution.TestRoutine.UUTPressureUnits == TestRoutine.UUT_PRESSURE_UNITS_BAR)
                    strPressureUnits = Properties.Resources.OPTION_UUT_PRESSURE_UNITS_BAR;
                excelCurrentWorksheet.Cells[intRow + 5, intColumn + intSettingsOffset] = "'" + CalibrationTestExecution.TestRoutine.UUTMaximumPressure + " " + strPressureUnits;
            }
        }
        /// <summary>
        /// Column offsets from intColumn: data point 0, average 1, low 2, target 3 and high 4.
        /// Sample s goes at 4 + s, units at the fixed offset 10, and pressure at 11 for hydraulic
        /// and pneumatic only. With the constants, the header sits in row 13 and sample 1 falls in
        /// column G.
        /// </summary>
        private void SetTestRoutineDataPointHeaders(int intRow, int intColumn)
        {
            excelCurrentWorksheet.Cells[intRow, intColumn] = Properties.Resources.HEADER_DATA_POINT;
            excelCurrentWorksheet.Cells[intRow, intColumn + 1] = Properties.Resources.HEADER_AVERAGE;
            excelCurrentWorksheet.Cells[intRow, intColumn + 2] = Properties.Resources.HEADER_LOW;
            excelCurrentWorksheet.Cells[intRow, intColumn + 3] = Properties.Resources.HEADER_TARGET;
            excelCurrentWorksheet.Cells[intRow, intColumn + 4] = Properties.Resources.HEADER_HIGH;
            // The sample column count follows SamplesPerDataPoint, e.g. 3 samples fill columns G,
            // H and I.
            for (int intSample = 1; intSample <= CalibrationTestExecution.TestRoutine.SamplesPerDataPoint; intSample++)
            {
                excelCurrentWorksheet.Cells[intRow, intColumn + 4 + intSample] = string.Format(Properties.Resources.HEADER_SAMPLE, intSample);
            }
            excelCurrentWorksheet.Cells[intRow, intColumn + 10] = Properties.Resources.HEADER_UNITS;
            if ((CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_HYDRAULIC) || (CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_PNEUMATIC))
            {
                excelCurrentWorksheet.Cells[intRow, intColumn + 11] = Properties.Resources.HEADER_PRESSURE;
            }
        }
        /// <summary>
        /// The prompt cell is restyled dark blue and bold on every update before its text is
        /// replaced.
        /// </summary>
        private void SetTestRoutinePrompt(int intRow, int intColumn)
        {
            Range promptLabel = excelCurrentWorksheet.Range[excelCurrentWorksheet.Cells[intRow, intColumn], excelCurrentWorksheet.Cells[intRow, intColumn]];
            promptLabel.Font.Color = System.Drawing.Color.DarkBlue;
            promptLabel.Font.Bold = true;
            excelCurrentWorksheet.Cells[intRow, intColumn] = CalibrationTestExecution.CurrentPrompt;
        }
        /// <summary>
        /// Writes the status label, then the coloured status value intStatusOffset columns to the
        /// right (row 11, columns D and F with the constants).
        /// </summary>
        private void SetTestRoutineStatus(int intRow, int intColumn, int intStatusOffset)
        {
            excelCurrentWorksheet.Cells[intRow, intColumn] = Properties.Resources.LABEL_TEST_ROUTINE_STATUS;
            SetTestRoutineStatus(intRow, intColumn + intStatusOffset, CalibrationTestExecution.Status);
        }
        /// <summary>
        /// One row per data point at intRow + n, handled three ways by comparing n with
        /// CurrentDataPointNumber. Example with three points, current point 2, current sample 2 and
        /// 3 samples per point: row 1 shows all its samples, row 2 shows sample 1 and blanks
        /// samples 2 and 3, and row 3 is blank.
        /// </summary>
        private void SetTestRoutineDataPointValues(int intRow, int intColumn)
        {
            for (int n = 1; n <= CalibrationTestExecution.TestRoutine.NumberOfDataPoints; n++)
            {
                excelCurrentWorksheet.Cells[intRow + n, intColumn] = n;
                // Completed point: reads SamplesPerDataPoint samples, so every earlier data point
                // must hold that many.
                if (CalibrationTestExecution.CurrentDataPointNumber > n)
                {
                    SetTestRoutineDataPoint(intRow + n, intColumn + 1, CalibrationTestExecution.listDataPoints[n - 1]);
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 2] = CalibrationTestExecution.listDataPoints[n - 1].LowerLimit;
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 3] = CalibrationTestExecution.listDataPoints[n - 1].Target;
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 4] = CalibrationTestExecution.listDataPoints[n - 1].UpperLimit;
                    for (int s = 1; s <= CalibrationTestExecution.TestRoutine.SamplesPerDataPoint; s++)
                    {
                        excelCurrentWorksheet.Cells[intRow + n, intColumn + 4 + s] = CalibrationTestExecution.listDataPoints[n - 1].Samples[s - 1];
                    }
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 10] = strTorqueUnits;
                    if ((CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_HYDRAULIC) || (CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_PNEUMATIC))
                    {
                        excelCurrentWorksheet.Cells[intRow + n, intColumn + 11] = CalibrationTestExecution.listDataPoints[n - 1].RequiredPressure + " " + strPressureUnits;
                    }
                }
                // Current point: samples before CurrentSampleNumber are written and the rest
                // blanked, so a cancelled sample disappears from the sheet.
                if (CalibrationTestExecution.CurrentDataPointNumber == n)
                {
                    SetTestRoutineDataPoint(intRow + n, intColumn + 1, CalibrationTestExecution.listDataPoints[n - 1]);
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 2] = CalibrationTestExecution.listDataPoints[n - 1].LowerLimit;
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 3] = CalibrationTestExecution.listDataPoints[n - 1].Target;
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 4] = CalibrationTestExecution.listDataPoints[n - 1].UpperLimit;
                    for (int s = 1; s < CalibrationTestExecution.CurrentSampleNumber; s++)
                    {
                        excelCurrentWorksheet.Cells[intRow + n, intColumn + 4 + s] = CalibrationTestExecution.listDataPoints[n - 1].Samples[s - 1];
                    }
                    for (int s = CalibrationTestExecution.CurrentSampleNumber; s <= CalibrationTestExecution.TestRoutine.SamplesPerDataPoint; s++)
                    {
                        excelCurrentWorksheet.Cells[intRow + n, intColumn + 4 + s] = string.Empty;
                    }
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 10] = strTorqueUnits;
                    if ((CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_HYDRAULIC) || (CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_PNEUMATIC))
                    {
                        excelCurrentWorksheet.Cells[intRow + n, intColumn + 11] = CalibrationTestExecution.listDataPoints[n - 1].RequiredPressure + " " + strPressureUnits;
                    }
                }
                // Future point: the whole row is blanked, clearing values left behind when samples
                // are cancelled back into an earlier point.
                if (CalibrationTestExecution.CurrentDataPointNumber < n)
                {
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 1] = string.Empty;
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 2] = string.Empty;
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 3] = string.Empty;
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 4] = string.Empty;
                    for (int s = 1; s <= CalibrationTestExecution.TestRoutine.SamplesPerDataPoint; s++)
                    {
                        excelCurrentWorksheet.Cells[intRow + n, intColumn + 4 + s] = string.Empty;
                    }
                    excelCurrentWorksheet.Cells[intRow + n, intColumn + 10] = string.Empty;
                    if ((CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_HYDRAULIC) || (CalibrationTestExecution.TestRoutine.UUTType == TestRoutine.UUT_TYPE_PNEUMATIC))
                    {
                        excelCurrentWorksheet.Cells[intRow + n, intColumn + 11] = string.Empty;
                    }
                }
            }
        }
        /// <summary>
        /// Overload picked by its TEST_STATUS argument. It colours the font first, then writes OK
        /// or NOK text. EMPTY clears the cell in black.
        /// </summary>
        private void SetTestRoutineStatus(int intRow, int intColumn, TestExecution.TEST_STATUS testStatus)
        {
            Range calibrationStatus = excelCurrentWorksheet.Range[excelCurrentWorksheet.Cells[intRow, intColumn], excelCurrentWorksheet.Cells[intRow, intColumn]];
            switch (testStatus)
            {
                case TestExecution.TEST_STATUS.OK:
                    calibrationStatus.Font.Color = System.Drawing.Color.DarkGreen;
                    excelCurrentWorksheet.Cells[intRow, intColumn] = Properties.Resources.TEXT_TEST_STATUS_OK;
                    break;
                case TestExecution.TEST_STATUS.NOK:
                    calibrationStatus.Font.Color = System.Drawing.Color.DarkRed;
                    excelCurrentWorksheet.Cells[intRow, intColumn] = Properties.Resources.TEXT_TEST_STATUS_NOK;
                    break;
                case TestExecution.TEST_STATUS.EMPTY:
                    calibrationStatus.Font.Color = System.Drawing.Color.Black;
                    excelCurrentWorksheet.Cells[intRow, intColumn] = string.Empty;
                    break;
            }
        }
        /// <summary>
        /// Shows the average rounded to a whole number, e.g. 12.6 becomes "13". OK, HIGH and LOW
        /// colour it dark green, dark red and dark goldenrod; EMPTY clears it in black.
        /// </summary>
        private void SetTestRoutineDataPoint(int intRow, int intColumn, TestDataPoint testDataPoint)
        {
            Range datapointLabel = excelCurrentWorksheet.Range[excelCurrentWorksheet.Cells[intRow, intColumn], excelCurrentWorksheet.Cells[intRow, intColumn]];
            switch (testDataPoint.Status)
            {
                case TestDataPoint.SAMPLE_STATUS.OK:
                    datapointLabel.Font.Color = System.Drawing.Color.DarkGreen;
                    excelCurrentWorksheet.Cells[intRow, intColumn] = testDataPoint.Average.ToString("0");
                    break;
                case TestDataPoint.SAMPLE_STATUS.HIGH:
                    datapointLabel.Font.Color = System.Drawing.Color.DarkRed;
                    excelCurrentWorksheet.Cells[intRow, intColumn] = testDataPoint.Average.ToString("0");
                    break;
                case TestDataPoint.SAMPLE_STATUS.LOW:
                    datapointLabel.Font.Color = System.Drawing.Color.DarkGoldenrod;
                    excelCurrentWorksheet.Cells[intRow, intColumn] = testDataPoint.Average.ToString("0");
                    break;
                case TestDataPoint.SAMPLE_STATUS.EMPTY:
                    datapointLabel.Font.Color = System.Drawing.Color.Black;
                    excelCurrentWorksheet.Cells[intRow, intColumn] = string.Empty;
                    break;
            }
        }
        /// <summary>
        /// The float parameter accepts the int counts passed by callers through implicit
        /// conversion.
        /// </summary>
        private void SetHiddenCell(int intRow, int intColumn, float floatValue)
        { 
            Range hiddenCell = excelCurrentWorksheet.Range[excelCurrentWorksheet.Cells[intRow, intColumn], excelCurrentWorksheet.Cells[intRow, intColumn]];
            // Matching font and fill colours hides the value from view, while chart series can
            // still reference it.
            hiddenCell.Font.Color = hiddenCell.Interior.Color;
            excelCurrentWorksheet.Cells[intRow, intColumn] = floatValue;
        }
        /// <summary>
        /// Decides whether the user moved the cursor since the last post, then starts or relocates
        /// a data set to match.
        /// </summary>
        private void UpdateSelectedCell()
        {
            if (!ExcelWorksheetOpen)
                return;
            //make sure we are on the next row in the current data set
            Microsoft.Office.Interop.Excel.Range activeCell = excelApplication.ActiveCell;
            // Example with a chart: Open selects A15, and the first post sees row 15 rather than
            // 16. It stores row 15 and column 2 as the next data set location and, as nothing has
            // been posted yet, resets data set 1's start to A15. Later posts find the cell below
            // and skip this block.
            if (activeCell.Row != (intTorqueToSpreadsheetCurrentRow + 1))
            {
                //user has selected a different cell in the spreadsheet so assume this is the start of a new data set
                //store this cell so it is used later when moving to the next data set
                intTorqueToSpreadsheetNextDataSetRow = activeCell.Row;
                intTorqueToSpreadsheetNextDataSetColumn = activeCell.Column + 1;//add 1 to allow for "enter" key moving to next column
                // Any reading posted since the last data set was recorded makes this cursor move
                // start a new set.
                if (boolNewDataSetRequired)
                {
                    // The new set's series range runs from its start row to start + highest count,
                    // the same length as every other series.
                    intCurrentDataSet++;
                    intCurrentReadingDataSetCount = 1;
                    listDataSetStartingLocations.Add(new DataSetStartingLocation(activeCell.Column, activeCell.Row));
                    if (ExcelChartPresent)
                    {
                        int intCurrentListIndex = intCurrentDataSet - 1;
                        //add data series to chart
                        string strXValues = GetChartDataLocation(TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION + intHighestReadingDataSetCount);
                        // Y values are the single column below the recorded start, e.g. start B3
                        // with highest 3 gives R3C2:R6C2.
                        string strYValues = GetChartDataLocation(listDataSetStartingLocations[intCurrentListIndex].StartY, listDataSetStartingLocations[intCurrentListIndex].StartY + intHighestReadingDataSetCount, listDataSetStartingLocations[intCurrentListIndex].StartX, listDataSetStartingLocations[intCurrentListIndex].StartX);
                        AddSeries(excelTorqueToSpreadsheetChart, string.Format(Properties.Resources.TEXT_DATA_SET, intCurrentDataSet), strXValues, strYValues);
                    }
                    boolNewDataSetRequired = false;
                }
                else
                {
                    //update existing data set definition (after moving cellws in current active data set)
                    listDataSetStartingLocations[intCurrentDataSet - 1].StartX = activeCell.Column;
                    listDataSetStartingLocations[intCurrentDataSet - 1].StartY = activeCell.Row;
                    //update chart references
                    if (ExcelChartPresent)
                    {
                        int intCurrentListIndex = intCurrentDataSet - 1;
                        // Series index: data set 1 is series 1, and later sets follow the three
                        // limit series, so data set 2 is series 5.
                        int intChartSeriesOffset = 0;
                        if (intCurrentListIndex > 0)
                            intChartSeriesOffset += 3;//if 2nd (or more) data set - offset for new top data series
                        string strXValues = GetChartDataLocation(TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION + intHighestReadingDataSetCount);
                        string strYValues = GetChartDataLocation(listDataSetStartingLocations[intCurrentListIndex].StartY, listDataSetStartingLocations[intCurrentListIndex].StartY + intHighestReadingDataSetCount, listDataSetStartingLocations[intCurrentListIndex].StartX, listDataSetStartingLocations[intCurrentListIndex].StartX);
                        excelTorqueToSpreadsheetChart.SeriesCollection(intCurrentDataSet + intChartSeriesOffset).XValues = "=(" + strXValues + ")";
                        excelTorqueToSpreadsheetChart.SeriesCollection(intCurrentDataSet + intChartSeriesOffset).Values = "=(" + strYValues + ")";
                    }
                }
            }
            // The current position is synced to the active cell whether or not the block above
            // ran.
            intTorqueToSpreadsheetCurrentRow = activeCell.Row;
            intTorqueToSpreadsheetCurrentColumn = activeCell.Column;
        }
        /// <summary>
        /// Called once from Open. It writes the hidden helper cells, adds one series per recorded
        /// data set start (only the first exists at this point), then the three limit lines. That
        /// order fixes the series numbering that UpdateSelectedCell and UpdateChartReadingCount
        /// rely on.
        /// </summary>
        private void SetupChartDataSeries()
        {
            // Clears whatever the chart area holds before any series is added.
            excelCurrentWorksheet.ChartObjects(1).Chart.ChartArea.ClearContents();
            //setup 'raw' values where hidden cells can be used to hold values that can be referenced 
            SetHiddenCell(TORQUE_TO_SPREADSHEET_DATA_CHART_HIGH_LIMIT_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_HIGH_LIMIT_X_POSITION, floatTorqueToSpreadsheetHighLimit);
            // GetLimitChartLocation(3, 3, 1) returns the same cell twice,
            // 'Sheet'!R3C1,'Sheet'!R3C1. Paired with x values 1 and N from rows 4 and 5, each
            // limit draws as a flat line across the full x range.
            string strHighLimitValues = GetLimitChartLocation(TORQUE_TO_SPREADSHEET_DATA_CHART_HIGH_LIMIT_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_HIGH_LIMIT_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_HIGH_LIMIT_X_POSITION);
            SetHiddenCell(TORQUE_TO_SPREADSHEET_DATA_CHART_TARGET_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_TARGET_X_POSITION, floatTorqueToSpreadsheetTarget);
            string strTargetValues = GetLimitChartLocation(TORQUE_TO_SPREADSHEET_DATA_CHART_TARGET_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_TARGET_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_TARGET_X_POSITION);
            SetHiddenCell(TORQUE_TO_SPREADSHEET_DATA_CHART_LOW_LIMIT_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_LOW_LIMIT_X_POSITION, floatTorqueToSpreadsheetLowLimit);
            string strLowLimitValues = GetLimitChartLocation(TORQUE_TO_SPREADSHEET_DATA_CHART_LOW_LIMIT_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_LOW_LIMIT_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_LOW_LIMIT_X_POSITION);
            SetHiddenCell(TORQUE_TO_SPREADSHEET_DATA_CHART_1_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_1_X_POSITION, 1);//represents first data point on x axis
            SetHiddenCell(TORQUE_TO_SPREADSHEET_DATA_CHART_N_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_N_X_POSITION, intHighestReadingDataSetCount);//represents last data point on x axis
            string strXValues = GetLimitChartLocation(TORQUE_TO_SPREADSHEET_DATA_CHART_1_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_N_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_1_X_POSITION);
            //start at first reading data set group
            int intDataSet = 1;
            // Despite its name, this holds the row 6 reading numbers used as each data set's x
            // values, e.g. R6C1:R6C4 while the highest count is 3.
            string strYValues = GetChartDataLocation(TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION + intHighestReadingDataSetCount);
            foreach (DataSetStartingLocation dataSetStartingLocation in listDataSetStartingLocations)
            {
                string strSingleYValues = GetChartDataLocation(dataSetStartingLocation.StartY, dataSetStartingLocation.StartY + intHighestReadingDataSetCount, dataSetStartingLocation.StartX, dataSetStartingLocation.StartX);
                AddSeries(excelTorqueToSpreadsheetChart, string.Format(Properties.Resources.TEXT_DATA_SET, intDataSet++), strYValues, strSingleYValues);
            }
            // Limit lines are dotted, without markers, in their palette colours.
            AddSeries(excelTorqueToSpreadsheetChart, Properties.Resources.LABEL_HIGH_LIMIT, strXValues, strHighLimitValues, true, true, COLOR_INDEX_RED);
            AddSeries(excelTorqueToSpreadsheetChart, Properties.Resources.LABEL_TARGET, strXValues, strTargetValues, true, true, COLOR_INDEX_GREEN);
            AddSeries(excelTorqueToSpreadsheetChart, Properties.Resources.LABEL_LOW_LIMIT, strXValues, strLowLimitValues, true, true, COLOR_INDEX_AMBER);
            // Example: bounds 0 and 50 give a y axis from -5 to 55.
            SetupChart(excelTorqueToSpreadsheetChart, floatTorqueToSpreadsheetChartLowValue, floatTorqueToSpreadsheetChartHighValue);
        }
        /// <summary>
        /// Called from PostValue when the current data set outgrows the previous highest reading
        /// count.
        /// </summary>
        private void UpdateChartReadingCount()
        {
            //update hidden reference to current data set reading count
            excelCurrentWorksheet.Cells[TORQUE_TO_SPREADSHEET_DATA_CHART_N_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_N_X_POSITION] = intHighestReadingDataSetCount;
            //update current data series in chart
            int intCurrentListIndex = intCurrentDataSet - 1;
            // Same series numbering as in UpdateSelectedCell: data set 2 and later sit three
            // places further on.
            int intChartSeriesOffset = 0;//chart only references these data sets
            if (intCurrentListIndex > 0)
                intChartSeriesOffset += 3;//if 2nd (or more) data set - offset for new top data series
            string strXValues = GetChartDataLocation(TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_Y_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION, TORQUE_TO_SPREADSHEET_DATA_CHART_X_VALUES_START_X_POSITION + intHighestReadingDataSetCount);
            string strYValues = GetChartDataLocation(listDataSetStartingLocations[intCurrentListIndex].StartY, listDataSetStartingLocations[intCurrentListIndex].StartY + intHighestReadingDataSetCount, listDataSetStartingLocations[intCurrentListIndex].StartX, listDataSetStartingLocations[intCurrentListIndex].StartX);
            // Both ranges are reassigned so the series grows with the new highest count.
            excelTorqueToSpreadsheetChart.SeriesCollection(intCurrentDataSet + intChartSeriesOffset).XValues = "=(" + strXValues + ")";
            excelTorqueToSpreadsheetChart.SeriesCollection(intCurrentDataSet + intChartSeriesOffset).Values = "=(" + strYValues + ")";
            //update axis lines on chart
            SetupChart(excelTorqueToSpreadsheetChart, floatTorqueToSpreadsheetChartLowValue, floatTorqueToSpreadsheetChartHighValue);
        }
        /// <summary>
        /// Converts a position and size given in cells to points by summing column widths and row
        /// heights. Left 1 gives 0, and top 3 gives the heights of rows 1 and 2. Width and height
        /// are summed over columns 1 to intWidth and rows 1 to intHeight.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Chart CreateChart(int intLeft, int intTop, int intWidth, int intHeight)
        {
            int intLeftPosition = 0;    // 0 is the left edge of the worksheet
            for (int intColumn = 1; intColumn < intLeft; intColumn++)
            {
                intLeftPosition += excelCurrentWorksheet.Columns[intColumn].Width;
            }
            int intTopPosition = 0;    // 0 from the top of the worksheet
            for (int intRow = 1; intRow < intTop; intRow++)
            {
                intTopPosition += excelCurrentWorksheet.Rows[intRow].Height;
            }
            int intChartWidth = 0;
            for (int intColumn = 1; intColumn <= intWidth; intColumn++)
            {
                intChartWidth += excelCurrentWorksheet.Columns[intColumn].Width;
            }
            int intChartHeight = 0;
            for (int intRow = 1; intRow <= intHeight; intRow++)
            {
                intChartHeight += excelCurrentWorksheet.Rows[intRow].Height;
            }
            //make a little margin within the current worksheet - aligns better with graph gridlines
            intChartWidth -= 1;
            Microsoft.Office.Interop.Excel.ChartObjects charts = excelCurrentWorksheet.ChartObjects(System.Reflection.Missing.Value);
            Microsoft.Office.Interop.Excel.ChartObject chart = charts.Add(intLeftPosition, intTopPosition, intChartWidth, intChartHeight);
            // An XY scatter with lines, so each series takes its x values from the hidden reading
            // numbers rather than from the category order.
            chart.Chart.ChartType = Microsoft.Office.Interop.Excel.XlChartType.xlXYScatterLines;
            return chart.Chart;
        }
        /// <summary>
        /// Reapplied whenever the bounds or the highest reading count change. The category axis
        /// runs from 1 to the highest count, with a gridline at each reading.
        /// </summary>
        private void SetupChart(Microsoft.Office.Interop.Excel.Chart objChart, float floatMinimumYvalue, float floatMaximumYvalue)
        {
            //format the current chart to show minimum and maximum range and add line markers
            objChart.HasTitle = false;
            objChart.HasLegend = true;
            objChart.Legend.Position = Microsoft.Office.Interop.Excel.XlLegendPosition.xlLegendPositionBottom;
            objChart.PlotArea.Border.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone;
            //so we can add lines to x axis (in case of negative x values)
            objChart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary).MinimumScale = 1;
            objChart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary).MaximumScale = intHighestReadingDataSetCount;
            objChart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlCategory, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary).MajorUnit = 1;//show gridlines at each data point on x axis
            //setup chart y axis min and max scales and turn gridlines off
            float range = floatMaximumYvalue - floatMinimumYvalue;
            // The value axis is padded by a tenth of the data range on each side. Equal bounds
            // give a range of 0 and no padding.
            objChart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlValue, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary).MinimumScale = floatMinimumYvalue - (range / 10);
            objChart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlValue, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary).MaximumScale = floatMaximumYvalue + (range / 10);
            objChart.Axes(Microsoft.Office.Interop.Excel.XlAxisType.xlValue, Microsoft.Office.Interop.Excel.XlAxisGroup.xlPrimary).HasMajorGridlines = false;
        }
        /// <summary>
        /// Adds a series whose X and Y are formula references wrapped in =( ). Data series get
        /// diamond markers; limit lines get no markers and a dotted border in the given palette
        /// colour. A failure is logged and not rethrown, so the chart may hold fewer series than
        /// expected.
        /// </summary>
        private void AddSeries(Microsoft.Office.Interop.Excel.Chart objChart, string strSeriesName, string strXValues, string strYValues, bool boolNoMarker = false, bool boolLimitLine = false, int intColorIndex = 0)
        {
            try
            {
                // New series are appended, so the call order decides each series' index.
                Microsoft.Office.Interop.Excel.Series objSeries = objChart.SeriesCollection().NewSeries();
                objSeries.XValues = "=(" + strXValues + ")";
                objSeries.Values = "=(" + strYValues + ")";
                objSeries.Name = strSeriesName;
                if (boolNoMarker)
                {
                    objSeries.MarkerStyle = Microsoft.Office.Interop.Excel.XlMarkerStyle.xlMarkerStyleNone;
                }
                else
                {
                    objSeries.MarkerStyle = Microsoft.Office.Interop.Excel.XlMarkerStyle.xlMarkerStyleDiamond;
                }
                if (boolLimitLine)
                {
                    objSeries.Border.ColorIndex = intColorIndex;
                    objSeries.Border.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlDot;
                }
            }
            catch (Exception e)
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "DataSpreadsheet::AddSeries", string.Format("Failed to add series {0} (X Values = {1}, Y Values = {2}) to chart. Error: {3}", strSeriesName, strXValues, strYValues, e.Message));
            }
        }
        /// <summary>
        /// Builds an R1C1 range on the current sheet, e.g. for sheet Sheet1, (15, 19, 1, 1) gives
        /// 'Sheet1'!R15C1:R19C1. The quotes keep sheet names containing spaces valid.
        /// </summary>
        private string GetChartDataLocation(int intStartRowNumber, int intEndRowNumber, int intStartColumnNumber, int intEndColumnNumber)
        {
            return "'" + excelCurrentWorksheet.Name + "'!R" + intStartRowNumber + "C" + intStartColumnNumber + ":R" + intEndRowNumber + "C" + intEndColumnNumber;
        }
        /// <summary>
        /// Joins two single-cell references with a comma into one union reference, giving a
        /// two-point series.
        /// </summary>
        private string GetLimitChartLocation(int intStartRowNumber, int intEndRowNumber, int intColumnNumber)
        {
            return "'" + excelCurrentWorksheet.Name + "'!R" + intStartRowNumber + "C" + intColumnNumber + ",'" + excelCurrentWorksheet.Name + "'!R" + intEndRowNumber + "C" + intColumnNumber;
        }
        /// <summary>
        /// Does not set boolCancel, so the close goes ahead. The flags are cleared, but the COM
        /// fields are kept, so Shutdown can still release them.
        /// </summary>
        public void Event_WorkbookBeforeClose(Microsoft.Office.Interop.Excel.Workbook excelWorkbook, ref bool boolCancel)
        {
            ExcelApplicationCreated = false;
            ExcelWorksheetOpen = false;
            ExcelChartPresent = false;
        }
    }
}
