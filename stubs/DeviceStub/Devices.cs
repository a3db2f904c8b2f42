// Stand-in for the bus devices (not part of the product): the control unit (gate automation with two
// leaves and an encoder), the radio receiver (outputs, timers, code memory) and the display (clock,
// event log, scheduled and GSM commands, firmware and language files, module firmware).
using System;
using System.Collections.Generic;

namespace DeviceStub
{
    public class ControlUnit : Device
    {
        private const byte P = 0x04;
        private const byte STOP = 0x01;
        private const byte OPENING = 0x02;
        private const byte CLOSING = 0x03;
        private const byte STOP_OPENING = 0x04;
        private const byte STOP_CLOSING = 0x05;
        private const byte PAUSE = 0x07;
        private const byte SOURCE_PC = 0x19;
        private const byte SOURCE_NONE = 0x00;
        private const byte POSITION = 0x40;
        private const byte ENCODER_STEPS = 0x13;
        private const int HOLD = 1000 / Bus.TICK;

        /// <summary>Ids of the functions the control unit serves as plain one-byte values.</summary>
        private const string SETTINGS = "1-4 8 10-13 16-19 24-29 32-53 56-83 88-93 96-101 104-109 112-115 120-121 128-129 "
            + "131-154 156 158 160 162-168 176-180 208-210 216 218 220-237 240-250 252-253";

        private byte status = STOP;
        private int[] position = new int[] { 100, 100 };
        private int[] target;
        private int[] manual = new int[2];
        private int[] manualTicks = new int[2];
        private byte lastCommand;
        private int commandTicks;
        private int pauseTicks;
        private int searchTicks;
        private byte searchId;
        private int moveTicks;

        public ControlUnit(Bus bus, byte node, byte ep)
            : base(bus, node, ep, P, "Control unit", "CU-HW1", "1.00", 0x01000101)
        {
            foreach (string part in SETTINGS.Split(' '))
            {
                string[] ends = part.Split('-');
                for (int id = int.Parse(ends[0]); id <= int.Parse(ends[ends.Length - 1]); id++)
                {
                    Add(P, (byte)id, RangeInfo(1, 0x00, 0x04, 1, 0, 255, 1), new byte[] { 0 });
                }
            }
            Add(P, 0x00, RangeInfo(1, 0x00, 0x04, 1, 0, 5, 1), new byte[] { 0x01 }).CanSet = false;
            Add(P, 0x01, ListInfo(1, 0x00, 0xF1, true, 0x01, 0x02, 0x03, 0x04, 0x05, 0x07, 0x08, 0x09, 0x0A, 0x0B), null).CanSet = false;
            Add(P, 0x02, ListInfo(1, 0x00, 0xF1, true, 0x70, 0x71, 0x72, 0x73, 0x74, 0x75, 0x76), null).CanSet = false;
            Add(P, 0x08, ListInfo(1, 0x00, 0xF2, true, 0x01, 0x02, 0x03, 0x04, 0x05, 0x0F, 0x10), null).CanSet = false;
            Add(P, 0x0A, RangeInfo(1, 0x80, 0x01, 1, 0, 1, 1), new byte[] { 0 });
            Add(P, 0x0B, RangeInfo(1, 0x80, 0x01, 1, 0, 1, 1), new byte[] { 0 });
            Add(P, 0x0C, ListInfo(1, 0x82, 0xF7, true, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x7D, 0x7E), new byte[] { 0 });
            Add(P, 0x10, RangeInfo(2, 0x00, 0x04, 1, 1, 1000, 1), BigEndian(100, 2));
            Add(P, 0x11, RangeInfo(2, 0x00, 0x04, 2, 0, 2000, 1), new byte[4]).CanSet = false;
            Add(P, 0x12, RangeInfo(2, 0x25, 0x04, 2, 0, 2000, 1), Blocks(1200, 1200));
            Add(P, 0x13, RangeInfo(2, 0x25, 0x04, 2, 0, 2000, 1), Blocks(0, 0));
            Add(P, 0x18, RangeInfo(2, 0x24, ENCODER_STEPS, 2, 0, 2000, 1), Blocks(1100, 1100));
            Add(P, 0x19, RangeInfo(2, 0x24, ENCODER_STEPS, 2, 0, 2000, 1), Blocks(100, 100));
            for (byte id = 0x1A; id <= 0x1D; id++)
            {
                Add(P, id, RangeInfo(2, 0x25, ENCODER_STEPS, 2, 0, 2000, 1), Blocks(100 + 250 * (id - 0x19), 100 + 250 * (id - 0x19)));
            }
            Add(P, 0x80, ListInfo(1, 0x00, 0x01, false, 0, 1), new byte[] { 0 });
            Add(P, 0x81, RangeInfo(1, 0x00, 0x11, 1, 0, 250, 1), new byte[] { 5 });
            Add(P, 0x9A, ListInfo(1, 0x00, 0x01, false, 0, 1), new byte[] { 0 });
            Add(P, 0xD0, new byte[] { 32, 0x81, 0xE0, 0x01 }, null).CanSet = false;
            Add(P, 0xD1, ListInfo(1, 0x81, 0xE1, false, 0x3F, 0x07, 0xFF, 0x0F, 0x3F, 0x01, 0x0F, 0x0F, 0x01, 0x3F, 0x7F, 0x01, 0xF1), null).CanSet = false;
            Add(P, 0xD2, ListInfo(2, 0x81, 0xE2, false, 1, 1, 1, 0x8000 | 1000, 1, 0x8000 | 100, 0x8000 | 100, 1,
                0x8000 | 240, 0x8000 | 240, 0x8000 | 100, 0x8000 | 100, 0x8000 | 0x7FFF), null).CanSet = false;
            Add(P, 0xD3, null, null).CanSet = false;
            target = (int[])position.Clone();
        }

