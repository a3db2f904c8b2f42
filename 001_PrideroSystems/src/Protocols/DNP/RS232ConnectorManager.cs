/*
 * Sends and receives DNP frames over a serial port through SerialPortWrapper. Write puts
 * HeaderByte before the physical packet built by PHYPacket and sends it after a line break. Read
 * scans incoming bytes for a zero followed by HeaderByte and a nonzero length, peeks the frame,
 * and dequeues it only once PHYPacket accepts it. WriteAndRead chains the two with short timer
 * waits, and errors reach callers as DNPException.
 */
namespace Pridero.Systems.Protocols.DNP
{
	using System;
	using System.IO.Ports;
	using Pridero.Common.IO;
	using Pridero.Common.Log;


	public class RS232ConnectorManager : BaseDNPBusConnectorManager
	{
		private static string CLASS_NAME
			= "Pridero.Systems.Protocols.DNP.RS232ConnectorManager";

		#region Fields
			private SerialPortWrapper serialPort=null;
			private Timer32 timer = null;
			private long writeCount;
			private long readCount;
			/// <summary>
			/// Holds the value last set through Timeout; it starts as the port's ReadTimeout.
			/// </summary>
			private int timeout;
		#endregion
		#region public RS232ConnectorManager

		public RS232ConnectorManager(int openDelay, SerialPort serialPort): base(openDelay)
		{
			this.serialPort = new SerialPortWrapper(serialPort);
			timer = new Timer32();
			timer.Wait(0);
			timeout = serialPort.ReadTimeout;
		}
		#endregion
		public override int Timeout
		{
			get
			{
				return timeout;
			}
			set
			{
				timeout = value;
				serialPort.Timeout = value;
			}
		}
		public override void Open()
		{
			serialPort.Open();
			writeCount = readCount = 0;
			// The byte counters are reset on every open, and the call returns only after the base
			// class's open delay.
			WaitOpenDelay();
		}

		public override void Close()
		{
			serialPort.Close();
		}

		/// <summary>
		/// Invia il pacchetto sulla seriale	
		/// </summary>
		public override bool Write(byte[] command)
		{
			try
			{
				// The header byte plus the physical packet must fit in 64 bytes; a longer packet
				// makes Array.Copy throw, which is reported as a DNPException. Only buf.Length+1
				// bytes are sent.
				byte[] packet = new byte[64];

				byte[] buf = PHYPacket.CreatePhysicalPacket(command);

				packet[0] = HeaderByte;
				Array.Copy(buf, 0, packet, 1, buf.Length);

				writeCount+=packet.Length;
				serialPort.SendBreak();
				serialPort.Write(packet, 0, buf.Length+1);
			}
			catch(DNPException dnpe)
			{
				throw dnpe;
			}
			catch(Exception ex)
			{
				throw new DNPException("RS232Connector "+ex);
			}
			return true;
		}

		public override byte[] WriteAndRead(byte[] command)
		{
			Write(command);

			timer.Wait(20);
			Read();
			// The first Read's result is dropped and only the second one's is returned, with
			// Wait(20) before and after.
			byte[] ret = Read();
			timer.Wait(20);
			return  ret;
		}

