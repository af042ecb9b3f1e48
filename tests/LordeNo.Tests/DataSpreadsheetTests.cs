/*
 * Checks that DataSpreadsheet puts readings, chart series, calibration sheets and PDF exports into
 * workbooks, reading each saved file back through SavedWorkbook, which keys cell text as
 * "Sheet!RrCc". Each test works on a fresh temporary file name, posts values, saves or exports,
 * then compares cells, series names and axis lines. Routine builds the shared test routine, which
 * TestRoutineTests also uses, and FinishedTest runs a TestExecution to its end for the export
 * tests. The pneumatic test moves a template file beside the test binaries away and back, so it
 * must not overlap other tests.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace LordeNo.Tests
{
    public class DataSpreadsheetTests
    {
        /// <summary>
        /// Only a path is built and no file is created; the GUID keeps runs from colliding.
        /// </summary>
        static string TempFile(string strExtension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + strExtension);
        }

        [Fact]
        public void ReadingsGoIntoDataSetsBelowTheChartWithTheLimitLines()
        {
            // The three numbers come back as the High limit, Target and Low limit series, and the
            // value axis checked below runs from 38 to 62, 2 below 40 and 2 above 60.
            DataSpreadsheet dataSpreadsheet = new DataSpreadsheet(true, 60, 50, 40) { FullPathAndFilename = TempFile(".xlsx") };
            Assert.True(dataSpreadsheet.Open());
            foreach (string strValue in new[] { "41", "50", "59", "45" })
                dataSpreadsheet.PostValue(strValue);
            // Readings after this call go into the next column, so 52 and 48 land in column 2.
            dataSpreadsheet.StartNewDataSet();
            dataSpreadsheet.PostValue("52");
            dataSpreadsheet.PostValue("48");
            dataSpreadsheet.Save();

            SavedWorkbook savedWorkbook = new SavedWorkbook(dataSpreadsheet.FullPathAndFilename);
            // With the chart on, readings start on row 15 rather than on row 3 as in the next
            // test.
            Assert.Equal(new[] { "41", "50", "59", "45" }, new[] { savedWorkbook["Sheet1!R15C1"], savedWorkbook["Sheet1!R16C1"], savedWorkbook["Sheet1!R17C1"], savedWorkbook["Sheet1!R18C1"] });
            Assert.Equal(new[] { "52", "48" }, new[] { savedWorkbook["Sheet1!R15C2"], savedWorkbook["Sheet1!R16C2"] });
            Assert.Equal(new[] { "Data Set 1", "High limit", "Target", "Low limit", "Data Set 2" }, savedWorkbook.Series);
            // The second set's value range covers rows 15 to 19, five rows, although only two
            // readings were posted.
            Assert.Contains("Series\tData Set 2\t=('Sheet1'!R6C1:R6C5)\t=('Sheet1'!R15C2:R19C2)", savedWorkbook.Lines);
            // The fourth reading widened the x axis and every limit line to 4 readings.
            Assert.Equal("4", savedWorkbook["Sheet1!R5C1"]);
            // The category axis runs from 1 to 4, the length of the longest data set.
            Assert.Contains("Axis\txlCategory\t1\t4", savedWorkbook.Lines);
            Assert.Contains("Axis\txlValue\t38\t62", savedWorkbook.Lines);
        }

        [Fact]
        public void WithoutTheChartReadingsStartOnRow3()
        {
            DataSpreadsheet dataSpreadsheet = new DataSpreadsheet(false) { FullPathAndFilename = TempFile(".xlsx") };
            Assert.True(dataSpreadsheet.Open());
            dataSpreadsheet.PostValue("7.5");
            dataSpreadsheet.Save();

            SavedWorkbook savedWorkbook = new SavedWorkbook(dataSpreadsheet.FullPathAndFilename);
            Assert.Equal("7.5", savedWorkbook["Sheet1!R3C1"]);
            // Without the chart there are no Series lines at all.
            Assert.Empty(savedWorkbook.Series);
        }

        /// <summary>
        /// Fills every field that the calibration sheet, the export templates and the saved routine
        /// file are checked against: maximum torque 1000 N.m, maximum pressure 700, and 4% accuracy
        /// and limit.
        /// </summary>
        internal static TestRoutine Routine(int intUUTType)
        {
            TestRoutine testRoutine = new TestRoutine();
            testRoutine.Name = "Routine";
            testRoutine.UUTType = intUUTType;
            testRoutine.UUTSerialNumber = "SN-1";
            testRoutine.UUTModelType = "Wrench";
            testRoutine.UUTModelNumber = "W-10";
            testRoutine.UUTDescription = "Torque wrench";
            testRoutine.UUTMaximumTorque = 1000;
            testRoutine.UUTTorqueUnits = TestRoutine.UUT_TORQUE_UNITS_NM;
            testRoutine.UUTMaximumPressure = 700;
            testRoutine.UUTPercentageAccuracy = 4;
            testRoutine.PercentageLimit = 4;
            return testRoutine;
        }

        [Fact]
        public void TheCalibrationSheetShowsHeaderPromptStatusAndDataPoints()
        {
            DataSpreadsheet dataSpreadsheet = new DataSpreadsheet(Routine(TestRoutine.UUT_TYPE_PNEUMATIC)) { FullPathAndFilename = TempFile(".xlsx") };
            Assert.True(dataSpreadsheet.Open());
            // The first five values fill data point 1, and 999 becomes the first sample of data
            // point 2; it is cancelled below and replaced by 401.
            foreach (string strValue in new[] { "200", "204", "196", "200", "200", "999" })
                dataSpreadsheet.PostTestValue(strValue);
            dataSpreadsheet.CancelLatestTestValue();
            dataSpreadsheet.PostTestValue("401");
            dataSpreadsheet.Save();

            SavedWorkbook savedWorkbook = new SavedWorkbook(dataSpreadsheet.FullPathAndFilename);
            Assert.Equal(Properties.Resources.LABEL_TEST_ROUTINE_NAME, savedWorkbook["Sheet1!R2C2"]);
            Assert.Equal("Routine", savedWorkbook["Sheet1!R2C5"]);
            Assert.Equal("SN-1", savedWorkbook["Sheet1!R3C5"]);
            Assert.Equal("1000 N.m", savedWorkbook["Sheet1!R6C5"]);
            Assert.Equal("700 bar", savedWorkbook["Sheet1!R7C5"]);
            Assert.Equal(dataSpreadsheet.CalibrationTestExecution.CurrentPrompt, savedWorkbook["Sheet1!R9C2"]);
            // The target 400 is 40% of the maximum torque 1000, and 280 bar is 40% of the maximum
            // pressure 700.
            Assert.Contains("Take sample 2 of data point 2: 40% of maximum torque 1000, target 400, at 280 bar", savedWorkbook["Sheet1!R9C2"]);
            Assert.Equal("OK", savedWorkbook["Sheet1!R11C6"]);
            // Row 14 is data point 1: 192 and 208 are its target 200 less and plus 4%, followed by
            // its five samples, the units, and 140 bar, which is 20% of 700.
            Assert.Equal(new[] { "1", "200", "192", "200", "208", "200", "204", "196", "200", "200", "N.m", "140 bar" },
                         new[] { "C2", "C3", "C4", "C5", "C6", "C7", "C8", "C9", "C10", "C11", "C12", "C13" }.Select(strColumn => savedWorkbook["Sheet1!R14" + strColumn]));
            // Row 15 holds 401, not the cancelled 999, with limits 384 and 416 around 400, and its
            // second sample cell is still empty.
            Assert.Equal(new[] { "2", "401", "384", "400", "416", "401", "" },
                         new[] { "C2", "C3", "C4", "C5", "C6", "C7", "C8" }.Select(strColumn => savedWorkbook["Sheet1!R15" + strColumn]));
            // Data point 3 already has its number, but its target cell stays empty.
            Assert.Equal(new[] { "3", "" }, new[] { savedWorkbook["Sheet1!R16C2"], savedWorkbook["Sheet1!R16C5"] });
        }

        /// <summary>
        /// Adds samples 40, 80, 120 and so on until AddSample returns true, which ends the test.
        /// </summary>
        static TestExecution FinishedTest(int intUUTType)
        {
            TestExecution testExecution = new TestExecution(Routine(intUUTType));
            // The loop condition does all the work, so the body is empty.
            for (int intSample = 1; !testExecution.AddSample(intSample * 40); intSample++)
            {
            }
            return testExecution;
        }

        [Fact]
        public void AnElectricTestIsExportedIntoItsTemplate()
        {
            string strFilename = TempFile(".pdf");
            // An empty string means the export worked; the file written to the path is then read
            // back as a workbook.
            Assert.Equal(string.Empty, new DataSpreadsheet(FinishedTest(TestRoutine.UUT_TYPE_ELECTRIC)).ExportToPDF(strFilename));

            SavedWorkbook savedWorkbook = new SavedWorkbook(strFilename);
            Assert.Equal(new[] { "Torque wrench", "Wrench", "W-10", "SN-1" }, new[] { savedWorkbook["Input!R32C2"], savedWorkbook["Input!R33C2"], savedWorkbook["Input!R34C2"], savedWorkbook["Input!R35C2"] });
            Assert.Equal("4", savedWorkbook["Uncertainty!R13C15"]);
            Assert.Equal(new[] { "1000", "700" }, new[] { savedWorkbook["Support!R17C9"], savedWorkbook["Support!R17C7"] });
            Assert.Equal(new[] { "5", "4" }, new[] { savedWorkbook["Certificate!R11C9"], savedWorkbook["Certificate!R12C9"] });
            // Readings rows 2 to 26 hold the 25 samples in order, so row 7 is sample 6 (240) and
            // row 26 is sample 25 (1000); each group of five rows refers to its own Certificate
            // row, B23 for the first and B24 for the second.
            Assert.Equal(new[] { "=Certificate!$B$23", "40" }, new[] { savedWorkbook["Readings!R2C3"], savedWorkbook["Readings!R2C5"] });
            Assert.Equal(new[] { "=Certificate!$B$24", "240" }, new[] { savedWorkbook["Readings!R7C3"], savedWorkbook["Readings!R7C5"] });
            Assert.Equal(new[] { "=Certificate!$B$27", "1000" }, new[] { savedWorkbook["Readings!R26C3"], savedWorkbook["Readings!R26C5"] });
        }

        [Fact]
        public void APneumaticTestNeedsThePneumaticTemplate()
        {
            string strTemplate = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Pneumatic Calibration Template.xlsm");
            string strFilename = TempFile(".pdf");
            // The finally block moves the template back even when an assertion fails, so later
            // exports still find it.
            File.Move(strTemplate, strTemplate + ".away");
            try
            {
                Assert.Equal(Properties.Resources.ERROR_TEMPLATE_NOT_FOUND, new DataSpreadsheet(FinishedTest(TestRoutine.UUT_TYPE_PNEUMATIC)).ExportToPDF(strFilename));
                // A missing template leaves no output file behind.
                Assert.False(File.Exists(strFilename));
            }
            finally
            {
                File.Move(strTemplate + ".away", strTemplate);
            }
            Assert.Equal(string.Empty, new DataSpreadsheet(FinishedTest(TestRoutine.UUT_TYPE_PNEUMATIC)).ExportToPDF(strFilename));
            // Pneumatic readings refer to Certificate column C, where the electric ones referred
            // to column B.
            Assert.Equal("=Certificate!$C$23", new SavedWorkbook(strFilename)["Readings!R2C3"]);
        }
    }
}
