/*
 * Runs the main window for collecting torque readings from a serial analyzer into spreadsheets,
 * either as free data sets or as a calibration test routine. A timer polls the open port, and each
 * completed peak reading is posted to the current spreadsheet, which is either a plain one or one
 * that drives a TestExecution. The UUT fields are copied into a TestRoutine by TakeTestRoutine for
 * saving or starting a test, and copied back out by ShowTestRoutine. The fields listeningComms,
 * dataSpreadsheet and testExecution carry the state between handlers, and null means not
 * connected, no target spreadsheet and no test.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LordeNo
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Null whenever no port is listening, so handlers test it instead of asking the
        /// connection.
        /// </summary>
        private ListeningComms listeningComms;
        /// <summary>
        /// The latest sample of the peak in progress, overwritten by every reading until the peak
        /// ends.
        /// </summary>
        private TorqueSample peakTorqueSample = new TorqueSample();
        /// <summary>
        /// The spreadsheet that readings are posted to: torque to spreadsheet, or the calibration
        /// test's where CalibrationTestExecution is set.
        /// </summary>
        private DataSpreadsheet dataSpreadsheet;
        /// <summary>
        /// The running or finished calibration test, kept for the export to PDF.
        /// </summary>
        private TestExecution testExecution;

        public MainForm()
        {
            InitializeComponent();
            if (Program.boolCraneMode)
            {
                Text = Properties.Resources.CRANE_PROGRAM_TITLE;
                Icon = Properties.Resources.Crane_Icon;
                pictureBoxLogo.Image = Properties.Resources.CraneLogo;
            }
            // Fills the UUT fields with a fresh TestRoutine's defaults before any user input.
            ShowTestRoutine(new TestRoutine());
            // Runs before the auto-connect check so the port list is filled and its first entry
            // selected.
            buttonRescan_Click(this, EventArgs.Empty);
            // With -AUTO, connect to the first listed port as if Connect had been pressed.
            if (Program.boolAutoMode && comboBoxComPorts.Items.Count > 0)
                buttonConnect_Click(this, EventArgs.Empty);
        }

        private void buttonRescan_Click(object sender, EventArgs e)
        {
            string[] strPortNames = SerialPort.GetPortNames();
            // Sorted so that index 0, which auto mode connects to, is the same port on every scan.
            Array.Sort(strPortNames);
            comboBoxComPorts.Items.Clear();
            comboBoxComPorts.Items.AddRange(strPortNames);
            if (comboBoxComPorts.Items.Count > 0)
                comboBoxComPorts.SelectedIndex = 0;
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // Acts as a toggle: a live connection is stopped, otherwise a new one is opened on the
            // selected port; with no port selected nothing changes.
            if (listeningComms != null)
                listeningComms.StopListening();
            else if (comboBoxComPorts.SelectedItem != null)
            {
                listeningComms = new ListeningComms((string)comboBoxComPorts.SelectedItem);
                listeningComms.StartListening();
            }
            // Covers both a stop and a start that failed to listen, so listeningComms stays null
            // unless the port really listens.
            if (listeningComms != null && !listeningComms.Listening)
                listeningComms = null;
            buttonConnect.Text = listeningComms == null ? Properties.Resources.BUTTON_CONNECT : Properties.Resources.BUTTON_DISCONNECT;
            ShowListeningStatus();
        }

        /// <summary>
        /// Polls the analyzer: a reading that arrives is shown and starts a peak; when the readings
        /// stop, the last one is the completed peak reading, which is posted.
        /// </summary>
        private void timerListening_Tick(object sender, EventArgs e)
        {
            if (listeningComms == null)
                return;
            TorqueSample torqueSample = listeningComms.ListenForTorque();
            // A reading with empty units does not start or extend a peak. Example: samples 10, 12
            // and 11 arrive on three ticks and then a tick gets none; that tick sets
            // EndOfPeakReading, and 11 is posted.
            if (listeningComms.ReceivingData && torqueSample.Units != string.Empty)
            {
                labelTorqueReading.Text = torqueSample.Formatted();
                peakTorqueSample = torqueSample;
                listeningComms.StartOfPeakReading = true;
            }
            else if (!listeningComms.ReceivingData && listeningComms.StartOfPeakReading)
                listeningComms.EndOfPeakReading = true;
            if (listeningComms.StartOfPeakReading && listeningComms.EndOfPeakReading)
            {
                PostReading(peakTorqueSample.Torque.ToString());
                // Resets the start and end flags so the next reading begins a new peak; without it
                // the same value would be posted on every tick.
                listeningComms.ListenForNewPeakReading();
            }
            ShowListeningStatus();
        }

        private void ShowListeningStatus()
        {
            labelListeningStatus.Text = Properties.Resources.LISTENING_STATUS_NOT_CONNECTED;
            if (listeningComms != null && listeningComms.ReceivingData)
                labelListeningStatus.Text = Properties.Resources.LISTENING_STATUS_RECEIVING;
            else if (listeningComms != null)
                labelListeningStatus.Text = Properties.Resources.LISTENING_STATUS_LISTENING;
        }

        private void PostReading(string strTorque)
        {
            // With no spreadsheet open, a completed peak is dropped.
            if (dataSpreadsheet == null)
                return;
            if (dataSpreadsheet.CalibrationTestExecution == null)
            {
                dataSpreadsheet.PostValue(strTorque);
                return;
            }
            // In test mode this needs testExecution set, which buttonStartTestRoutine_Click does
            // right after opening the test spreadsheet.
            dataSpreadsheet.PostTestValue(strTorque);
            ShowTestStatus();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (listeningComms != null)
                listeningComms.StopListening();
        }

        /// <summary>
        /// Returns the chosen filename, or null where the dialog is cancelled.
        /// </summary>
        private string AskForFilename(FileDialog fileDialog, string strTitle, string strFilter, string strFilename)
        {
            fileDialog.Title = strTitle;
            fileDialog.Filter = strFilter;
            fileDialog.FileName = strFilename;
            // Anything other than OK, such as Cancel or closing the dialog, counts as cancelled.
            if (fileDialog.ShowDialog(this) != DialogResult.OK)
                return null;
            return fileDialog.FileName;
        }

        private bool OpenSpreadsheet(DataSpreadsheet spreadsheet, string strFilename)
        {
            // The path must be set before Open, which creates the workbook at that name.
            spreadsheet.FullPathAndFilename = strFilename;
            labelSpreadsheet.Text = Properties.Resources.TEXT_CREATING_SPREADSHEET;
            // Forces the label to paint now, since Open blocks the UI thread until it returns.
            labelSpreadsheet.Refresh();
            if (!spreadsheet.Open())
            {
                labelSpreadsheet.Text = string.Empty;
                MessageBox.Show(this, Properties.Resources.ERROR_FAILED_TO_OPEN_SPREADSHEET, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            spreadsheet.Show();
            // Only a spreadsheet that opened becomes the target for readings; on failure
            // dataSpreadsheet is left as it was.
            dataSpreadsheet = spreadsheet;
            labelSpreadsheet.Text = strFilename;
            return true;
        }

        private void buttonSelectSpreadsheet_Click(object sender, EventArgs e)
        {
            string strFilename = AskForFilename(new SaveFileDialog(), Properties.Resources.TEXT_SPECIFY_SPREADSHEET_FILENAME, Properties.Resources.TEXT_EXCEL_FILTER, string.Empty);
            if (strFilename == null)
                return;
            // A limit that does not parse in the current culture becomes 0, e.g. an empty High
            // limit box gives 0.
            float.TryParse(textBoxHighLimit.Text, out float floatHighLimit);
            float.TryParse(textBoxTarget.Text, out float floatTarget);
            float.TryParse(textBoxLowLimit.Text, out float floatLowLimit);
            OpenSpreadsheet(new DataSpreadsheet(checkBoxShowDataChart.Checked, floatHighLimit, floatTarget, floatLowLimit), strFilename);
        }

        private void buttonStartNewDataSet_Click(object sender, EventArgs e)
        {
            if (dataSpreadsheet != null)
                dataSpreadsheet.StartNewDataSet();
        }

        private void buttonSaveSpreadsheet_Click(object sender, EventArgs e)
        {
            if (dataSpreadsheet == null)
                return;
            dataSpreadsheet.Save();
            // Detaches the saved file, so readings are dropped until another spreadsheet is
            // opened; testExecution is kept, so PDF export still works.
            dataSpreadsheet = null;
            labelSpreadsheet.Text = string.Empty;
        }

        private TestRoutine TakeTestRoutine()
        {
            TestRoutine testRoutine = new TestRoutine();
            testRoutine.Name = textBoxTestRoutineName.Text;
            // SelectedIndex is -1 when nothing is chosen, and that value is stored as is.
            testRoutine.UUTType = comboBoxUUTType.SelectedIndex;
            testRoutine.UUTSerialNumber = textBoxUUTSerialNumber.Text;
            testRoutine.UUTModelType = textBoxUUTModelType.Text;
            testRoutine.UUTModelNumber = textBoxUUTModelNumber.Text;
            // Each numeric field that fails to parse is stored as 0, since TryParse sets its out
            // value to 0 on failure.
            double.TryParse(textBoxUUTRatedTorque.Text, out double dblValue);
            testRoutine.UUTMaximumTorque = dblValue;
            testRoutine.UUTTorqueUnits = comboBoxUUTTorqueUnits.SelectedIndex;
            double.TryParse(textBoxUUTMaximumRatedPressure.Text, out dblValue);
            testRoutine.UUTMaximumPressure = dblValue;
            testRoutine.UUTPressureUnits = comboBoxUUTPressureUnits.SelectedIndex;
            testRoutine.UUTDescription = textBoxUUTDescription.Text;
            double.TryParse(textBoxUUTAccuracy.Text, out dblValue);
            testRoutine.UUTPercentageAccuracy = dblValue;
            // The limits of each data point are the UUT accuracy in %.
            testRoutine.PercentageLimit = testRoutine.UUTPercentageAccuracy;
            return testRoutine;
        }

        private void ShowTestRoutine(TestRoutine testRoutine)
        {
            textBoxTestRoutineName.Text = testRoutine.Name;
            comboBoxUUTType.SelectedIndex = testRoutine.UUTType;
            textBoxUUTSerialNumber.Text = testRoutine.UUTSerialNumber;
            textBoxUUTModelType.Text = testRoutine.UUTModelType;
            textBoxUUTModelNumber.Text = testRoutine.UUTModelNumber;
            textBoxUUTRatedTorque.Text = testRoutine.UUTMaximumTorque.ToString();
            comboBoxUUTTorqueUnits.SelectedIndex = testRoutine.UUTTorqueUnits;
            textBoxUUTMaximumRatedPressure.Text = testRoutine.UUTMaximumPressure.ToString();
            comboBoxUUTPressureUnits.SelectedIndex = testRoutine.UUTPressureUnits;
            textBoxUUTDescription.Text = testRoutine.UUTDescription;
            textBoxUUTAccuracy.Text = testRoutine.UUTPercentageAccuracy.ToString();
            // The data point and sample counts are only displayed: TakeTestRoutine does not read
            // them back, so a saved or started routine gets a new TestRoutine's values.
            labelNumberOfDataPointsValue.Text = testRoutine.NumberOfDataPoints.ToString();
            labelSamplesPerDataPointValue.Text = testRoutine.SamplesPerDataPoint.ToString();
        }

        private void buttonSaveTestRoutine_Click(object sender, EventArgs e)
        {
            TestRoutine testRoutine = TakeTestRoutine();
            string strFilename = AskForFilename(new SaveFileDialog(), Properties.Resources.TEXT_SPECIFY_TEST_ROUTINE_FILENAME, Properties.Resources.TEXT_TEST_ROUTINE_FILTER, testRoutine.ConstructDefaultFilename());
            if (strFilename == null)
                return;
            // The routine stores the chosen name before saving, since SaveTestRoutine takes no
            // path.
            testRoutine.SetFilename(strFilename);
            if (!testRoutine.SaveTestRoutine())
                MessageBox.Show(this, Properties.Resources.ERROR_FAILED_TO_SAVE_TEST_ROUTINE, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void buttonLoadTestRoutine_Click(object sender, EventArgs e)
        {
            string strFilename = AskForFilename(new OpenFileDialog(), Properties.Resources.TEXT_SPECIFY_TEST_ROUTINE_FILENAME, Properties.Resources.TEXT_TEST_ROUTINE_FILTER, string.Empty);
            if (strFilename == null)
                return;
            TestRoutine testRoutine = new TestRoutine();
            testRoutine.SetFilename(strFilename);
            // When the load fails, the form keeps its current values and no message is shown.
            if (testRoutine.LoadTestRoutine())
                ShowTestRoutine(testRoutine);
        }

        private void buttonStartTestRoutine_Click(object sender, EventArgs e)
        {
            TestRoutine testRoutine = TakeTestRoutine();
            string strFilename = AskForFilename(new SaveFileDialog(), Properties.Resources.TEXT_SPECIFY_SPREADSHEET_FILENAME, Properties.Resources.TEXT_EXCEL_FILTER, testRoutine.ConstructDefaultFilename(true));
            // The short-circuit means OpenSpreadsheet runs only when a filename was chosen; a
            // cancel or a failed open leaves testExecution untouched.
            if (strFilename == null || !OpenSpreadsheet(new DataSpreadsheet(testRoutine), strFilename))
                return;
            // Kept apart from dataSpreadsheet so the finished test can still be exported after
            // Save clears dataSpreadsheet.
            testExecution = dataSpreadsheet.CalibrationTestExecution;
            ShowTestStatus();
        }

        private void ShowTestStatus()
        {
            labelTestPrompt.Text = testExecution.CurrentPrompt;
            labelTestStatus.Text = string.Empty;
            // Any status other than OK or NOK, such as a test still running, leaves the status
            // label blank.
            if (testExecution.Status == TestExecution.TEST_STATUS.OK)
                labelTestStatus.Text = Properties.Resources.TEXT_TEST_STATUS_OK;
            else if (testExecution.Status == TestExecution.TEST_STATUS.NOK)
                labelTestStatus.Text = Properties.Resources.TEXT_TEST_STATUS_NOK;
        }

        private void buttonCancelLastSample_Click(object sender, EventArgs e)
        {
            if (dataSpreadsheet == null || dataSpreadsheet.CalibrationTestExecution == null)
                return;
            // Allowed only in test mode; plain data sets have no cancel.
            dataSpreadsheet.CancelLatestTestValue();
            ShowTestStatus();
        }

        private void buttonAbortTestRoutine_Click(object sender, EventArgs e)
        {
            if (dataSpreadsheet == null || dataSpreadsheet.CalibrationTestExecution == null)
                return;
            // Shutdown is used instead of Save, and testExecution is cleared too, so an aborted
            // test cannot be exported.
            dataSpreadsheet.Shutdown();
            dataSpreadsheet = null;
            testExecution = null;
            labelSpreadsheet.Text = string.Empty;
            labelTestPrompt.Text = string.Empty;
            labelTestStatus.Text = string.Empty;
        }

        private void buttonExportToPDF_Click(object sender, EventArgs e)
        {
            if (testExecution == null)
                return;
            string strFilename = AskForFilename(new SaveFileDialog(), Properties.Resources.BUTTON_EXPORT_TO_PDF, "PDF (*.pdf)|*.pdf", testExecution.TestRoutine.ConstructDefaultFilename(true));
            if (strFilename == null)
                return;
            // A new DataSpreadsheet is built from the kept execution rather than the open one, so
            // export works after the test spreadsheet was saved; an empty string means success.
            string strError = new DataSpreadsheet(testExecution).ExportToPDF(strFilename);
            if (strError != string.Empty)
                MessageBox.Show(this, strError, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
