/*
 * Wraps one decoded log event, built either from a received DEPPacket or from its separate parts,
 * and turns it into display text. DataString picks a formatter by profile (control unit, radio or
 * PC). Each formatter switches on the event type and asks DMPStringUtils for the text, logging
 * unhandled types and any exception and returning an empty string in those cases. DataString then
 * replaces an empty result with the event type name followed by the raw bytes, so a caller always
 * gets some text.
 */
using System;

namespace Pridero.Systems.Protocols.DNP
{
	/// <summary>
	/// Rappresenta un evento di log decodificato
	/// </summary>
	public class DEPLogEvent
	{
		/// <summary>
		/// Only the packet constructor sets this; events built from separate parts keep it null.
		/// </summary>
		private DNPAddress srcAddress;
		private ProfileTypeEnum profile;
		private byte type;
		private long timestamp;
		private byte[] eventData;

        /// <summary>
        /// evt and evt.Parent must both be non-null, since the source address is read from the
        /// enclosing DNP packet; the data array returned by evt.Data is stored without copying it
        /// here.
        /// </summary>
        public DEPLogEvent(DEPPacket evt)
        {
            srcAddress = evt.Parent.SrcAddress;
            profile = evt.Profile;
            type = evt.Type;
            timestamp = evt.Timestamp;
            eventData = evt.Data;
        }

        /// <summary>
        /// SrcAddress returns null for events created through this constructor.
        /// </summary>
        public DEPLogEvent(ProfileTypeEnum profile, byte type, long timestamp, byte[] eventData)
        {
            this.profile = profile;
            this.type = type;
            this.timestamp = timestamp;
            this.eventData = eventData;
        }

		public DNPAddress SrcAddress
		{
			get { return srcAddress; }
		}

		public ProfileTypeEnum ProfileType
		{
			get { return (ProfileTypeEnum)profile; }
		}

		public DeviceEventTypeEnum DeviceEventType
		{
            // Any byte value casts without error; a value not defined in DeviceEventTypeEnum
            // prints as its number in ToString and the log messages.
            get { return (DeviceEventTypeEnum)type; }
		}

        public byte[] EventData
 		{
			get { return eventData; }
		}

		public long Timestamp
		{
			get { return timestamp; }
		}

        public string TimeStampString 
        {
            get
            {
                // The timestamp is read as DateTime ticks; a value outside the DateTime range
                // makes this getter throw ArgumentOutOfRangeException.
                DateTime t = new DateTime(timestamp);
                return t.ToString("HH:mm:ss");
            }
        }

        public string TimeStampExtString
        {
            get
            {
                DateTime t = new DateTime(timestamp);
                // "d" follows the current culture's short date pattern, so the date part varies by
                // locale, while the time stays 24-hour HH:mm:ss.
                return t.ToString("d") + " " + t.ToString("HH:mm:ss");
            }
        }

        public string EventString
        {
            get 
            {
                return DMPStringUtils.GetEventString(ProfileType, DeviceEventType);
            }
        }

        public string DataString
        {
            get
            {
                string str = "";
                switch (ProfileType)
                {
                    case ProfileTypeEnum.ControlUnit:
                        str = GetControlUnitEventDataString(eventData, DeviceEventType);
                        break;
                    case ProfileTypeEnum.Radio:
                        str = GetRadioEventDataString(eventData, DeviceEventType);
                        break;
                    case ProfileTypeEnum.PC:
                        str = GetPCEventDataString(eventData, DeviceEventType);
                        break;
                    default:
                        // An unknown profile logs a warning on every read of this property and
                        // leaves str empty, which triggers the fallback below.
                        Pridero.Common.Log.OldLogger.Warning(this.GetType().FullName,
                                              "DataString",
                                              "Dati evento per profilo non implementati [" + profile.ToString() + "]");
                    break;
                }

                // The fallback covers unknown profiles, unhandled event types, types that
                // deliberately return nothing and formatting errors. For example, a
                // MovementNotification gives its type name, a colon, then getArrayAsString of the
                // data.
                if ((str == null)||(str.Length == 0))
                {
                    str = DeviceEventType.ToString() + ":" + Pridero.Common.Utils.StringUtils.getArrayAsString(eventData);
                }

                return str;
            }
        }

