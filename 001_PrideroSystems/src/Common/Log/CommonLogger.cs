/*
 * Formats log lines from composite format strings and hands them to LogCore with a null logger
 * name, so these lines show no name in parentheses. Each public method only picks a level and a
 * label and passes everything on to Write, which checks the level before any formatting is done.
 */
using System;

namespace Pridero.Common.Log
{
    /// <summary>
    /// Logger with composite format strings. It writes through the same core, adapter and level as
    /// OldLogger; Fatal is written at the Error level.
    /// </summary>
    public static class CommonLogger
    {
        /// <summary>
        /// True only when LogLevel is Debug or Max. Callers can test it before building costly
        /// arguments.
        /// </summary>
        public static bool IsDebugEnabled
        {
            get
            {
                return LogCore.IsEnabled(OldLogger.Level.Debug);
            }
        }

        /// <summary>
        /// True when LogLevel is Info, Debug or Max.
        /// </summary>
        public static bool IsInfoEnabled
        {
            get
            {
                return LogCore.IsEnabled(OldLogger.Level.Info);
            }
        }

        public static void Debug(string className, string method, string format, params object[] args)
        {
            Write(OldLogger.Level.Debug, "DEBUG", null, className, method, format, args);
        }

        public static void Debug(Exception ex, string className, string method, string format, params object[] args)
        {
            Write(OldLogger.Level.Debug, "DEBUG", ex, className, method, format, args);
        }

        public static void Info(string className, string method, string format, params object[] args)
        {
            Write(OldLogger.Level.Info, "INFO", null, className, method, format, args);
        }

        public static void Warn(string className, string method, string format, params object[] args)
        {
            Write(OldLogger.Level.Warning, "WARN", null, className, method, format, args);
        }

        public static void Warn(Exception ex, string className, string method, string format, params object[] args)
        {
            Write(OldLogger.Level.Warning, "WARN", ex, className, method, format, args);
        }

        public static void Error(Exception ex, string className, string method, string format, params object[] args)
        {
            Write(OldLogger.Level.Error, "ERROR", ex, className, method, format, args);
        }

        public static void Error(string className, string method, string format, params object[] args)
        {
            Write(OldLogger.Level.Error, "ERROR", null, className, method, format, args);
        }

        /// <summary>
        /// Fatal has no level of its own. It is written whenever Error lines are, and only the
        /// label FATAL tells it apart.
        /// </summary>
        public static void Fatal(Exception ex, string className, string method, string format, params object[] args)
        {
            Write(OldLogger.Level.Error, "FATAL", ex, className, method, format, args);
        }

        /// <summary>
        /// The text is formatted only when the line is written; with no arguments it is taken as
        /// it is.
        /// </summary>
        private static void Write(OldLogger.Level level, string label, Exception ex, string className, string method, string format, object[] args)
        {
            // With LogLevel Warning (2), an Info line (3) fails the test 2 >= 3 and returns here,
            // before string.Format runs.
            if (!LogCore.IsEnabled(level))
            {
                return;
            }
            // Without arguments the format is not parsed, so a message containing { or } is
            // written unchanged instead of raising FormatException.
            string message = (args == null || args.Length == 0) ? format : string.Format(format, args);
            LogCore.Write(level, label, null, className, method, message, ex);
        }
    }
}
