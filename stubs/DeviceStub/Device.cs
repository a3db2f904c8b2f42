// Stand-in for the bus devices (not part of the product): what every stand-in device shares. The
// function table (description, value, array rows), the generic DMP get/set/info handling, the
// standard profile (00) and the boot loader used for firmware updates.
using System;
using System.Collections.Generic;
using System.Text;

namespace DeviceStub
{
    public enum Kind
    {
        Info,
        Get,
        Set
    }

    public class Request
    {
        public byte SrcNode;
        public byte SrcEp;
        public byte Profile;
        public byte Id;
        public byte Flags;
        public byte Sequence;
        public byte[] Data;
        public Kind Kind;
    }

    public class Reply
    {
        /// <summary>Marker for requests that get no answer.</summary>
        public static readonly Reply Silent = new Reply();

        public byte Error;
        public byte[] Data = new byte[0];
        public Action After;

        public static Reply Ok(byte[] data)
        {
            Reply reply = new Reply();
            reply.Data = data;
            return reply;
        }

        public static Reply Fail(byte error)
        {
            Reply reply = new Reply();
            reply.Error = error;
            return reply;
        }
    }

    /// <summary>
    /// One DMP function: its description bytes (the INFO reply), a scalar value or array rows.
    /// </summary>
    public class Function
    {
        public byte[] Info;
        public byte[] Value;
        public byte[][] Rows;
        public int IndexSize;
        public bool CanGet = true;
        public bool CanSet = true;

        public Function(byte[] info, byte[] value)
        {
            Info = info;
            Value = value;
        }

        /// <summary>
        /// An array function: rows of the given content, addressed by an index of indexSize bytes.
        /// </summary>
        public Function(byte[] info, int indexSize, int count, byte[] row)
        {
            Info = info;
            IndexSize = indexSize;
            Rows = new byte[count][];
            for (int i = 0; i < count; i++)
            {
                Rows[i] = (byte[])row.Clone();
            }
        }

        /// <summary>
        /// True unless a one-byte range function gets a value outside the range of its description.
        /// </summary>
        public bool InRange(byte[] value)
        {
            if (Info == null || Info.Length < 7 || (Info[3] & 0xC0) != 0 || Info[0] != 1)
            {
                return true;
            }
            if (value.Length != Math.Max(1, Info[3] & 0x0F))
            {
                return false;
            }
            foreach (byte v in value)
            {
                if (v < Info[4] || v > Info[5])
                {
                    return false;
                }
            }
            return true;
        }
    }

    public abstract class Device
    {
        public const byte STANDARD = 0x00;
        public const byte OK = 0x00;
        public const byte INFO_NOT_IMPLEMENTED = 0xF0;
        public const byte GET_NOT_IMPLEMENTED = 0xF1;
        public const byte SET_NOT_IMPLEMENTED = 0xF2;
        public const byte MEMORY = 0xF8;
        public const byte PARAMETERS = 0xF9;
        public const byte SEQUENCE = 0xFB;
        public const byte COMMAND_NOT_FOUND = 0xFD;
        public const byte PROFILE_NOT_FOUND = 0xFE;

        public const byte IDENTIFY = 0x04;
        public const byte REBOOT = 0xF0;
        public const byte PERMISSIONS = 0x12;
        public const byte POWER_ON = 0x01;
        public const byte STATUS_CHANGED = 0x02;

        public byte Node;
        public byte Ep;
        protected Bus bus;
        protected byte[] profiles;
        protected Dictionary<int, Function> functions = new Dictionary<int, Function>();
        /// <summary>Permission bits of each function written with 00/12, by Key(profile, id).</summary>
        private Dictionary<int, byte> permissions = new Dictionary<int, byte>();
        private int clearTicks;
        private byte clearType;

