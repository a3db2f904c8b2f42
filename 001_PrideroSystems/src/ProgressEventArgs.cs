/*
 * Carries a current step count and its maximum for progress notifications raised through .NET
 * events.
 */
using System;


namespace Pridero.Systems
{
	public class ProgressEventArgs : EventArgs
	{
        public int Current;
        public int Max;

        public ProgressEventArgs(int current, int max)
        {
            Current = current;
            Max = max;
        }
    }
}
