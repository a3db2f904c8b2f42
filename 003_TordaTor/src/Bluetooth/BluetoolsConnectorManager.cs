/*
 * Connects the DNP bus connector to a remote device through the Bluetooth serial port service of
 * the Franson BlueTools library, and moves framed packets over that link. Open builds the link
 * through InitBT: it takes the first network of the supplied Manager, connects the device by
 * address and name, bonds with the PIN when needed, opens the serial port service on the
 * configured channel and wraps its stream. Write and Read frame and unframe data with PHYPacket
 * around a HeaderByte marker. The stream field is the shared state: null means closed, so Open
 * must succeed before Write, Read or BytesToRead, which throw ApplicationException otherwise.
 */
using System;
using System.IO;
using Franson.BlueTools;
using Pridero.Common.IO;
using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Bluetooth
{
    public class BluetoolsConnectorManager : BaseDNPBusConnectorManager
    {
        private const string CLASS_NAME = "TordaTor.Bluetooth.BluetoolsConnectorManager";
        
        private string devAddress;
        private int devChannel;
        private string devName;
        private string devPin;
        private int readTimeout;
        private int writeTimeout;
        private Manager manager;
        private Network network;
        private BlueToolsStreamWrapper stream;
        private Timer32 timer;
        private int timeout;

        #region IDNPConnectorManager Members

        /// <summary>
        /// Applies one value to both the read and the write timeout of the wrapped stream; the
        /// setter dereferences stream, so it is only set from InitBT after the stream exists.
        /// </summary>
        public override int Timeout
        {
            get { return timeout; }
            set
            {
                timeout = value;
                stream.ReadTimeout = timeout;
                stream.WriteTimeout = timeout;
            }
        }


        public BluetoolsConnectorManager(int openDealy, Manager manager,
                                         String devAddress, int devChannel, String devName, String pin,
                                         int readTimeout, int writeTimeout)
            : base(openDealy)
        {
            this.readTimeout = readTimeout;
            this.writeTimeout = writeTimeout;
            this.devAddress = devAddress;
            this.devChannel = devChannel;
            this.devName = devName;
            devPin = pin;
            timer = new Timer32();
            timer.Wait(0);
            this.manager = manager;
        }

        #region protected methods

        private void InitBT()
        {
            try
            {
                // Used only for the debug log: it stays "?" for stacks other than Microsoft and
                // WidComm, and the network's stack version is appended.
                string stackDesc = "?";
                switch (Manager.StackID)
                {
                    case StackID.STACK_MICROSOFT:
                        stackDesc = "Microsoft Bluetooth Stack";
                        break;
                    case StackID.STACK_WIDCOMM:
                        stackDesc = "WidComm Bluetooth Stack";
                        break;
                }
                
                network = manager.Networks[0];
                
                Version ver = network.StackVersion;
                stackDesc += " " + ver.ToString();


                CommonLogger.Debug(CLASS_NAME, "InitBT", "BT Manager Initialized: {0}", stackDesc);
                
                
                CommonLogger.Debug(CLASS_NAME, "InitBT", "Connect to device: {0} {1}", devAddress, devName);
                
                // Connect to a well known Bluetooth device
                RemoteDevice remoteDevice = network.ConnectDevice(new Address(devAddress), devName);

                // A bonding failure is logged as a warning and not rethrown, so the service
                // connection is still attempted with an unbonded device.
                try
                {
                    if (!remoteDevice.Bonded)
                    {
                        remoteDevice.Bond(devPin);
                    }
                }
                catch (Exception ex1)
                {
                    CommonLogger.Warn(ex1, CLASS_NAME, "InitBT(Bond)", "Errore inizializzazione");
                }

                // Connect to the Serial Port Service
                CommonLogger.Debug(CLASS_NAME, "InitBT", "Search Serial Port Service...");
                RemoteService serialPort = (RemoteService)remoteDevice.ConnectService(devChannel, "Serial Port");
                network.CancelDeviceDiscovery();

                // Fetch the Stream to use for communication
                CommonLogger.Debug(CLASS_NAME, "InitBT", "Create Stream...");
                stream = new BlueToolsStreamWrapper(serialPort.Stream);
                // Sets both read and write timeouts to readTimeout through the Timeout setter.
                Timeout = readTimeout;
            }                
            catch (Exception e)
            {
                CommonLogger.Error(e, CLASS_NAME, "InitBT", "Errore inizializzazione");
                throw e;
            }
        }
            

        /// <summary>
        /// Close errors are swallowed and both references are cleared regardless, so the next Open
        /// rebuilds the whole connection.
        /// </summary>
        private void ResetBT()
        {
            try
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }
            catch { }            
            stream = null;
            network = null;
        }


        public override void Open()
        {
            // A live stream makes Open a no-op; on a failed InitBT, Close resets any partial state
            // before the exception is rethrown.
            if (stream == null)
            {
                try
                {
                    InitBT();
                }
                catch (Exception ex)
                {
                    Close();
                    throw ex;
                }
            }
        }

        public override void Close()
        {
            if (stream != null)
            {
                try
                {
                    ResetBT();
                }
                catch { }            
                stream = null;
                network = null;
            }
        }

        public override bool Write(byte[] command)
        {
            if (stream == null)
            {
                throw new ApplicationException("Stream closed");
            }

            try
            {

                byte[] phyData = PHYPacket.CreatePhysicalPacket(command);


                byte[] writeCommand = null;
                // Frames shorter than 20 bytes are padded so the buffer is never under 22 bytes.
                // Example: an 8-byte physical packet gives 8 + 2 + 12 = 22 bytes, with bytes 10 to
                // 21 left at 0xff; a 25-byte packet gives 27 bytes with no padding.
                if (phyData.Length >= 20) // Make the rest of the packet not hidden away in the FIFO
                {
                    writeCommand = new byte[phyData.Length + 2];
                }
                else
                {
                    writeCommand = new byte[phyData.Length + 2 + (20 - phyData.Length)];// Trailing Junk
                }
                // Prefills with 0xff so every byte not overwritten below becomes padding.
                for (int i = 0; i < writeCommand.Length; i++)
                {
                    writeCommand[i] = 0xff;
                }
                writeCommand[0] = 0x00; // READNEXT
                writeCommand[1] = HeaderByte;
                Array.Copy(phyData, 0, writeCommand, 2, phyData.Length);

                stream.Write(writeCommand, 0, writeCommand.Length);
                stream.Flush();

                return true;
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "Write", "Errore nella scrittura dati");
                throw new DNPException("RS232Connector " + ex);
            }
        }

        /// <summary>
        /// Reads two frames and returns only the second; the first is discarded. Either may be null
        /// when no HeaderByte is found before the buffered input runs out.
        /// </summary>
        public override byte[] WriteAndRead(byte[] command)
        {
            Write(command);
            timer.Wait(20);
            Read();
            byte[] retValue = Read();
            timer.Wait(20);
            return retValue;
        }

        public override byte[] Read()
        {
            if (stream == null)
            {
                throw new ApplicationException("Stream closed");
            }
            try
            {
                int startByte = HeaderByte;
                int readPos = 255;
                // Scans for HeaderByte. A 0x00 byte causes the following byte to be read in its
                // place. The loop stops on the marker or once nothing more is buffered, in which
                // case null is returned.
                do
                {
                    readPos = stream.ReadByte();
                    if (readPos == 0)
                    {
                        readPos = stream.ReadByte();                        
                    }
                }
                while ((readPos != startByte) && (stream.BytesToRead > 0));

                if (readPos == startByte)
                {
                    // The byte after the marker is the body length. Example: a length of 5 gives a
                    // 7-byte array holding the length and then 6 more bytes read from the stream,
                    // which is passed to ParsePhysicalPacket.
                    int bufferLen = stream.ReadByte();
                    byte[] data = new byte[bufferLen + 2];
                    data[0] = ((byte) bufferLen);

                    int j;
                    for (j = 0; j < bufferLen + 1; j++)
                    {
                        data[j+1] = (byte)stream.ReadByte();
                    }
                    byte[] response = PHYPacket.ParsePhysicalPacket(data);

                    return response;
                }
                return null;
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "Read", "Errore nella lettura");                
                throw new DNPException("RS232Connector " + ex);
            }
        }

        public override int BytesToRead
        {
            get
            {
                if (stream == null)
                {
                    throw new ApplicationException("Stream closed");
                }
                return stream.BytesToRead;
            }
        }

        /// <summary>
        /// Drains input by reading bytes one at a time; any exception, including the closed-stream
        /// one from BytesToRead, is ignored.
        /// </summary>
        public override void DiscardInBuffer()
        {
            try
            {
                while (BytesToRead > 0)
                {
                    stream.ReadByte();
                }
            }
            catch (Exception)
            {
            }
        }

        public override void DiscardOutBuffer()
        {
        }

        #endregion
        #endregion
    }
}
