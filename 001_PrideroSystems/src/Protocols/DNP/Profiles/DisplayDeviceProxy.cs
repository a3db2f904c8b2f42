/*
 * Wraps the Display profile of a DNP device. Reads go through GetProperty with a property id and,
 * for array properties, a big-endian index built by GetIndex. Writes go through SetProperty, or,
 * for scheduler and GSM commands, through chunked DMP packets sent with SendDMPCommand. The
 * firmware methods use property ids 64 for start and stop, 65 for the hardware version, 66 for
 * data rows and 67 for the checksum, and the proxy keeps no upload state, so the caller decides
 * the order of calls. Most read helpers turn missing or failed data into Unknown, null or an empty
 * string, while the write helpers log and rethrow.
 */
using System;

using Pridero.Common.IO;
using Pridero.Common.Log;
using Pridero.Common.Utils;

namespace Pridero.Systems.Protocols.DNP.Profiles
{
	public class DisplayDeviceProxy : BaseProfileProxy
	{
		public DisplayDeviceProxy(DNPDeviceManager deviceManager) : base(deviceManager)
		{
			profileId = ProfileTypeEnum.Display;
		}

		#region proprietà
		public DisplayTypeEnum Type
		{
			get
			{
				// Property 0 holds the display type in its first byte. A null reply gives Unknown,
				// and so does any exception, after it is logged with the device address and
				// endpoint.
				try
				{
					byte[] data = this.GetProperty(0, false);
					if (data != null)
					{
						return (DisplayTypeEnum)data[0];
					}

					return DisplayTypeEnum.Unknown;
				}
				catch (Exception exc)
				{
                    OldLogger.Error(GetType().FullName, "Type", String.Format("Errore nel recupero del tipo dell'automazione [{0},{1}]",
                        this.deviceManager.Address.Address.ToString(), this.deviceManager.Address.Endpoint.ToString()), exc);
					return DisplayTypeEnum.Unknown;
				}
			}
		}
		#endregion proprietà

		#region Metodi per gestione funzioni

		public DisplayLogEvent GetLogEvent(int index, DMPFunctionInfo info)
		{
			// Property 24 is read at the given index, and null data or a failed decode gives null
			// instead of an exception.
			byte[] data = this.GetProperty(24, this.GetIndex(index, info.ArrayIndexSize), info.IsArray);
			DisplayLogEvent evento = new DisplayLogEvent();
			if (data != null)
			{
				try
				{
					evento.Decode(data, info.ArrayIndexSize);

					return evento;
				}
				catch (Exception)
				{
					return null;
				}
			}

			return null;
		}

		public DisplaySchedulerCommand GetSchedulerCommand(int index, DMPFunctionInfo info)
		{
			// On property 32 an empty record gives null, other decode errors propagate, and no
			// data at all throws ApplicationException, so an empty slot and a failed read are
			// handled differently.
			byte[] data = this.GetProperty(32, this.GetIndex(index, info.ArrayIndexSize), info.IsArray);
			DisplaySchedulerCommand comando = new DisplaySchedulerCommand();
			if (data != null)
			{
				try
				{
					comando.Decode(data, info.ArrayIndexSize);

					return comando;
				}
				catch (DisplaySchedulerCommand.EmptyRecordException)
				{
					return null;
				}
				catch (System.Exception ex)
				{
					throw ex;
				}
			}

			throw new ApplicationException("Error on reading scheduled command");
		}

