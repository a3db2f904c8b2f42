/*
 * Turns protocol values into display text by building resource keys from a profile number padded
 * to two digits, a category tag and a value, then looking the keys up in DMPResources. For
 * example, profile byte 4 with function 7 gives the key P04_FNZ_7. The methods differ in their
 * fallback: some return the key itself, the raw number or an empty string when the lookup fails,
 * and others pass on whatever the lookup gives, which is null for a missing key.
 */
using System;

namespace Pridero.Systems.Protocols.DNP
{
	public static class DMPStringUtils
	{
		// ritorna il testo associato alla funzione specificata
		public static string GetString(ProfileTypeEnum profile, int function) {
			string id = "";
			try {
				// compongo l'id
				id = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_FNZ_" + function;
				// leggo la stringa da risorsa
				string tmp = DMPResources.ResourceManager.GetString(id);
				// verifico se la stringa poteva essere nulla
				if (tmp == null || tmp.Length == 0) {
					// A missing or empty resource returns the key itself, so the user sees
					// P04_FNZ_7 rather than nothing; the catch returns just the function number.
					tmp = id;
				}
				return tmp;
			}
			catch {
				return "" + function;
			}
		}

		// ritorna il testo associato al profilo specificato
		public static string GetString(ProfileTypeEnum profile) {
			// No fallback here: ResourceManager.GetString gives null for a missing key, and only
			// an exception gives an empty string.
			string id = "";
			try {
				// compongo l'id
				id = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_Name";
				// leggo la stringa da risorsa
				return DMPResources.ResourceManager.GetString(id);
			}
			catch {
				return "";
			}
		}
		
		// ritorna il testo associato all'evento specificato
		public static string GetEventString(ProfileTypeEnum profile, DeviceEventTypeEnum deviceEventType) {
			// Same key scheme with the event type byte, for example P04_EVT_3; a missing key
			// returns null.
			string id = "";
			try {
				// compongo l'id
				id = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_EVT_" + ((byte)deviceEventType).ToString();
				// leggo la stringa da risorsa
				return DMPResources.ResourceManager.GetString(id);
			}
			catch {
				return "";
			}
		}
		
		#region "Metodi per la risorsa del radiocomando"
		/// <summary>
		/// The resource is a format string taking the byte as {0}; if the resource is missing,
		/// String.Format throws on null and the catch returns an empty string.
		/// </summary>
		public static string GetRadioExitEnabledString(byte p) {
			try {
				string idFnc = "P10_EVT_Channel";
				string strFnc = DMPResources.ResourceManager.GetString(idFnc);
				return String.Format(strFnc, p.ToString());
			}
			catch {
				return "";
			}
		}
		
		public static string GetRadioFunctionEnabledString(byte p) {
			try {
				string idFnc = "P10_EVT_Function";
				string strFnc = DMPResources.ResourceManager.GetString(idFnc);
				return String.Format(strFnc, p.ToString());
			}
			catch {
				return "";
			}
		}
		
		/// <summary>
		/// Returns the resource as is, which is null when the key is missing.
		/// </summary>
		public static string GetRadioStartString() {
			try {
				string idFnc = "P10_EVT_Start";
				string strFnc = DMPResources.ResourceManager.GetString(idFnc);
				return strFnc;
			}
			catch {
				return "";
			}
		}
		
		
		/// <summary>
		/// Reads two event bytes: bits 0 to 3 of the first mark outputs 1 to 4, the high nibble of
		/// the second is the pushbutton number and its low nibble the function. Nothing is caught
		/// here, so an array shorter than two bytes or a missing P10_EVT_Channel resource throws to
		/// the caller.
		/// </summary>
		internal static string GetRadioOutputEnabledString(byte[] evtData) {
			string tmpStr = "";
			// USCITA 1?
			byte b = evtData[0];
			if ((b & 0x0001) != 0)
				tmpStr += "1,";
			// USCITA 2?
			if ((b & 0x0002) != 0)
				tmpStr += "2,";
			//USCITA 3?
			if ((b & 0x0004) != 0)
				tmpStr += "3,";
			//USCITA 4?
			if ((b & 0x0008) != 0)
				tmpStr += "4,";
			// compongo la stringa
			if (tmpStr.Length > 0) {
				// Drops the trailing comma: a first byte of 0x05 gives 1,3, which is wrapped by
				// the channel resource and followed by a comma before the pushbutton part.
				tmpStr = tmpStr.Substring(0, tmpStr.Length - 1);
				tmpStr = String.Format(DMPResources.ResourceManager.GetString("P10_EVT_Channel"), tmpStr) + ",";
			}
			// aggiungo la funzione ed il numero di pulsante
			int pushbutton = (evtData[1] & 0xF0) >> 4;
			// A second byte of 0x32 gives pushbutton 3 and function value 2; the key uses the enum
			// name, or the number when the value has no name.
			RadioOutputFunctionsEnum fnc = (RadioOutputFunctionsEnum)(evtData[1] & 0x0f);
			tmpStr = tmpStr + "pulsante = " + pushbutton + ", " + DMPResources.ResourceManager.GetString("P10_OFNC_" + fnc);

			return tmpStr;
		}
		#endregion

