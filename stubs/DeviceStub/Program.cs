// Stand-in for the bus devices and for the remote-service gateway (not part of the product).
// It listens on 127.0.0.1 at the port given with --port and plays one control unit (1,1), one radio
// receiver (1,2) and one display (2,1) on the DNP bus, computing every reply from the request and a
// small in-memory model (Devices.cs). A connection that starts with "CON" is a gateway login: the
// stand-in answers it and then carries the bus on the same socket.
// Wire format: 00 55 | L | payload[L] | xor(L, payload); payload = DNP frame (dest, src, type, len,
// header xor, data) carrying DMP requests/replies, DEP events/commands or boot-loader frames.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStub
{
    public class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--port")
                {
                    port = int.Parse(args[i + 1]);
                }
            }
            if (port <= 0)
            {
                Console.Error.WriteLine("usage: mono DeviceStub.exe --port N");
                return 1;
            }
            Bus bus = new Bus();
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("DeviceStub listening on 127.0.0.1:{0}", port);
            Thread ticker = new Thread(bus.Run);
            ticker.IsBackground = true;
            ticker.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Connection connection = new Connection(bus, client);
                Thread reader = new Thread(connection.Run);
                reader.IsBackground = true;
                reader.Start();
            }
        }

        public static void Log(string format, params object[] args)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + string.Format(format, args));
        }

        public static string Hex(byte[] data)
        {
            return data == null ? "" : BitConverter.ToString(data).Replace("-", " ");
        }
    }

    /// <summary>
    /// One socket from the program: reads framed packets (or a gateway login) and writes frames.
    /// </summary>
    public class Connection
    {
        private Bus bus;
        private TcpClient client;
        private NetworkStream stream;
        private bool busStarted;

        public Connection(Bus bus, TcpClient client)
        {
            this.bus = bus;
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    int b = ReadByte();
                    if (b == 'C' && !busStarted)
                    {
                        Login();
                        continue;
                    }
                    // Bytes before the sync byte (the 00 of TCP framing, a serial BREAK, FF padding)
                    // are skipped.
                    if (b != 0x55)
                    {
                        continue;
                    }
                    int length = ReadByte();
                    byte[] payload = new byte[length];
                    byte check = (byte)length;
                    for (int i = 0; i < length; i++)
                    {
                        payload[i] = (byte)ReadByte();
                        check ^= payload[i];
                    }
                    if ((byte)ReadByte() != check)
                    {
                        Program.Log("dropped frame with bad PHY checksum: {0}", Program.Hex(payload));
                        continue;
                    }
                    bool first = !busStarted;
                    busStarted = true;
                    try
                    {
                        bus.Receive(this, payload, first);
                    }
                    catch (Exception ex)
                    {
                        Program.Log("frame {0} failed: {1}", Program.Hex(payload), ex);
                    }
                }
            }
            catch (EndOfStreamException)
            {
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            Program.Log("connection closed");
            client.Close();
        }

        private int ReadByte()
        {
            int b = stream.ReadByte();
            if (b < 0)
            {
                throw new EndOfStreamException();
            }
            return b;
        }

        /// <summary>
        /// "CON" + telephone, username, password (one-byte lengths); the answer is one three-letter
        /// code. After "CON" the socket carries the bus; after a refusal the program may send the
        /// request again on the same socket.
        /// </summary>
        private void Login()
        {
            if (ReadByte() != 'O' || ReadByte() != 'N')
            {
                return;
            }
            string telephone = ReadField();
            string username = ReadField();
            string password = ReadField();
            string answer = bus.Login(telephone, username, password);
            Program.Log("gateway login tel={0} user={1} -> {2}", telephone, username, answer);
            Write(Encoding.ASCII.GetBytes(answer));
        }

        private string ReadField()
        {
            byte[] field = new byte[ReadByte()];
            for (int i = 0; i < field.Length; i++)
            {
                field[i] = (byte)ReadByte();
            }
            return Encoding.ASCII.GetString(field);
        }

        /// <summary>
        /// Writes one DNP frame as 00 55 L payload X in a single write.
        /// </summary>
        public void WriteFrame(byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 4];
            frame[1] = 0x55;
            frame[2] = (byte)payload.Length;
            byte check = (byte)payload.Length;
            for (int i = 0; i < payload.Length; i++)
            {
                frame[3 + i] = payload[i];
                check ^= payload[i];
            }
            frame[frame.Length - 1] = check;
            Write(frame);
        }

        private void Write(byte[] data)
        {
            try
            {
                lock (this)
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception ex)
            {
                Program.Log("write failed: {0}", ex.Message);
            }
        }
    }

    /// <summary>
    /// The gateway's account table: a wrong username or password gives "ISA" (invalid service
    /// account), a telephone that is not the display's GSM number gives "KNF" (installation not found).
    /// </summary>
    public class Gateway
    {
        public const string CONNECTED = "CON";
        public const string INVALID_ACCOUNT = "ISA";
        public const string NOT_FOUND = "KNF";

        private Dictionary<string, string> accounts = new Dictionary<string, string>();

        public Gateway()
        {
            accounts.Add("service", "service");
        }

        public string Login(string telephone, string username, string password, string installationTelephone)
        {
            string expected;
            if (!accounts.TryGetValue(username, out expected) || expected != password)
            {
                return INVALID_ACCOUNT;
            }
            if (telephone != installationTelephone)
            {
                return NOT_FOUND;
            }
            return CONNECTED;
        }
    }

    /// <summary>
    /// The bus: routes frames to the devices, sends their replies and events, and drives their
    /// timed behaviour. One lock guards the whole model.
    /// </summary>
    public class Bus
    {
        public const byte DEP = 0x01;
        public const byte BOOT = 0x02;
        public const byte DMP = 0x08;
        public const int TICK = 100;

        public readonly object Sync = new object();
        public Connection Active;
        private Connection replyTo;
        private List<Device> devices = new List<Device>();
        private Gateway gateway = new Gateway();
        private Display display;

        public Bus()
        {
            display = new Display(this, 2, 1);
            devices.Add(new ControlUnit(this, 1, 1));
            devices.Add(new Receiver(this, 1, 2));
            devices.Add(display);
        }

        public string Login(string telephone, string username, string password)
        {
            lock (Sync)
            {
                return gateway.Login(telephone, username, password, display.Telephone);
            }
        }

        public void Run()
        {
            while (true)
            {
                Thread.Sleep(TICK);
                lock (Sync)
                {
                    foreach (Device device in devices)
                    {
                        device.Tick();
                    }
                }
            }
        }

        public void Receive(Connection connection, byte[] payload, bool first)
        {
            lock (Sync)
            {
                if (first)
                {
                    // The newest connection that speaks the bus gets the events.
                    Active = connection;
                }
                replyTo = connection;
                Dispatch(payload);
                replyTo = null;
                if (first)
                {
                    foreach (Device device in devices)
                    {
                        device.PowerOn();
                    }
                }
            }
        }

        private void Dispatch(byte[] payload)
        {
            if (payload.Length < 7 || (byte)(payload[0] ^ payload[1] ^ payload[2] ^ payload[3] ^ payload[4] ^ payload[5]) != payload[6])
            {
                Program.Log("dropped frame with bad DNP header: {0}", Program.Hex(payload));
                return;
            }
            byte type = (byte)(payload[4] & 0x0F);
            if (type == 0)
            {
                // keep-alive: never answered
                return;
            }
            byte[] data = new byte[payload.Length - 7];
            Array.Copy(payload, 7, data, 0, data.Length);
            // DMP and DEP data end with the xor of their bytes; boot frames have no checksum of their own.
            if (type != BOOT && (data.Length < 3 || Device.Xor(data, data.Length - 1) != data[data.Length - 1]))
            {
                Program.Log("dropped frame with bad checksum: {0}", Program.Hex(payload));
                return;
            }
            Program.Log("<- {0}", Program.Hex(payload));
            byte destNode = payload[0];
            byte destEp = payload[1];
            bool wildcard = destNode == 0xFF || destEp == 0xFF || destEp == 0x3F;
            foreach (Device device in devices)
            {
                if ((device.Node == destNode || destNode == 0xFF) && (device.Ep == destEp || destEp == 0xFF || destEp == 0x3F))
                {
                    device.Receive(type, payload[2], payload[3], wildcard, data);
                }
            }
        }

        /// <summary>
        /// Sends a DNP frame: replies go back on the requesting connection, events and unsolicited
        /// frames on the newest one.
        /// </summary>
        public void Send(byte destNode, byte destEp, Device src, byte type, byte[] data)
        {
            byte[] frame = new byte[7 + data.Length];
            frame[0] = destNode;
            frame[1] = destEp;
            frame[2] = src.Node;
            frame[3] = src.Ep;
            frame[4] = type;
            frame[5] = (byte)data.Length;
            frame[6] = (byte)(frame[0] ^ frame[1] ^ frame[2] ^ frame[3] ^ frame[4] ^ frame[5]);
            Array.Copy(data, 0, frame, 7, data.Length);
            Connection connection = replyTo != null ? replyTo : Active;
            if (connection != null)
            {
                Program.Log("-> {0}", Program.Hex(frame));
                connection.WriteFrame(frame);
            }
        }

        /// <summary>
        /// A DEP event from a device, to every listener (FF,FF); the display logs it.
        /// </summary>
        public void Event(Device src, byte profile, byte type, byte[] data)
        {
            byte[] dep = new byte[data.Length + 3];
            dep[0] = profile;
            dep[1] = type;
            Array.Copy(data, 0, dep, 2, data.Length);
            dep[dep.Length - 1] = Device.Xor(dep, dep.Length - 1);
            Connection saved = replyTo;
            replyTo = null;
            Send(0xFF, 0xFF, src, DEP, dep);
            replyTo = saved;
            display.LogEvent(src, profile, type, data);
        }
    }
}