        /// <summary>
        /// Ritorna la stringa che descrive il dato in base
        /// al profilo di stampa ed al tipo di dato.
        /// </summary>
        private string GetPCEventDataString(
            byte[] evtData, 
            DeviceEventTypeEnum evtType)
        {
            string ret = "";
            try
            {
                switch ((DeviceEventTypeEnum)evtType)
                {
                    case DeviceEventTypeEnum.FunctionEnabled:
                        // An empty evtData makes this index throw; the catch below logs it and the
                        // method returns an empty string.
                        ret = DMPStringUtils.GetRadioFunctionEnabledString(evtData[0]);
                        break;
                    default:
                        Pridero.Common.Log.OldLogger.Warning(this.GetType().FullName,
                                              "GetPCEventDataString",
                                              "Dati evento per PC non implementati [" + evtType.ToString() + "]");
                        break;
                }
            }
            catch (Exception ex)
            {
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName,
                                      "GetPCEventDataString",
                                      "Errore nella traduzione del dato [" + profile.ToString() + ", " + evtType.ToString() + "]",
                    ex );
            }
            return ret;
        }


        /// <summary>
        /// Ritorna la stringa che descrive il dato in base
        /// al profilo di stampa ed al tipo di dato.
        /// </summary>
        private string GetControlUnitEventDataString(
            byte[] evtData, 
            DeviceEventTypeEnum evtType)
        {
            string ret = "";
            try
            {
                switch ((DeviceEventTypeEnum)evtType)
                {
                    case DeviceEventTypeEnum.StatusChanged:
                        // The first byte is required and is formatted with
                        // ControlUnitDataFormat(241).
                        ret = DMPStringUtils.GetValueString(
                            ProfileTypeEnum.ControlUnit, 
                            new ControlUnitDataFormat(241),
                            evtData[0]);

                        // The second byte is optional; when its text (format 246) is non-empty it
                        // is appended in parentheses, so texts "A" and "B" become "A (B)".
                        if (eventData.Length > 1)
                        {
                            string str2 = DMPStringUtils.GetValueString(
                                ProfileTypeEnum.ControlUnit,                             
                                new ControlUnitDataFormat(246),
                                (byte) evtData[1]);

                            if (!String.IsNullOrEmpty(str2))
                            {
                                ret += (" (" + str2 + ")");
                            }
                        }


                        break;

                    // No text is produced here, so DataString shows the raw-byte form for movement
                    // events.
                    case DeviceEventTypeEnum.MovementNotification:
                        break;

                    default:
                        Pridero.Common.Log.OldLogger.Warning(this.GetType().FullName,
                                              "GetControUnitEventDataString",
                                              "Dati evento per ControlUnit non implementati [" + evtType.ToString() + "]");
                        break;
                }
            }
            catch(Exception ex)
            {
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName,
                                      "GetControUnitEventDataString",
                                      "Errore nella traduzione del dato [" + profile.ToString() + ", " + evtType.ToString() + "]",
                    ex );
            }
            return ret;
        }

        /// <summary>
        /// Ritorna la stringa che descrive il dato in base
        /// al profilo di stampa ed al tipo di dato.
        /// </summary>
		private string GetRadioEventDataString(
            byte[] evtData,
            DeviceEventTypeEnum evtType)
		{
            string ret = "";
            try
            {
				switch(evtType)
				{
                    case DeviceEventTypeEnum.FunctionEnabled:
                        ret = DMPStringUtils.GetRadioFunctionEnabledString(evtData[0]);
                        break;
                    case DeviceEventTypeEnum.ExitEnabled:
                        ret = DMPStringUtils.GetRadioExitEnabledString(evtData[0]);
                        break;
                    case DeviceEventTypeEnum.OutputEnabled:
                        // Unlike the other radio cases, this one hands over the whole array, not
                        // only its first byte.
                        ret = DMPStringUtils.GetRadioOutputEnabledString(evtData);
					    break;
                    case DeviceEventTypeEnum.NotificaAccensione: // notifica di accensione
                        // Startup notifications ignore the event data entirely.
                        ret = DMPStringUtils.GetRadioStartString();
					    break;
					default: // evento non implementato
                        Pridero.Common.Log.OldLogger.Warning(this.GetType().FullName,
                            "GetRadioEventDataString",
                            "Dati evento per Radio non implementati [" + evtType.ToString() + "]");
					   break;
				}
			}
            catch (Exception ex)
            {
                // Errors are logged with the profile and type and never rethrown, so reading
                // DataString does not fail on short or malformed data.
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName,
                      "GetRadioEventDataString",
                      "Errore nella traduzione del dato [" + profile.ToString() + ", " + evtType.ToString() + "]",
                      ex );
            }

            return ret;
		}
    }
}
