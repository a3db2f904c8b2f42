using System.Diagnostics;
using System.Threading;

namespace Pridero.Common.IO
{
    /// <summary>
    /// Precise waits, below one millisecond too (the 0.7 ms serial BREAK): the high resolution
    /// counter is watched, sleeping for the bulk and spinning for the end.
    /// </summary>
    public class Timer32
    {
        public void Wait(double milliseconds)
        {
            long start = Stopwatch.GetTimestamp();
            long ticks = (long)(milliseconds * Stopwatch.Frequency / 1000.0);

            // Sleep can overrun by a couple of milliseconds, so the last ones are spun.
            int sleep = (int)milliseconds - 2;
            if (sleep > 0)
            {
                Thread.Sleep(sleep);
            }
            while (Stopwatch.GetTimestamp() - start < ticks)
            {
                Thread.SpinWait(20);
            }
        }
    }
}
