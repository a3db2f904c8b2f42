/*
 * Drives the DNP device and boot managers over a real loopback TCP link against an in-process peer
 * thread, which parses each incoming physical frame and writes a reply frame back. Connect starts
 * the listener, spawns the peer and opens the connector, so every test starts from it and stops
 * the listener last. The peer keeps one function byte and one running boot checksum for the life
 * of its single accepted client, so a value set earlier in a test is what later reads return.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Pridero.Common.Net;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Xunit;

namespace Tests.Systems
{
    public class ProtocolDeviceManagerTests
    {
        // A control unit at (1,1) behind a TCP socket: function 04/81 holds one byte, any other
        // function answers CommandNotFound; boot frames (type 02) to (1,1) or (FF,FF) get the boot
        // loader's answers.
        private static void Peer(TcpListener listener)
        {
            // Only one client is ever accepted; when it disconnects the method returns and the
            // thread ends.
            using (TcpClient client = listener.AcceptTcpClient())
            {
                NetworkStream stream = client.GetStream();
                // value is the single stored function byte, sent back in every DMP reply; sum is
                // the boot checksum built up from data records.
                byte value = 0;
                uint sum = 0;
                while (true)
                {
                    int b;
                    // Bytes before the 0x55 sync byte are discarded; a negative read means the
                    // stream has closed, which ends the peer.
                    while ((b = stream.ReadByte()) != 0x55)
                    {
                        if (b < 0)
                            return;
                    }
                    // The length byte follows the sync byte; the buffer holds it at index 0, then
                    // length + 1 more bytes, so a length of 5 reads 6 bytes into a 7-byte array.
                    int length = stream.ReadByte();
                    byte[] phy = new byte[length + 2];
                    phy[0] = (byte)length;
                    for (int i = 1; i < phy.Length; i++)
                        phy[i] = (byte)stream.ReadByte();
                    DNPPacket request = new DNPPacket(PHYPacket.ParsePhysicalPacket(phy));
                    byte[] reply;
                    if (request.Protocol == TransportProtocolTypeEnum.DMP)
                    {
                        DMPPacket dmp = new DMPPacket(request.Data);
                        byte error = 0;
                        // Only command 0x81 is served: any other command gets a nonzero error
                        // byte, which the test with function 0x07 expects to surface as
                        // CommandNotFound. With the Set flag the first data byte replaces the
                        // stored value; without it the request is a read.
                        if (dmp.Command != 0x81)
                            error = 0xFD;
                        else if ((dmp.Flags & DMPFlagsEnum.Set) != 0)
                            value = dmp.Data[0];
                        // The reply echoes profile, command and sequence so the client can match
                        // it, carries the error and the current value, and ends with a check byte
                        // filled in below.
                        reply = new byte[] { (byte)dmp.Profile, dmp.Command, 0x03, dmp.Sequence, error, value, 0 };
                        // The last byte starts at zero and becomes the XOR of every earlier byte;
                        // for example, bytes 1, 2 and 3 give a check byte of 0.
                        for (int i = 0; i < reply.Length - 1; i++)
                            reply[reply.Length - 1] ^= reply[i];
                    }
                    else if (new DNPAddress(1, 1).IsForMe(request.DestAddress))
                    {
                        // Non-DMP frames for (1,1) or the broadcast address are boot requests, and
                        // data[0] selects the request type. Frames for any other address reach the
                        // continue below and get no reply, which is how FindDevice at (2,1) times
                        // out in the boot test.
                        byte[] data = request.Data;
                        // Type 0x02 answers with two zero-terminated strings, which the boot test
                        // reads as hardware and firmware versions. Type 0x03 returns sum
                        // big-endian, so 0x102 goes out as 00 00 01 02.
                        if (data[0] == 0x02)
                            reply = new byte[] { 0x02, (byte)'H', (byte)'1', 0, (byte)'F', (byte)'2', 0 };
                        else if (data[0] == 0x03)
                            reply = new byte[] { 0x03, (byte)(sum >> 24), (byte)(sum >> 16), (byte)(sum >> 8), (byte)sum };
                        else
                        {
                            // Only records with type 0x01 and a zero at data[4] add to the
                            // checksum: data[1] bytes starting at offset 5 are summed. Every other
                            // request is answered with a single zero byte.
                            for (int i = 0; data[0] == 0x01 && data[4] == 0x00 && i < data[1]; i++)
                                sum += data[5 + i];
                            reply = new byte[] { 0x00 };
                        }
                    }
                    else
                        continue;
                    // The reply always comes from (1,1), goes back to the request's source and
                    // keeps the request's transport protocol.
                    byte[] frame = PHYPacket.CreatePhysicalPacket(new DNPPacket(request.SrcAddress, new DNPAddress(1, 1), request.Protocol, reply).GetBytes());
                    // Each reply is sent as a zero byte, then the 0x55 sync byte, then the
                    // physical frame.
                    stream.WriteByte(0);
                    stream.WriteByte(0x55);
                    stream.Write(frame, 0, frame.Length);
                }
            }
        }

        private static TcpIpConnectorManager Connect(TcpListener listener)
        {
            // The listener must be started before its port is read and before the peer blocks in
            // AcceptTcpClient. With port 0 the system picks a free port, which LocalEndpoint then
            // reports.
            listener.Start();
            Thread peer = new Thread(() => Peer(listener));
            // A background thread does not keep the test process alive while the peer is still
            // blocked reading.
            peer.IsBackground = true;
            peer.Start();
            TcpIpConnectorManager connector = new TcpIpConnectorManager(0, new NetworkHelper(),
                new DirectTcpIpConnection("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, 1000, 1000));
            connector.Open();
            return connector;
        }

        [Fact]
        public void ProxyReadsAndWritesAFunction()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            TcpIpConnectorManager connector = Connect(listener);
            // Requests carry the manager's address (0, 0x15) as their source, so the peer's
            // replies are sent to it.
            DNPDeviceManager deviceManager = new DNPDeviceManager(connector, new DNPAddress(0, 0x15));
            deviceManager.Open();
            try
            {
                deviceManager.DMPClient.ReadTimeout = 2000;
                T4Device device = new T4Device();
                device.Address = new DNPAddress(1, 1);
                deviceManager.DMPClient.Open(device);
                ControlUnitDeviceProxy proxy = new ControlUnitDeviceProxy(deviceManager);
                DMPMenuFunction function = new DMPMenuFunction();
                function.Profile = ProfileTypeEnum.ControlUnit;
                function.Id = 0x81;

                // The write stores 42 in the peer and the following read must return it, which
                // checks both directions of the proxy.
                proxy.SetFunctionValue(function, new byte[] { 42 });
                Assert.Equal(new byte[] { 42 }, proxy.GetFunctionValue(function, null, false));

                function.Id = 0x07;
                DMPException error = Assert.Throws<DMPException>(() => proxy.GetFunctionValue(function, null, false));
                Assert.Equal(DMPErrorCodesEnum.CommandNotFound, error.ErrorCode);
            }
            finally
            {
                deviceManager.Close();
                // Closing the connector closes the socket the peer reads from, so the peer's loop
                // ends.
                connector.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void ReopenWhileAnIOErrorHandlerRunsLeavesOneLoop()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            TcpIpConnectorManager connector = Connect(listener);
            DNPDeviceManager deviceManager = new DNPDeviceManager(connector, new DNPAddress(0, 0x15));
            HashSet<int> loops = new HashSet<int>();
            ManualResetEvent reopened = new ManualResetEvent(false);
            // like the program's handler, which waits for the UI thread that closes and opens the manager
            deviceManager.IOError += delegate
            {
                lock (loops)
                    loops.Add(Thread.CurrentThread.ManagedThreadId);
                // The event is manual-reset: once it is set after the reopen, later runs of this
                // handler return at once.
                reopened.WaitOne(5000);
            };
            deviceManager.Open();
            try
            {
                // a loop marks the link alive as it starts, so the link is invalidated until a loop reports it
                Func<bool> reported = delegate { deviceManager.Invalidate(); return loops.Count > 0; };
                Assert.True(SpinWait.SpinUntil(reported, 5000));
                // Close and Open run while the first loop is still blocked in the handler.
                // Releasing it afterwards checks that the old loop ends instead of running beside
                // the new one.
                deviceManager.Close();
                deviceManager.Open();
                reopened.Set();
                lock (loops)
                    loops.Clear();
                Assert.True(SpinWait.SpinUntil(reported, 5000));
                deviceManager.Invalidate();
                // If two loops were still running, this invalidation would add a second thread id
                // to the set.
                lock (loops)
                    Assert.Single(loops);
            }
            finally
            {
                deviceManager.Close();
                connector.Close();
                listener.Stop();
            }
        }

        [Fact]
        public void BootManagerUpdatesADeviceInBootMode()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            TcpIpConnectorManager connector = Connect(listener);
            try
            {
                DNPBootManager boot = new DNPBootManager(connector, new DNPAddress(0, 0x8F), 1000);
                // (2,1) is not an address the peer answers, so FindDevice gets no reply and must
                // fail with ReadTimeout.
                boot.Open(new DNPAddress(2, 1));
                Assert.Equal(DNPException.ErrorEnum.ReadTimeout, Assert.Throws<DNPException>(() => boot.FindDevice()).ErrorCode);

                // Opened on (FF,FF), the request reaches the peer, whose reply comes from (1,1)
                // and carries the version strings H1 and F2.
                boot.Open(new DNPAddress(0xFF, 0xFF));
                Assert.Equal(new DNPAddress(1, 1), boot.FindDevice().Address);
                Assert.Equal("H1", boot.HardwareVersion);
                Assert.Equal("F2", boot.FirmwareVersion);

                boot.Open(new DNPAddress(1, 1));
                boot.Start();
                // Each Data call sends records through the boot manager. The peer sums only the
                // data bytes of the records it recognizes, and the checksum read back must be
                // 0x102.
                boot.Data(new byte[] { 0x02, 0x00, 0x00, 0x00, 0x12, 0xF0, 0xFC });
                boot.Data(new byte[] { 0x00, 0x00, 0x00, 0x01, 0xFF });
                Assert.Equal(0x102u, boot.CheckSum);
                boot.Close();
            }
            finally
            {
                connector.Close();
                listener.Stop();
            }
        }
    }
}
