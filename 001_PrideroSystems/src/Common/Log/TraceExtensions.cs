using System;

namespace Pridero.Common.Log
{
    public static class TraceExtensions
    {
        /// <summary>
        /// Debug line telling that the named method of the type has been entered.
        /// </summary>
        public static void TraceFunction(this Type type, string method)
        {
            LogCore.Write(OldLogger.Level.Debug, "DEBUG", null, type.FullName, method, "enter", null);
        }
    }
}