        private static byte[] Blocks(int a, int b)
        {
            return Concat(BigEndian(a, 2), BigEndian(b, 2));
        }

        private int Block(byte id, int leaf)
        {
            return (int)BigEndian(Value(P, id), leaf * 2, 2);
        }

        private bool Moving
        {
            get { return status == OPENING || status == CLOSING || manual[0] != 0 || manual[1] != 0; }
        }

        private bool Locked
        {
            get { return Value(P, 0x9A)[0] != 0; }
        }

        protected override Reply Special(Request r)
        {
            if (r.Profile != P || r.Kind == Kind.Info)
            {
                return base.Special(r);
            }
            switch (r.Id)
            {
                case 0x01:
                    return r.Kind == Kind.Get ? Reply.Ok(new byte[] { status }) : null;
                case 0x02:
                    return r.Kind == Kind.Get ? Reply.Ok(new byte[] { (byte)(0x70 + Math.Min((int)status, 6)) }) : null;
                case 0x08:
                    // The last command received, Stop when none was.
                    return r.Kind == Kind.Get ? Reply.Ok(new byte[] { lastCommand == 0 ? (byte)0x02 : lastCommand }) : null;
                case 0x0A:
                case 0x0B:
                    if (r.Kind == Kind.Set && r.Data.Length == 1 && r.Data[0] <= 1)
                    {
                        // Search of the bus devices (0A) or of the positions (0B): 1 starts, 0 stops.
                        Fn(P, r.Id).Value = r.Data;
                        searchId = r.Id;
                        searchTicks = r.Data[0] == 1 ? 3000 / Bus.TICK : 0;
                        SetStatus(r.Data[0] == 1 ? (byte)(r.Id - 2) : STOP, SOURCE_PC);
                        return Reply.Ok(r.Data);
                    }
                    return null;
                case 0x0C:
                    return StartClear(r, Fn(P, 0x0C), Moving);
                case 0x11:
                    return r.Kind == Kind.Get ? Reply.Ok(Blocks(position[0], position[1])) : null;
                case 0xD0:
                case 0xD1:
                case 0xD2:
                    return r.Kind == Kind.Get ? Reply.Ok(Diagnostic(r.Id)) : null;
                case 0xD3:
                    // The anomalies found: the automation is blocked while locked.
                    return r.Kind == Kind.Get ? Reply.Ok(Locked ? new byte[] { 0x09 } : new byte[0]) : null;
            }
            return null;
        }

        /// <summary>
        /// The diagnostic registers, read from the state of the automation.
        /// </summary>
        private byte[] Diagnostic(byte id)
        {
            bool open = status != OPENING && position[0] >= Block(0x18, 0);
            bool closed = status != CLOSING && position[0] <= Block(0x19, 0);
            bool moving = Moving;
            if (id == 0xD0)
            {
                byte[] registers = new byte[32];
                registers[1] = (byte)(0x20 | (searchTicks > 0 && searchId == 0x0A ? 0x01 : 0));
                registers[2] = 0x03;
                registers[12] = (byte)((status == OPENING ? 0x08 : status == CLOSING ? 0x04 : open ? 0x02 : closed ? 0x01 : 0) | (Locked ? 0x10 : 0));
                registers[15] = (byte)(moving ? 0x80 : 0);
                return registers;
            }
            if (id == 0xD1)
            {
                byte[] inputs = new byte[13];
                inputs[2] = (byte)((position[0] >= Block(0x12, 0) ? 0x01 : 0) | (position[0] <= Block(0x13, 0) ? 0x02 : 0)
                    | (position[1] >= Block(0x12, 1) ? 0x04 : 0) | (position[1] <= Block(0x13, 1) ? 0x08 : 0));
                inputs[4] = (byte)(moving ? 0x03 : 0);
                inputs[8] = lastCommand;
                inputs[9] = 0x18;
                return inputs;
            }
            int[] words = new int[] { moveTicks / 10, Value(P, 0x81)[0], 0, moving ? 400 : 20, 24, moving ? 60 : 0, moving ? 60 : 0, 25,
                moving ? 200 : 0, moving ? 200 : 0, moving ? 80 : 0, moving ? 80 : 0, position[0], position[1] };
            byte[] data = new byte[words.Length * 2];
            for (int i = 0; i < words.Length; i++)
            {
                BigEndian(words[i], 2).CopyTo(data, i * 2);
            }
            return data;
        }