		/// <summary>
		/// The encoded command is sent in chunks of at most the device input buffer length. The
		/// byte offset serves as the sequence, so offsets past 255 wrap. Example: 300 bytes with a
		/// 128-byte buffer gives 3 parts with sequences 0, 128 and 0 (256 wrapped).
		/// </summary>
		public void SetSchedulerCommand(DisplaySchedulerCommand cmd, DMPFunctionInfo info)
		{
			byte[] data = cmd.Encode(info.ArrayIndexSize);

			//devo dividere il comando in sezioni di massimo
			int maxLenght = (int)this.deviceManager.DMPClient.Device.InputBufferLenght;
			int parts = data.Length / maxLenght;
			if ((data.Length % maxLenght)!= 0)
			{
				parts++;
			}

			//se il comando era già in scheduler il sequence iniziale deve essere 0
			byte sequence = 0;
			try
			{
				for (int i = 0; i < parts; i++)
				{
					sequence = (byte)(i * maxLenght);
					byte[] toSend = new byte[Math.Min(maxLenght, data.Length - i * maxLenght)];
					Array.Copy(data, i * maxLenght, toSend, 0, toSend.Length);
					DMPPacket pack = new DMPPacket(this.ProfileId, 32, DMPFlagsEnum.Set | DMPFlagsEnum.Installer | DMPFlagsEnum.LastFrame, sequence, toSend);
					DMPPacket ret = this.SendDMPCommand(pack, false);
					// A Sequence error ends the loop early without an exception. Otherwise the
					// reply's sequence is read.
					if (ret != null && ret.ErrorCode == DMPErrorCodesEnum.Sequence)
					{
						//non ho più dati apparentemente
						break;
					}
					sequence = ret.Sequence;

					//se il comando non era già in scheduler lo rileggo dalla risposta
					//con l'indice inserito dalla centrale
					if (cmd.Index == -1)
					{
						int index = DMPValuesConvert.GetInt(ret.Data, info.ArrayIndexSize, 0);
						cmd.Index = index;
					}
				}
			}
			catch(Exception exc)
			{
				OldLogger.Error(this.GetType().FullName, "SetSchedulerCommand", "Errore nel salvataggio comando temporizzato", exc);
				throw exc;
			}
		}

		private byte[] GetIndex(int index, int size)
		{
			// Writes the index big-endian into size bytes, dropping any higher bytes. Example:
			// index 300 with size 2 sets byte 1 to 44, the index becomes 1, then byte 0 is set to
			// 1, giving {1, 44}.
			byte[] indice = new byte[size];
			for (int i = size; i > 0; i--)
			{
				indice[i - 1] = (byte)(index % 256);
				index /= 256;
			}
			return indice;
		}

		#endregion

		#region Firmware

		public DMPMenuFunction GetFirmwareFileStartFunction()
		{
			// Builds the menu descriptor for property 64 as an installer-only function, with Info
			// filled in by GetFunctionInfo.
			DMPMenuFunction function = new DMPMenuFunction();
			function.Profile = ProfileTypeEnum.Display;
			function.Id = 64;
			function.Flags = 0;
			function.IsGroup = false;
			function.Description = DMPStringUtils.GetString(ProfileTypeEnum.Display, (int)function.Id);
			function.UserGet = false;
			function.UserSet = false;
			function.InstallerGet = true;
			function.InstallerSet = true;
			function.Info = GetFunctionInfo(function);
			return function;
		}
		public DMPMenuFunction GetFirmwareFileStopFunction()
		{
			// This is the same descriptor as the start function, because start and stop share
			// property 64 and differ only in the payload sent.
			DMPMenuFunction function = new DMPMenuFunction();
			function.Profile = ProfileTypeEnum.Display;
			function.Id = 64;
			function.Flags = 0;
			function.IsGroup = false;
			function.Description = DMPStringUtils.GetString(ProfileTypeEnum.Display, (int)function.Id);
			function.UserGet = false;
			function.UserSet = false;
			function.InstallerGet = true;
			function.InstallerSet = true;
			function.Info = GetFunctionInfo(function);
			return function;
		}
		public DMPMenuFunction GetFirmwareFileHardwareFunction()
		{
			DMPMenuFunction function = new DMPMenuFunction();
			function.Profile = ProfileTypeEnum.Display;
			// The hardware function uses property 65 and the data function uses 66, matching the
			// Set methods below.
			function.Id = 65;
			function.Flags = 0;
			function.IsGroup = false;
			function.Description = DMPStringUtils.GetString(ProfileTypeEnum.Display, (int)function.Id);
			function.UserGet = false;
			function.UserSet = false;
			function.InstallerGet = true;
			function.InstallerSet = true;
			function.Info = GetFunctionInfo(function);
			return function;
		}
		public DMPMenuFunction GetFirmwareFileDataFunction()
		{
			DMPMenuFunction function = new DMPMenuFunction();
			function.Profile = ProfileTypeEnum.Display;
			function.Id = 66;
			function.Flags = 0;
			function.IsGroup = false;
			function.Description = DMPStringUtils.GetString(ProfileTypeEnum.Display, (int)function.Id);
			function.UserGet = false;
			function.UserSet = false;
			function.InstallerGet = true;
			function.InstallerSet = true;
			function.Info = GetFunctionInfo(function);
			return function;
		}