        protected Device(Bus bus, byte node, byte ep, byte mainProfile, string product, string hardware, string firmware, uint mac)
        {
            this.bus = bus;
            Node = node;
            Ep = ep;
            profiles = new byte[] { STANDARD, mainProfile };
            Add(STANDARD, 0x01, RangeInfo(1, 0x00, 0x04, 1, 0, 63, 1), new byte[] { node });
            Add(STANDARD, 0x02, RangeInfo(1, 0x00, 0x04, 1, 1, 128, 1), new byte[] { ep });
            Add(STANDARD, IDENTIFY, null, profiles).CanSet = false;
            functions[Key(STANDARD, 0x03)] = new Function(ArrayInfo(1, 0x00, 0x04, 1, 4, 0, 14, 1), 1, 4, new byte[] { 0 });
            Add(STANDARD, 0x07, RangeInfo(4, 0x00, 0x04, 1, 0, 0x7FFFFFFF, 1), new byte[] { (byte)mac, (byte)(mac >> 8), (byte)(mac >> 16), (byte)(mac >> 24) }).CanSet = false;
            Add(STANDARD, 0x08, TextInfo(24, 0x03), Zero("Stand-in devices")).CanSet = false;
            Add(STANDARD, 0x09, TextInfo(24, 0x03), Zero(product)).CanSet = false;
            Add(STANDARD, 0x0A, TextInfo(24, 0x03), Zero(hardware)).CanSet = false;
            Add(STANDARD, 0x0B, TextInfo(24, 0x03), Zero(firmware)).CanSet = false;
            Add(STANDARD, 0x0C, TextInfo(24, 0x03), Zero(""));
            Add(STANDARD, 0x13, TextInfo(6, 0x0F), Zero(""));
            Add(STANDARD, 0x14, TextInfo(6, 0x0F), Zero(""));
        }

        #region Table helpers

        public static int Key(byte profile, byte id)
        {
            return profile * 256 + id;
        }

        protected Function Add(byte profile, byte id, byte[] info, byte[] value)
        {
            Function f = new Function(info, value);
            functions[Key(profile, id)] = f;
            return f;
        }

        protected Function Fn(byte profile, byte id)
        {
            return functions[Key(profile, id)];
        }

        protected byte[] Value(byte profile, byte id)
        {
            return functions[Key(profile, id)].Value;
        }

        /// <summary>Description of a range value: size, type, format, block count, then min, max, step.</summary>
        public static byte[] RangeInfo(int size, byte type, byte format, int blocks, long min, long max, long step)
        {
            List<byte> info = new List<byte>(new byte[] { (byte)size, type, format, (byte)blocks });
            info.AddRange(BigEndian(min, size));
            info.AddRange(BigEndian(max, size));
            info.AddRange(BigEndian(step, size));
            return info.ToArray();
        }

        /// <summary>Description of a list value: 0x40 list (0x20 when the items are keys), then the items.</summary>
        public static byte[] ListInfo(int size, byte type, byte format, bool keys, params long[] items)
        {
            List<byte> info = new List<byte>(new byte[] { (byte)size, type, format, (byte)(keys ? 0x61 : 0x41), (byte)items.Length });
            foreach (long item in items)
            {
                info.AddRange(BigEndian(item, size));
            }
            return info.ToArray();
        }

        /// <summary>Description of an array: 0x80 with the index size, the row count, then an optional range.</summary>
        public static byte[] ArrayInfo(int size, byte type, byte format, int indexSize, int count, long min, long max, long step)
        {
            List<byte> info = new List<byte>(new byte[] { (byte)size, type, format, (byte)(0x80 | indexSize) });
            info.AddRange(BigEndian(count, indexSize));
            if (max > min)
            {
                info.AddRange(BigEndian(min, size));
                info.AddRange(BigEndian(max, size));
                info.AddRange(BigEndian(step, size));
            }
            return info.ToArray();
        }

        /// <summary>Description of a zero-terminated ASCII value (format 07) of the given type.</summary>
        public static byte[] TextInfo(int size, byte type)
        {
            return new byte[] { (byte)size, type, 0x07, 0x01 };
        }

        public static byte[] BigEndian(long value, int size)
        {
            byte[] bytes = new byte[size];
            for (int i = size - 1; i >= 0; i--)
            {
                bytes[i] = (byte)value;
                value >>= 8;
            }
            return bytes;
        }

        public static long BigEndian(byte[] data, int start, int size)
        {
            long value = 0;
            for (int i = 0; i < size; i++)
            {
                value = value * 256 + data[start + i];
            }
            return value;
        }

        public static byte[] Zero(string text)
        {
            return Encoding.ASCII.GetBytes(text + "\0");
        }