        protected override void Clear(byte type)
        {
            if (type == 0x01 || type == 0x7D || type == 0x7E)
            {
                Fn(P, 0x18).Value = Blocks(0, 0);
                Fn(P, 0x19).Value = Blocks(0, 0);
            }
            if (type == 0x06)
            {
                position = new int[2];
                target = new int[2];
            }
        }

        /// <summary>
        /// DEP commands: 82 {command, 64} moves the gate, C1 {manual command, 64} moves one leaf by
        /// hand. A held button repeats the command; the release is command 00.
        /// </summary>
        protected override void Command(byte profile, byte type, byte[] args)
        {
            if (profile != P || args.Length < 1)
            {
                return;
            }
            byte cmd = args[0];
            if (type == 0xC1)
            {
                int leaf = cmd >> 4;
                if (leaf < 2)
                {
                    manual[leaf] = (cmd & 0x0F) == 1 ? 1 : (cmd & 0x0F) == 2 ? -1 : 0;
                    manualTicks[leaf] = HOLD;
                }
                return;
            }
            if (type != 0x82)
            {
                return;
            }
            if (cmd == 0x00 || cmd == lastCommand && commandTicks > 0)
            {
                lastCommand = cmd == 0x00 ? (byte)0 : lastCommand;
                commandTicks = HOLD;
                return;
            }
            lastCommand = cmd;
            commandTicks = HOLD;
            if (cmd == 0x0F || cmd == 0x10 || cmd == 0x19 || cmd == 0x1A)
            {
                Fn(P, 0x9A).Value = new byte[] { (byte)(cmd == 0x0F ? 1 : 0) };
                cmd = cmd == 0x19 ? (byte)0x03 : cmd == 0x1A ? (byte)0x04 : (byte)0;
            }
            if (Locked || cmd == 0)
            {
                return;
            }
            int open = Block(0x18, 0);
            int close = Block(0x19, 0);
            switch (cmd)
            {
                case 0x02:
                case 0x21:
                case 0x27:
                    Halt();
                    break;
                case 0x03:
                case 0x14:
                    Go(Block(0x18, 0), Block(0x18, 1), SOURCE_PC);
                    break;
                case 0x04:
                case 0x15:
                    Go(Block(0x19, 0), Block(0x19, 1), SOURCE_PC);
                    break;
                case 0x05:
                case 0x06:
                case 0x07:
                    Go(Block((byte)(0x1A + cmd - 0x05), 0), Block((byte)(0x1A + cmd - 0x05), 1), SOURCE_PC);
                    break;
                case 0x01:
                case 0x0B:
                case 0x0C:
                case 0x13:
                    if (status == OPENING || status == CLOSING)
                    {
                        Halt();
                    }
                    else if (status == STOP_OPENING || status != STOP_CLOSING && position[0] >= open)
                    {
                        Go(close, Block(0x19, 1), SOURCE_PC);
                    }
                    else
                    {
                        Go(open, Block(0x18, 1), SOURCE_PC);
                    }
                    break;
            }
        }

        private void Go(int a, int b, byte source)
        {
            target[0] = a;
            target[1] = b;
            if (position[0] != a || position[1] != b)
            {
                SetStatus(a > position[0] || a == position[0] && b > position[1] ? OPENING : CLOSING, source);
            }
        }

        private void Halt()
        {
            if (status == OPENING || status == CLOSING)
            {
                target = (int[])position.Clone();
                SetStatus(status == OPENING ? STOP_OPENING : STOP_CLOSING, SOURCE_PC);
            }
        }

        private void SetStatus(byte value, byte source)
        {
            status = value;
            bus.Event(this, P, STATUS_CHANGED, new byte[] { value, source });
        }

