/*
 * An exception type that only carries a caller-supplied message to Exception.
 */
using System;

namespace Pridero.Systems.Configurations.ControlUnits.Converters
{
    public class MemoryFormatException : Exception
    {
        public MemoryFormatException(string message)
            : base(message)
        { }
    }
}
