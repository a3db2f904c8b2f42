/*
 * Opens a SerialPort on Open and frames each outgoing DNP packet with a zero byte, the header byte
 * and 0xFF padding. Read scans incoming bytes for the header, reads a length-prefixed block and
 * hands it to PHYPacket for parsing. Write, Read, BytesToRead and Timeout all use the port that
 * Open creates, so Open must run first. Close disposes the port and returns the manager to the
 * closed state. Failures during a transfer are rethrown as DNPException.
 */
using System;
using System.IO.Ports;

namespace Pridero.Systems.Protocols.DNP
{
	public class BluetoothConnectorManager : BaseDNPBusConnectorManager
	{
		private string portName;
		private int baudRate;
		private int readTimeout;
		private int writeTimeout;
		private SerialPort serialPort = null;
		private Common.IO.Timer32 timer;
		private int timeout;

		public override int Timeout
		{
			get { return timeout; }
			set {
				timeout = value;
				// Needs an open port, because serialPort is null until Open runs.
				serialPort.ReadTimeout = timeout;
				serialPort.WriteTimeout = timeout;
			}
		}

		// Costructors
		public BluetoothConnectorManager(int openDelay, string portName, int baudRate, int readTimeout, int writeTimeout)
			: base(openDelay)
		{
			this.portName = portName;
			this.baudRate = baudRate;
			this.readTimeout = readTimeout;
			this.writeTimeout = writeTimeout;
			timer = new Common.IO.Timer32();
			timer.Wait(0);
		}

		// Instance Methods
		public override void Open()
		{
			// Calling Open on a manager that is already open does nothing.
			if (serialPort == null)
			{
				try
				{
					serialPort = new SerialPort(portName, baudRate);
					timeout = readTimeout;
					serialPort.ReadTimeout = readTimeout;
					serialPort.WriteTimeout = writeTimeout;
					serialPort.Open();
					WaitOpenDelay();
				}
				catch (Exception e)
				{
					// Closing here drops the half-built port, so a later Open starts again from
					// scratch.
					Close();
					throw e;
				}
			}
		}

		public override void Close()
		{
			if (serialPort != null)
			{
				try
				{
					serialPort.Close();
				}
				catch { }
				try
				{
					serialPort.Dispose();
				}
				catch { }
				serialPort = null;
			}
		}

		public override bool Write(byte[] command)
		{
			// porta chiusa
			if (serialPort == null)
			{
				throw new ApplicationException("Serial port closed");
			}

			try
			{
				byte[] packet = PHYPacket.CreatePhysicalPacket(command);

				byte[] writePacket = null;
				// Frames are padded to at least 22 bytes. A 5-byte packet gives 2 + 5 + 15 = 22,
				// while a 25-byte packet gives 27 with no padding.
				if (packet.Length >= 20)
				{
					writePacket = new byte[packet.Length + 2];
				}
				else
				{
					writePacket = new byte[packet.Length + 2 + (20 - packet.Length)];
				}
				for (int i = 0; i < writePacket.Length; i++)
				{
					writePacket[i] = 0xFF;
				}
				writePacket[0] = 0;
				writePacket[1] = HeaderByte;
				Array.Copy(packet, 0, writePacket, 2, packet.Length);
				serialPort.Write(writePacket, 0, writePacket.Length);
				serialPort.BaseStream.Flush();
			}
			catch (Exception e)
			{
				throw new DNPException("RS232Connector " + e.ToString());
			}

			return true;
		}

		public override byte[] WriteAndRead(byte[] command)
		{
			Write(command);
			timer.Wait(20);
			// The first packet read after the write is discarded, and the second one is returned.
			Read();
			byte[] data = Read();
			timer.Wait(20);
			return data;
		}

		public override byte[] Read()
		{
			if (serialPort == null)
			{
				throw new ApplicationException("Serial port closed");
			}

			try
			{
				int bl = 0xFF;
				do
				{
					bl = serialPort.ReadByte();
					// A zero byte is skipped, and the next byte is read in its place.
					if (bl == 0)
						bl = serialPort.ReadByte();
				} while (bl != HeaderByte && serialPort.BytesToRead > 0);

				if (bl == HeaderByte)
				{
					int l = serialPort.ReadByte();

					byte[] physPacket = new byte[l + 2];
					physPacket[0] = (byte)l;

					// Reads l + 1 bytes after the length byte, so for l = 4 the array holds 6
					// bytes: the length followed by five more.
					for (int i = 0; i < l + 1; i++)
					{
						physPacket[i + 1] = (byte)serialPort.ReadByte();
					}

					byte[] packet = PHYPacket.ParsePhysicalPacket(physPacket);

					return packet;
				}
				else
				{
					return null;
				}
			}
			catch (Exception e)
			{
				throw new DNPException("RS232Connector " + e.ToString());
			}
		}

		// Properties
		public override int BytesToRead
		{
			get
			{
				if (serialPort == null)
				{
					throw new ApplicationException("Serial port closed");
				}
				return serialPort.BytesToRead;
			}
		}

		public override void DiscardInBuffer()
		{
			try
			{
				// Exceptions are swallowed here, including the one raised when the port is not
				// open.
				serialPort.DiscardInBuffer();
			}
			catch (Exception) { }
		}

		public override void DiscardOutBuffer()
		{
			try
			{
				serialPort.DiscardOutBuffer();
			}
			catch (Exception) { }
		}
	}
}