		public void StartFirmwareFile(DMPMenuFunction startFunction)
		{
			try
			{
				int funcId = 64;
				// The start request is a single zero byte on property 64, whereas StopFirmwareFile
				// sends the version as a zero-terminated string on the same property.
				byte[] data = new byte[1];
				this.SetProperty((byte)funcId, data);
			}
			catch (Exception exc)
			{
				OldLogger.Error(this.GetType().FullName, "StartFirmwareFile", "Errore invio comando inizio caricamento file", exc);
				throw exc;
			}
		}
		public void StopFirmwareFile(DMPMenuFunction stopFunction, string version)
		{
			try
			{
				SetProperty(64, StringUtils.GetZeroString(version));
			}
			catch (Exception exc)
			{
				OldLogger.Error(this.GetType().FullName, "StopFirmwareFile", "Errore invio comando fine caricamento file", exc);
				throw exc;
			}
		}
		public void SetFirmwareChecksum(uint checksum)
		{
			try
			{
				// BitConverter uses host byte order, so reversing sends the most significant byte
				// first on a little-endian host. Example: 0x01020304 is sent as 01 02 03 04.
				byte[] data = BitConverter.GetBytes(checksum);
				Array.Reverse(data);
				SetProperty(67, data);
			}
			catch (Exception exc)
			{
				OldLogger.Error(this.GetType().FullName, "SetFirmwareChecksum", "Errore invio checksum totale", exc);
				throw exc;
			}
		}
		public void SetFirmwareFileHardware(DMPMenuFunction hardwareFunction, byte index, string version)
		{
			try
			{
				byte[] verArr = StringUtils.GetZeroString(version);
				// The payload is the hardware index byte followed by the zero-string version
				// bytes.
				byte[] data = new byte[verArr.Length + 1];
				data[0] = index;
				Array.Copy(verArr, 0, data, 1, verArr.Length);
				SetProperty(65, data);
			}
			catch (Exception exc)
			{
				OldLogger.Error(this.GetType().FullName, "SetFirmwareFileHardware", "Errore invio versione hardware supportata dal firmware", exc);
				throw exc;
			}
		}
		public void SetFirmwareFileData(DMPMenuFunction dataFunction, int index, byte[] data)
		{
			try
			{
				long ticks = DateTime.Now.Ticks;
				byte iSize = dataFunction.Info.ArrayIndexSize;
				// The row index is prefixed in ArrayIndexSize bytes taken from the function info,
				// and the row data follows, all sent to property 66.
				byte[] toSend = new byte[data.Length + iSize];
				Array.Copy(DMPValuesConvert.ToByteArray(iSize, index), toSend, iSize);
				Array.Copy(data, 0, toSend, iSize, data.Length);
				SetProperty(66, toSend);
				ticks = DateTime.Now.Ticks - ticks;
			}
			catch (Exception exc)
			{
				OldLogger.Error(this.GetType().FullName, "SetFirmwareFileData", "Errore salvataggio riga del firmware", exc);
				throw exc;
			}
		}
		#endregion 

		

		#region File lingue

		public void SetLanguageFileData(int index, byte[] data)
		{
			try
			{
				long ticks = DateTime.Now.Ticks;
				// Language rows use a fixed 2-byte index and property 21 instead of the function
				// info.
				byte iSize = 2;
				byte[] toSend = new byte[data.Length + iSize];
				Array.Copy(DMPValuesConvert.ToByteArray(iSize, index), toSend, iSize);
				Array.Copy(data, 0, toSend, iSize, data.Length);
				SetProperty(21, toSend);
				ticks = DateTime.Now.Ticks - ticks;
			}
			catch (Exception exc)
			{
				OldLogger.Error(this.GetType().FullName, "SetFirmwareFileData", "Errore salvataggio riga del firmware", exc);
				throw exc;
			}
		}
		#endregion 

		#region GSM