        public override void Tick()
        {
            base.Tick();
            if (commandTicks > 0)
            {
                commandTicks--;
            }
            bool moved = false;
            int step = Math.Max(1, Math.Abs(Block(0x18, 0) - Block(0x19, 0)) / 30);
            for (int leaf = 0; leaf < 2; leaf++)
            {
                if (manual[leaf] != 0 && --manualTicks[leaf] <= 0)
                {
                    manual[leaf] = 0;
                }
                int goal = manual[leaf] > 0 ? Block(0x12, leaf) : manual[leaf] < 0 ? Block(0x13, leaf) : target[leaf];
                if ((status == OPENING || status == CLOSING || manual[leaf] != 0) && position[leaf] != goal)
                {
                    position[leaf] += Math.Max(-step, Math.Min(step, goal - position[leaf]));
                    moved = true;
                }
            }
            if (moved && ++moveTicks % 2 == 0)
            {
                bus.Event(this, P, POSITION, Concat(new byte[] { 0 }, Blocks(position[0], position[1])));
            }
            else if (!moved && (status == OPENING || status == CLOSING))
            {
                bus.Event(this, P, POSITION, Concat(new byte[] { 0 }, Blocks(position[0], position[1])));
                bool opened = status == OPENING && position[0] >= Block(0x18, 0);
                SetStatus(STOP, SOURCE_PC);
                if (opened && Value(P, 0x80)[0] != 0)
                {
                    // Automatic closing after the pause time.
                    pauseTicks = Value(P, 0x81)[0] * 1000 / Bus.TICK;
                    SetStatus(PAUSE, SOURCE_NONE);
                }
            }
            if (status == PAUSE && --pauseTicks <= 0)
            {
                Go(Block(0x19, 0), Block(0x19, 1), SOURCE_NONE);
            }
            if (searchTicks > 0 && --searchTicks == 0)
            {
                if (searchId == 0x0B)
                {
                    // The positions found are the mechanical limits.
                    Fn(P, 0x18).Value = Value(P, 0x12);
                    Fn(P, 0x19).Value = Value(P, 0x13);
                }
                Fn(P, searchId).Value = new byte[] { 0 };
                SetStatus(searchId, SOURCE_PC);
            }
        }
    }

    public class Receiver : Device
    {
        private const byte P = 0x0A;
        private const int RECORDS = 1024;
        private const byte OUTPUT = 0x83;

        private byte[] memory = new byte[RECORDS * 8];
        private byte outputs;
        private int[] pulse = new int[4];
        private int[] timer = new int[2];
        private int learnTicks;
        private byte learnNode;
        private byte learnEp;
        private int learned;
        private int ticks;

        public Receiver(Bus bus, byte node, byte ep)
            : base(bus, node, ep, P, "Radio receiver", "RX-HW1", "1.00", 0x01000102)
        {
            Add(P, 0x00, RangeInfo(1, 0x00, 0x04, 1, 0, 10, 1), new byte[] { 0x05 }).CanSet = false;
            Add(P, 0x08, null, null).CanSet = false;
            Add(P, 0x09, null, null).CanGet = false;
            Add(P, 0x10, new byte[] { 0x04, 0x0F, 0x04, 0x01, 0, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF, 0, 0, 0, 1 }, new byte[4]);
            Add(P, 0x20, new byte[] { 0x01, 0x82, 0x01, 0x01 }, null);
            Add(P, 0x25, new byte[] { 0x08, 0x30, 0x00, 0x01 }, null);
            Add(P, 0x26, null, null).CanGet = false;
            functions[Key(P, 0x31)] = new Function(new byte[] { 0x04, 0x00, 0xE0, 0x81, 0x04, 0, 0, 0, 0, 0x10, 0, 0, 0, 0, 0, 0, 1 }, 1, 4, new byte[] { 0x44, 0x44, 0x44, 0x44 });
            for (byte id = 0x32; id <= 0x35; id++)
            {
                Add(P, id, new byte[] { 0x02, 0x00, 0x04, 0x01, 0, 0, 0xFF, 0xFF, 0, 1 }, new byte[2]);
            }
            Add(P, 0x40, new byte[] { 0x0A, 0x00, 0x03, 0x01 }, new byte[10]);
            Add(P, 0x41, RangeInfo(1, 0x00, 0x03, 1, 0, 255, 1), new byte[] { 0x5F });
            Add(P, 0x48, new byte[] { 0x02, 0x00, 0x11, 0x11, 0, 1, 0xFF, 0xFF, 0, 1, 0, 2 }, new byte[] { 60, 0 });
            Add(P, 0x49, new byte[] { 0x02, 0x00, 0x11, 0x11, 0, 1, 0xFF, 0xFF, 0, 1, 0, 2 }, new byte[] { 120, 0 });
            Add(P, 0x50, null, new byte[9]).CanGet = false;
            Format(0xFF);
            // Two remotes already stored: code, buttons (high nibble of byte 3), rnd, function.
            new byte[] { 0x45, 0x23, 0x01, 0x10, 0x07, 0x00, 0x10, 0x00 }.CopyTo(memory, 0);
            new byte[] { 0x90, 0x78, 0x06, 0x20, 0x0B, 0x00, 0x20, 0x00 }.CopyTo(memory, 8);
        }

