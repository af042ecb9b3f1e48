/*
 * Covers TestRoutine and TestExecution. The first test saves a routine to a temporary file, loads
 * it into a fresh instance, and checks the failures: a missing file, an unreadable file that
 * leaves the loaded values as they were, and a save into a folder that does not exist. The second
 * walks a TestExecution through five data points of five samples each, checking the data point and
 * sample counters, removal across a data point, the limits, each point's status, the overall
 * status and the closing prompt.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace LordeNo.Tests
{
    public class TestRoutineTests
    {
        [Fact]
        public void ASavedTestRoutineLoadsBackIntoAFreshOne()
        {
            TestRoutine testRoutine = DataSpreadsheetTests.Routine(TestRoutine.UUT_TYPE_HYDRAULIC);
            testRoutine.UUTPressureUnits = TestRoutine.UUT_PRESSURE_UNITS_PSI;
            // The default name joins name, model number, model type and serial number with dashes,
            // then adds the .trf extension.
            Assert.Equal("Routine-W-10-Wrench-SN-1.trf", testRoutine.ConstructDefaultFilename());
            string strFilename = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + TestRoutine.TEST_ROUTINE_FILE_EXTENSION);
            testRoutine.SetFilename(strFilename);
            Assert.True(testRoutine.SaveTestRoutine());

            // A new TestRoutine has the defaults, and leaves the others' values as they are.
            TestRoutine loadedTestRoutine = new TestRoutine();
            Assert.Equal(string.Empty, loadedTestRoutine.Name);
            Assert.Equal("Routine", testRoutine.Name);
            loadedTestRoutine.SetFilename(strFilename);
            Assert.True(loadedTestRoutine.LoadTestRoutine());
            // Numbers are written as 1000.0, 700.0 and 4.0 because the elements are compared as
            // boxed objects, where an int 1000 would not equal the double 1000.
            Assert.Equal(new object[] { "Routine", TestRoutine.UUT_TYPE_HYDRAULIC, "SN-1", "Wrench", "W-10", 1000.0, TestRoutine.UUT_TORQUE_UNITS_NM, 700.0, TestRoutine.UUT_PRESSURE_UNITS_PSI, "Torque wrench", 4.0 },
                         new object[] { loadedTestRoutine.Name, loadedTestRoutine.UUTType, loadedTestRoutine.UUTSerialNumber, loadedTestRoutine.UUTModelType, loadedTestRoutine.UUTModelNumber, loadedTestRoutine.UUTMaximumTorque, loadedTestRoutine.UUTTorqueUnits, loadedTestRoutine.UUTMaximumPressure, loadedTestRoutine.UUTPressureUnits, loadedTestRoutine.UUTDescription, loadedTestRoutine.UUTPercentageAccuracy });

            loadedTestRoutine.SetFilename(strFilename + ".missing");
            Assert.False(loadedTestRoutine.LoadTestRoutine());
            // A routine that can't be read or written is reported, and the loaded one stays.
            File.WriteAllText(strFilename, "not a routine");
            loadedTestRoutine.SetFilename(strFilename);
            Assert.False(loadedTestRoutine.LoadTestRoutine());
            Assert.Equal("Routine", loadedTestRoutine.Name);
            // The ".missing" folder was never created, so saving inside it fails and returns
            // false.
            loadedTestRoutine.SetFilename(Path.Combine(strFilename + ".missing", "routine.trf"));
            Assert.False(loadedTestRoutine.SaveTestRoutine());
        }

        [Fact]
        public void ATestRunsFiveDataPointsOfFiveSamplesAgainstItsLimits()
        {
            // Maximum torque 1000 with a 5% limit gives each data point limits of its target plus
            // and minus 5%.
            TestRoutine testRoutine = new TestRoutine();
            testRoutine.UUTMaximumTorque = 1000;
            testRoutine.PercentageLimit = 5;
            TestExecution testExecution = new TestExecution(testRoutine);
            Assert.Equal(TestExecution.TEST_STATUS.EMPTY, testExecution.Status);
            // Removing from an empty execution is allowed and changes nothing.
            testExecution.RemoveLatestSample();

            for (int intSample = 0; intSample < 5; intSample++)
                Assert.False(testExecution.AddSample(200));
            Assert.Equal(2, testExecution.CurrentDataPointNumber);
            // Back across the data point: the new one goes and the last sample of the first.
            testExecution.RemoveLatestSample();
            Assert.Equal(1, testExecution.CurrentDataPointNumber);
            Assert.Equal(5, testExecution.CurrentSampleNumber);
            testExecution.AddSample(200);

            // The five 430s fill data point 2, whose limits are 380 to 420, so it is HIGH; data
            // point 3 still comes out OK, even though 550 and 650 fall outside 570 to 630, and the
            // mean of its samples is 600.
            foreach (double dblSample in new[] { 430, 430, 430, 430, 430, 550, 590, 600, 610, 650 })
                testExecution.AddSample(dblSample);
            // Four points exist because the fourth was opened once the third was full; targets
            // 200, 400, 600 give limits 190 to 210, 380 to 420 and 570 to 630.
            Assert.Equal(new[] { 20.0, 40, 60, 80 }, testExecution.listDataPoints.Select(dataPoint => dataPoint.PercentageOfMaximumTorque));
            Assert.Equal(new[] { 190.0, 380, 570 }, testExecution.listDataPoints.Take(3).Select(dataPoint => dataPoint.LowerLimit));
            Assert.Equal(new[] { 210.0, 420, 630 }, testExecution.listDataPoints.Take(3).Select(dataPoint => dataPoint.UpperLimit));
            Assert.Equal(new[] { TestDataPoint.SAMPLE_STATUS.OK, TestDataPoint.SAMPLE_STATUS.HIGH, TestDataPoint.SAMPLE_STATUS.OK, TestDataPoint.SAMPLE_STATUS.EMPTY },
                         testExecution.listDataPoints.Select(dataPoint => dataPoint.Status).ToArray());
            // One HIGH data point is enough to make the whole test NOK.
            Assert.Equal(TestExecution.TEST_STATUS.NOK, testExecution.Status);

            // Five 700s fill data point 4, whose limits are 760 to 840 around 800, so it is LOW;
            // the other four go into data point 5, and the 1000 that follows is its fifth sample,
            // which completes the test.
            for (int intSample = 0; intSample < 9; intSample++)
                Assert.False(testExecution.AddSample(700));
            Assert.Equal(TestDataPoint.SAMPLE_STATUS.LOW, testExecution.listDataPoints[3].Status);
            Assert.True(testExecution.AddSample(1000));
            Assert.True(testExecution.TestComplete);
            Assert.Equal(5, testExecution.listDataPoints.Count);
            Assert.Equal(Properties.Resources.TEXT_CALIBRATION_TEST_COMPLETE, testExecution.CurrentPrompt);
        }
    }
}
