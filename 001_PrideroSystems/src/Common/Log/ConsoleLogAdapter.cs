using System;

namespace Pridero.Common.Log
{
    /// <summary>
    /// Writes the log lines to the console (LogType console).
    /// </summary>
    public class ConsoleLogAdapter : LogAdapter
    {
        internal override void Write(string line)
        {
            Console.WriteLine(line);
        }
    }
}
