using System;
using System.Text;
using System.Threading;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// Client of the boot loader of the bus devices, for firmware updates. It talks on the bus
    /// connector itself, so the device manager's main loop must be paused while it is used.
    /// 
    /// Boot protocol (the device stand-in speaks the same):
    /// - DNP frames of protocol type BOOT_PROTOCOL (0x02), from the client address given to the
    ///   constructor to the address given to Open ((FF,FF) reaches any device in boot mode).
    ///   Replies come from the device's own address to the client address.
    /// - Frame data: one BootMsgTypeEnum byte, then its payload; no checksum of its own (the PHY
    ///   checksum covers the frame).
    ///     FindDevice  PC: Hardware             device: Hardware, hardware version, 0, firmware version, 0
    ///     Start       PC: Start                device: Ok
    ///     Data        PC: Data, record         device: Ok; Checksum (bad record checksum),
    ///                                          Hardware (record for other hardware), Error
    ///     CheckSum    PC: Checksum             device: Checksum, 4 bytes big-endian
    /// - A record is a hex-file line as HexFile.ReadLine returns it: LL AAAA TT data CC. The end
    ///   record (type 01) ends the boot mode; the device then runs its new firmware.
    /// - The checksum is the 32-bit sum of the data bytes of the type 00 records received since
    ///   Start, the same value as PrideroHexFile.CheckSum.
    /// - Start waits for its reply up to the delay given to the constructor (the device may still
    ///   be restarting into its boot loader); the other requests wait REPLY_TIMEOUT ms. No reply
    ///   in time throws DNPException(ReadTimeout).
    /// </summary>
    public class DNPBootManager
    {
        private const byte BOOT_PROTOCOL = 0x02;
        private const int REPLY_TIMEOUT = 1000;

        public delegate void LogHandler(string message, bool isError);

        private IDNPBusConnectorManager busConnector;
        private DNPAddress srcAddress;
        private int delayTimeout;
        private DNPAddress deviceAddress;
        private bool opened;
        private string firmwareVersion = "";
        private string hardwareVersion = "";
        private LogHandler log;

        public DNPBootManager(IDNPBusConnectorManager busConnector, DNPAddress srcAddress, int delayTimeout)
        {
            this.busConnector = busConnector;
            this.srcAddress = srcAddress;
            this.delayTimeout = delayTimeout;
        }

        public LogHandler Log
        {
            get { return log; }
            set { log = value; }
        }

        public bool Opened
        {
            get { return opened; }
        }

        /// <summary>
        /// Versions reported by the device found by the last FindDevice.
        /// </summary>
        public string FirmwareVersion
        {
            get { return firmwareVersion; }
        }

        public string HardwareVersion
        {
            get { return hardwareVersion; }
        }

        public void Open(DNPAddress deviceAddress)
        {
            this.deviceAddress = deviceAddress;
            opened = true;
        }

        public void Close()
        {
            opened = false;
        }

        /// <summary>
        /// The first device that answers in boot mode; throws when none answers.
        /// </summary>
        public T4Device FindDevice()
        {
            DNPPacket reply = Exchange(BootMsgTypeEnum.Hardware, new byte[0], REPLY_TIMEOUT);
            byte[] data = reply.Data;
            if (data[0] != (byte)BootMsgTypeEnum.Hardware)
            {
                throw new ApplicationException("Boot loader reply " + (BootMsgTypeEnum)data[0]);
            }
            string[] versions = Encoding.ASCII.GetString(data, 1, data.Length - 1).Split('\0');
            hardwareVersion = versions[0];
            firmwareVersion = versions[1];

            T4Device device = new T4Device();
            device.Address = reply.SrcAddress;
            device.Description = string.Format("[{0} - {1}] ", device.Address.Address, device.Address.Endpoint);
            device.HWVersion = hardwareVersion;
            device.FWVersion = firmwareVersion;
            return device;
        }

        public void Start()
        {
            CheckOk(Exchange(BootMsgTypeEnum.Start, new byte[0], delayTimeout));
        }

        public void Data(byte[] record)
        {
            CheckOk(Exchange(BootMsgTypeEnum.Data, record, REPLY_TIMEOUT));
        }

        /// <summary>
        /// Asks the device the checksum of the records it received.
        /// </summary>
        public uint CheckSum
        {
            get
            {
                byte[] data = Exchange(BootMsgTypeEnum.Checksum, new byte[0], REPLY_TIMEOUT).Data;
                if (data[0] != (byte)BootMsgTypeEnum.Checksum)
                {
                    throw new ApplicationException("Boot loader reply " + (BootMsgTypeEnum)data[0]);
                }
                return ((uint)data[1] << 24) | ((uint)data[2] << 16) | ((uint)data[3] << 8) | data[4];
            }
        }

        private void CheckOk(DNPPacket reply)
        {
            if (reply.Data[0] != (byte)BootMsgTypeEnum.Ok)
            {
                WriteLog("Boot loader reply " + (BootMsgTypeEnum)reply.Data[0], true);
                throw new ApplicationException("Boot loader reply " + (BootMsgTypeEnum)reply.Data[0]);
            }
        }

        /// <summary>
        /// Sends one boot frame and waits for the reply. The connector is read only when it has
        /// data, since a read blocks until bytes arrive; frames of other kinds, and the echo of
        /// our own frame on a serial bus, are skipped.
        /// </summary>
        private DNPPacket Exchange(BootMsgTypeEnum type, byte[] payload, int timeout)
        {
            byte[] data = new byte[payload.Length + 1];
            data[0] = (byte)type;
            Array.Copy(payload, 0, data, 1, payload.Length);
            DNPPacket request = new DNPPacket(deviceAddress, srcAddress, (TransportProtocolTypeEnum)BOOT_PROTOCOL, data);
            WriteLog("Send    -> " + request, false);
            busConnector.Write(request.GetBytes());

            int start = Environment.TickCount;
            while (Environment.TickCount - start < timeout)
            {
                if (busConnector.BytesToRead > 0)
                {
                    byte[] buf = busConnector.Read();
                    if (buf == null)
                    {
                        continue;
                    }
                    DNPPacket reply = new DNPPacket(buf);
                    if ((byte)reply.Protocol == BOOT_PROTOCOL && reply.DestAddress.Equals(srcAddress) &&
                        reply.SrcAddress.IsForMe(deviceAddress) && reply.Data.Length > 0)
                    {
                        WriteLog("Receive <- " + reply, false);
                        return reply;
                    }
                }
                else
                {
                    Thread.Sleep(10);
                }
            }
            WriteLog("No reply to " + type, true);
            throw new DNPException("Boot loader", DNPException.ErrorEnum.ReadTimeout);
        }

        private void WriteLog(string message, bool isError)
        {
            if (log != null)
            {
                log(message, isError);
            }
        }
    }
}