        public static string Text(byte[] data)
        {
            int end = System.Array.IndexOf(data, (byte)0);
            return Encoding.ASCII.GetString(data, 0, end < 0 ? data.Length : end);
        }

        public static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] result = new byte[a.Length + b.Length];
            a.CopyTo(result, 0);
            b.CopyTo(result, a.Length);
            return result;
        }

        public static byte Xor(byte[] data, int count)
        {
            byte x = 0;
            for (int i = 0; i < count; i++)
            {
                x ^= data[i];
            }
            return x;
        }

        #endregion

        #region Frames

        public void Receive(byte type, byte srcNode, byte srcEp, bool wildcard, byte[] data)
        {
            if (boot != null)
            {
                if (type == Bus.BOOT)
                {
                    Boot(srcNode, srcEp, data);
                }
                return;
            }
            if (type == Bus.DEP)
            {
                if (!wildcard)
                {
                    byte[] args = new byte[data.Length - 3];
                    System.Array.Copy(data, 2, args, 0, args.Length);
                    Command(data[0], data[1], args);
                }
                return;
            }
            if (type != Bus.DMP || data.Length < 6)
            {
                return;
            }
            Request r = new Request();
            r.SrcNode = srcNode;
            r.SrcEp = srcEp;
            r.Profile = data[0];
            r.Id = data[1];
            r.Flags = data[2];
            r.Sequence = data[3];
            r.Data = new byte[data.Length - 6];
            System.Array.Copy(data, 5, r.Data, 0, r.Data.Length);
            r.Kind = (r.Flags & 0x20) != 0 ? Kind.Set : (r.Flags & 0x10) != 0 ? Kind.Get : Kind.Info;
            bool identify = r.Profile == STANDARD && r.Id == IDENTIFY && r.Kind != Kind.Set;
            if (wildcard && !identify)
            {
                return;
            }
            Reply reply = identify ? Reply.Ok((byte[])profiles.Clone()) : Handle(r);
            if (reply == Reply.Silent)
            {
                return;
            }
            byte flags = (byte)((r.Flags & 0x7F) | 0x01 | (reply.Data.Length > 0 ? 0x02 : 0) | (reply.Error != OK ? 0x04 : 0));
            byte[] dmp = new byte[reply.Data.Length + 6];
            dmp[0] = r.Profile;
            dmp[1] = r.Id;
            dmp[2] = flags;
            dmp[3] = r.Sequence;
            dmp[4] = reply.Error;
            reply.Data.CopyTo(dmp, 5);
            dmp[dmp.Length - 1] = Xor(dmp, dmp.Length - 1);
            bus.Send(srcNode, srcEp, this, Bus.DMP, dmp);
            if (reply.After != null)
            {
                reply.After();
            }
        }

        /// <summary>
        /// An unsolicited DMP frame (error byte 00) to the given client address.
        /// </summary>
        protected void SendDmp(byte node, byte ep, byte profile, byte id, byte[] data)
        {
            byte[] dmp = new byte[data.Length + 6];
            dmp[0] = profile;
            dmp[1] = id;
            dmp[2] = 0x03;
            data.CopyTo(dmp, 5);
            dmp[dmp.Length - 1] = Xor(dmp, dmp.Length - 1);
            bus.Send(node, ep, this, Bus.DMP, dmp);
        }

        public virtual void PowerOn()
        {
            if (boot == null)
            {
                bus.Event(this, profiles[1], POWER_ON, new byte[0]);
            }
        }

        public virtual void Tick()
        {
            if (clearTicks > 0 && --clearTicks == 0)
            {
                Clear(clearType);
                clearType = 0;
            }
        }

        /// <summary>A DEP command addressed to this device.</summary>
        protected virtual void Command(byte profile, byte type, byte[] args)
        {
        }

        #endregion

        #region Requests

        private Reply Handle(Request r)
        {
            if (System.Array.IndexOf(profiles, r.Profile) < 0)
            {
                return Reply.Fail(PROFILE_NOT_FOUND);
            }
            Reply special = Special(r);
            if (special != null)
            {
                return special;
            }
            Function f;
            if (!functions.TryGetValue(Key(r.Profile, r.Id), out f))
            {
                return Reply.Fail(COMMAND_NOT_FOUND);
            }
            return Generic(r, f);
        }

        protected Reply Generic(Request r, Function f)
        {
            switch (r.Kind)
            {
                case Kind.Info:
                    return f.Info != null ? Reply.Ok(f.Info) : Reply.Fail(INFO_NOT_IMPLEMENTED);
                case Kind.Get:
                    if (!f.CanGet)
                    {
                        return Reply.Fail(GET_NOT_IMPLEMENTED);
                    }
                    if (f.Rows == null)
                    {
                        return Reply.Ok(f.Value);
                    }
                    int row = Row(r, f);
                    if (row < 0)
                    {
                        return Reply.Fail(PARAMETERS);
                    }
                    return Reply.Ok(Concat(Index(r, f), f.Rows[row]));
                default:
                    if (!f.CanSet)
                    {
                        return Reply.Fail(SET_NOT_IMPLEMENTED);
                    }
                    if (f.Rows == null)
                    {
                        if (!f.InRange(r.Data))
                        {
                            return Reply.Fail(PARAMETERS);
                        }
                        f.Value = r.Data;
                        return Reply.Ok(r.Data);
                    }
                    row = Row(r, f);
                    if (row < 0)
                    {
                        return Reply.Fail(PARAMETERS);
                    }
                    byte[] content = new byte[r.Data.Length - f.IndexSize];
                    System.Array.Copy(r.Data, f.IndexSize, content, 0, content.Length);
                    f.Rows[row] = content;
                    return Reply.Ok(r.Data);
            }
        }

        /// <summary>The row addressed by the request's index, or -1 when missing or out of range.</summary>
        protected static int Row(Request r, Function f)
        {
            if (r.Data.Length < f.IndexSize)
            {
                return -1;
            }
            long row = BigEndian(r.Data, 0, f.IndexSize);
            return row < f.Rows.Length ? (int)row : -1;
        }

        protected static byte[] Index(Request r, Function f)
        {
            byte[] index = new byte[f.IndexSize];
            System.Array.Copy(r.Data, index, index.Length);
            return index;
        }

        /// <summary>
        /// Requests with behaviour of their own; null lets the generic table handle them.
        /// </summary>
        protected virtual Reply Special(Request r)
        {
            if (r.Profile == STANDARD && r.Id == REBOOT)
            {
                // Restarts into the boot loader, whatever the flags: no answer.
                EnterBoot(Value(STANDARD, 0x0A), Value(STANDARD, 0x0B));
                return Reply.Silent;
            }
            if (r.Profile == STANDARD && r.Id == PERMISSIONS && r.Kind == Kind.Get)
            {
                // {profile, id}: the bits last written for that function, or those of a function
                // never written (read by user and installer, written by the installer).
                byte bits;
                if (r.Data.Length != 2)
                {
                    return Reply.Fail(PARAMETERS);
                }
                return Reply.Ok(new byte[] { permissions.TryGetValue(Key(r.Data[0], r.Data[1]), out bits) ? bits : (byte)0x0D });
            }
            if (r.Profile != STANDARD || r.Kind != Kind.Set)
            {
                return null;
            }
            switch (r.Id)
            {
                case 0x01:
                case 0x02:
                    Reply reply = Generic(r, Fn(STANDARD, r.Id));
                    if (reply.Error == OK)
                    {
                        // The device answers from its old address, then moves.
                        byte value = r.Data[0];
                        bool address = r.Id == 0x01;
                        reply.After = delegate
                        {
                            if (address)
                            {
                                Node = value;
                            }
                            else
                            {
                                Ep = value;
                            }
                        };
                    }
                    return reply;
                case PERMISSIONS:
                    // {profile, id, permission bits}
                    if (r.Data.Length != 3)
                    {
                        return Reply.Fail(PARAMETERS);
                    }
                    permissions[Key(r.Data[0], r.Data[1])] = r.Data[2];
                    return Reply.Ok(r.Data);
            }
            return null;
        }

        /// <summary>
        /// A clear command: the function reads the clear type while it runs, then 00; a clear the
        /// device refuses reads the type with 80 set.
        /// </summary>
        protected Reply StartClear(Request r, Function f, bool refused)
        {
            if (r.Kind != Kind.Set)
            {
                byte status = clearTicks > 0 ? clearType : f.Value[0];
                return r.Kind == Kind.Get ? Reply.Ok(new byte[] { status }) : Generic(r, f);
            }
            if (r.Data.Length != 1 || System.Array.IndexOf(f.Info, r.Data[0], 5) < 0)
            {
                return Reply.Fail(PARAMETERS);
            }
            if (refused)
            {
                f.Value = new byte[] { (byte)(r.Data[0] | 0x80) };
            }
            else
            {
                f.Value = new byte[] { 0 };
                clearType = r.Data[0];
                clearTicks = 2000 / Bus.TICK;
            }
            return Reply.Ok(r.Data);
        }

        /// <summary>What a finished clear of the given type erases.</summary>
        protected virtual void Clear(byte type)
        {
        }

        #endregion

        #region Boot loader

        /// <summary>
        /// Boot-loader state while the device (or the display's module) is in boot mode; null in
        /// normal mode.
        /// </summary>
        private class BootState
        {
            public string Hardware;
            public string Firmware;
            public uint Sum;
            public bool Started;
        }

        private BootState boot;

        public bool InBoot
        {
            get { return boot != null; }
        }

        protected void EnterBoot(byte[] hardware, byte[] firmware)
        {
            boot = new BootState();
            boot.Hardware = Text(hardware);
            boot.Firmware = Text(firmware);
        }

        public const byte BOOT_OK = 0x00;
        public const byte BOOT_DATA = 0x01;
        public const byte BOOT_HARDWARE = 0x02;
        public const byte BOOT_CHECKSUM = 0x03;
        public const byte BOOT_START = 0x10;
        public const byte BOOT_ERROR = 0xFF;

        /// <summary>
        /// One boot-loader frame: [message type, payload...], answered the same way (no checksum of
        /// its own: the PHY checksum covers the frame).
        /// </summary>
        private void Boot(byte srcNode, byte srcEp, byte[] data)
        {
            if (data.Length == 0)
            {
                return;
            }
            byte[] payload = new byte[data.Length - 1];
            System.Array.Copy(data, 1, payload, 0, payload.Length);
            byte[] answer;
            switch (data[0])
            {
                case BOOT_HARDWARE:
                    answer = Concat(new byte[] { BOOT_HARDWARE }, Concat(Zero(boot.Hardware), Zero(boot.Firmware)));
                    break;
                case BOOT_START:
                    boot.Started = true;
                    boot.Sum = 0;
                    answer = new byte[] { BOOT_OK };
                    break;
                case BOOT_CHECKSUM:
                    answer = Concat(new byte[] { BOOT_CHECKSUM }, BigEndian(boot.Sum, 4));
                    break;
                case BOOT_DATA:
                    answer = new byte[] { BootRecord(payload) };
                    break;
                default:
                    answer = new byte[] { BOOT_ERROR };
                    break;
            }
            bool done = data[0] == BOOT_DATA && answer[0] == BOOT_OK && payload[3] == 0x01;
            bus.Send(srcNode, srcEp, this, Bus.BOOT, answer);
            if (done)
            {
                // The end-of-file record ends the update: back to normal mode.
                boot = null;
                bus.Event(this, profiles[1], POWER_ON, new byte[0]);
            }
        }

        /// <summary>
        /// A binary hex record LL AAAA TT data CC: its checksum makes the sum of all its bytes 0;
        /// the data bytes of type-00 records add up to the image checksum.
        /// </summary>
        private byte BootRecord(byte[] record)
        {
            if (!boot.Started)
            {
                return BOOT_ERROR;
            }
            if (record.Length < 5 || record.Length != record[0] + 5 || !RecordValid(record))
            {
                return BOOT_CHECKSUM;
            }
            if (record[3] == 0x00)
            {
                for (int i = 4; i < record.Length - 1; i++)
                {
                    boot.Sum += record[i];
                }
            }
            return BOOT_OK;
        }

        public static bool RecordValid(byte[] record)
        {
            byte sum = 0;
            foreach (byte b in record)
            {
                sum += b;
            }
            return sum == 0;
        }

        #endregion
    }
}