		// metodo di utilità: converte il valore nel formato specificato in stinga
		public static string GetValueString(ProfileTypeEnum profile, DataFormat format, int v) {
			string id, tmpStr;
			// Format values below 224 are generic and apply to every profile, while values of 224
			// and up mean different things per profile, so 0xf1 maps to one enum for control units
			// and another for displays.
			if ((byte)format.Value < 224) {
				// formati normali dei dati - nota: applicabili a tutti i profili
				switch ((byte)format.Value) {
					case 1:		// 1 - bool
						// The key is P00_OnOff_ plus the value, for example P00_OnOff_1.
						return DMPResources.ResourceManager.GetString("P00_OnOff_" + v);
					case 4:
						return "";
					case 5:
						return "";
					// Unit formats return only the unit label, and v is not part of the result.
					case 10:
						return DMPResources.ResourceManager.GetString("P00_Pct");
					case 16:
						return DMPResources.ResourceManager.GetString("P00_Minutes");
					case 17:
						return DMPResources.ResourceManager.GetString("P00_Seconds");
					case 18:
						return DMPResources.ResourceManager.GetString("P00_MilliSec");
					case 19:
						return DMPResources.ResourceManager.GetString("P00_Pulse");
					case 20:
						return DMPResources.ResourceManager.GetString("P00_Meters");
					case 21:
						return DMPResources.ResourceManager.GetString("P00_Centimeters");
					case 23:
						return DMPResources.ResourceManager.GetString("P00_Degrees");
					case 24:
						return DMPResources.ResourceManager.GetString("P00_Newton");
					case 25:
						return DMPResources.ResourceManager.GetString("P00_Ampere");
					case 26:
						return DMPResources.ResourceManager.GetString("P00_MilliAmp");
					case 28:
						return DMPResources.ResourceManager.GetString("P00_MilliVolt");
					case 29:
						return DMPResources.ResourceManager.GetString("P00_Watt");
					case 30:
						return DMPResources.ResourceManager.GetString("P00_MilliWatt");
					// Other generic formats show the value as a plain decimal number.
					default:
						return "" + v;
				}
			}
			else {
				// formati specifici del profilo
				switch (profile) {
					case ProfileTypeEnum.ControlUnit:
						// formati specifici per le centrali
						id = "";
						tmpStr = "";
						// Control unit lookups fall back to the key itself; the first two fall
						// back only on null, the rest also on an empty string.
						switch ((byte)format.Value) {
							case 0xf1:						// 241 - ControlUnitStatusEnum
								id = "P04_STS_" + ((ControlUnitStatusEnum)(byte)v);
								tmpStr = DMPResources.ResourceManager.GetString(id);
								return tmpStr == null ? id : tmpStr;
							case 0xf2:						// 242 - CommandsEnum
								id = "P04_CMD_" + ((CommandsEnum)(byte)v);
								tmpStr = DMPResources.ResourceManager.GetString(id);
								return tmpStr == null ? id : tmpStr;
							case 0xf3:						// 243 - CommandModesEnum
								id = "P04_CMODE_" + ((CommandModesEnum)(byte)v);
								tmpStr = DMPResources.ResourceManager.GetString(id);
								return tmpStr == null || tmpStr.Length == 0 ? id : tmpStr;
							case 0xf4:						// 244 - OutputFunctionsEnum
								id = "P04_OFNC_" + ((OutputFunctionsEnum)(byte)v);
								tmpStr = DMPResources.ResourceManager.GetString(id);
								return tmpStr == null || tmpStr.Length == 0 ? id : tmpStr;
							case 0xf5:						// 245 - FuncModesEnum
								id = "P04_FMODE_" + ((FuncModesEnum)(byte)v);
								tmpStr = DMPResources.ResourceManager.GetString(id);
								return tmpStr == null || tmpStr.Length == 0 ? id : tmpStr;
							case 0xf6:						// 246 - ControlUnitEventSourcesEnum
								// Source 0 is shown as nothing rather than as a key.
								if ((byte)v == 0)
									return string.Empty;
								id = "P04_EVTSRC_" + ((ControlUnitEventSourcesEnum)(byte)v);
								tmpStr = DMPResources.ResourceManager.GetString(id);
								return tmpStr == null || tmpStr.Length == 0 ? id : tmpStr;
							case 0xf7:						// 247 - ControlUnitClearTypeEnum
								id = "P04_CLR_TYPE_" + ((ControlUnitClearTypeEnum)(byte)v);
								tmpStr = DMPResources.ResourceManager.GetString(id);
								return tmpStr == null || tmpStr.Length == 0 ? id : tmpStr;
							case 0xff:						// 255 - ControlUnitAnomaliesEnum
								id = "P04_ANOM_" + ((ControlUnitAnomaliesEnum)(byte)v);
								tmpStr = DMPResources.ResourceManager.GetString(id);
								return tmpStr == null || tmpStr.Length == 0 ? id : tmpStr;
							default:
								return "" + v;
						}
					case ProfileTypeEnum.Display:
						// Display and radio lookups have no fallback and return null for a missing
						// key.
						switch ((byte)format.Value) {
							case 0xf2:						// 242 - DisplayStatusEnum
								return DMPResources.ResourceManager.GetString("P01_STS_" + ((DisplayStatusEnum)(byte)v));
							case 0xf1:						// 241 - DisplayLanguageEnum
								return DMPResources.ResourceManager.GetString("P01_LANG_" + ((DisplayLanguageEnum)(byte)v));
							default:
								return "" + v;
						}
					case ProfileTypeEnum.Radio:
						switch ((byte)format.Value) {
							case 226:						// 226 - RadioOutputFunctionsEnum
								return DMPResources.ResourceManager.GetString("P10_OFNC_" + ((RadioOutputFunctionsEnum)(int)v));
							case 227:						// 227 - RadioCommands
								return DMPResources.ResourceManager.GetString("P10_RADIO_CMD_" + ((RadioCommands)(int)v));
							default:
								return "" + v;
						}
					default:
						return "" + v;
				}
			}
		}

