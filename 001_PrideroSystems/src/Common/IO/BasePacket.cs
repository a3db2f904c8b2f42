using System;
using Pridero.Common.Utils;

namespace Pridero.Common.IO
{
    /// <summary>
    /// A packet as a byte buffer; subclasses read and write their fields at fixed positions of it.
    /// </summary>
    public class BasePacket
    {
        protected byte[] buffer;
        private long timestamp;

        public BasePacket() : this(0)
        {
        }

        /// <summary>
        /// A zero-filled buffer of the given size. The timestamp is taken here, so a received
        /// packet carries its time of receipt.
        /// </summary>
        public BasePacket(int size)
        {
            buffer = new byte[size];
            timestamp = DateTime.Now.Ticks;
        }

        /// <summary>
        /// Creation time in DateTime ticks.
        /// </summary>
        public long Timestamp
        {
            get
            {
                return timestamp;
            }
        }

        protected byte getByteParam(int index)
        {
            return buffer[index];
        }

        protected void setByteParam(byte value, int index)
        {
            buffer[index] = value;
        }

        /// <summary>
        /// A copy of length bytes from index.
        /// </summary>
        protected byte[] getArrayParam(int index, int length)
        {
            byte[] data = new byte[length];
            Array.Copy(buffer, index, data, 0, length);
            return data;
        }

        /// <summary>
        /// Copies data into the buffer from index on.
        /// </summary>
        protected void setArrayParam(byte[] data, int index)
        {
            Array.Copy(data, 0, buffer, index, data.Length);
        }

        /// <summary>
        /// Replaces the whole buffer with a copy of data.
        /// </summary>
        public virtual void SetBytes(byte[] data)
        {
            buffer = (byte[])data.Clone();
        }

        public byte[] GetBytes()
        {
            return (byte[])buffer.Clone();
        }

        public override string ToString()
        {
            return StringUtils.getArrayAsString(buffer);
        }
    }
}