        /// <summary>
        /// Format: 01 erases the codes, 02 also the keys, FF everything.
        /// </summary>
        private void Format(byte type)
        {
            for (int i = 0; i < memory.Length; i++)
            {
                memory[i] = 0xFF;
            }
            if (type == 0x02 || type == 0xFF)
            {
                Fn(P, 0x32).Value = new byte[] { 0xFF, 0xFF };
                for (byte id = 0x33; id <= 0x35; id++)
                {
                    Fn(P, id).Value = new byte[2];
                }
            }
            if (type == 0xFF)
            {
                Fn(P, 0x10).Value = new byte[4];
                for (int i = 0; i < 4; i++)
                {
                    Fn(P, 0x31).Rows[i] = new byte[] { 0x44, 0x44, 0x44, 0x44 };
                }
            }
        }

        private byte[] Record(int slot)
        {
            byte[] record = new byte[8];
            System.Array.Copy(memory, slot * 8, record, 0, 8);
            return record;
        }

        /// <summary>
        /// The slot whose record has the key's code (and its buttons, when the key names any), or
        /// the first free slot for a null key; -1 when none.
        /// </summary>
        private int Find(byte[] key)
        {
            for (int slot = 0; slot < RECORDS; slot++)
            {
                int at = slot * 8;
                bool free = memory[at] == 0xFF && memory[at + 1] == 0xFF && memory[at + 2] == 0xFF && memory[at + 3] == 0xFF;
                if (key == null ? free : !free && memory[at] == key[0] && memory[at + 1] == key[1] && memory[at + 2] == key[2]
                    && (memory[at + 3] & 0x0F) == (key[3] & 0x0F) && ((key[3] & 0xF0) == 0 || (memory[at + 3] & 0xF0) == (key[3] & 0xF0)))
                {
                    return slot;
                }
            }
            return -1;
        }

        protected override Reply Special(Request r)
        {
            if (r.Profile != P || r.Kind == Kind.Info)
            {
                return base.Special(r);
            }
            switch (r.Id)
            {
                case 0x08:
                    if (r.Kind == Kind.Get)
                    {
                        return Reply.Ok(Concat(new byte[] { outputs }, Concat(BigEndian(timer[0], 2), BigEndian(timer[1], 2))));
                    }
                    return null;
                case 0x09:
                    if (r.Kind == Kind.Set && r.Data.Length == 1)
                    {
                        Output(r.Data[0] & 0x0F, r.Data[0] >> 4);
                        bus.Event(this, P, OUTPUT, new byte[] { outputs, r.Data[0] });
                        return Reply.Ok(r.Data);
                    }
                    return null;
                case 0x20:
                    // Format: not answered; the codes read FF afterwards.
                    Format(r.Data.Length > 0 ? r.Data[0] : (byte)0x01);
                    return Reply.Silent;
                case 0x25:
                    return Codes(r);
                case 0x26:
                    if (r.Kind == Kind.Set && r.Data.Length == 1)
                    {
                        // Listens for a remote; the code it hears comes unasked after 1.5 s.
                        learnTicks = Math.Min((int)r.Data[0], 1500 / Bus.TICK);
                        learnNode = r.SrcNode;
                        learnEp = r.SrcEp;
                        return Reply.Ok(r.Data);
                    }
                    return null;
            }
            return null;
        }

        /// <summary>
        /// Code memory: {index, record}; index FFFF inserts (SET) or looks a record up (GET,
        /// answered with the request, then the index and record found).
        /// </summary>
        private Reply Codes(Request r)
        {
            if (r.Data.Length < 2 || r.Kind == Kind.Set && r.Data.Length != 10)
            {
                return Reply.Fail(PARAMETERS);
            }
            int index = (int)BigEndian(r.Data, 0, 2);
            if (index == 0xFFFF)
            {
                byte[] key = new byte[8];
                System.Array.Copy(r.Data, 2, key, 0, Math.Min(8, r.Data.Length - 2));
                int slot = Find(r.Kind == Kind.Set ? null : key);
                if (r.Kind == Kind.Get)
                {
                    return Reply.Ok(slot < 0 ? r.Data : Concat(r.Data, Concat(BigEndian(slot, 2), Record(slot))));
                }
                if (slot < 0)
                {
                    return Reply.Fail(MEMORY);
                }
                key.CopyTo(memory, slot * 8);
                return Reply.Ok(Concat(BigEndian(slot, 2), key));
            }
            if (index >= RECORDS)
            {
                return Reply.Fail(PARAMETERS);
            }
            if (r.Kind == Kind.Set)
            {
                System.Array.Copy(r.Data, 2, memory, index * 8, 8);
                return Reply.Ok(r.Data);
            }
            return Reply.Ok(Concat(BigEndian(index, 2), Record(index)));
        }