		// metodo di utilità: ritorna la stringa con l'unità di misura associata al valore nel formato specificato
		public static string GetMeasureUnitString(ProfileTypeEnum profile, DataFormat format) {
			// Uses the same generic unit keys as GetValueString plus 11 for P00_PctValue; any
			// other format, including every value of 224 and up, gives an empty string, and the
			// profile argument does not change the result.
			if ((byte)format.Value < 224) {
				// formati normali dei dati - nota: applicabili a tutti i profili
				switch ((byte)format.Value) {
					case 10:
						return DMPResources.ResourceManager.GetString("P00_Pct");
					case 11:
						return DMPResources.ResourceManager.GetString("P00_PctValue");
					case 16:
						return DMPResources.ResourceManager.GetString("P00_Minutes");
					case 17:
						return DMPResources.ResourceManager.GetString("P00_Seconds");
					case 18:
						return DMPResources.ResourceManager.GetString("P00_MilliSec");
					case 19:
						return DMPResources.ResourceManager.GetString("P00_Pulse");
					case 20:
						return DMPResources.ResourceManager.GetString("P00_Meters");
					case 21:
						return DMPResources.ResourceManager.GetString("P00_Centimeters");
					case 23:
						return DMPResources.ResourceManager.GetString("P00_Degrees");
					case 24:
						return DMPResources.ResourceManager.GetString("P00_Newton");
					case 25:
						return DMPResources.ResourceManager.GetString("P00_Ampere");
					case 26:
						return DMPResources.ResourceManager.GetString("P00_MilliAmp");
					case 28:
						return DMPResources.ResourceManager.GetString("P00_MilliVolt");
					case 29:
						return DMPResources.ResourceManager.GetString("P00_Watt");
					case 30:
						return DMPResources.ResourceManager.GetString("P00_MilliWatt");
					default:
						return "";
				}
			} else {
				return "";
			}
		}

		public static string GetDeviceTypeNameString(ProfileTypeEnum profile, byte deviceType) {
			// Builds a key such as P04_TYPE_2; a missing key returns null, and an exception
			// returns an empty string.
			string id = "";
			try {
				// compongo l'id della stringa
				id = "P" + ((byte)profile).ToString().PadLeft(2, '0') + "_TYPE_" + deviceType;
				// leggo la stringa da risorsa
				return DMPResources.ResourceManager.GetString(id);
			} catch {
				return "";
			}
		}

	}
}