		/// <summary>
		/// Riceve il pacchetto dalla seriale	
		/// il timeout è impostato per una corretta ricezione
		/// (indicare il tempo pari in ms)
		/// </summary>
		public override byte[] Read()
		{
			byte[] read = null;

			try
			{
				int b = 0xFF;

				int count = 0;

				while (true)
				{
					while (true)
					{
						b = serialPort.ReadByte();
						// A frame starts with a zero byte, then HeaderByte, then a nonzero length;
						// any other byte is logged and skipped.
						if (b == 0)
						{
							b = serialPort.PeekByte();
							if (b == HeaderByte)
							{
								//il primo è byte e' l'header del protocollo
								serialPort.DequeueByte(1);
								count = serialPort.PeekByte();//il secondo è la lunghezaa
								if (count > 0)
								{
									//leggo l'ultimo byte
									serialPort.DequeueByte(1);
									break;
								}
								else
								{
									// A zero length resets b, so the scan goes on instead of
									// treating it as a frame start.
									b = 0xFF;
								}
							}
							else
							{
								if (CommonLogger.IsDebugEnabled)
								{
									CommonLogger.Debug(
										CLASS_NAME,
										"Read",
										"***** DISCARDED HEADER 0x55 [{0}] *****",
										b.ToString("X2"));
								}
							}
						}
						else
						{
							if (CommonLogger.IsDebugEnabled)
							{
								CommonLogger.Debug(
									CLASS_NAME,
									"Read",
									"***** DISCARDED HEADER 0x00 [{0}] *****",
									b.ToString("X2"));
							}
						}					

						// The scan stops when the input runs out; b then tells whether a frame
						// start was found.
						if (serialPort.BytesToRead <= 0)
						{
							break;
						}
					}

					// Peeking restarts, so the frame body is peeked from the start of what is
					// still queued after the header and length were dequeued.
					serialPort.ResetPeek();
					if (b == HeaderByte)
					{
						// Holds the length, count body bytes and one trailing byte; with length 3
						// the array is [3, b1, b2, b3, b4].
						read = new byte[count+2];

						read[0] = (byte)count;
					
						for (int i = 1; i <= count; i++)
						{
							//legge il resto del pacchetto
							read[i] = (byte)serialPort.PeekByte();
						}
						read[count+1] = (byte)serialPort.PeekByte();

						// Bytes are dequeued only after a successful parse, count+1 of them since
						// the length was already consumed. On a checksum error they stay queued
						// and the scan repeats.
						try
						{
							// Prova a scodificare
							byte[] retValue = PHYPacket.ParsePhysicalPacket(read);

							// Scodifica avvenuta: svuota la coda della lunghezza
							// letta
							serialPort.DequeueByte(count+1);
	
							readCount+=read.Length;
							return retValue;
						}
						catch (DNPException dnpe)
						{
							if (dnpe.ErrorCode !=
								DNPException.ErrorEnum.ChecksumError)
							{
								// Only checksum errors are tolerated; any other DNPException is
								// logged by the outer catch and rethrown.
								throw dnpe;
							}

							if (CommonLogger.IsDebugEnabled)
							{
								CommonLogger.Debug(
									CLASS_NAME,
									"Read",
									"***** CHECKSUM ERROR *****");
							}
							//non fa nulla
						}
					}
					else
					{
						// Returns null when the input ran out without a frame start.
						return null;
					}

					if (serialPort.BytesToRead <= 0)
					{
						// After a checksum failure with nothing left to read, this
						// TimeoutException is logged and wrapped as a DNPException by the outer
						// catch.
						throw new System.TimeoutException("Package HEADER not founded");
					}
				}
			}
			catch(DNPException dnpe)
			{
				CommonLogger.Error(dnpe,
					CLASS_NAME,
					"Read",
					"DNP Error on reading package");

				throw dnpe;
			}
			catch (Exception e)
			{
				CommonLogger.Error(e,
					CLASS_NAME,
					"Read",
					"Error on reading package");

				throw new DNPException("RS232Connector "+e);
			}
		}
		byte[] OldRead()
		{
			byte[] read = null;

			try
			{
				int b = 0xFF;

				do
				{
					b = serialPort.ReadByte();
					if (b == 0)
					{
						b = serialPort.ReadByte();
					}
				}
				while (b != HeaderByte && serialPort.BytesToRead > 0); 
				
				if (b==HeaderByte)
				{
					int count = serialPort.ReadByte();
					read = new byte[count+2];

					read[0] = (byte)count;
					
					for (int i = 0; i < count+1; i++)
					{
						//legge il resto del pacchetto
						read[i+1] = (byte)serialPort.ReadByte();
					}
	
					readCount+=read.Length;
					return PHYPacket.ParsePhysicalPacket(read);
				}
			}
			catch(DNPException dnpe)
			{
				throw dnpe;
			}
			catch (Exception e)
			{
				throw new DNPException("RS232Connector "+e);
			}

			return read;
		}

		public override int BytesToRead
		{
			get
			{
				return serialPort.BytesToRead;
			}
		}

		public override void DiscardInBuffer()
		{
			try
			{
				// Any exception from the port is ignored.
				serialPort.DiscardInBuffer();
			}
			catch
			{}
		}

		public override void DiscardOutBuffer()
		{
			try
			{
				// Any exception from the port is ignored.
				serialPort.DiscardOutBuffer();
			}
			catch
			{}
		}
	}
}