        /// <summary>
        /// Output command {button << 4 | function}: function 0 or 1-4 pulses an output, 5-8 toggles
        /// one, 9/10 and 13/14 drive a motor on outputs 1-2 / 3-4 (button 1 open, 2 stop, 4 close),
        /// 11/12 start timer 1/2 on output 1/2.
        /// </summary>
        private void Output(int function, int button)
        {
            if (function == 0 && button >= 1 && button <= 4 || function >= 1 && function <= 4)
            {
                int output = function == 0 ? button - 1 : function - 1;
                outputs |= (byte)(1 << output);
                pulse[output] = 2000 / Bus.TICK;
            }
            else if (function >= 5 && function <= 8)
            {
                outputs ^= (byte)(1 << (function - 5));
                pulse[function - 5] = 0;
            }
            else if (function == 9 || function == 10 || function == 13 || function == 14)
            {
                int first = function == 9 || function == 13 ? 0 : 2;
                outputs &= (byte)~(3 << first);
                if (button == 1 || button == 4)
                {
                    int output = first + (button == 1 ? 0 : 1);
                    outputs |= (byte)(1 << output);
                    pulse[output] = 3000 / Bus.TICK;
                }
            }
            else if (function == 11 || function == 12)
            {
                int t = function - 11;
                timer[t] = (int)Value(P, (byte)(0x48 + t))[0] + Value(P, (byte)(0x48 + t))[1] * 256;
                outputs |= (byte)(1 << t);
            }
        }

        public override void Tick()
        {
            base.Tick();
            for (int i = 0; i < 4; i++)
            {
                if (pulse[i] > 0 && --pulse[i] == 0)
                {
                    outputs &= (byte)~(1 << i);
                }
            }
            if (++ticks % (500 / Bus.TICK) == 0)
            {
                // Timers count half seconds.
                for (int t = 0; t < 2; t++)
                {
                    if (timer[t] > 0 && --timer[t] == 0)
                    {
                        outputs &= (byte)~(1 << t);
                    }
                }
            }
            if (learnTicks > 0 && --learnTicks == 0)
            {
                // A remote heard: code and buttons, rnd, big endian.
                learned++;
                // Every learn here reports this same fixed code, and only the buttons and the rnd
                // count change from one learn to the next, whereas a real receiver would report
                // the code of the remote it actually heard.
                int code = 0x0ABCDEF;
                byte buttons = (byte)(1 << (learned % 4));
                SendDmp(learnNode, learnEp, P, 0x26, new byte[] { (byte)(buttons << 4 | code >> 24), (byte)(code >> 16), (byte)(code >> 8), (byte)code, (byte)(learned >> 8), (byte)learned, 0, 0 });
            }
        }
    }

    public class Display : Device
    {
        private const byte P = 0x01;
        private const int LOG_SIZE = 64;
        private const byte SCHEDULER = 0x20;
        private const byte GSM = 0x21;

        private TimeSpan clock = TimeSpan.Zero;
        private List<byte[]> log = new List<byte[]>();
        private byte[] upload;
        private int uploadId = -1;
        private int uploadRow;
        private uint fileSum;
        private int fileRows;
        private int languageRows;

