/*
 * Checks that one level, set through OldLogger, filters every logging front alike: OldLogger,
 * CommonLogger, a named Logger and TraceFunction. Run swaps in a FileLogAdapter writing
 * LogTests.txt and the given level, runs the delegate, calls Logger.Shutdown() and reads the file
 * back. Its finally block puts back the previous adapter and level so later tests log as before.
 */
using System;
using System.IO;
using Pridero.Common.Log;
using Pridero.Common.Utils;
using Xunit;

namespace Tests.Common
{
    public class LogTests
    {
        private static string Run(OldLogger.Level level, Action log)
        {
            string path = Path.Combine(FileUtils.getApplicationPath(), "LogTests.txt");
            // Deletes the file first so the text read back holds only this run's lines.
            File.Delete(path);
            LogAdapter adapter = OldLogger.LogAdapter;
            OldLogger.Level oldLevel = OldLogger.LogLevel;
            try
            {
                OldLogger.LogAdapter = new FileLogAdapter("LogTests.txt");
                OldLogger.LogLevel = level;
                log();
                Logger.Shutdown();
                // Gives an empty string when nothing at all was logged.
                return File.Exists(path) ? File.ReadAllText(path) : "";
            }
            finally
            {
                OldLogger.LogAdapter = adapter;
                OldLogger.LogLevel = oldLevel;
            }
        }

        [Fact]
        public void LevelGovernsAllFrontsWritingToFileInProgramFolder()
        {
            string text = Run(OldLogger.Level.Warning, delegate
            {
                Assert.True(OldLogger.IsWarningEnabled);
                Assert.False(CommonLogger.IsInfoEnabled);
                OldLogger.Error("A", "M1", "error {0} kept", new Exception("boom"));
                OldLogger.Debug("A", "M2", "hidden", null);
                CommonLogger.Warn("B", "M3", "warn {0}", 7);
                CommonLogger.Info("B", "M4", "hidden");
                Logger.GetLogger(typeof(LogTests)).Error(null, "C", "M5", "named");
                typeof(LogTests).TraceFunction("hidden");
            });
            // The "{0}" stays literal in the output because the exception is not formatted into
            // the message; its text "boom" is checked separately.
            Assert.Contains("ERROR A.M1 - error {0} kept", text);
            Assert.Contains("boom", text);
            Assert.Contains("WARN B.M3 - warn 7", text);
            // The named logger puts its type's full name in parentheses before Class.Method.
            Assert.Contains("(Tests.Common.LogTests) C.M5 - named", text);
            Assert.DoesNotContain("hidden", text);
        }
    }
}
