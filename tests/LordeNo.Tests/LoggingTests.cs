/*
 * Exercises the static Logging class: old-file cleanup on StartLogging, rollover into a new file
 * once MaxFileSize is exceeded, and reading a logged line back with LogEvent.Parse. Since the
 * settings are static, the first test sets them back after use so later tests are not affected.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace LordeNo.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void OldLogsAreDeletedAndEventsContinueInANewFilePastMaxFileSize()
        {
            string strOldFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Test Logs", "old.log");
            string strRecentFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Test Logs", "recent.log");
            Directory.CreateDirectory(Path.GetDirectoryName(strOldFile));
            File.WriteAllText(strOldFile, string.Empty);
            File.WriteAllText(strRecentFile, string.Empty);
            // Half a day is 12 hours, so the file dated 13 hours back is removed at start and the
            // one dated 11 hours back is kept.
            Logging.NoDaysToKeep = 0.5;
            File.SetLastWriteTime(strOldFile, DateTime.Now.AddHours(-13));
            File.SetLastWriteTime(strRecentFile, DateTime.Now.AddHours(-11));
            // A limit of 1 forces a new file after the first write that takes the file past it.
            Logging.MaxFileSize = 1;
            // The relative folder matches the Test Logs folder under the test binaries where the
            // two files were created.
            Logging.StartLogging(@"Test Logs\");
            Logging.NoDaysToKeep = 10;
            Assert.False(File.Exists(strOldFile));
            Assert.True(File.Exists(strRecentFile));
            string strFirstFile = Logging.CurrentLogFile;
            Logging.AddEvent(LogEvent.TYPE.INFO, "TEST", "first event");
            Assert.Contains("|INFO|TEST|first event|", File.ReadAllText(strFirstFile));

            // A full file continues in a new one, also within the second it was started in.
            while (Logging.CurrentLogFile == strFirstFile)
                Logging.AddEvent(LogEvent.TYPE.RAWDATA, "TEST", new string('x', 100));
            // Puts the limit back so later logging is not split on every event.
            Logging.MaxFileSize = 1000;
            // The last line of the full file names the new file, and the new file names the old
            // one, so the chain can be followed both ways.
            Assert.Contains("|LOG CHANGE|Log continued in " + Logging.CurrentLogFile, File.ReadAllLines(strFirstFile).Last());
            Assert.Contains("|LOG CHANGE|Log continued from " + strFirstFile, File.ReadAllText(Logging.CurrentLogFile));
        }

        [Fact]
        public void ParseReadsALoggedLineBackAndTurnsAMalformedLineIntoAnError()
        {
            LogEvent logEvent = LogEvent.Parse(new LogEvent(LogEvent.TYPE.WARNING, "ID", "description", "trace", "details").ToString());
            Assert.Equal(LogEvent.TYPE.WARNING, logEvent.Category);
            Assert.Equal(new[] { "ID", "description", "trace", "details" }, new[] { logEvent.ID, logEvent.Description, logEvent.StackTrace, logEvent.DetailedDescription });

            // A line with the wrong fields does not throw; it comes back as an ERR event with the
            // ID "LOG ERROR".
            logEvent = LogEvent.Parse("not|a|log line");
            Assert.Equal(LogEvent.TYPE.ERR, logEvent.Category);
            Assert.Equal("LOG ERROR", logEvent.ID);
        }
    }
}
