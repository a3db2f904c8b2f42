/*
 * Turns one scheduled-command record of the display to and from its bytes. Decode reads the index,
 * then stops with EndOfMemoryException or EmptyRecordException on the two special status bytes,
 * else fills every field. Encode builds the index and the record from the fields and needs the
 * same arrayIndexSize as Decode, so that one value round-trips.
 */
using System;

namespace Pridero.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// One record of the display's scheduled commands (display function 32). Layout after the
    /// big-endian index (arrayIndexSize bytes, all 0xFF for a new command): status (0xFF end of
    /// memory, 0x00 empty slot, 0x5F enabled, 0x50 disabled), address, endpoint, event type,
    /// command, command data, hour, minute, days (bit 0 Monday ... bit 6 Sunday): 9 bytes. A
    /// command with no address encodes as an empty slot, which deletes the slot on the device.
    /// </summary>
    public class DisplaySchedulerCommand
    {
        /// <summary>
        /// Thrown by Decode for status 0x00, after the index has been read and before any other
        /// field changes.
        /// </summary>
        public class EmptyRecordException : Exception
        {
            public EmptyRecordException() : base()
            {
            }
        }
        /// <summary>
        /// Thrown by Decode for status 0xFF; as with an empty slot, only the index has been set.
        /// </summary>
        public class EndOfMemoryException : Exception
        {
            public EndOfMemoryException() : base()
            {
            }
        }

        /// <summary>
        /// Bytes after the index: status, address, endpoint, event type, command, command data,
        /// hour, minute, days.
        /// </summary>
        private const int RECORD_SIZE = 9;

        private int index;
        private DNPAddress address;
        private DeviceEventTypeEnum eventType;
        private byte command;
        private int commandData;
        private bool enabled;
        private int hour;
        private int minute;
        /// <summary>
        /// Element i is bit i of the days byte, so index 0 is Monday and index 6 is Sunday.
        /// </summary>
        private bool[] days = new bool[7];

        public DisplaySchedulerCommand()
        {
            // -1 marks a command with no slot yet; the display assigns one when it is saved.
            index = -1;
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public DNPAddress Address
        {
            get { return address; }
            set { address = value; }
        }

        public DeviceEventTypeEnum EventType
        {
            get { return eventType; }
            set { eventType = value; }
        }

        public byte Command
        {
            get { return command; }
            set { command = value; }
        }

        /// <summary>
        /// Encode writes only the low byte, so 300 goes out as 300 % 256 = 44; Hour and Minute are
        /// cut the same way.
        /// </summary>
        public int CommandData
        {
            get { return commandData; }
            set { commandData = value; }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public int Hour
        {
            get { return hour; }
            set { hour = value; }
        }

        public int Minute
        {
            get { return minute; }
            set { minute = value; }
        }

        public bool Monday
        {
            get { return days[0]; }
            set { days[0] = value; }
        }

        public bool Tuesday
        {
            get { return days[1]; }
            set { days[1] = value; }
        }

        public bool Wednesday
        {
            get { return days[2]; }
            set { days[2] = value; }
        }

        public bool Thursday
        {
            get { return days[3]; }
            set { days[3] = value; }
        }

        public bool Friday
        {
            get { return days[4]; }
            set { days[4] = value; }
        }

        public bool Saturday
        {
            get { return days[5]; }
            set { days[5] = value; }
        }

        public bool Sunday
        {
            get { return days[6]; }
            set { days[6] = value; }
        }

        internal void Decode(byte[] buf, int arrayIndexSize)
        {
            index = 0;
            for (int i = 0; i < arrayIndexSize; i++)
            {
                // Big-endian: with arrayIndexSize 2 and bytes 01 02 the index is 1 * 256 + 2 =
                // 258.
                index = index * 256 + buf[i];
            }

            byte status = buf[arrayIndexSize];
            if (status == 0xFF)
            {
                throw new EndOfMemoryException();
            }
            if (status == 0x00)
            {
                throw new EmptyRecordException();
            }

            // Only the low nibble decides, so 0x5F reads as enabled and 0x50 as disabled.
            enabled = (status & 0x0F) == 0x0F;
            address = new DNPAddress(buf[arrayIndexSize + 1], buf[arrayIndexSize + 2]);
            eventType = (DeviceEventTypeEnum)buf[arrayIndexSize + 3];
            command = buf[arrayIndexSize + 4];
            commandData = buf[arrayIndexSize + 5];
            hour = buf[arrayIndexSize + 6];
            minute = buf[arrayIndexSize + 7];
            for (int i = 0; i < days.Length; i++)
            {
                // A days byte of 0x41 sets Monday (bit 0) and Sunday (bit 6).
                days[i] = (buf[arrayIndexSize + 8] & (1 << i)) != 0;
            }
        }

        internal byte[] Encode(int arrayIndexSize)
        {
            byte[] value = new byte[arrayIndexSize + RECORD_SIZE];

            int tmpInt = index;
            // The index is filled from its last byte back, low byte last: 258 with size 2 gives 01
            // 02. When the index is -1, each index byte is 0xFF instead.
            for (int i = arrayIndexSize; i > 0; i--)
            {
                value[i - 1] = (index == -1) ? (byte)0xFF : (byte)(tmpInt % 256);
                tmpInt = tmpInt / 256;
            }

            // With no address the nine record bytes stay zero, and the status byte 0x00 marks the
            // slot as empty.
            if (address != null)
            {
                value[arrayIndexSize] = (byte)(enabled ? 0x5F : 0x50);
                value[arrayIndexSize + 1] = address.Address;
                value[arrayIndexSize + 2] = address.Endpoint;
                value[arrayIndexSize + 3] = (byte)eventType;
                value[arrayIndexSize + 4] = command;
                value[arrayIndexSize + 5] = (byte)commandData;
                value[arrayIndexSize + 6] = (byte)hour;
                value[arrayIndexSize + 7] = (byte)minute;
                for (int i = 0; i < days.Length; i++)
                {
                    if (days[i])
                    {
                        // Monday and Friday set bits 0 and 4, giving 0x11.
                        value[arrayIndexSize + 8] |= (byte)(1 << i);
                    }
                }
            }
            return value;
        }
    }
}
