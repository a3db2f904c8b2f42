using System;
using System.Text;
using System.Threading;

namespace Pridero.Common.Log
{
    /// <summary>
    /// The one core behind OldLogger, CommonLogger and Logger: one adapter and one level, both set
    /// from config.xml through OldLogger. Lines come from the bus thread, pool threads and the UI
    /// thread, so every write holds one lock. Logging never throws: it also runs inside static
    /// constructors, where an exception would end the program.
    /// </summary>
    internal static class LogCore
    {
        private static readonly object sync = new object();
        // Until config.xml is read, errors (a broken config.xml, for example) go to the console.
        private static LogAdapter adapter = new ConsoleLogAdapter();
        private static volatile OldLogger.Level level = OldLogger.Level.Error;

        public static LogAdapter Adapter
        {
            get
            {
                return adapter;
            }
            set
            {
                lock (sync)
                {
                    Close();
                    adapter = value;
                }
            }
        }

        public static OldLogger.Level Level
        {
            get
            {
                return level;
            }
            set
            {
                level = value;
            }
        }

        public static bool IsEnabled(OldLogger.Level lineLevel)
        {
            return level != OldLogger.Level.Off && level >= lineLevel;
        }

        /// <summary>
        /// Line: time [thread] LABEL (logger) className.method - message, then the exception on
        /// the following lines. The message is written as given.
        /// </summary>
        public static void Write(OldLogger.Level lineLevel, string label, string logger, string className, string method, string message, Exception ex)
        {
            if (!IsEnabled(lineLevel))
            {
                return;
            }

            StringBuilder line = new StringBuilder();
            line.Append(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
            line.Append(" [").Append(Thread.CurrentThread.ManagedThreadId).Append("] ");
            line.Append(label).Append(' ');
            if (logger != null)
            {
                line.Append('(').Append(logger).Append(") ");
            }
            line.Append(className).Append('.').Append(method).Append(" - ").Append(message);
            if (ex != null)
            {
                line.Append(Environment.NewLine).Append(ex.ToString());
            }

            lock (sync)
            {
                try
                {
                    adapter.Write(line.ToString());
                }
                catch
                {
                }
            }
        }

        public static void Open()
        {
            lock (sync)
            {
                try
                {
                    adapter.Open();
                }
                catch
                {
                }
            }
        }

        public static void Close()
        {
            lock (sync)
            {
                try
                {
                    adapter.Close();
                }
                catch
                {
                }
            }
        }
    }
}
