using System;

namespace Pridero.Common.Log
{
    /// <summary>
    /// The logger configured from config.xml (LogType and LogLevel of profile 0). It works before
    /// it is configured, and its adapter and level govern CommonLogger and Logger as well.
    /// </summary>
    public static class OldLogger
    {
        /// <summary>
        /// From quietest to most verbose; a line is written when its level is not above LogLevel.
        /// Max lets everything through (LogLevel all).
        /// </summary>
        public enum Level
        {
            Off,
            Error,
            Warning,
            Info,
            Debug,
            Max
        }

        public static LogAdapter LogAdapter
        {
            get
            {
                return LogCore.Adapter;
            }
            set
            {
                LogCore.Adapter = value;
            }
        }

        public static Level LogLevel
        {
            get
            {
                return LogCore.Level;
            }
            set
            {
                LogCore.Level = value;
            }
        }

        public static bool IsDebugEnabled
        {
            get
            {
                return LogCore.IsEnabled(Level.Debug);
            }
        }

        public static bool IsWarningEnabled
        {
            get
            {
                return LogCore.IsEnabled(Level.Warning);
            }
        }

        public static void Error(string className, string method, string message)
        {
            Error(className, method, message, null);
        }

        public static void Error(string className, string method, string message, Exception ex)
        {
            LogCore.Write(Level.Error, "ERROR", null, className, method, message, ex);
        }

        public static void Warning(string className, string method, string message)
        {
            Warning(className, method, message, null);
        }

        public static void Warning(string className, string method, string message, Exception ex)
        {
            LogCore.Write(Level.Warning, "WARN", null, className, method, message, ex);
        }

        public static void Debug(string className, string method, string message)
        {
            Debug(className, method, message, null);
        }

        public static void Debug(string className, string method, string message, Exception ex)
        {
            LogCore.Write(Level.Debug, "DEBUG", null, className, method, message, ex);
        }
    }
}
