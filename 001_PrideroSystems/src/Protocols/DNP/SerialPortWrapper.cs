using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using Pridero.Common.IO;
using System.Threading;

namespace Pridero.Systems.Protocols.DNP
{
	public class SerialPortWrapper : IDisposable
	{
		private SerialPort serial;
		private Timer32 timer;
		/// <summary>
		/// Holds bytes already pulled from the port by peeks; reads must drain it before the port.
		/// </summary>
		private List<int> inputBuffer;
		private int inputPeekIndex = -1;

		public SerialPortWrapper(SerialPort serial)
		{
			this.serial = serial;
			this.timer = new Timer32();
			timer.Wait(0);

			inputBuffer = new List<int>(serial.ReadBufferSize);
			ResetPeek();
		}

		public int Timeout
		{
			get { return serial.ReadTimeout; }
			set
			{
				serial.ReadTimeout = value;
				serial.WriteTimeout = value;
			}
		}

		public void Open()
		{
			inputBuffer.Clear();
			ResetPeek();

			serial.Open();
		}

		public void Close()
		{
			inputBuffer.Clear();
			ResetPeek();

			serial.Close();
		}

		public int BytesToRead
		{
			// Counts both peeked bytes and those still in the port.
			get { return inputBuffer.Count + serial.BytesToRead; }
		}

		/// <summary>
		/// Rimuove dal buffer di input tutti i byte che vi vengono trovati eventualmente presenti.
		/// </summary>
		public void DiscardInBuffer()
		{
			inputBuffer.Clear();
			ResetPeek();

			serial.DiscardInBuffer();
		}

		/// <summary>
		/// Rimuove dal buffer di output tutti i byte che vi vengono trovati eventualmente presenti.
		/// </summary>
		public void DiscardOutBuffer()
		{
			serial.DiscardOutBuffer();
		}

		/// <summary>
		/// Send Break on bluetooth
		/// </summary>
		public void SendBreak()
		{
			serial.BreakState = true;
			// The break is held for 0.7 in the timer's units before release.
			timer.Wait(0.7);
			serial.BreakState = false;
		}

		/// <summary>
		/// Scrive un buffer di byte sulla porta seriale.
		/// </summary>
		/// <param name="buffer"></param>
		/// <param name="offset"></param>
		/// <param name="count"></param>
		public void Write(byte[] buffer, int offset, int count)
		{
			serial.Write(buffer, offset, count);
			serial.BaseStream.Flush();
		}

		/// <summary>
		/// Legge un byte dalla porta seriale.
		/// </summary>
		/// <returns></returns>
		public int ReadByte()
		{
			ResetPeek();
			int value;

			if (inputBuffer.Count == 0)
			{
				// fast normal read
				value = serial.ReadByte();
			}
			else
			{
				// When peeked bytes exist, any newly arrived byte is queued behind them so order
				// is kept.
				if (serial.BytesToRead > 0)
				{
					value = serial.ReadByte();
					inputBuffer.Add(value);
				}

				if (inputBuffer.Count == 0)
					throw new TimeoutException("Read on empty virtual buffer");

				// override the value
				value = inputBuffer[0];
				inputBuffer.RemoveAt(0);
			}

			return value;
		}


		public void ResetPeek()
		{
			inputPeekIndex = -1;
		}

		/// <summary>
		/// Legge un byte dalla porta seriale senza pero estrarlo dalla coda (peek).
		/// I byte peek non vengono rimossi dalla propria coda, quando la seriale dovra chiudersi verranno buttati
		/// meglio non eseguire peek superiori a 6 o 7
		/// </summary>
		/// <returns></returns>
		public int PeekByte()
		{
			// Gives the link a short 20 ms chance to deliver a byte before deciding the buffer is
			// empty.
			if (serial.BytesToRead == 0)
				Thread.Sleep(20);
			if (serial.BytesToRead > 0)
			{
				int value = serial.ReadByte();
				inputBuffer.Add(value);
			}
			else if (inputBuffer.Count == 0)
			{
				throw new TimeoutException("Peek on empty virtual buffer");
			}
			// Peeking past the last buffered byte raises a timeout rather than blocking.
			if (inputBuffer.Count == inputPeekIndex)
			{
				throw new TimeoutException("Peek index out of bound");
			}
			inputPeekIndex++;
			try
			{
				return inputBuffer[inputPeekIndex];
			}
			catch (Exception e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Drops consumed peeked bytes and shifts the peek cursor back so it still points at the
		/// same byte.
		/// </summary>
		public void DequeueByte(int count)
		{
			inputBuffer.RemoveRange(0, count);
			inputPeekIndex -= count;
			if (inputPeekIndex < -1)
				inputPeekIndex = -1;
		}

		#region IDisposable Members

		public void Dispose()
		{
			serial = null;
			timer = null;
		}

		#endregion
	}
}
