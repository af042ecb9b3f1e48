namespace LordeNo
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelAvailableComPorts = new System.Windows.Forms.Label();
            this.comboBoxComPorts = new System.Windows.Forms.ComboBox();
            this.buttonRescan = new System.Windows.Forms.Button();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelListeningStatus = new System.Windows.Forms.Label();
            this.labelTorqueReading = new System.Windows.Forms.Label();
            this.labelSpreadsheet = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.checkBoxShowDataChart = new System.Windows.Forms.CheckBox();
            this.labelHighLimit = new System.Windows.Forms.Label();
            this.textBoxHighLimit = new System.Windows.Forms.TextBox();
            this.labelTarget = new System.Windows.Forms.Label();
            this.textBoxTarget = new System.Windows.Forms.TextBox();
            this.labelLowLimit = new System.Windows.Forms.Label();
            this.textBoxLowLimit = new System.Windows.Forms.TextBox();
            this.buttonSelectSpreadsheet = new System.Windows.Forms.Button();
            this.buttonStartNewDataSet = new System.Windows.Forms.Button();
            this.buttonSaveSpreadsheet = new System.Windows.Forms.Button();
            this.labelTestRoutineName = new System.Windows.Forms.Label();
            this.textBoxTestRoutineName = new System.Windows.Forms.TextBox();
            this.labelUUTType = new System.Windows.Forms.Label();
            this.comboBoxUUTType = new System.Windows.Forms.ComboBox();
            this.labelUUTSerialNumber = new System.Windows.Forms.Label();
            this.textBoxUUTSerialNumber = new System.Windows.Forms.TextBox();
            this.labelUUTModelType = new System.Windows.Forms.Label();
            this.textBoxUUTModelType = new System.Windows.Forms.TextBox();
            this.labelUUTModelNumber = new System.Windows.Forms.Label();
            this.textBoxUUTModelNumber = new System.Windows.Forms.TextBox();
            this.labelUUTRatedTorque = new System.Windows.Forms.Label();
            this.textBoxUUTRatedTorque = new System.Windows.Forms.TextBox();
            this.comboBoxUUTTorqueUnits = new System.Windows.Forms.ComboBox();
            this.labelUUTMaximumRatedPressure = new System.Windows.Forms.Label();
            this.textBoxUUTMaximumRatedPressure = new System.Windows.Forms.TextBox();
            this.comboBoxUUTPressureUnits = new System.Windows.Forms.ComboBox();
            this.labelUUTDescription = new System.Windows.Forms.Label();
            this.textBoxUUTDescription = new System.Windows.Forms.TextBox();
            this.labelUUTAccuracy = new System.Windows.Forms.Label();
            this.textBoxUUTAccuracy = new System.Windows.Forms.TextBox();
            this.labelNumberOfDataPoints = new System.Windows.Forms.Label();
            this.labelNumberOfDataPointsValue = new System.Windows.Forms.Label();
            this.labelSamplesPerDataPoint = new System.Windows.Forms.Label();
            this.labelSamplesPerDataPointValue = new System.Windows.Forms.Label();
            this.buttonSaveTestRoutine = new System.Windows.Forms.Button();
            this.buttonLoadTestRoutine = new System.Windows.Forms.Button();
            this.buttonStartTestRoutine = new System.Windows.Forms.Button();
            this.buttonCancelLastSample = new System.Windows.Forms.Button();
            this.buttonAbortTestRoutine = new System.Windows.Forms.Button();
            this.buttonExportToPDF = new System.Windows.Forms.Button();
            this.labelTestRoutineStatus = new System.Windows.Forms.Label();
            this.labelTestStatus = new System.Windows.Forms.Label();
            this.labelTestPrompt = new System.Windows.Forms.Label();
            this.timerListening = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Location = new System.Drawing.Point(500, 8);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(108, 40);
            this.pictureBoxLogo.Image = global::LordeNo.Properties.Resources.LanrevanLogo;
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // labelAvailableComPorts
            // 
            this.labelAvailableComPorts.AutoSize = true;
            this.labelAvailableComPorts.Location = new System.Drawing.Point(12, 15);
            this.labelAvailableComPorts.Name = "labelAvailableComPorts";
            this.labelAvailableComPorts.Text = global::LordeNo.Properties.Resources.LABEL_AVAILABLE_COM_PORTS;
            // 
            // comboBoxComPorts
            // 
            this.comboBoxComPorts.Location = new System.Drawing.Point(150, 12);
            this.comboBoxComPorts.Name = "comboBoxComPorts";
            this.comboBoxComPorts.Size = new System.Drawing.Size(140, 21);
            this.comboBoxComPorts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // buttonRescan
            // 
            this.buttonRescan.Location = new System.Drawing.Point(296, 10);
            this.buttonRescan.Name = "buttonRescan";
            this.buttonRescan.Size = new System.Drawing.Size(90, 23);
            this.buttonRescan.Text = global::LordeNo.Properties.Resources.BUTTON_RESCAN;
            this.buttonRescan.Click += new System.EventHandler(this.buttonRescan_Click);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(392, 10);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Size = new System.Drawing.Size(90, 23);
            this.buttonConnect.Text = global::LordeNo.Properties.Resources.BUTTON_CONNECT;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelListeningStatus
            // 
            this.labelListeningStatus.AutoSize = true;
            this.labelListeningStatus.Location = new System.Drawing.Point(12, 45);
            this.labelListeningStatus.Name = "labelListeningStatus";
            this.labelListeningStatus.Text = global::LordeNo.Properties.Resources.LISTENING_STATUS_NOT_CONNECTED;
            // 
            // labelTorqueReading
            // 
            this.labelTorqueReading.AutoSize = true;
            this.labelTorqueReading.Location = new System.Drawing.Point(200, 45);
            this.labelTorqueReading.Name = "labelTorqueReading";
            this.labelTorqueReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // labelSpreadsheet
            // 
            this.labelSpreadsheet.AutoSize = true;
            this.labelSpreadsheet.Location = new System.Drawing.Point(12, 70);
            this.labelSpreadsheet.Name = "labelSpreadsheet";
            // 
            // checkBoxShowDataChart
            // 
            this.checkBoxShowDataChart.AutoSize = true;
            this.checkBoxShowDataChart.Location = new System.Drawing.Point(15, 15);
            this.checkBoxShowDataChart.Name = "checkBoxShowDataChart";
            this.checkBoxShowDataChart.Text = global::LordeNo.Properties.Resources.LABEL_SHOW_DATA_CHART;
            // 
            // labelHighLimit
            // 
            this.labelHighLimit.AutoSize = true;
            this.labelHighLimit.Location = new System.Drawing.Point(15, 50);
            this.labelHighLimit.Name = "labelHighLimit";
            this.labelHighLimit.Text = global::LordeNo.Properties.Resources.LABEL_HIGH_LIMIT;
            // 
            // textBoxHighLimit
            // 
            this.textBoxHighLimit.Location = new System.Drawing.Point(130, 47);
            this.textBoxHighLimit.Name = "textBoxHighLimit";
            this.textBoxHighLimit.Size = new System.Drawing.Size(100, 20);
            // 
            // labelTarget
            // 
            this.labelTarget.AutoSize = true;
            this.labelTarget.Location = new System.Drawing.Point(15, 80);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.Text = global::LordeNo.Properties.Resources.LABEL_TARGET;
            // 
            // textBoxTarget
            // 
            this.textBoxTarget.Location = new System.Drawing.Point(130, 77);
            this.textBoxTarget.Name = "textBoxTarget";
            this.textBoxTarget.Size = new System.Drawing.Size(100, 20);
            // 
            // labelLowLimit
            // 
            this.labelLowLimit.AutoSize = true;
            this.labelLowLimit.Location = new System.Drawing.Point(15, 110);
            this.labelLowLimit.Name = "labelLowLimit";
            this.labelLowLimit.Text = global::LordeNo.Properties.Resources.LABEL_LOW_LIMIT;
            // 
            // textBoxLowLimit
            // 
            this.textBoxLowLimit.Location = new System.Drawing.Point(130, 107);
            this.textBoxLowLimit.Name = "textBoxLowLimit";
            this.textBoxLowLimit.Size = new System.Drawing.Size(100, 20);
            // 
            // buttonSelectSpreadsheet
            // 
            this.buttonSelectSpreadsheet.Location = new System.Drawing.Point(15, 150);
            this.buttonSelectSpreadsheet.Name = "buttonSelectSpreadsheet";
            this.buttonSelectSpreadsheet.Size = new System.Drawing.Size(160, 23);
            this.buttonSelectSpreadsheet.Text = global::LordeNo.Properties.Resources.BUTTON_SELECT_SPREADSHEET;
            this.buttonSelectSpreadsheet.Click += new System.EventHandler(this.buttonSelectSpreadsheet_Click);
            // 
            // buttonStartNewDataSet
            // 
            this.buttonStartNewDataSet.Location = new System.Drawing.Point(185, 150);
            this.buttonStartNewDataSet.Name = "buttonStartNewDataSet";
            this.buttonStartNewDataSet.Size = new System.Drawing.Size(160, 23);
            this.buttonStartNewDataSet.Text = global::LordeNo.Properties.Resources.BUTTON_START_NEW_DATA_SET;
            this.buttonStartNewDataSet.Click += new System.EventHandler(this.buttonStartNewDataSet_Click);
            // 
            // buttonSaveSpreadsheet
            // 
            this.buttonSaveSpreadsheet.Location = new System.Drawing.Point(355, 150);
            this.buttonSaveSpreadsheet.Name = "buttonSaveSpreadsheet";
            this.buttonSaveSpreadsheet.Size = new System.Drawing.Size(160, 23);
            this.buttonSaveSpreadsheet.Text = global::LordeNo.Properties.Resources.BUTTON_SAVE_SPREADSHEET;
            this.buttonSaveSpreadsheet.Click += new System.EventHandler(this.buttonSaveSpreadsheet_Click);
            // 
            // labelTestRoutineName
            // 
            this.labelTestRoutineName.AutoSize = true;
            this.labelTestRoutineName.Location = new System.Drawing.Point(15, 15);
            this.labelTestRoutineName.Name = "labelTestRoutineName";
            this.labelTestRoutineName.Text = global::LordeNo.Properties.Resources.LABEL_TEST_ROUTINE_NAME;
            // 
            // textBoxTestRoutineName
            // 
            this.textBoxTestRoutineName.Location = new System.Drawing.Point(220, 12);
            this.textBoxTestRoutineName.Name = "textBoxTestRoutineName";
            this.textBoxTestRoutineName.Size = new System.Drawing.Size(300, 20);
            // 
            // labelUUTType
            // 
            this.labelUUTType.AutoSize = true;
            this.labelUUTType.Location = new System.Drawing.Point(15, 43);
            this.labelUUTType.Name = "labelUUTType";
            this.labelUUTType.Text = global::LordeNo.Properties.Resources.LABEL_UUT_TYPE;
            // 
            // comboBoxUUTType
            // 
            this.comboBoxUUTType.Location = new System.Drawing.Point(220, 40);
            this.comboBoxUUTType.Name = "comboBoxUUTType";
            this.comboBoxUUTType.Size = new System.Drawing.Size(120, 21);
            this.comboBoxUUTType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUUTType.Items.AddRange(new object[] {
            global::LordeNo.Properties.Resources.OPTION_UUT_TYPE_ELECTRIC,
            global::LordeNo.Properties.Resources.OPTION_UUT_TYPE_PNEUMATIC,
            global::LordeNo.Properties.Resources.OPTION_UUT_TYPE_HYDRAULIC});
            // 
            // labelUUTSerialNumber
            // 
            this.labelUUTSerialNumber.AutoSize = true;
            this.labelUUTSerialNumber.Location = new System.Drawing.Point(15, 71);
            this.labelUUTSerialNumber.Name = "labelUUTSerialNumber";
            this.labelUUTSerialNumber.Text = global::LordeNo.Properties.Resources.LABEL_UUT_SERIAL_NUMBER;
            // 
            // textBoxUUTSerialNumber
            // 
            this.textBoxUUTSerialNumber.Location = new System.Drawing.Point(220, 68);
            this.textBoxUUTSerialNumber.Name = "textBoxUUTSerialNumber";
            this.textBoxUUTSerialNumber.Size = new System.Drawing.Size(300, 20);
            // 
            // labelUUTModelType
            // 
            this.labelUUTModelType.AutoSize = true;
            this.labelUUTModelType.Location = new System.Drawing.Point(15, 99);
            this.labelUUTModelType.Name = "labelUUTModelType";
            this.labelUUTModelType.Text = global::LordeNo.Properties.Resources.LABEL_UUT_MODEL_TYPE;
            // 
            // textBoxUUTModelType
            // 
            this.textBoxUUTModelType.Location = new System.Drawing.Point(220, 96);
            this.textBoxUUTModelType.Name = "textBoxUUTModelType";
            this.textBoxUUTModelType.Size = new System.Drawing.Size(300, 20);
            // 
            // labelUUTModelNumber
            // 
            this.labelUUTModelNumber.AutoSize = true;
            this.labelUUTModelNumber.Location = new System.Drawing.Point(15, 127);
            this.labelUUTModelNumber.Name = "labelUUTModelNumber";
            this.labelUUTModelNumber.Text = global::LordeNo.Properties.Resources.LABEL_UUT_MODEL_NUMBER;
            // 
            // textBoxUUTModelNumber
            // 
            this.textBoxUUTModelNumber.Location = new System.Drawing.Point(220, 124);
            this.textBoxUUTModelNumber.Name = "textBoxUUTModelNumber";
            this.textBoxUUTModelNumber.Size = new System.Drawing.Size(300, 20);
            // 
            // labelUUTRatedTorque
            // 
            this.labelUUTRatedTorque.AutoSize = true;
            this.labelUUTRatedTorque.Location = new System.Drawing.Point(15, 155);
            this.labelUUTRatedTorque.Name = "labelUUTRatedTorque";
            this.labelUUTRatedTorque.Text = global::LordeNo.Properties.Resources.LABEL_UUT_RATED_TORQUE;
            // 
            // textBoxUUTRatedTorque
            // 
            this.textBoxUUTRatedTorque.Location = new System.Drawing.Point(220, 152);
            this.textBoxUUTRatedTorque.Name = "textBoxUUTRatedTorque";
            this.textBoxUUTRatedTorque.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxUUTTorqueUnits
            // 
            this.comboBoxUUTTorqueUnits.Location = new System.Drawing.Point(350, 152);
            this.comboBoxUUTTorqueUnits.Name = "comboBoxUUTTorqueUnits";
            this.comboBoxUUTTorqueUnits.Size = new System.Drawing.Size(80, 21);
            this.comboBoxUUTTorqueUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUUTTorqueUnits.Items.AddRange(new object[] {
            global::LordeNo.Properties.Resources.OPTION_UUT_TORQUE_UNITS_LBFT,
            global::LordeNo.Properties.Resources.OPTION_UUT_TORQUE_UNITS_NM});
            // 
            // labelUUTMaximumRatedPressure
            // 
            this.labelUUTMaximumRatedPressure.AutoSize = true;
            this.labelUUTMaximumRatedPressure.Location = new System.Drawing.Point(15, 183);
            this.labelUUTMaximumRatedPressure.Name = "labelUUTMaximumRatedPressure";
            this.labelUUTMaximumRatedPressure.Text = global::LordeNo.Properties.Resources.LABEL_UUT_MAXIMUM_RATED_PRESSURE;
            // 
            // textBoxUUTMaximumRatedPressure
            // 
            this.textBoxUUTMaximumRatedPressure.Location = new System.Drawing.Point(220, 180);
            this.textBoxUUTMaximumRatedPressure.Name = "textBoxUUTMaximumRatedPressure";
            this.textBoxUUTMaximumRatedPressure.Size = new System.Drawing.Size(120, 20);
            // 
            // comboBoxUUTPressureUnits
            // 
            this.comboBoxUUTPressureUnits.Location = new System.Drawing.Point(350, 180);
            this.comboBoxUUTPressureUnits.Name = "comboBoxUUTPressureUnits";
            this.comboBoxUUTPressureUnits.Size = new System.Drawing.Size(80, 21);
            this.comboBoxUUTPressureUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUUTPressureUnits.Items.AddRange(new object[] {
            global::LordeNo.Properties.Resources.OPTION_UUT_PRESSURE_UNITS_PSI,
            global::LordeNo.Properties.Resources.OPTION_UUT_PRESSURE_UNITS_BAR});
            // 
            // labelUUTDescription
            // 
            this.labelUUTDescription.AutoSize = true;
            this.labelUUTDescription.Location = new System.Drawing.Point(15, 211);
            this.labelUUTDescription.Name = "labelUUTDescription";
            this.labelUUTDescription.Text = global::LordeNo.Properties.Resources.LABEL_UUT_DESCRIPTION;
            // 
            // textBoxUUTDescription
            // 
            this.textBoxUUTDescription.Location = new System.Drawing.Point(220, 208);
            this.textBoxUUTDescription.Name = "textBoxUUTDescription";
            this.textBoxUUTDescription.Size = new System.Drawing.Size(300, 20);
            // 
            // labelUUTAccuracy
            // 
            this.labelUUTAccuracy.AutoSize = true;
            this.labelUUTAccuracy.Location = new System.Drawing.Point(15, 239);
            this.labelUUTAccuracy.Name = "labelUUTAccuracy";
            this.labelUUTAccuracy.Text = global::LordeNo.Properties.Resources.LABEL_UUT_ACCURACY;
            // 
            // textBoxUUTAccuracy
            // 
            this.textBoxUUTAccuracy.Location = new System.Drawing.Point(220, 236);
            this.textBoxUUTAccuracy.Name = "textBoxUUTAccuracy";
            this.textBoxUUTAccuracy.Size = new System.Drawing.Size(120, 20);
            // 
            // labelNumberOfDataPoints
            // 
            this.labelNumberOfDataPoints.AutoSize = true;
            this.labelNumberOfDataPoints.Location = new System.Drawing.Point(15, 267);
            this.labelNumberOfDataPoints.Name = "labelNumberOfDataPoints";
            this.labelNumberOfDataPoints.Text = global::LordeNo.Properties.Resources.LABEL_NUMBER_OF_DATA_POINTS;
            // 
            // labelNumberOfDataPointsValue
            // 
            this.labelNumberOfDataPointsValue.AutoSize = true;
            this.labelNumberOfDataPointsValue.Location = new System.Drawing.Point(220, 267);
            this.labelNumberOfDataPointsValue.Name = "labelNumberOfDataPointsValue";
            // 
            // labelSamplesPerDataPoint
            // 
            this.labelSamplesPerDataPoint.AutoSize = true;
            this.labelSamplesPerDataPoint.Location = new System.Drawing.Point(15, 295);
            this.labelSamplesPerDataPoint.Name = "labelSamplesPerDataPoint";
            this.labelSamplesPerDataPoint.Text = global::LordeNo.Properties.Resources.LABEL_SAMPLES_PER_DATA_POINT;
            // 
            // labelSamplesPerDataPointValue
            // 
            this.labelSamplesPerDataPointValue.AutoSize = true;
            this.labelSamplesPerDataPointValue.Location = new System.Drawing.Point(220, 295);
            this.labelSamplesPerDataPointValue.Name = "labelSamplesPerDataPointValue";
            // 
            // buttonSaveTestRoutine
            // 
            this.buttonSaveTestRoutine.Location = new System.Drawing.Point(15, 330);
            this.buttonSaveTestRoutine.Name = "buttonSaveTestRoutine";
            this.buttonSaveTestRoutine.Size = new System.Drawing.Size(140, 23);
            this.buttonSaveTestRoutine.Text = global::LordeNo.Properties.Resources.BUTTON_SAVE_TEST_ROUTINE;
            this.buttonSaveTestRoutine.Click += new System.EventHandler(this.buttonSaveTestRoutine_Click);
            // 
            // buttonLoadTestRoutine
            // 
            this.buttonLoadTestRoutine.Location = new System.Drawing.Point(165, 330);
            this.buttonLoadTestRoutine.Name = "buttonLoadTestRoutine";
            this.buttonLoadTestRoutine.Size = new System.Drawing.Size(140, 23);
            this.buttonLoadTestRoutine.Text = global::LordeNo.Properties.Resources.BUTTON_LOAD_TEST_ROUTINE;
            this.buttonLoadTestRoutine.Click += new System.EventHandler(this.buttonLoadTestRoutine_Click);
            // 
            // buttonStartTestRoutine
            // 
            this.buttonStartTestRoutine.Location = new System.Drawing.Point(315, 330);
            this.buttonStartTestRoutine.Name = "buttonStartTestRoutine";
            this.buttonStartTestRoutine.Size = new System.Drawing.Size(140, 23);
            this.buttonStartTestRoutine.Text = global::LordeNo.Properties.Resources.BUTTON_START_TEST_ROUTINE;
            this.buttonStartTestRoutine.Click += new System.EventHandler(this.buttonStartTestRoutine_Click);
            // 
            // buttonCancelLastSample
            // 
            this.buttonCancelLastSample.Location = new System.Drawing.Point(15, 360);
            this.buttonCancelLastSample.Name = "buttonCancelLastSample";
            this.buttonCancelLastSample.Size = new System.Drawing.Size(140, 23);
            this.buttonCancelLastSample.Text = global::LordeNo.Properties.Resources.BUTTON_CANCEL_LAST_SAMPLE;
            this.buttonCancelLastSample.Click += new System.EventHandler(this.buttonCancelLastSample_Click);
            // 
            // buttonAbortTestRoutine
            // 
            this.buttonAbortTestRoutine.Location = new System.Drawing.Point(165, 360);
            this.buttonAbortTestRoutine.Name = "buttonAbortTestRoutine";
            this.buttonAbortTestRoutine.Size = new System.Drawing.Size(140, 23);
            this.buttonAbortTestRoutine.Text = global::LordeNo.Properties.Resources.BUTTON_ABORT_TEST_ROUTINE;
            this.buttonAbortTestRoutine.Click += new System.EventHandler(this.buttonAbortTestRoutine_Click);
            // 
            // buttonExportToPDF
            // 
            this.buttonExportToPDF.Location = new System.Drawing.Point(315, 360);
            this.buttonExportToPDF.Name = "buttonExportToPDF";
            this.buttonExportToPDF.Size = new System.Drawing.Size(140, 23);
            this.buttonExportToPDF.Text = global::LordeNo.Properties.Resources.BUTTON_EXPORT_TO_PDF;
            this.buttonExportToPDF.Click += new System.EventHandler(this.buttonExportToPDF_Click);
            // 
            // labelTestRoutineStatus
            // 
            this.labelTestRoutineStatus.AutoSize = true;
            this.labelTestRoutineStatus.Location = new System.Drawing.Point(470, 335);
            this.labelTestRoutineStatus.Name = "labelTestRoutineStatus";
            this.labelTestRoutineStatus.Text = global::LordeNo.Properties.Resources.LABEL_TEST_ROUTINE_STATUS;
            // 
            // labelTestStatus
            // 
            this.labelTestStatus.AutoSize = true;
            this.labelTestStatus.Location = new System.Drawing.Point(520, 335);
            this.labelTestStatus.Name = "labelTestStatus";
            this.labelTestStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            // 
            // labelTestPrompt
            // 
            this.labelTestPrompt.Location = new System.Drawing.Point(15, 390);
            this.labelTestPrompt.Name = "labelTestPrompt";
            this.labelTestPrompt.Size = new System.Drawing.Size(560, 20);
            this.labelTestPrompt.ForeColor = System.Drawing.Color.DarkBlue;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(12, 95);
            this.tabControl.Name = "tabControl";
            this.tabControl.Size = new System.Drawing.Size(596, 440);
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.checkBoxShowDataChart);
            this.tabPage1.Controls.Add(this.labelHighLimit);
            this.tabPage1.Controls.Add(this.textBoxHighLimit);
            this.tabPage1.Controls.Add(this.labelTarget);
            this.tabPage1.Controls.Add(this.textBoxTarget);
            this.tabPage1.Controls.Add(this.labelLowLimit);
            this.tabPage1.Controls.Add(this.textBoxLowLimit);
            this.tabPage1.Controls.Add(this.buttonSelectSpreadsheet);
            this.tabPage1.Controls.Add(this.buttonStartNewDataSet);
            this.tabPage1.Controls.Add(this.buttonSaveSpreadsheet);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(588, 414);
            this.tabPage1.Text = global::LordeNo.Properties.Resources.TITLE_TAB_1;
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelTestRoutineName);
            this.tabPage2.Controls.Add(this.textBoxTestRoutineName);
            this.tabPage2.Controls.Add(this.labelUUTType);
            this.tabPage2.Controls.Add(this.comboBoxUUTType);
            this.tabPage2.Controls.Add(this.labelUUTSerialNumber);
            this.tabPage2.Controls.Add(this.textBoxUUTSerialNumber);
            this.tabPage2.Controls.Add(this.labelUUTModelType);
            this.tabPage2.Controls.Add(this.textBoxUUTModelType);
            this.tabPage2.Controls.Add(this.labelUUTModelNumber);
            this.tabPage2.Controls.Add(this.textBoxUUTModelNumber);
            this.tabPage2.Controls.Add(this.labelUUTRatedTorque);
            this.tabPage2.Controls.Add(this.textBoxUUTRatedTorque);
            this.tabPage2.Controls.Add(this.comboBoxUUTTorqueUnits);
            this.tabPage2.Controls.Add(this.labelUUTMaximumRatedPressure);
            this.tabPage2.Controls.Add(this.textBoxUUTMaximumRatedPressure);
            this.tabPage2.Controls.Add(this.comboBoxUUTPressureUnits);
            this.tabPage2.Controls.Add(this.labelUUTDescription);
            this.tabPage2.Controls.Add(this.textBoxUUTDescription);
            this.tabPage2.Controls.Add(this.labelUUTAccuracy);
            this.tabPage2.Controls.Add(this.textBoxUUTAccuracy);
            this.tabPage2.Controls.Add(this.labelNumberOfDataPoints);
            this.tabPage2.Controls.Add(this.labelNumberOfDataPointsValue);
            this.tabPage2.Controls.Add(this.labelSamplesPerDataPoint);
            this.tabPage2.Controls.Add(this.labelSamplesPerDataPointValue);
            this.tabPage2.Controls.Add(this.buttonSaveTestRoutine);
            this.tabPage2.Controls.Add(this.buttonLoadTestRoutine);
            this.tabPage2.Controls.Add(this.buttonStartTestRoutine);
            this.tabPage2.Controls.Add(this.buttonCancelLastSample);
            this.tabPage2.Controls.Add(this.buttonAbortTestRoutine);
            this.tabPage2.Controls.Add(this.buttonExportToPDF);
            this.tabPage2.Controls.Add(this.labelTestRoutineStatus);
            this.tabPage2.Controls.Add(this.labelTestStatus);
            this.tabPage2.Controls.Add(this.labelTestPrompt);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(588, 414);
            this.tabPage2.Text = global::LordeNo.Properties.Resources.TITLE_TAB_2;
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // timerListening
            // 
            this.timerListening.Enabled = true;
            this.timerListening.Tick += new System.EventHandler(this.timerListening_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 547);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.labelSpreadsheet);
            this.Controls.Add(this.labelTorqueReading);
            this.Controls.Add(this.labelListeningStatus);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonRescan);
            this.Controls.Add(this.comboBoxComPorts);
            this.Controls.Add(this.labelAvailableComPorts);
            this.Controls.Add(this.pictureBoxLogo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::LordeNo.Properties.Resources.Lanrevan_Icon;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = global::LordeNo.Properties.Resources.LANREVAN_PROGRAM_TITLE;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelAvailableComPorts;
        private System.Windows.Forms.ComboBox comboBoxComPorts;
        private System.Windows.Forms.Button buttonRescan;
        private System.Windows.Forms.Button buttonConnect;
        private System.Windows.Forms.Label labelListeningStatus;
        private System.Windows.Forms.Label labelTorqueReading;
        private System.Windows.Forms.Label labelSpreadsheet;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox checkBoxShowDataChart;
        private System.Windows.Forms.Label labelHighLimit;
        private System.Windows.Forms.TextBox textBoxHighLimit;
        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.TextBox textBoxTarget;
        private System.Windows.Forms.Label labelLowLimit;
        private System.Windows.Forms.TextBox textBoxLowLimit;
        private System.Windows.Forms.Button buttonSelectSpreadsheet;
        private System.Windows.Forms.Button buttonStartNewDataSet;
        private System.Windows.Forms.Button buttonSaveSpreadsheet;
        private System.Windows.Forms.Label labelTestRoutineName;
        private System.Windows.Forms.TextBox textBoxTestRoutineName;
        private System.Windows.Forms.Label labelUUTType;
        private System.Windows.Forms.ComboBox comboBoxUUTType;
        private System.Windows.Forms.Label labelUUTSerialNumber;
        private System.Windows.Forms.TextBox textBoxUUTSerialNumber;
        private System.Windows.Forms.Label labelUUTModelType;
        private System.Windows.Forms.TextBox textBoxUUTModelType;
        private System.Windows.Forms.Label labelUUTModelNumber;
        private System.Windows.Forms.TextBox textBoxUUTModelNumber;
        private System.Windows.Forms.Label labelUUTRatedTorque;
        private System.Windows.Forms.TextBox textBoxUUTRatedTorque;
        private System.Windows.Forms.ComboBox comboBoxUUTTorqueUnits;
        private System.Windows.Forms.Label labelUUTMaximumRatedPressure;
        private System.Windows.Forms.TextBox textBoxUUTMaximumRatedPressure;
        private System.Windows.Forms.ComboBox comboBoxUUTPressureUnits;
        private System.Windows.Forms.Label labelUUTDescription;
        private System.Windows.Forms.TextBox textBoxUUTDescription;
        private System.Windows.Forms.Label labelUUTAccuracy;
        private System.Windows.Forms.TextBox textBoxUUTAccuracy;
        private System.Windows.Forms.Label labelNumberOfDataPoints;
        private System.Windows.Forms.Label labelNumberOfDataPointsValue;
        private System.Windows.Forms.Label labelSamplesPerDataPoint;
        private System.Windows.Forms.Label labelSamplesPerDataPointValue;
        private System.Windows.Forms.Button buttonSaveTestRoutine;
        private System.Windows.Forms.Button buttonLoadTestRoutine;
        private System.Windows.Forms.Button buttonStartTestRoutine;
        private System.Windows.Forms.Button buttonCancelLastSample;
        private System.Windows.Forms.Button buttonAbortTestRoutine;
        private System.Windows.Forms.Button buttonExportToPDF;
        private System.Windows.Forms.Label labelTestRoutineStatus;
        private System.Windows.Forms.Label labelTestStatus;
        private System.Windows.Forms.Label labelTestPrompt;
        private System.Windows.Forms.Timer timerListening;
    }
}