        public Display(Bus bus, byte node, byte ep)
            : base(bus, node, ep, P, "Display", "OVIEW-A", "1.00", 0x01000201)
        {
            Add(P, 0x00, RangeInfo(1, 0x00, 0x04, 1, 0, 1, 1), new byte[] { 0x01 }).CanSet = false;
            Add(P, 0x01, RangeInfo(1, 0x00, 0x04, 1, 0, 255, 1), new byte[] { 0x00 }).CanSet = false;
            Add(P, 0x0C, ListInfo(1, 0x82, 0xF7, true, 0x7E), new byte[] { 0 });
            Add(P, 0x10, new byte[] { 0x04, 0x05, 0x04, 0x01 }, null);
            Add(P, 0x11, new byte[] { 0x03, 0x06, 0x04, 0x01 }, null);
            Add(P, 0x14, ListInfo(1, 0x00, 0x04, false, 0, 1), new byte[] { 0 });
            Add(P, 0x15, ArrayInfo(32, 0x03, 0x03, 2, 0xFFFF, 0, 0, 0), null).CanGet = false;
            functions[Key(P, 0x18)] = new Function(ArrayInfo(16, 0x38, 0x04, 2, LOG_SIZE, 0, 0, 0), 2, 0, new byte[0]);
            Fn(P, 0x18).CanSet = false;
            Add(P, 0x19, new byte[] { 0x01, 0x82, 0x01, 0x01 }, new byte[] { 0 }).CanGet = false;
            functions[Key(P, SCHEDULER)] = new Function(ArrayInfo(9, 0x39, 0x04, 1, 16, 0, 0, 0), 1, 16, new byte[9]);
            functions[Key(P, GSM)] = new Function(ArrayInfo(20, 0x3A, 0xE0, 1, 8, 0, 0, 0), 1, 8, new byte[20]);
            Fn(P, SCHEDULER).Rows[15][0] = 0xFF;
            Fn(P, GSM).Rows[7][0] = 0xFF;
            for (byte id = 0x22; id <= 0x28; id++)
            {
                Add(P, id, TextInfo(20, 0x03), Zero(id == 0x22 ? "0000" : id == 0x23 ? "5550100" : ""));
            }
            Add(P, 0x40, TextInfo(16, 0x03), Zero("")).CanGet = false;
            functions[Key(P, 0x41)] = new Function(ArrayInfo(16, 0x03, 0x07, 1, 4, 0, 0, 0), 1, 4, Zero(""));
            Add(P, 0x42, ArrayInfo(32, 0x03, 0x03, 2, 0xFFFF, 0, 0, 0), null).CanGet = false;
            Add(P, 0x43, new byte[] { 0x04, 0x00, 0x03, 0x01 }, new byte[4]).CanGet = false;
            Add(P, 0xA0, TextInfo(24, 0x03), Zero("MOD-HW1")).CanSet = false;
            Add(P, 0xA1, TextInfo(24, 0x03), Zero("1.00")).CanSet = false;
            Add(P, 0xF0, RangeInfo(1, 0x00, 0x04, 1, 0, 255, 1), new byte[] { 0 }).CanSet = false;
            Add(P, 0xF3, RangeInfo(1, 0x00, 0x04, 1, 0, 255, 1), new byte[] { 0 }).CanSet = false;
            // Three events already in the log, from yesterday.
            DateTime yesterday = DateTime.Now.AddDays(-1);
            LogEvent(yesterday, 1, 1, 0x04, STATUS_CHANGED, new byte[] { 0x01, 0x19 });
            LogEvent(yesterday.AddMinutes(1), 1, 2, 0x0A, 0x83, new byte[] { 0x01, 0x10 });
            LogEvent(yesterday.AddMinutes(2), 2, 1, P, POWER_ON, new byte[0]);
        }

        /// <summary>The GSM number of the installation (the gateway's key for it).</summary>
        public string Telephone
        {
            get { return Text(Value(P, 0x23)); }
        }

        /// <summary>
        /// Logs an event of the bus; movement notifications (40) are not logged.
        /// </summary>
        public void LogEvent(Device src, byte profile, byte type, byte[] data)
        {
            if (type != 0x40)
            {
                LogEvent(DateTime.Now + clock, src.Node, src.Ep, profile, type, data);
            }
        }

        private void LogEvent(DateTime time, byte node, byte ep, byte profile, byte type, byte[] data)
        {
            byte[] record = new byte[16];
            new byte[] { (byte)(time.Year - 2000), (byte)time.Month, (byte)time.Day, (byte)time.Hour, (byte)time.Minute, (byte)time.Second, node, ep, profile, type }.CopyTo(record, 0);
            System.Array.Copy(data, 0, record, 10, Math.Min(6, data.Length));
            if (log.Count == LOG_SIZE)
            {
                log.RemoveAt(0);
            }
            log.Add(record);
        }

        protected override void Clear(byte type)
        {
            log.Clear();
            foreach (byte id in new byte[] { SCHEDULER, GSM })
            {
                byte[][] rows = Fn(P, id).Rows;
                for (int i = 0; i < rows.Length - 1; i++)
                {
                    rows[i] = new byte[rows[i].Length];
                }
            }
        }

        protected override Reply Special(Request r)
        {
            if (r.Profile != P || r.Kind == Kind.Info)
            {
                return base.Special(r);
            }
            Function f;
            functions.TryGetValue(Key(P, r.Id), out f);
            switch (r.Id)
            {
                case 0x0C:
                    return StartClear(r, f, false);
                case 0x10:
                case 0x11:
                    return Clock(r);
                case 0x15:
                    return r.Kind == Kind.Set ? FileRow(r, ref languageRows, 1, false) : null;
                case 0x18:
                    if (r.Kind != Kind.Get || r.Data.Length < 2)
                    {
                        return null;
                    }
                    int index = (int)BigEndian(r.Data, 0, 2);
                    byte[] record = index < log.Count ? log[index] : new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
                    return index < LOG_SIZE ? Reply.Ok(Concat(Index(r, f), record)) : Reply.Fail(PARAMETERS);
                case 0x19:
                    if (r.Kind != Kind.Set)
                    {
                        return null;
                    }
                    log.Clear();
                    return Reply.Ok(r.Data);
                case SCHEDULER:
                case GSM:
                    return r.Kind == Kind.Set ? Upload(r, f) : null;
                case 0x40:
                    if (r.Kind != Kind.Set)
                    {
                        return null;
                    }
                    if (r.Data.Length == 1 && r.Data[0] == 0)
                    {
                        fileRows = 0;
                        fileSum = 0;
                    }
                    else if (fileSum != (uint)BigEndian(Value(P, 0x43), 0, 4))
                    {
                        // The file ends: its data must add up to the checksum sent first.
                        return Reply.Fail(PARAMETERS);
                    }
                    return Generic(r, f);
                case 0x42:
                    return r.Kind == Kind.Set ? FileRow(r, ref fileRows, 0, true) : null;
                case 0xA5:
                    // The display module restarts into its boot loader: no answer.
                    EnterBoot(Value(P, 0xA0), Value(P, 0xA1));
                    return Reply.Silent;
            }
            return null;
        }

