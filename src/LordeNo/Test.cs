/*
 * Holds the settings for a unit under test, saves and loads them as XML, and tracks a calibration
 * run against them. TestRoutine keeps the unit's data and a current file path, which
 * ConstructDefaultFilename or SetFilename must set before SaveTestRoutine or LoadTestRoutine use
 * it. A TestExecution is built from a routine and keeps a list of TestDataPoint objects; only the
 * last one takes new samples. Each point derives its target and limits from the routine's
 * maximums, and its status comes from the average of its samples.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace LordeNo
{
    /// <summary>
    /// Test Routine for characterising sensors
    /// </summary>
    public class TestRoutine
    {
        /// <summary>
        /// Path used by SaveTestRoutine and LoadTestRoutine; it starts empty and changes only
        /// through ConstructDefaultFilename or SetFilename.
        /// </summary>
        private String M_strTestRoutineFile;

        #region Projetc Info and User Settings (Do Not Modify)
        
        // All test routine features are stored in a file (TRF). Each instance keeps its own, so a
        // new or loaded routine leaves the others' settings as they are.
        private String M_strName;
        private Int32 M_intUUTType;
        private String M_strUUTSerialNumber;
        private String M_strUUTModelType;
        private String M_strUUTModelNumber;
        private Double M_dblUUTMaximumTorque;
        private Int32 M_intUUTTorqueUnits;
        private Double M_dblUUTMaximumPressure;
        private Int32 M_intUUTPressureUnits;
        private String M_strUUTDescription;
        private Double M_dblUUTAccuracy;

        #endregion

        /// <summary>
        /// Added by ConstructDefaultFilename unless the caller asks to leave it out.
        /// </summary>
        public const String TEST_ROUTINE_FILE_EXTENSION      = ".trf";

        public const Int32 UUT_TYPE_ELECTRIC                 = 0;
        public const Int32 UUT_TYPE_PNEUMATIC                = 1;
        public const Int32 UUT_TYPE_HYDRAULIC                = 2;

        public const Int32 UUT_TORQUE_UNITS_LBFT             = 0;
        public const Int32 UUT_TORQUE_UNITS_NM               = 1;

        public const Int32 UUT_PRESSURE_UNITS_PSI            = 0;
        public const Int32 UUT_PRESSURE_UNITS_BAR            = 1;

        /// <summary>
        /// A run has this many points, and each point takes this many samples, so a complete run
        /// holds 5 × 5 = 25 samples.
        /// </summary>
        public const Int32 NUMBER_OF_DATA_POINTS_FIXED       = 5;
        public const Int32 SAMPLES_PER_DATA_POINT_FIXED      = 5;

        public const Double CONVERT_NM_TO_LBFT               = 0.73756214927727;
        public const Double CONVERT_BAR_TO_PSI               = 14.504;

        [Description("This is the Name for the Test Routine")]
        public String Name
        {
            get { return M_strName; }
            set { M_strName = value; }            
        }

        [Description("Type of the UUT (Unit under Test)")]
        public Int32 UUTType
        {
            get { return M_intUUTType; }
            set { M_intUUTType = value; }
        }

        [Description("Serial Number of the UUT")]
        public String UUTSerialNumber
        {
            get { return M_strUUTSerialNumber; }
            set { M_strUUTSerialNumber = value; }
        }

        [Description("Model Type of the UUT")]
        public String UUTModelType
        {
            get { return M_strUUTModelType; }
            set { M_strUUTModelType = value; }
        }

        [Description("Model Number of the UUT")]
        public String UUTModelNumber
        {
            get { return M_strUUTModelNumber; }
            set { M_strUUTModelNumber = value; }
        }

        [Description("Maximum Torque of the UUT")]
        public Double UUTMaximumTorque
        {
            get { return M_dblUUTMaximumTorque; }
            set { M_dblUUTMaximumTorque = value; }
        }

        [Description("Torque Units of the UUT")]
        public Int32 UUTTorqueUnits
        {
            get { return M_intUUTTorqueUnits; }
            set { M_intUUTTorqueUnits = value; }
        }

        [Description("Maximum Pressure of the UUT")]
        public Double UUTMaximumPressure
        {
            get { return M_dblUUTMaximumPressure; }
            set { M_dblUUTMaximumPressure = value; }
        }

        [Description("Pressure Units of the UUT")]
        public Int32 UUTPressureUnits
        {
            get { return M_intUUTPressureUnits; }
            set { M_intUUTPressureUnits = value; }
        }

        [Description("Description of the UUT")]
        public String UUTDescription
        {
            get { return M_strUUTDescription; }
            set { M_strUUTDescription = value; }
        }

        [Description("% UUT Accuracy")]
        public Double UUTPercentageAccuracy
        {
            get { return M_dblUUTAccuracy; }
            set { M_dblUUTAccuracy = value; }
        }

        /// <summary>
        /// Fixed by a constant, so it is left out of the saved XML and is the same for every
        /// routine.
        /// </summary>
        [XmlIgnore]
        public Int32 NumberOfDataPoints
        {
            get { return NUMBER_OF_DATA_POINTS_FIXED; }
        }

        [XmlIgnore]
        public Int32 SamplesPerDataPoint
        {
            get { return SAMPLES_PER_DATA_POINT_FIXED; }
        }

        /// <summary>
        /// Not written to the XML file, and LoadTestRoutine does not copy it, so after a load the
        /// instance keeps the value it already had: 0 for a new routine. TestExecution uses it as
        /// both the upper and the lower percentage band of every point.
        /// </summary>
        [XmlIgnore]
        public Double PercentageLimit
        {
            get;
            set;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild a routine from a file.
        /// Defaults: electric unit, 6000 lb·ft torque, 6000 bar pressure, 5 % accuracy, empty text
        /// fields and no file path.
        /// </summary>
        public TestRoutine()
        {
            M_strTestRoutineFile    = String.Empty;

            M_intUUTType            = UUT_TYPE_ELECTRIC;

            M_strName               = String.Empty;
            M_strUUTSerialNumber    = String.Empty;
            M_strUUTModelType       = String.Empty;
            M_strUUTModelNumber     = String.Empty;
            M_strUUTDescription     = String.Empty;

            M_dblUUTMaximumTorque   = 6000;
            M_intUUTTorqueUnits     = UUT_TORQUE_UNITS_LBFT;

            M_dblUUTMaximumPressure = 6000;
            M_intUUTPressureUnits   = UUT_PRESSURE_UNITS_BAR;

            M_dblUUTAccuracy        = 5;
        }

        /// <summary>
        /// Builds the name from four fields joined by dashes and also stores it as the current file
        /// path, so a later SaveTestRoutine writes to it. With Name "A", model number "B", model
        /// type "C" and serial "D" the result is "A-B-C-D.trf"; when all four are empty it is
        /// "---.trf".
        /// </summary>
        public String ConstructDefaultFilename(Boolean boolExcludeExtension = false)
        {
            M_strTestRoutineFile = Name + "-" + UUTModelNumber + "-" + UUTModelType + "-" + UUTSerialNumber;
            if (!boolExcludeExtension)
            {
                M_strTestRoutineFile += TEST_ROUTINE_FILE_EXTENSION;
            }
            return M_strTestRoutineFile;
        }

        public void SetFilename(String strFilename)
        {
            M_strTestRoutineFile = strFilename;
        }

        public String GetFilename()
        {
            return M_strTestRoutineFile;
        }

        /// <summary>
        /// Writes to whatever path is set; with the empty default path the StreamWriter fails, the
        /// error is logged and false is returned.
        /// </summary>
        public Boolean SaveTestRoutine()
        {
            return TestRoutine.SaveTestRoutineAs(M_strTestRoutineFile, this);
        }

        /// <summary>
        /// Loads the Test Routine
        /// </summary>
        /// <remarks>
        /// Please note that this create another instance of TestRoutine and check for the validity.
        /// So for this instance, do not check for file validity.
        /// </remarks>
        /// <returns></returns>
        public Boolean LoadTestRoutine()
        {
            // Result stays false when the file is missing or cannot be read, and in that case no
            // property of this instance is changed.
            Boolean booResult = false;
            // Filled by LoadTestRoutineFrom through ref, which replaces this placeholder with the
            // deserialized instance when the read succeeds.
            TestRoutine udtTestRoutineTemp = new TestRoutine();

            // The File.Exists check comes first, so a missing file returns false without the load
            // logging an error.
            if (File.Exists(M_strTestRoutineFile) && TestRoutine.LoadTestRoutineFrom(M_strTestRoutineFile, ref udtTestRoutineTemp))
            {
                // Copies the saved properties one by one so that this object, and any references
                // to it, gets the loaded values while keeping its own file path and
                // PercentageLimit.
                Name                   = udtTestRoutineTemp.Name;
                UUTType                = udtTestRoutineTemp.UUTType;
                UUTSerialNumber        = udtTestRoutineTemp.UUTSerialNumber;
                UUTModelType           = udtTestRoutineTemp.UUTModelType;
                UUTModelNumber         = udtTestRoutineTemp.UUTModelNumber;
                UUTMaximumTorque       = udtTestRoutineTemp.UUTMaximumTorque;
                UUTTorqueUnits         = udtTestRoutineTemp.UUTTorqueUnits;
                UUTMaximumPressure     = udtTestRoutineTemp.UUTMaximumPressure;
                UUTPressureUnits       = udtTestRoutineTemp.UUTPressureUnits;
                UUTDescription         = udtTestRoutineTemp.UUTDescription;
                UUTPercentageAccuracy  = udtTestRoutineTemp.UUTPercentageAccuracy;

                booResult = true;
            }

            return booResult;
        }

        /// <summary>
        /// Serializes the public read/write properties that are not marked XmlIgnore; the backing
        /// fields are written only through those properties.
        /// </summary>
        private static Boolean SaveTestRoutineAs(String P_strFilename, TestRoutine P_udtTestRoutine)
        {
            Boolean booResult = false;

            try
            {
                // StreamWriter creates the file or overwrites an existing one, and the using block
                // closes it before success is reported.
                using (StreamWriter oStreamWriter = new StreamWriter(P_strFilename))
                {
                    XmlSerializer udtXmlSerializer = new XmlSerializer(typeof(TestRoutine));
                    udtXmlSerializer.Serialize(oStreamWriter, P_udtTestRoutine);
                }
                // Reached only when serialization did not throw; any exception is caught, logged
                // through Logging and turned into a false result.
                booResult = true;
            }
            catch (Exception udtException)
            {   Logging.AddEvent(LogEvent.TYPE.ERR, "SaveTestRoutineAs",  "Error Logged when attempting to Save Test Routine: ", udtException.Message);
            }

            return booResult;
        }

        /// <summary>
        /// On failure the ref argument keeps the instance the caller passed in and the method
        /// returns false.
        /// </summary>
        private static Boolean LoadTestRoutineFrom(String P_strFilename, ref TestRoutine P_udtTestRoutine)
        {
            XmlSerializer udtXmlSerializer = new XmlSerializer(typeof(TestRoutine));
            Boolean booResult = false;

            try
            {
                using (FileStream oFileStream = new FileStream(P_strFilename, FileMode.Open, FileAccess.Read))
                {
                    P_udtTestRoutine = (TestRoutine)udtXmlSerializer.Deserialize(oFileStream);
                    oFileStream.Close();
                    booResult = true;
                }
            }
            catch (Exception udtException)
            {
                Logging.AddEvent(LogEvent.TYPE.ERR, "Error Logged when attempting to Load Test Routine: ", udtException.Message);
            }

            return booResult;
        }
    }

    /// <summary>
    /// Used to track the Test Execution
    /// </summary>
    public class TestExecution
    {
        /// <summary>
        /// EMPTY means no samples yet, OK means every point with samples is within its limits, and
        /// NOK means at least one point's average is outside them.
        /// </summary>
        public enum TEST_STATUS 
        {   EMPTY,
            OK,
            NOK
        }

        /// <summary>
        /// Gives the text for the next sample, built from resource format strings. For pneumatic
        /// and hydraulic units the arguments are sample number, point number, percentage, maximum
        /// torque, target, required pressure and pressure unit text; electric units get only the
        /// first five.
        /// </summary>
        public String CurrentPrompt
        {
            get 
            {
                if (TestComplete)
                {
                    return Properties.Resources.TEXT_CALIBRATION_TEST_COMPLETE;
                }
                else
                {
                    if ((TestRoutine.UUTType == TestRoutine.UUT_TYPE_PNEUMATIC) || (TestRoutine.UUTType == TestRoutine.UUT_TYPE_HYDRAULIC))
                    {
                        String strPressureUnits = Properties.Resources.OPTION_UUT_PRESSURE_UNITS_PSI;
                        // Units other than bar fall back to the psi text.
                        if (TestRoutine.UUTPressureUnits == TestRoutine.UUT_PRESSURE_UNITS_BAR)
                        {
                            strPressureUnits = Properties.Resources.OPTION_UUT_PRESSURE_UNITS_BAR;
                        }

                        return String.Format(Properties.Resources.TEXT_PNEUMATIC_HYDRAULIC_CALIBRATION_TEST_PROMPT, CurrentSampleNumber,
                                                                                                                    CurrentDataPointNumber,
                                                                                                                    listDataPoints[listDataPoints.Count - 1].PercentageOfMaximumTorque,
                                                                                                                    TestRoutine.UUTMaximumTorque,
                                                                                                                    listDataPoints[listDataPoints.Count - 1].Target,
                                                                                                                    listDataPoints[listDataPoints.Count - 1].RequiredPressure,
                                                                                                                    strPressureUnits);
                    }
                    else
                    {   return String.Format(Properties.Resources.TEXT_ELECTRIC_CALIBRATION_TEST_PROMPT, CurrentSampleNumber,
                                             CurrentDataPointNumber,
                                             listDataPoints[listDataPoints.Count - 1].PercentageOfMaximumTorque,
                                             TestRoutine.UUTMaximumTorque,
                                             listDataPoints[listDataPoints.Count - 1].Target);
                    }
                }
            }
        }

        public Double CurrentTarget
        {
            get { return listDataPoints[listDataPoints.Count - 1].Target; }
        }

        /// <summary>
        /// The last point is always the current one, so the 1-based point number equals the list
        /// length.
        /// </summary>
        public Int32 CurrentDataPointNumber
        {
            get { return listDataPoints.Count; }
        }

        /// <summary>
        /// 1-based number of the sample to be taken next: when the current point holds 2 samples
        /// this gives 3.
        /// </summary>
        public Int32 CurrentSampleNumber
        {
            get { return listDataPoints[listDataPoints.Count - 1].Count + 1; }
        }

        /// <summary>
        /// A run is complete once all five points exist and the last one holds its five samples.
        /// </summary>
        public Boolean TestComplete
        {
            get    
            {   return ((listDataPoints.Count == TestRoutine.NumberOfDataPoints) &&
                        (listDataPoints[listDataPoints.Count - 1].Samples.Count == TestRoutine.SamplesPerDataPoint));
            }
        }

        /// <summary>
        /// Walks the points in order; a non-empty point sets OK, and the first point whose average
        /// is HIGH or LOW sets NOK and stops the loop, so a later in-range point cannot clear a
        /// fault.
        /// </summary>
        public TEST_STATUS Status
        {
            get
            {
                TEST_STATUS enumTestStatus = TEST_STATUS.EMPTY;

                foreach (TestDataPoint udtDataPoint in listDataPoints)
                {
                    if (udtDataPoint.Status != TestDataPoint.SAMPLE_STATUS.EMPTY)
                    {
                        enumTestStatus = TEST_STATUS.OK;
                    }

                    if ((udtDataPoint.Status == TestDataPoint.SAMPLE_STATUS.HIGH) ||
                        (udtDataPoint.Status == TestDataPoint.SAMPLE_STATUS.LOW))
                    {
                        enumTestStatus = TEST_STATUS.NOK;
                        break;
                    }
                }

                return enumTestStatus;
            }
        }


        public TestRoutine TestRoutine { get; set; }

        /// <summary>
        /// Public list that AddSample and RemoveLatestSample grow and shrink; the constructor
        /// leaves exactly one point in it.
        /// </summary>
        public List<TestDataPoint> listDataPoints = new List<TestDataPoint>();

        public TestExecution(TestRoutine testRoutine)
        {
            this.TestRoutine = testRoutine;

            listDataPoints.Clear();
            // The first point sits at 1/5 × 100 = 20 % of maximum; with the default torque of 6000
            // that gives a target of 1200.
            listDataPoints.Add(new TestDataPoint((double) 1 / this.TestRoutine.NumberOfDataPoints * 100,
                                                        this.TestRoutine.UUTMaximumPressure,
                                                        this.TestRoutine.UUTMaximumTorque,
                                                        this.TestRoutine.PercentageLimit,
                                                        this.TestRoutine.PercentageLimit));
        }

        /// <summary>
        /// Returns true once the run is complete; samples added after that are ignored.
        /// </summary>
        public Boolean AddSample(Double dblSample)
        {
            if(TestComplete)
                return true;

            listDataPoints[listDataPoints.Count - 1].AddSample(dblSample);

            // When the current point reaches five samples a new point is appended at the next
            // step, for example from 20 % to (1 + 1) / 5 × 100 = 40 %; after the fifth point
            // fills, no point is added.
            if (listDataPoints[listDataPoints.Count - 1].Samples.Count == TestRoutine.SamplesPerDataPoint)
            {   if (!TestComplete)
                {   listDataPoints.Add(new TestDataPoint((double) (listDataPoints.Count + 1) / TestRoutine.NumberOfDataPoints * 100, 
                                                         TestRoutine.UUTMaximumPressure,
                                                         TestRoutine.UUTMaximumTorque,
                                                         TestRoutine.PercentageLimit,
                                                         TestRoutine.PercentageLimit));
                }
            }

            return TestComplete;
        }

        /// <summary>
        /// Undoes the last sample, going back across a point boundary when needed; with no samples
        /// anywhere it does nothing.
        /// </summary>
        public void RemoveLatestSample()
        {
            if (Status == TEST_STATUS.EMPTY)
                return;

            // A non-empty last point simply loses its newest sample.
            if (listDataPoints[listDataPoints.Count - 1].Status != TestDataPoint.SAMPLE_STATUS.EMPTY)
            {
                listDataPoints[listDataPoints.Count - 1].RemoveLatestSample();
            }
            else
            {
                // An empty last point was only just opened by AddSample, so it is dropped and the
                // sample is taken from the point before it. That point exists, because Status is
                // not EMPTY here.
                listDataPoints.RemoveAt(listDataPoints.Count - 1);

                listDataPoints[listDataPoints.Count - 1].RemoveLatestSample();
            }
        }

        
    }

    /// <summary>
    /// One step of the run: the torque target for a given percentage, a band around it and the
    /// samples taken there.
    /// </summary>
    public class TestDataPoint
    {
        public enum SAMPLE_STATUS 
        {   EMPTY,
            OK,
            HIGH,
            LOW
        }

        public Double PercentageOfMaximumTorque { get; set; }
        public Double RequiredPressure { get; set; }
        public Double Target { get; set; }
        public Double UpperLimit { get; set; }
        public Double LowerLimit { get; set; }
        
        /// <summary>
        /// Read-only list reference; samples change only through AddSample and RemoveLatestSample.
        /// </summary>
        public List<Double> Samples { get; } = new List<Double>();

        /// <summary>
        /// Compares the average with the rounded limits. With a target of 1200 and a 5 % band, an
        /// average of 1261 is HIGH, 1139 is LOW and 1260 is OK.
        /// </summary>
        public SAMPLE_STATUS Status
        {   get
            {   if (Count == 0)
                    return SAMPLE_STATUS.EMPTY;
                else if (Average > UpperLimit)
                    return SAMPLE_STATUS.HIGH;
                else if (Average < LowerLimit)
                    return SAMPLE_STATUS.LOW;

                return SAMPLE_STATUS.OK;
            }
        }

        public Int32 Count
        {   get
            {   return Samples.Count;
            }
        }

        /// <summary>
        /// Returns 0 for no samples, because Enumerable.Average throws on an empty sequence.
        /// </summary>
        public Double Average
        {   get
            {   if (Count > 0)
                {   return Samples.Average();
                }

                return 0;
            }
        }
        
        public TestDataPoint(Double dblPercentage, Double dblMaximumPressure, Double dblMaximumTorque, Double dblUpperLimit, Double dblLowerLimit)
        {
            PercentageOfMaximumTorque = dblPercentage;
            // Pressure and torque targets scale by the same percentage: at 40 % and maximums of
            // 6000, both are 2400.
            RequiredPressure = dblMaximumPressure * (dblPercentage / 100);
            Target = dblMaximumTorque * (dblPercentage / 100);
            // The band is a percentage of the target, rounded with Math.Round, which sends
            // midpoints to the even number: a target of 1200 with 5 % gives limits 1260 and 1140,
            // and a 0 % band makes both limits equal the rounded target.
            UpperLimit = Math.Round(Target + ((Target * dblUpperLimit) / 100));
            LowerLimit = Math.Round(Target - ((Target * dblLowerLimit) / 100));

            Samples.Clear();
        }

        /// <summary>
        /// Returns the new average, including the sample just added.
        /// </summary>
        public Double AddSample(Double dblSampleValue)
        {
            Samples.Add(dblSampleValue);

            return Average;
        }

        /// <summary>
        /// Removing from an empty point leaves it empty and returns 0.
        /// </summary>
        public Double RemoveLatestSample()
        {
            if (Count > 0)
            {
                Samples.RemoveAt(Count - 1);
            }

            return Average;
        }
    }
}
