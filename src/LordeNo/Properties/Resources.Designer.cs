namespace LordeNo.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LordeNo.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static string BUTTON_ABORT_TEST_ROUTINE {
            get {
                return ResourceManager.GetString("BUTTON_ABORT_TEST_ROUTINE", resourceCulture);
            }
        }
        internal static string BUTTON_CANCEL_LAST_SAMPLE {
            get {
                return ResourceManager.GetString("BUTTON_CANCEL_LAST_SAMPLE", resourceCulture);
            }
        }
        internal static string BUTTON_CONNECT {
            get {
                return ResourceManager.GetString("BUTTON_CONNECT", resourceCulture);
            }
        }
        internal static string BUTTON_DISCONNECT {
            get {
                return ResourceManager.GetString("BUTTON_DISCONNECT", resourceCulture);
            }
        }
        internal static string BUTTON_EXPORT_TO_PDF {
            get {
                return ResourceManager.GetString("BUTTON_EXPORT_TO_PDF", resourceCulture);
            }
        }
        internal static string BUTTON_LOAD_TEST_ROUTINE {
            get {
                return ResourceManager.GetString("BUTTON_LOAD_TEST_ROUTINE", resourceCulture);
            }
        }
        internal static string BUTTON_RESCAN {
            get {
                return ResourceManager.GetString("BUTTON_RESCAN", resourceCulture);
            }
        }
        internal static string BUTTON_SAMPLE_TRACK {
            get {
                return ResourceManager.GetString("BUTTON_SAMPLE_TRACK", resourceCulture);
            }
        }
        internal static string BUTTON_SAVE_SPREADSHEET {
            get {
                return ResourceManager.GetString("BUTTON_SAVE_SPREADSHEET", resourceCulture);
            }
        }
        internal static string BUTTON_SAVE_TEST_ROUTINE {
            get {
                return ResourceManager.GetString("BUTTON_SAVE_TEST_ROUTINE", resourceCulture);
            }
        }
        internal static string BUTTON_SELECT_SPREADSHEET {
            get {
                return ResourceManager.GetString("BUTTON_SELECT_SPREADSHEET", resourceCulture);
            }
        }
        internal static string BUTTON_START_NEW_DATA_SET {
            get {
                return ResourceManager.GetString("BUTTON_START_NEW_DATA_SET", resourceCulture);
            }
        }
        internal static string BUTTON_START_TEST_ROUTINE {
            get {
                return ResourceManager.GetString("BUTTON_START_TEST_ROUTINE", resourceCulture);
            }
        }
        internal static System.Drawing.Icon Crane_Icon {
            get {
                object obj = ResourceManager.GetObject("Crane_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static string CRANE_PROGRAM_TITLE {
            get {
                return ResourceManager.GetString("CRANE_PROGRAM_TITLE", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap CraneLogo {
            get {
                object obj = ResourceManager.GetObject("CraneLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Icon Lanrevan_Icon {
            get {
                object obj = ResourceManager.GetObject("Lanrevan_Icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        internal static string LANREVAN_PROGRAM_TITLE {
            get {
                return ResourceManager.GetString("LANREVAN_PROGRAM_TITLE", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap LanrevanLogo {
            get {
                object obj = ResourceManager.GetObject("LanrevanLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string ERROR_FAILED_TO_OPEN_SPREADSHEET {
            get {
                return ResourceManager.GetString("ERROR_FAILED_TO_OPEN_SPREADSHEET", resourceCulture);
            }
        }
        internal static string ERROR_FAILED_TO_OPEN_TEMPLATE {
            get {
                return ResourceManager.GetString("ERROR_FAILED_TO_OPEN_TEMPLATE", resourceCulture);
            }
        }
        internal static string ERROR_FAILED_TO_SAVE_TEST_ROUTINE {
            get {
                return ResourceManager.GetString("ERROR_FAILED_TO_SAVE_TEST_ROUTINE", resourceCulture);
            }
        }
        internal static string ERROR_TEMPLATE_NOT_FOUND {
            get {
                return ResourceManager.GetString("ERROR_TEMPLATE_NOT_FOUND", resourceCulture);
            }
        }
        internal static string HEADER_AVERAGE {
            get {
                return ResourceManager.GetString("HEADER_AVERAGE", resourceCulture);
            }
        }
        internal static string HEADER_DATA_POINT {
            get {
                return ResourceManager.GetString("HEADER_DATA_POINT", resourceCulture);
            }
        }
        internal static string HEADER_HIGH {
            get {
                return ResourceManager.GetString("HEADER_HIGH", resourceCulture);
            }
        }
        internal static string HEADER_LOW {
            get {
                return ResourceManager.GetString("HEADER_LOW", resourceCulture);
            }
        }
        internal static string HEADER_PRESSURE {
            get {
                return ResourceManager.GetString("HEADER_PRESSURE", resourceCulture);
            }
        }
        internal static string HEADER_SAMPLE {
            get {
                return ResourceManager.GetString("HEADER_SAMPLE", resourceCulture);
            }
        }
        internal static string HEADER_TARGET {
            get {
                return ResourceManager.GetString("HEADER_TARGET", resourceCulture);
            }
        }
        internal static string HEADER_UNITS {
            get {
                return ResourceManager.GetString("HEADER_UNITS", resourceCulture);
            }
        }
        internal static string LABEL_AVAILABLE_COM_PORTS {
            get {
                return ResourceManager.GetString("LABEL_AVAILABLE_COM_PORTS", resourceCulture);
            }
        }
        internal static string LABEL_HIGH_LIMIT {
            get {
                return ResourceManager.GetString("LABEL_HIGH_LIMIT", resourceCulture);
            }
        }
        internal static string LABEL_LOW_LIMIT {
            get {
                return ResourceManager.GetString("LABEL_LOW_LIMIT", resourceCulture);
            }
        }
        internal static string LABEL_NUMBER_OF_DATA_POINTS {
            get {
                return ResourceManager.GetString("LABEL_NUMBER_OF_DATA_POINTS", resourceCulture);
            }
        }
        internal static string LABEL_SAMPLES_PER_DATA_POINT {
            get {
                return ResourceManager.GetString("LABEL_SAMPLES_PER_DATA_POINT", resourceCulture);
            }
        }
        internal static string LABEL_SHOW_DATA_CHART {
            get {
                return ResourceManager.GetString("LABEL_SHOW_DATA_CHART", resourceCulture);
            }
        }
        internal static string LABEL_TARGET {
            get {
                return ResourceManager.GetString("LABEL_TARGET", resourceCulture);
            }
        }
        internal static string LABEL_TEST_ROUTINE_NAME {
            get {
                return ResourceManager.GetString("LABEL_TEST_ROUTINE_NAME", resourceCulture);
            }
        }
        internal static string LABEL_TEST_ROUTINE_STATUS {
            get {
                return ResourceManager.GetString("LABEL_TEST_ROUTINE_STATUS", resourceCulture);
            }
        }
        internal static string LABEL_UUT_ACCURACY {
            get {
                return ResourceManager.GetString("LABEL_UUT_ACCURACY", resourceCulture);
            }
        }
        internal static string LABEL_UUT_DESCRIPTION {
            get {
                return ResourceManager.GetString("LABEL_UUT_DESCRIPTION", resourceCulture);
            }
        }
        internal static string LABEL_UUT_MAXIMUM_RATED_PRESSURE {
            get {
                return ResourceManager.GetString("LABEL_UUT_MAXIMUM_RATED_PRESSURE", resourceCulture);
            }
        }
        internal static string LABEL_UUT_MODEL_NUMBER {
            get {
                return ResourceManager.GetString("LABEL_UUT_MODEL_NUMBER", resourceCulture);
            }
        }
        internal static string LABEL_UUT_MODEL_TYPE {
            get {
                return ResourceManager.GetString("LABEL_UUT_MODEL_TYPE", resourceCulture);
            }
        }
        internal static string LABEL_UUT_RATED_TORQUE {
            get {
                return ResourceManager.GetString("LABEL_UUT_RATED_TORQUE", resourceCulture);
            }
        }
        internal static string LABEL_UUT_SERIAL_NUMBER {
            get {
                return ResourceManager.GetString("LABEL_UUT_SERIAL_NUMBER", resourceCulture);
            }
        }
        internal static string LABEL_UUT_TYPE {
            get {
                return ResourceManager.GetString("LABEL_UUT_TYPE", resourceCulture);
            }
        }
        internal static string LISTENING_STATUS_LISTENING {
            get {
                return ResourceManager.GetString("LISTENING_STATUS_LISTENING", resourceCulture);
            }
        }
        internal static string LISTENING_STATUS_NOT_CONNECTED {
            get {
                return ResourceManager.GetString("LISTENING_STATUS_NOT_CONNECTED", resourceCulture);
            }
        }
        internal static string LISTENING_STATUS_RECEIVING {
            get {
                return ResourceManager.GetString("LISTENING_STATUS_RECEIVING", resourceCulture);
            }
        }
        internal static string OPTION_UUT_PRESSURE_UNITS_BAR {
            get {
                return ResourceManager.GetString("OPTION_UUT_PRESSURE_UNITS_BAR", resourceCulture);
            }
        }
        internal static string OPTION_UUT_PRESSURE_UNITS_PSI {
            get {
                return ResourceManager.GetString("OPTION_UUT_PRESSURE_UNITS_PSI", resourceCulture);
            }
        }
        internal static string OPTION_UUT_TORQUE_UNITS_LBFT {
            get {
                return ResourceManager.GetString("OPTION_UUT_TORQUE_UNITS_LBFT", resourceCulture);
            }
        }
        internal static string OPTION_UUT_TORQUE_UNITS_NM {
            get {
                return ResourceManager.GetString("OPTION_UUT_TORQUE_UNITS_NM", resourceCulture);
            }
        }
        internal static string OPTION_UUT_TYPE_ELECTRIC {
            get {
                return ResourceManager.GetString("OPTION_UUT_TYPE_ELECTRIC", resourceCulture);
            }
        }
        internal static string OPTION_UUT_TYPE_HYDRAULIC {
            get {
                return ResourceManager.GetString("OPTION_UUT_TYPE_HYDRAULIC", resourceCulture);
            }
        }
        internal static string OPTION_UUT_TYPE_PNEUMATIC {
            get {
                return ResourceManager.GetString("OPTION_UUT_TYPE_PNEUMATIC", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap PEAK_MODE_IMAGE {
            get {
                object obj = ResourceManager.GetObject("PEAK_MODE_IMAGE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string TEXT_CALIBRATION_TEST_COMPLETE {
            get {
                return ResourceManager.GetString("TEXT_CALIBRATION_TEST_COMPLETE", resourceCulture);
            }
        }
        internal static string TEXT_CREATING_SPREADSHEET {
            get {
                return ResourceManager.GetString("TEXT_CREATING_SPREADSHEET", resourceCulture);
            }
        }
        internal static string TEXT_DATA_SET {
            get {
                return ResourceManager.GetString("TEXT_DATA_SET", resourceCulture);
            }
        }
        internal static string TEXT_ELECTRIC_CALIBRATION_TEST_PROMPT {
            get {
                return ResourceManager.GetString("TEXT_ELECTRIC_CALIBRATION_TEST_PROMPT", resourceCulture);
            }
        }
        internal static string TEXT_EXCEL_FILTER {
            get {
                return ResourceManager.GetString("TEXT_EXCEL_FILTER", resourceCulture);
            }
        }
        internal static string TEXT_PNEUMATIC_HYDRAULIC_CALIBRATION_TEST_PROMPT {
            get {
                return ResourceManager.GetString("TEXT_PNEUMATIC_HYDRAULIC_CALIBRATION_TEST_PROMPT", resourceCulture);
            }
        }
        internal static string TEXT_SPECIFY_SPREADSHEET_FILENAME {
            get {
                return ResourceManager.GetString("TEXT_SPECIFY_SPREADSHEET_FILENAME", resourceCulture);
            }
        }
        internal static string TEXT_SPECIFY_TEST_ROUTINE_FILENAME {
            get {
                return ResourceManager.GetString("TEXT_SPECIFY_TEST_ROUTINE_FILENAME", resourceCulture);
            }
        }
        internal static string TEXT_TEST_ROUTINE_FILTER {
            get {
                return ResourceManager.GetString("TEXT_TEST_ROUTINE_FILTER", resourceCulture);
            }
        }
        internal static string TEXT_TEST_STATUS_NOK {
            get {
                return ResourceManager.GetString("TEXT_TEST_STATUS_NOK", resourceCulture);
            }
        }
        internal static string TEXT_TEST_STATUS_OK {
            get {
                return ResourceManager.GetString("TEXT_TEST_STATUS_OK", resourceCulture);
            }
        }
        internal static string TEXT_VERSION {
            get {
                return ResourceManager.GetString("TEXT_VERSION", resourceCulture);
            }
        }
        internal static string TITLE_TAB_1 {
            get {
                return ResourceManager.GetString("TITLE_TAB_1", resourceCulture);
            }
        }
        internal static string TITLE_TAB_2 {
            get {
                return ResourceManager.GetString("TITLE_TAB_2", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap TOM_Plus {
            get {
                object obj = ResourceManager.GetObject("TOM_Plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap TRACK_MODE_IMAGE {
            get {
                object obj = ResourceManager.GetObject("TRACK_MODE_IMAGE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap WM10K_IMAGE {
            get {
                object obj = ResourceManager.GetObject("WM10K_IMAGE", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