        /// <summary>
        /// Date {yy, MM, dd, weekday 1-7} and time {hh, mm, ss} of the display's clock.
        /// </summary>
        private Reply Clock(Request r)
        {
            DateTime now = DateTime.Now + clock;
            if (r.Kind == Kind.Set)
            {
                try
                {
                    if (r.Id == 0x11 && (r.Data[0] > 23 || r.Data[1] > 59 || r.Data[2] > 59))
                    {
                        return Reply.Fail(PARAMETERS);
                    }
                    DateTime set = r.Id == 0x10 ? new DateTime(2000 + r.Data[0], r.Data[1], r.Data[2]) + now.TimeOfDay : now.Date + new TimeSpan(r.Data[0], r.Data[1], r.Data[2]);
                    clock = set - DateTime.Now;
                    return Reply.Ok(r.Data);
                }
                catch (Exception)
                {
                    return Reply.Fail(PARAMETERS);
                }
            }
            if (r.Id == 0x10)
            {
                return Reply.Ok(new byte[] { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day, (byte)(now.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)now.DayOfWeek) });
            }
            return Reply.Ok(new byte[] { (byte)now.Hour, (byte)now.Minute, (byte)now.Second });
        }

        /// <summary>
        /// One line of a file sent row by row {row index (2), hex record}: rows come in order (a
        /// repeated row is taken again), each with a good record checksum; the firmware file sums the
        /// data of its type-00 records.
        /// </summary>
        private Reply FileRow(Request r, ref int rows, int first, bool sum)
        {
            if (r.Data.Length < 7)
            {
                return Reply.Fail(PARAMETERS);
            }
            int index = (int)BigEndian(r.Data, 0, 2);
            byte[] record = new byte[r.Data.Length - 2];
            System.Array.Copy(r.Data, 2, record, 0, record.Length);
            if (index == first)
            {
                // The first row starts the file again.
                rows = 0;
                fileSum = sum ? 0 : fileSum;
            }
            if (index != first + rows && index != first + rows - 1)
            {
                return Reply.Fail(SEQUENCE);
            }
            if (record.Length != record[0] + 5 || !RecordValid(record))
            {
                return Reply.Fail(PARAMETERS);
            }
            if (index == first + rows)
            {
                rows++;
                for (int i = 4; sum && record[3] == 0x00 && i < record.Length - 1; i++)
                {
                    fileSum += record[i];
                }
            }
            return Reply.Ok(r.Data);
        }

        /// <summary>
        /// A record sent in chunks {index, record...}: the sequence byte is the chunk's offset; a new
        /// record (index all FF) takes the first empty slot, and every reply starts with the slot's
        /// index. The last row marks the end of memory and cannot be written.
        /// </summary>
        private Reply Upload(Request r, Function f)
        {
            if (r.Sequence == 0)
            {
                upload = r.Data;
                uploadId = r.Id;
                if (upload.Length < f.IndexSize)
                {
                    return Reply.Fail(PARAMETERS);
                }
                long index = BigEndian(upload, 0, f.IndexSize);
                uploadRow = -1;
                for (int i = 0; i < f.Rows.Length - 1 && uploadRow < 0; i++)
                {
                    if (index == (1L << (8 * f.IndexSize)) - 1 ? f.Rows[i][0] == 0x00 : i == index)
                    {
                        uploadRow = i;
                    }
                }
                if (uploadRow < 0)
                {
                    return Reply.Fail(index == (1L << (8 * f.IndexSize)) - 1 ? MEMORY : PARAMETERS);
                }
            }
            else if (uploadId != r.Id || r.Sequence != upload.Length)
            {
                return Reply.Fail(SEQUENCE);
            }
            else
            {
                upload = Concat(upload, r.Data);
            }
            byte[] row = (byte[])f.Rows[uploadRow].Clone();
            System.Array.Copy(upload, f.IndexSize, row, 0, Math.Min(row.Length, upload.Length - f.IndexSize));
            f.Rows[uploadRow] = row;
            return Reply.Ok(BigEndian(uploadRow, f.IndexSize));
        }
    }
}