		public DisplayGSMCommand GetGSMCommand(int index, DMPFunctionInfo info)
		{
			// Same read rules as GetSchedulerCommand, on property 33.
			byte[] data = this.GetProperty(33, this.GetIndex(index, info.ArrayIndexSize), info.IsArray);
			DisplayGSMCommand comando = new DisplayGSMCommand();
			if (data != null)
			{
				try
				{
					comando.Decode(data, info.ArrayIndexSize);

					return comando;
				}
				catch (DisplayGSMCommand.EmptyRecordException)
				{
					return null;
				}
				catch (System.Exception ex)
				{
					throw ex;
				}
			}

			throw new ApplicationException("Error on reading GSM command");
		}

		public void SetGSMCommand(DisplayGSMCommand cmd, DMPFunctionInfo info)
		{
			// Same chunking, sequence and index rules as SetSchedulerCommand, on property 33.
			byte[] data = cmd.Encode(info.ArrayIndexSize);

			//devo dividere il comando in sezioni di massimo
			int maxLenght = (int)this.deviceManager.DMPClient.Device.InputBufferLenght;
			int parts = data.Length / maxLenght;
			if ((data.Length % maxLenght) != 0)
			{
				parts++;
			}

			//se il comando era già in scheduler il sequence iniziale deve essere 0
			byte sequence = 0;
			try
			{
				for (int i = 0; i < parts; i++)
				{
					sequence = (byte)(i * maxLenght);
					byte[] toSend = new byte[Math.Min(maxLenght, data.Length - i * maxLenght)];
					Array.Copy(data, i * maxLenght, toSend, 0, toSend.Length);
					DMPPacket pack = new DMPPacket(this.ProfileId, 33, DMPFlagsEnum.Set | DMPFlagsEnum.Installer | DMPFlagsEnum.LastFrame, sequence, toSend);
					DMPPacket ret = this.SendDMPCommand(pack, false);
					if (ret != null && ret.ErrorCode == DMPErrorCodesEnum.Sequence)
					{
						//non ho più dati apparentemente
						break;
					}
					sequence = ret.Sequence;

					//se il comando non era già in scheduler lo rileggo dalla risposta
					//con l'indice inserito dalla centrale
					if (cmd.Index == -1)
					{
						int index = DMPValuesConvert.GetInt(ret.Data, info.ArrayIndexSize, 0);
						cmd.Index = index;
					}
				}
			}
			catch (Exception exc)
			{
				OldLogger.Error(this.GetType().FullName, "SetGSMCommand", "Errore nel salvataggio comando temporizzato", exc);
				throw exc;
			}
		}

		#endregion GSM

		#region Boot mode module

		public string ModuleHardwareVersion
		{
			get
			{
				try
				{
					// Property 160 is read as a zero-terminated string, and null data or any
					// exception gives an empty string.
					byte[] data = this.GetProperty(160, false);
					if (data != null)
					{
						return StringUtils.GetZeroString(data);
					}

					return "";
				}
				catch
				{
					return "";
				}
			}
		}
		public string ModuleFirmwareVersion
		{
			get
			{
				try
				{
					// Property 161, with the same fallback to an empty string.
					byte[] data = this.GetProperty(161, false);
					if (data != null)
					{
						return StringUtils.GetZeroString(data);
					}

					return "";
				}
				catch
				{
					return "";
				}
			}
		}
		/// <summary>
		/// Comando inviato alla centrale per passare in modalit di configurazione moduli
		/// </summary>
		public void ModuleBootMode()
		{
			//costruzione del pacchetto binario
			int profId = 1;
			int id = 165;
			int flag = (int)(DMPFlagsEnum.DontCare | DMPFlagsEnum.Installer | DMPFlagsEnum.LastFrame | DMPFlagsEnum.Get);
			int seq = 0;
			byte[] data = new byte[1];
			data[0] = 1;
			// Profile 1 and the flags are fixed here instead of coming from ProfileId, and the
			// one-byte payload is 1. The packet goes straight to DMPClient.Write instead of
			// SendDMPCommand, so no reply is read before the 500 ms pause.
			DMPPacket pack = new DMPPacket((ProfileTypeEnum)(byte)profId, (byte)id, (DMPFlagsEnum)(byte)flag, (byte)seq, data);

			//invio del pacchetto
			this.deviceManager.DMPClient.Write(pack);
			System.Threading.Thread.Sleep(500);
		}
		#endregion
	}
}
