using System;

namespace Pridero.Common.Log
{
    /// <summary>
    /// Named logger; its lines carry the name it was asked for and go through the same core,
    /// adapter and level as OldLogger.
    /// </summary>
    public class Logger
    {
        private string name;

        private Logger(string name)
        {
            this.name = name;
        }

        public static Logger GetLogger(Type type)
        {
            return new Logger(type.FullName);
        }

        /// <summary>
        /// Opens the current log destination at the program's start.
        /// </summary>
        public static void Startup()
        {
            LogCore.Open();
        }

        /// <summary>
        /// Flushes and closes the current log destination; also safe without a Startup.
        /// </summary>
        public static void Shutdown()
        {
            LogCore.Close();
        }

        public void Debug(Exception ex, string className, string method, string message)
        {
            LogCore.Write(OldLogger.Level.Debug, "DEBUG", name, className, method, message, ex);
        }

        public void Error(Exception ex, string className, string method, string message)
        {
            LogCore.Write(OldLogger.Level.Error, "ERROR", name, className, method, message, ex);
        }
    }
}
