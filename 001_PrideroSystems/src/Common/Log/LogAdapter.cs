namespace Pridero.Common.Log
{
    /// <summary>
    /// Destination of the log lines. This base class is the "none" adapter of config.xml
    /// (LogType none): it writes nothing.
    /// </summary>
    public class LogAdapter
    {
        /// <summary>
        /// Writes one finished line. Called by the log core under its lock.
        /// </summary>
        internal virtual void Write(string line)
        {
        }

        /// <summary>
        /// Takes hold of the destination; Write opens it too when needed.
        /// </summary>
        internal virtual void Open()
        {
        }

        /// <summary>
        /// Releases what the adapter holds open; it opens again on the next line.
        /// </summary>
        internal virtual void Close()
        {
        }
    }
}
