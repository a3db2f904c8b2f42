/*
 * Carries DNP physical packets over a TCP stream. The stream comes either from Open, which
 * connects through the injected connection and network helper, or from DirectConnect, which wraps
 * an already connected TcpClient. Write frames each packet with a zero sync byte and HeaderByte,
 * and Read scans for the same framing. Read, Write, Timeout and BytesToRead need the stream to be
 * set first.
 */
using System;
using System.Net.Sockets;
using Pridero.Common.Net;
using Pridero.Common.Log;
using Pridero.Systems.Configurations;

namespace Pridero.Systems.Protocols.DNP {
  /// <summary>
  /// Protocol Dnp Tcp/Ip connector
  /// </summary>
  public class TcpIpConnectorManager : BaseDNPBusConnectorManager {
    private const string CLASS_NAME = "Pridero.Systems.Protocols.DNP.TcpIpConnectorManager";

    private INetworkHelper networkHelper;
    private ITcpIpConnection connection;
    private NetworkStream stream;

    /// <summary>
    /// Optional; when set, each successful write resets its idle count.
    /// </summary>
    private KeepAliveHelper keepAlive;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="openDelay">Delay after open port</param>
    /// <param name="networkHelper">Network helper</param>
    /// <param name="connection">TCP/IP connection</param>
    public TcpIpConnectorManager(int openDelay, INetworkHelper networkHelper, ITcpIpConnection connection)
      : base(openDelay) {
        this.networkHelper = networkHelper;
        this.connection = connection;
    }

    private TcpIpConnectorManager(int openDelay, TcpClient client)
      : base(openDelay) {
      // Used by DirectConnect: no connection object is set, so Open would
      // dereference a null connection here.
      stream = client.GetStream();
    }

    public static TcpIpConnectorManager DirectConnect(TcpClient client) {
      return new TcpIpConnectorManager(0, client);
    }

    public KeepAliveHelper KeepAlive {
      get { return keepAlive; }
      set { keepAlive = value; }
    }

    public override void Open() {
      try {
        TcpClient client = connection.Connect(base.openDelay, networkHelper);
        if (client == null) {
          throw new ApplicationException("Error on remote connection: connection CLOSE");
        }
        client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Debug, true);
        this.stream = client.GetStream();
        
      }
      catch (Exception e1) {
        // Any failure, including a null client, is rethrown as a plain Exception carrying the
        // original message.
        throw new Exception("Error connecting input port:" + e1.Message);
      }
    }

    public override void Close() {
      try {
        // With an injected connection, closing is delegated to Disconnect; only a directly
        // connected stream is closed here. Errors are logged and not rethrown.
        if (connection != null) {
          connection.Disconnect();
        } else if (stream != null) {
          stream.Close();
        }
      }
      catch (Exception ex) {
        CommonLogger.Error(ex, CLASS_NAME, "Close", "Error on close connection");
      }
    }

    public override bool Write(byte[] command) {
      // This check sits outside the try, so a closed connection surfaces as ApplicationException
      // rather than DNPException.
      if ((connection != null && !connection.Connected) || stream == null) {
        throw new ApplicationException("TCP/IP Connection closed");
      }

      if (command == null) {
        ApplicationException e = new ApplicationException("ATTENZIONE: tentativo di scrittura valore NULL");
        throw e;
      }
      try {
        byte[] phyOut = PHYPacket.CreatePhysicalPacket(command);
        // Example: a 10-byte physical packet goes out as 12 bytes: 0x00, HeaderByte, then the
        // packet.
        byte[] phyPacket = new byte[phyOut.Length + 2];// SYNP + Header Byte
        phyPacket[0] = 0;
        phyPacket[1] = HeaderByte;

        Array.Copy(phyOut, 0, phyPacket, 2, phyOut.Length);
        this.stream.Write(phyPacket, 0, phyPacket.Length);

        if (keepAlive != null) {
          keepAlive.ResetIdleCount();
        }
      }
      catch (Exception re) {
        throw new DNPException("TcpIpConnector " + re);
      }
      return true;
    }

    public override byte[] WriteAndRead(byte[] command) {
      Write(command);
      byte[] phyIn = Read();
      return phyIn;
    }

    public override int BytesToRead {
      get {
        if (stream == null || !this.stream.DataAvailable) {
          return 0;
        }
        // Only signals whether data is waiting (0 or 1), not a byte count.
        return 1;
      }
    }

    public override byte[] Read() {
      if ((connection != null && !connection.Connected) || stream == null) {
        throw new ApplicationException("TCP/IP Connection closed");
      }

      try {
        int leggo = 0xFF;

        // Discards bytes until HeaderByte appears; a zero byte is taken as sync and the byte after
        // it is checked. The scan stops without a match once no more data is available, and null
        // is then returned.
        do {
          leggo = this.stream.ReadByte();
          // Sincronizzazione
          if (leggo == 0) {
            leggo = this.stream.ReadByte();
          }
        } while (leggo != HeaderByte && this.stream.DataAvailable);
        // Se ho sincronizzato con successo
        if (leggo == HeaderByte) {
          int lng = this.stream.ReadByte();
          // The buffer holds the length byte plus lng + 1 further bytes read from the stream; for
          // lng 5 that is 7 bytes, 6 of them read here.
          byte[] phyIn = new byte[lng + 2];
          phyIn[0] = (byte) lng;
          for (int j = 0; j < lng + 1; j++) {
            phyIn[j + 1] = (byte) this.stream.ReadByte();
          }
          byte[] temp = PHYPacket.ParsePhysicalPacket(phyIn);
          return temp;
        }
        return null;
      }
      catch (Exception ex) {
        throw new DNPException("TcpIpConnector " + ex);
      }
    }

    public override int Timeout {
      get {
        // Reading returns WriteTimeout, which the setter keeps equal to ReadTimeout.
        return this.stream.WriteTimeout;
      }
      set {
        this.stream.ReadTimeout = value;
        this.stream.WriteTimeout = value;
      }
    }
  }
}
