/*
 * Reads the command-line switches into static flags that other code can read, starts logging in
 * the log files directory, and then runs the main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace LordeNo {
    static class Program {
        public static bool boolCraneMode = false;
        public static bool boolAutoMode = false;
        const string LOG_FILES_DIRECTORY = @"Log Files\";
        const string CRANE_MODE_PARAMETER = "-CRANE";
        const string AUTO_MODE_PARAMETER = "-AUTO";

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            if (args.Length > 0) {
                foreach (string arg in args) {
                    // Matching is exact and case-sensitive, so "-crane" leaves the flag false,
                    // while a repeated switch just sets it again.
                    if (arg == CRANE_MODE_PARAMETER) boolCraneMode = true;  // use crane mode
                    if (arg == AUTO_MODE_PARAMETER) boolAutoMode = true;
                }
            } 
            Logging.StartLogging(LOG_FILES_DIRECTORY);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
