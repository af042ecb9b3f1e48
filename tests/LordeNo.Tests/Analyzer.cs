using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// Logging keeps its state in static fields, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LordeNo.Tests
{
    /// <summary>
    /// Drives the analyzer stand-in, stubs/analyzer/analyzer.sh, on a port of the tests' own.
    /// </summary>
    static class Analyzer
    {
        public const string PORT = "/dev/ttyACM9";
        const string DEVICE = "/tmp/analyzer-tests-device";
        static readonly string strScript = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/analyzer/analyzer.sh"));

        static void Run(params string[] strArguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("sh", "\"" + strScript + "\" " + string.Join(" ", strArguments)) { UseShellExecute = false };
            startInfo.EnvironmentVariables["ANALYZER_DEVICE"] = DEVICE;
            using (Process process = Process.Start(startInfo))
                process.WaitForExit();
        }

        public static void Start()
        {
            Run("start", PORT);
        }

        public static void Send(string strLine)
        {
            Run("send", strLine);
            Thread.Sleep(200);
        }

        public static void Stop()
        {
            Run("stop");
        }
    }
}
