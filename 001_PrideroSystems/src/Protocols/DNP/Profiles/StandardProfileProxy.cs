using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

using Pridero.Common.Log;
using Pridero.Common.Utils;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace Pridero.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// Rappresenta il profilo predefinito dei dispositivi facenti parte del sistema.
    /// </summary>
    public class StandardProfileProxy : BaseProfileProxy
    {
        #region Constants

        /// <summary>
        /// Nome della classe.
        /// </summary>
        private const String CLASS_NAME = "Pridero.Systems.Protocols.DNP.Profiles.StandardProfileProxy";
        #endregion

        #region Member Variables

        /// <summary>
        /// Tempo di attesa dopo l'invio di un comando di identificazione prima di leggere la risposta.
        /// </summary>
        private int findDeviceDelay = 300;

        #endregion

        #region Constructors

        /// <summary>
        /// Inizializza una nuova istanza della classe StandardProfileProxy.
        /// </summary>
        /// <param name="deviceManager">Manager a cui fa capo il profilo</param>
        public StandardProfileProxy
            (
            DNPDeviceManager deviceManager
            )
            : base(deviceManager)
        {
            profileId = ProfileTypeEnum.Standard;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Ripresenta il tempo in millisecondi di attesa dopo l'invio di un comando di identificazione, prima di leggere la 
        /// risposta.
        /// La ricerca della periferiche viene effettuata in attesa fissa, quindi inviando un comando di ricerca in broadcast.
        /// </summary>
        public int FindDeviceDelay
        {
            get { return findDeviceDelay; }
            set { findDeviceDelay = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Identifica tutti i dispositivi attivi sul bus e presenti nell'elenco della configurazione.
        /// Estrae le informazioni sui profili, e possibilità di default, dell'indirizzo e del tempo di attesa per la risposta.
        /// </summary>
        /// <returns>Elenco dei dispositivi sul bus</returns>
        public T4Device[] FindDevice()
        {
            // Default: read timeout 1000 ms, up to 255 distinct replies.
            return FindDevice(1000, 255);
        }


		/// <summary>
        /// Identifica tutti i dispositivi attivi sul bus e presenti nell'elenco della configurazione.
        /// Estrae le informazioni sui profili e possibilità di default e infine dell'indirizzo.
        /// </summary>
        /// <param name="timeout">Tiempo massimo di attesa per la rispoata senza ricevere byte in ingresso</param>
        /// <returns>Elenco dei dispositivi sul bus</returns>
        public T4Device[] FindDevice(int timeout)
        {
            return FindDevice(timeout, 255);
        }


        /// <summary>
        /// Recupera l'elenco dei profili supportati dalla periferica T4.
        /// </summary>
        /// <param name="data">Elenco dei profili ricevuti dal dispositivo</param>
        /// <returns>Elenco dei profili riconosciuti</returns>
        private ProfileTypeEnum[] GetProfiles(byte[] data)
        {
            // Each received byte is taken as a profile id as it is, including values
            // ProfileTypeEnum does not name.
            ProfileTypeEnum[] profiles = new ProfileTypeEnum[data.Length];
            bool foundStandardProfile = false;
            for (int i = 0; i < profiles.Length; i++)
            {
                profiles[i] = (ProfileTypeEnum)data[i];
                if ((byte)profiles[i] == 0)
                {
                    foundStandardProfile = true;
                }
            }

            // Every device gets the Standard profile; if the device did not list it, Standard is
            // placed first. For example, data {3} becomes {Standard, 3}.
            if (!foundStandardProfile)
            {
                ProfileTypeEnum[] newProfiles = new ProfileTypeEnum[profiles.Length + 1];
                newProfiles[0] = ProfileTypeEnum.Standard;
                System.Array.Copy(profiles, 0, newProfiles, 1, profiles.Length);
                profiles = newProfiles;
            }
            return profiles;
        }


        /// <summary>
        /// Recupera la classe adatta a gestire una determinata periferica di bus rilevata.
        /// La classe di default T4Device viene sostituita, se con medesimo profilo, da una classe derivata se esiste.
        /// </summary>
        /// <param name="profiles">Elenco dei profili supportati dalla periferica</param>
        /// <returns>Dispositivo derivato di T4Device</returns>
        private T4Device GetT4Device(ProfileTypeEnum[] profiles)
        {
            T4Device device = new T4Device();
            device.Profiles = profiles;
            // A device with the Radio profile is replaced by T4RadioDevice, with an input buffer
            // of 10 bytes instead of 32; the profiles are assigned again because the new instance
            // starts empty.
            if (device.SupportProfile(ProfileTypeEnum.Radio))
            {
                // E' una ricevente (RX)
                device = new T4RadioDevice();
                device.Profiles = profiles;
                device.InputBufferLenght = 10;
            }
			else
			{
				// E'' qualsiasi dispositivo che non sia una ricevente
				device.InputBufferLenght = 32;
			}
            return device;
        }


        /// <summary>
        /// Identifica tutti i dispositivi attivi sul bus e presenti nell'elenco della configurazione.
        /// Estrae le informazioni sui profili e possibilità di default e infine dell'indirizzo.
        /// </summary>
        /// <param name="timeout">Tiempo massimo di attesa per la rispoata senza ricevere byte in ingresso</param>
        /// <param name="count">Numero di dispositivi restituiti</param>
        /// <returns>Elenco dei dispositivi sul bus</returns>
        public T4Device[] FindDevice(
            int timeout,
            int count)
        {
            int currentTimeout = 2000;

            try
            {
                DMPPacket packet = new DMPPacket(
                    ProfileId,
                    (byte)(DNPConstants.MENUFUN_STANDARD_LOADED_PROFILES),
                    (DMPFlagsEnum)(DNPConstants.FUNACK_REQ_FIN),
                    DNPConstants.DMPBIG_IDENTIFY_FUNID,
                    new byte[0]);
                // Empties the input buffer before the broadcast, so stale bytes are not taken for
                // replies.
                deviceManager.BusConnector.DiscardInBuffer();

                long start = Environment.TickCount;

                // Creo il pacchetto e lo invio
                T4Device device = new T4Device();
                device.Address = new DNPAddress(DNPConstants.BROADCAST_DEVICE_ADDRESS, DNPConstants.BROADCAST_DEVICE_ENDPOINT);
                // Opening with the broadcast address makes the next Write reach every device on
                // the bus.
                deviceManager.DMPClient.Open(device);
                // Saves the client's current timeout before changing it; if Open throws first, the
                // finally block writes back 2000 instead.
                currentTimeout = deviceManager.DMPClient.ReadTimeout;
                deviceManager.DMPClient.ReadTimeout = timeout;
                deviceManager.DMPClient.Write(packet);

                // Gives the devices a fixed time to answer the broadcast before reading starts.
                Thread.Sleep(findDeviceDelay);

                // Ricevo fino ad esaurimento
                List<DMPPacket> packets = new List<DMPPacket>();
                // Stops once count distinct packets have arrived or at the first failed read,
                // whichever comes first. A read timeout is the normal end of the listening phase,
                // so exceptions are swallowed and read as "no more replies".
                while (packets.Count < count)
                {
                    DMPPacket result = null;
                    try
                    {
                        result = deviceManager.DMPClient.Read();
                    }
                    catch (Exception)
                    {
                        result = null;
                    }

                    if (result == null)
                    {
                        break;
                    }

                    // Skips a packet already received, going by the packet's own equality;
                    // duplicate addresses are detected afterwards from the devices that remain.
                    if (packets.IndexOf(result) == -1)
                    {
                        packets.Add(result);
                    }
                }

                long stop = Environment.TickCount;

                if (CommonLogger.IsDebugEnabled)
                {
                    CommonLogger.Debug(CLASS_NAME, "FindDevice", "Dispositivi identificati sul bus T4: {0} in {1} ms",
                        packets == null ? "ERROR" : packets.Count.ToString(),
                        stop - start);
                }

                T4Device[] devices = new T4Device[packets.Count];
                for (int i = 0; i < packets.Count; i++)
                {
                    // The device class is chosen from the profiles it declares, and the address
                    // comes from the reply's source, not from the broadcast address used to send
                    // the request.
                    devices[i] = GetT4Device(GetProfiles(packets[i].Data));
                    devices[i].Address = packets[i].Parent.SrcAddress;
                }

                // With fewer than two replies there can be no duplicate address, so the check is
                // skipped.
                if (packets.Count > 1)
                {
                    Dictionary<string, ConflictDNPAddress> addresses = new Dictionary<string, ConflictDNPAddress>();
                    for (int i = 0; i < packets.Count; i++)
                    {
                        DNPAddress tmpAddress = packets[i].Parent.SrcAddress;
                        // The key uses zero-padded address and endpoint, so 5/12 becomes "005-012"
                        // and never clashes with 51/2 ("051-002").
                        string tmpAddressString = string.Format("{0}-{1}", tmpAddress.Address.ToString("000"), tmpAddress.Endpoint.ToString("000"));
                        if (addresses.ContainsKey(tmpAddressString))
                        {
                            addresses[tmpAddressString].AddConflict();
                        }
                        else
                        {
                            addresses.Add(tmpAddressString, new ConflictDNPAddress(tmpAddress));
                        }
                    }

                    List<ConflictDNPAddress> conflicts = new List<ConflictDNPAddress>();
                    foreach (ConflictDNPAddress address in addresses.Values)
                    {
                        // ConflictCount starts at 1 for the first occurrence, so only addresses
                        // seen at least twice count as conflicts.
                        if (address.ConflictCount > 1)
                        {
                            conflicts.Add(address);
                        }
                    }

                    if (conflicts.Count > 0)
                    {
                        // The full device list travels with the exception, so a caller can still
                        // use what was found while it shows the duplicates.
                        throw new DeviceAddressConflictsException(devices, conflicts.ToArray());
                    }
                }

                return devices;
            }
            finally
            {
                // Ripristino il timeout
                deviceManager.DMPClient.ReadTimeout = currentTimeout;
            }
        }


        /// <summary>
        /// Scansiona i dispositivi inviando il comando generico di ricerca dispositivi DMP ad ogni device.
        /// Cerca solo le periferiche configurate.
        /// </summary>
        public T4Device[] ScanDevices()
        {
            int currentTimeout = 2000;
            int searchTimeout = 200;

            try
            {
                List<T4Device> devices = new List<T4Device>();

                currentTimeout = deviceManager.DMPClient.ReadTimeout;
                deviceManager.DMPClient.ReadTimeout = searchTimeout;

                DMPPacket packet = new DMPPacket(
                        ProfileId,
                        (byte)DNPConstants.MENUFUN_STANDARD_LOADED_PROFILES,
                        (DMPFlagsEnum)(DNPConstants.FUNACK_REQ_FIN),
                        DNPConstants.DMPBIG_IDENTIFY_FUNID,
                        new byte[0]);

                // Sends the identify request only to nodes 0 to 4, each on the broadcast endpoint,
                // and listens to every node until it falls silent. This scan does not check for
                // duplicate addresses.
                for (byte node = 0; node < 5; node++)
                {
                    // Creo il pacchetto e lo invio
                    T4Device device = new T4Device();
                    device.Address = new DNPAddress(node, DNPConstants.BROADCAST_DEVICE_ENDPOINT);
                    deviceManager.DMPClient.Open(device);
                    deviceManager.DMPClient.Write(packet);

                    // The same 200 ms serves both as the wait before reading and as the timeout of
                    // each read.
                    Thread.Sleep(searchTimeout);

                    // Ricevo fino ad esaurimento
                    List<DMPPacket> packets = new List<DMPPacket>();
                    while (true)
                    {
                        DMPPacket result = null;
                        try
                        {
                            result = deviceManager.DMPClient.Read();
                        }
                        catch (Exception)
                        {
                            result = null;
                        }

                        if (result == null)
                        {
                            break;
                        }

                        if (packets.IndexOf(result) == -1)
                        {
                            packets.Add(result);
                        }
                    }

                    for (int i = 0; i < packets.Count; i++)
                    {
                        T4Device tmpDevice = GetT4Device(GetProfiles(packets[i].Data));
                        tmpDevice.Address = packets[i].Parent.SrcAddress;
                        devices.Add(tmpDevice);
                    }
                }

                return devices.ToArray();
            }
            finally
            {
                // Ripristino il timeout
                deviceManager.DMPClient.ReadTimeout = currentTimeout;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Recupera l'indirizzo di rete del dispositivo.
        /// </summary>
        public UInt32 MACAddress
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(DNPConstants.MENUFUN_STANDARD_MAC, false);
                    // The four bytes are read little-endian. For example, {0x78,0x56,0x34,0x12}
                    // gives 0x12345678. Any failure, including a reply shorter than 4 bytes,
                    // returns 0, which cannot be told apart from a real MAC of 0.
                    return (UInt32)data[0] + 256 * (UInt32)data[1] + 65536 * (UInt32)data[2] + 16777216 * (UInt32)data[3];
                }
                catch 
                {
                    return 0;
                }
            }
            set
            {
                UInt32 mac = value;

                byte[] data = new byte[4];

                // Splits the value little-endian, lowest byte first, mirroring the getter. For
                // example, 0x12345678 gives {0x78,0x56,0x34,0x12}.
                data[0] = (byte)(mac % 256);
                mac = mac / 256;
                data[1] = (byte)(mac % 256);
                mac = mac / 256;
                data[2] = (byte)(mac % 256);
                mac = mac / 256;
                data[3] = (byte)(mac % 256);

                SetProperty(DNPConstants.MENUFUN_STANDARD_MAC, data);
            }
        }


        /// <summary>
        /// Recupera o imposta l'indirizzo di rete del dispositivo.
        /// </summary>
        public byte Address
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(DNPConstants.MENUFUN_STANDARD_ADDRESS, false);
                    if (data != null)
                    {
                        // Only the first byte of the reply is the address. A missing reply or an
                        // error gives 0, which cannot be told apart from address 0.
                        return data[0];
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                byte[] data = new byte[1];
                data[0] = value;
                SetProperty(DNPConstants.MENUFUN_STANDARD_ADDRESS, data);
            }
        }


        /// <summary>
        /// Recupera o imposta l'indirizzo di multicast per il T4 periferico.
        /// </summary>
        public byte[] MulticastAddress
        {
            get
            {
                DMPMenuFunction function = CreateStandardDMPFunction(3, false, false, true, true);
                DMPFunctionInfo arrayDescription = CreateFunctionInfo(function, this);

                try
                {
                    byte[] data = new byte[arrayDescription.ArraySize];
                    for (int i = 0; i < arrayDescription.ArraySize; i++)
                    {
                        // Each element is read on its own by index; byte 0 of the reply is skipped
                        // and byte 1 is the value. The number of elements comes from the local
                        // description of function 3, not from the device.
                        data[i] = GetProperty(DNPConstants.MENUFUN_STANDARD_MULTICAST, new byte[]{Convert.ToByte(i)}, true)[1];
                    }
                    return data;
                }
                catch
                {
                    // On failure an array of the expected size filled with zeros is returned,
                    // never null.
                    return new byte[arrayDescription.ArraySize];
                }
            }
            set
            {
                // Ricavo descrizione proprietà
                DMPMenuFunction function = CreateStandardDMPFunction(3, false, false, true, true);
                DMPFunctionInfo arrayDescription = CreateFunctionInfo(function, this);

                try
                {
                    // Writes each element as a pair {index, value}. value must have at least
                    // ArraySize elements; any error, including a value that is too short, is
                    // swallowed, so elements already written stay changed.
                    for (int i = 0; i < arrayDescription.ArraySize; i++)
                    {
                        SetProperty(DNPConstants.MENUFUN_STANDARD_MULTICAST, new byte[] { Convert.ToByte(i), value[i] });
                    }
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Recupera o imposta l'endpoint del dispositivo.
        /// </summary>
        public byte Endpoint
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(DNPConstants.MENUFUN_STANDARD_ENDPOINT, false);
                    if (data != null)
                    {
                        // As with Address, only the first byte counts, and a read error gives 0.
                        return data[0];
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch
                {
                    return 0;
                }
            }
            set
            {
                byte[] data = new byte[1];
                data[0] = value;
                SetProperty(DNPConstants.MENUFUN_STANDARD_ENDPOINT, data);
            }
        }


        /// <summary>
        /// Recupera la versione software del dispositivo.
        /// </summary>
        public string FirmwareVersion
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(DNPConstants.MENUFUN_STANDARD_FWR_VERSION, false);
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
        /// Recupera la versione hardware del dispositivo.
        /// </summary>
        public string HardwareVersion
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(DNPConstants.MENUFUN_STANDARD_HWR_VERSION, false);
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
        /// Recupera il tipo di dispositivo.
        /// </summary>
        public string ProductInfo
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(DNPConstants.MENUFUN_STANDARD_PRODUCT_INFO, false);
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
        /// Recupera il produttore del dispositivo.
        /// </summary>
        public string Producer
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(DNPConstants.MENUFUN_STANDARD_MANF_INFO, false);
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
        /// Recupera o imposta la descrizione del dispositivo.
        /// </summary>
        public string Description
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(DNPConstants.MENUFUN_STANDARD_DESCRIPTION, false);
                    if (data != null)
                    {
                        for (int i = 0; i < data.Length; i++)
                        {
                            // On the device an unused description may end with 0xFF instead of 0,
                            // so the first 0xFF becomes the terminator before the string is
                            // decoded.
                            if (data[i] == 0xFF)
                            {
                                data[i] = 0;
                                break;
                            }
                        }
                        return StringUtils.GetZeroString(data);
                    }
                    return "";
                }
                catch
                {
                    return "";
                }
            }
            set
            {
                // Written as a zero-terminated string; this getter handles both 0 and 0xFF as the
                // end.
                SetProperty(DNPConstants.MENUFUN_STANDARD_DESCRIPTION, StringUtils.GetZeroString(value));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Aggiorna le permissions di accesso alla funzione passata come riferimento.
        /// </summary>
        /// <param name="function">Funzione DMP di cui impostare i permessi</param>
        public void UpdateFunctionPermissions(DMPMenuFunction function)
        {
            // Imposto i permessi di accesso
            DMPMenuFunction tmpFunction = new DMPMenuFunction();
            tmpFunction.Profile = ProfileTypeEnum.Standard;
            tmpFunction.Id = DNPConstants.MENUFUN_STANDARD_FUNCPERMSET;

            // The payload is {profile, function id, permission bits}; the flags are masked so only
            // the permission bits are sent.
            SetFunctionValue(tmpFunction, new byte[] {(byte)function.Profile, 
                                                      function.Id, 
                                                      (byte)(function.Flags & (byte)DMPFlagsEnum.Permissions)});
        }


        /// <summary>
        /// Richiede il reset tramite la funzione di controllo multiprofilo del profilo standard.
        /// </summary>
        public void BootDevice()
        {
            DMPPacket req = new DMPPacket(
                ProfileTypeEnum.Standard,
                DNPConstants.DMPBIG_ISSUECMD_FUNID,
                (DMPFlagsEnum)((byte)(DMPFlagsEnum.Ack | DMPFlagsEnum.Fin) & DNPConstants.FUNACK_MASK),
                0,
                new byte[] { DNPConstants.MENUFUN_STANDARD_SYSTEMCONTROL_REBOOT });
            deviceManager.DMPClient.Write(req);
            // Gives the device time to take the reboot command before the bus is used again.
            Thread.Sleep(500);
        }

        /// <summary>
        /// Recupera la password utente.
        /// </summary>
        /// <returns>Stringa di password utente, null in caso di errore</returns>
        internal static string GetUserPassword(T4Device device, BaseProfileProxy proxy)
        {
            try
            {
                DMPMenuFunction function = new DMPMenuFunction();
                function.Profile = ProfileTypeEnum.Standard;
                function.Id = DNPConstants.MENUFUN_STANDARD_USERPASSWORD;
                byte[] data = proxy.GetFunctionValue(function, null, false);
                return StringUtils.GetZeroString(data);

            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "GetUserPassword", "Errore nel recupero della password utente");
                // null means error, so callers can tell it apart from an empty password.
                return null;
            }
        }


        /// <summary>
        /// Recupera la password installatore.
        /// </summary>
        /// <returns>Stringa di password installatore, null in caso di errore</returns>
        internal static string GetInstallerPassword(T4Device device, BaseProfileProxy proxy)
        {
            try
            {
                DMPMenuFunction function = new DMPMenuFunction();
                function.Profile = ProfileTypeEnum.Standard;
                function.Id = DNPConstants.MENUFUN_STANDARD_INSTPASSWORD;
                byte[] data = proxy.GetFunctionValue(function, null, false);
                return StringUtils.GetZeroString(data);
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "GetInstallerPassword", "Errore nel recupero della password utente");
                return null;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Recupera la definizione della funzione del profilo standard.
        /// La funzione può essere utilizzata solo internamente poichè tiene conto di tutti gli accessi abilitati senza fare riferimento
        /// alla configurazione di bus.
        /// </summary>
        /// <param name="functionId">Identificativo della funzione a livello di profilo</param>
        /// <param name="userSet">Indica se la scrittura è abbilitata a livello utente</param>
        /// <param name="userGet">Indica se la lettura è abbilitata a livello utente</param>
        /// <param name="instSet">Indica se la scrittura è abbilitata a livello installatore</param>
        /// <param name="instGet">Indica se la lettura è abbilitata a livello installatore</param>
        /// <returns>Descrizione della funzione</returns>
        private static DMPMenuFunction CreateStandardDMPFunction
            (
            byte functionId,
            bool userSet,
            bool userGet,
            bool instSet,
            bool instGet
            )
        {
            DMPMenuFunction function = new DMPMenuFunction();
            function.Profile = ProfileTypeEnum.Standard;
            function.Id = functionId;
            // Flags are cleared before the four permission properties are set, so only these
            // permissions remain.
            function.Flags = 0;
            function.UserGet = userGet;
            function.UserSet = userSet;
            function.InstallerGet = instGet;
            function.InstallerSet = instSet;
            function.Description = DMPStringUtils.GetString(ProfileTypeEnum.Standard, function.Id);
            return function;
        }


        /// <summary>
        /// Recupera il menu per la configurazione del profilo standard.
        /// </summary>
        /// <param name="device">Device da cui recuperare le impostazioni</param>
        /// <returns>Menu del profilo standard</returns>
        internal static DMPMenuFunction CreateProfileMenu(T4Device device)
        {
            DMPMenuFunction standardMenu = new DMPMenuFunction();
            standardMenu.IsGroup = true;
            standardMenu.InstallerGet = true;
            standardMenu.UserGet = true;
            standardMenu.Description = DMPStringUtils.GetString(ProfileTypeEnum.Standard);
            standardMenu.AddChildren(CreateStandardDMPFunction(12, true, true, true, true));
            standardMenu.AddChildren(CreateStandardDMPFunction(1, false, true, true, true));
            standardMenu.AddChildren(CreateStandardDMPFunction(2, false, true, true, true));
            if (device.SupportProfile(ProfileTypeEnum.ControlUnit))
            {
                // Multicast groups (function 3) are offered only to devices with the ControlUnit
                // profile.
                standardMenu.AddChildren(CreateStandardDMPFunction(3, false, false, true, true));
            }

            DMPMenuFunction function = CreateStandardDMPFunction(11, false, true, false, true);
            standardMenu.AddChildren(function);

            function = CreateStandardDMPFunction(10, false, true, false, true);
            standardMenu.AddChildren(function);

            function = CreateStandardDMPFunction(7, false, false, false, true);
            standardMenu.AddChildren(function);

            if (device.SupportProfile(ProfileTypeEnum.Display))
            {
                // Devices with the Display profile show only the installer password, built from
                // the description of 242 and given id 19. Radio devices show no password menu; all
                // other devices get group 241 with user (20) and installer (19) passwords.
                DMPMenuFunction instPasswordMenu = CreateStandardDMPFunction(242, false, false, true, true);
                instPasswordMenu.Id = 19;
                standardMenu.AddChildren(instPasswordMenu);
            }
            else if (!device.SupportProfile(ProfileTypeEnum.Radio))
            {
                DMPMenuFunction passwordMenu = CreateStandardDMPFunction(241, false, true, false, true);
                passwordMenu.IsGroup = true;
                passwordMenu.Id = 241;
                function = CreateStandardDMPFunction(20, true, true, true, true);
                passwordMenu.AddChildren(function);

                function = CreateStandardDMPFunction(19, false, false, true, true);
                passwordMenu.AddChildren(function);

                standardMenu.AddChildren(passwordMenu);
            }
            return standardMenu;
        }


        /// <summary>
        /// Recupera la dimensione della descrizione delle funzioni.
        /// </summary>
        /// <returns>Descrizione della funzione</returns>
        internal static DMPFunctionInfo CreateFunctionInfo
            (
            DMPMenuFunction function,
            BaseProfileProxy proxy
            )
        {
            DMPFunctionInfo info = null;

            RangeValues values;

            // Describes only the standard functions known here; any other id returns null, and
            // callers such as MulticastAddress expect a result for id 3.
            switch (function.Id)
            {
                case 1:
                    info = new DMPFunctionInfo();
                    info.Size = 1;
                    info.DataFormat = new DataFormat(DNPConstants.DMPBIG_UBINARY);
                    info.FunctionType = FunctionTypeEnum.Standard;
                    info.BlockSize = 1;
                    info.IsRange = true;
                    // RangeValues is a struct that is filled field by field and then copied into
                    // info, so every field has to be set before it is assigned.
                    values.Min = 0;
                    values.Max = 63;
                    values.Step = 1;
                    values.Scale = 1;
                    info.RangeValues = values;
                    break;
                case 2:
                    info = new DMPFunctionInfo();
                    info.Size = 1;
                    info.DataFormat = new DataFormat(DNPConstants.DMPBIG_UBINARY);
                    info.FunctionType = FunctionTypeEnum.Standard;
                    info.BlockSize = 1;
                    info.IsRange = true;
                    values.Min = 1;
                    values.Max = 128;
                    values.Step = 1;
                    values.Scale = 1;
                    info.RangeValues = values;
                    break;
                case 12: // Nome periferica
                    info = new DMPFunctionInfo();
                    info.Size = 24;
                    info.DataFormat = new DataFormat(DNPConstants.DMPBIG_ASCII);
                    info.FunctionType = FunctionTypeEnum.Text;
                    info.BlockSize = 1;
                    info.IsRange = true;
                    values.Min = 0;
                    values.Max = 0;
                    values.Step = 0;
                    values.Scale = 1;
                    info.RangeValues = values;
                    break;
                case DNPConstants.MENUFUN_STANDARD_FWR_VERSION:
                case DNPConstants.MENUFUN_STANDARD_HWR_VERSION:
                    info = new DMPFunctionInfo();
                    info.Size = 24;
                    info.DataFormat = new DataFormat(DNPConstants.DMPBIG_ASCII);
                    info.FunctionType = FunctionTypeEnum.Text;
                    info.BlockSize = 1;
                    info.IsRange = true;
                    values.Min = 0;
                    values.Max = 0;
                    values.Step = 0;
                    values.Scale = 1;
                    info.RangeValues = values;
                    break;
                case 7: // MAC address
                    info = new DMPFunctionInfo();
                    info.Size = 4;
                    info.DataFormat = new DataFormat(DNPConstants.DMPBIG_UINTEGER);
                    info.IsBigEndian = false;
                    info.FunctionType = FunctionTypeEnum.Standard;
                    info.BlockSize = 1;
                    info.IsRange = true;
                    values.Min = 0;
                    values.Max = UInt32.MaxValue;
                    values.Step = 1;
                    values.Scale = 1;
                    info.RangeValues = values;
                    break;

                case 3: // Indirizzi di multicast
                    info = new DMPFunctionInfo();
                    info.Size = 1;
                    info.DataFormat = new DataFormat(DNPConstants.DMPBIG_UBINARY);
                    info.FunctionType = FunctionTypeEnum.Standard;
                    info.IsArray = true;
                    info.ArrayIndexSize = 1;
                    // The array size comes from the constant, not from the device, and the
                    // multicast getter and setter loop over this many elements.
                    info.ArraySize = (byte)DNPConstants.DEVICE_MAX_MULTICAST_ADDRESS_COUNT;
                    info.IsRange = true;
                    values.Min = 0;
                    values.Max = 14;
                    values.Step = 1;
                    values.Scale = 1;
                    info.RangeValues = values;
                    break;
                
                case DNPConstants.MENUFUN_STANDARD_INSTPASSWORD:
                case DNPConstants.MENUFUN_STANDARD_USERPASSWORD:
                    // The password description is asked of the device; if that fails, a
                    // 6-character ASCII password is assumed, with no range.
                    try
                    {
                        DMPFlagsEnum flags = DMPFlagsEnum.Fin | DMPFlagsEnum.Ack | DMPFlagsEnum.Req;
                        byte[] data = proxy.GetProperty(function.Profile, function.Id, new byte[0], flags, false);
                        info = new DMPFunctionInfo(data);
                    }
                    catch (Exception)
                    {
                        info = new DMPFunctionInfo();
                        info.Size = 6;
                        info.DataFormat = new DataFormat(DNPConstants.DMPBIG_ASCII);
                        info.FunctionType = FunctionTypeEnum.Password;
                        info.IsArray = false;
                        info.BlockSize = 1;
                    }
                    break;
                default:
                    return null;
            }
            return info;
        }

        /// <summary>
        /// Identifica tutti i dispositivi attivi sul bus e presenti nell'elenco della configurazione.
        /// Estrae le informazioni sui profili e possibilità di default e infine dell'indirizzo.
        /// </summary>
        /// <param name="node">Indirizzo del nodo bus da cercare</param>
        /// <param name="timeout">Tiempo massimo di attesa per la rispoata senza ricevere byte in ingresso</param>
        /// <returns>Elenco dei dispositivi sul bus</returns>
        public T4Device[] FindNodeDevices(byte node, int timeout)
        {
            int currentTimeout = 2000;

            try
            {
                DMPPacket packet = new DMPPacket(
                    ProfileId,
                    (byte)(DNPConstants.MENUFUN_STANDARD_LOADED_PROFILES),
                    (DMPFlagsEnum)(DNPConstants.FUNACK_REQ_FIN),
                    DNPConstants.DMPBIG_IDENTIFY_FUNID,
                    new byte[0]);
                deviceManager.BusConnector.DiscardInBuffer();

                long start = Environment.TickCount;

                // Creo il pacchetto e lo invio
                T4Device device = new T4Device();
                // The identify request goes to a single node on endpoint 255, so it reaches every
                // endpoint of that node; the duplicate check below catches endpoints that repeat.
                device.Address = new DNPAddress(node, 255);
                deviceManager.DMPClient.Open(device);
                currentTimeout = deviceManager.DMPClient.ReadTimeout;
                deviceManager.DMPClient.ReadTimeout = timeout;
                deviceManager.DMPClient.Write(packet);

                Thread.Sleep(findDeviceDelay);

                // Ricevo fino ad esaurimento
                List<DMPPacket> packets = new List<DMPPacket>();
                int emptNodeCounter = 0;
                // emptNodeCounter is reset after every successful read, so this bound matters only
                // in theory: the first failed or null read ends the loop through the break.
                while (emptNodeCounter < 5)
                {
                    emptNodeCounter++;
                    DMPPacket result = null;
                    try
                    {
                        result = deviceManager.DMPClient.Read();
                        emptNodeCounter = 0;

                    }
                    catch (Exception)
                    {
                        result = null;
                    }

                    if (result == null)
                    {
                        break;
                    }

                    if (packets.IndexOf(result) == -1)
                    {
                        packets.Add(result);
                    }
                }

                long stop = Environment.TickCount;

                if (CommonLogger.IsDebugEnabled)
                {
                    CommonLogger.Debug(CLASS_NAME, "FindNodeDevices", "Dispositivi identificati sul bus T4 per il nodo {0}: {1} in {2} ms",
                        node.ToString(),
                        packets == null ? "ERROR" : packets.Count.ToString(),
                        stop - start);
                }

                T4Device[] devices = new T4Device[packets.Count];
                for (int i = 0; i < packets.Count; i++)
                {
                    devices[i] = GetT4Device(GetProfiles(packets[i].Data));
                    devices[i].Address = packets[i].Parent.SrcAddress;
                }

                // Ricerca indirizzi doppi
                if (packets.Count > 1)
                {
                    Dictionary<string, ConflictDNPAddress> addresses = new Dictionary<string, ConflictDNPAddress>();
                    for (int i = 0; i < packets.Count; i++)
                    {
                        DNPAddress tmpAddress = packets[i].Parent.SrcAddress;
                        string tmpAddressString = string.Format("{0}-{1}", tmpAddress.Address.ToString("000"), tmpAddress.Endpoint.ToString("000"));
                        if (addresses.ContainsKey(tmpAddressString))
                        {
                            addresses[tmpAddressString].AddConflict();
                        }
                        else
                        {
                            addresses.Add(tmpAddressString, new ConflictDNPAddress(tmpAddress));
                        }
                    }

                    List<ConflictDNPAddress> conflicts = new List<ConflictDNPAddress>();
                    foreach (ConflictDNPAddress address in addresses.Values)
                    {
                        if (address.ConflictCount > 1)
                        {
                            conflicts.Add(address);
                        }
                    }

                    if (conflicts.Count > 0)
                    {
                        throw new DeviceAddressConflictsException(devices, conflicts.ToArray());
                    }
                }

                return devices;
            }
            finally
            {
                // Ripristino il timeout
                deviceManager.DMPClient.ReadTimeout = currentTimeout;
            }
        }

        /// <summary>
        /// Carica i dettagli degli agents del dispositivo.
        /// </summary>
        /// <param name="device">Dispositivo da cuit recuperare i dati</param>
        /// <returns>Dispositivo passato in ingresso</returns>
        public T4Device LoadDeviceDetail(T4Device device)
        {
            // Remembers the device that is open, so it can be reopened afterwards, because the
            // properties below read from whichever device the client has open.
            T4Device currentDevice = deviceManager.DMPClient.Device;
            try
            {
                deviceManager.DMPClient.Open(device);

                device.Product = ProductInfo;
                device.HWVersion = HardwareVersion;
                device.FWVersion = FirmwareVersion;
                device.Description = Description;
                // Order of fallbacks for the description: device description, then product, then
                // type name, then "[address - endpoint]", for example "[5 - 12]".
                if (string.IsNullOrEmpty(device.Description))
                {
                    if (string.IsNullOrEmpty(device.Product))
                    {
                        device.Description = DeviceTypeName(device);
                        if (string.IsNullOrEmpty(device.Description))
                        {
                            device.Description = string.Format("[{0} - {1}]", device.Address.Address, device.Address.Endpoint);
                        }
                    }
                    else
                    {
                        device.Description = device.Product;
                    }
                }

                return device;
            }
            catch (Exception ex)
            {
                // Even on error a description is set before rethrowing, so the caller's device is
                // always left with a readable name.
                CommonLogger.Error(ex, CLASS_NAME, "LoadDeviceDetail", "Errore nel caricamento del dettaglio per [{0},{1}]", device.Address.Address, device.Address.Endpoint);
                device.Description = string.Format("[{0} - {1}]", device.Address.Address, device.Address.Endpoint);
                throw ex;
            }
            finally
            {
                // Reopens the device that was open on entry, even after an error.
                deviceManager.DMPClient.Open(currentDevice);
            }
        }


        /// <summary>
        /// Identifica tutti i dispositivi attivi sul bus e presenti nell'elenco della configurazione.
        /// Estrae le informazioni sui profili e possibilità di default e infine dell'indirizzo.
        /// </summary>
        /// <param name="timeout">Tiempo massimo di attesa per la rispoata senza ricevere byte in ingresso</param>
        /// <returns>Elenco dei dispositivi sul bus</returns>
        public T4Device[] FindDevicesByNode(int timeout, int emptyNodeCount)
        {
            // Zero or negative means no limit was asked for, so 500 is used, which in practice
            // lets the loop run until DEVICE_MAX_ADDRESS.
            if (emptyNodeCount <= 0)
            {
                emptyNodeCount = 500;
            }

            int currentTimeout = 2000;

            try
            {
                DMPPacket packet = new DMPPacket(
                    ProfileId,
                    (byte)(DNPConstants.MENUFUN_STANDARD_LOADED_PROFILES),
                    (DMPFlagsEnum)(DNPConstants.FUNACK_REQ_FIN),
                    DNPConstants.DMPBIG_IDENTIFY_FUNID,
                    new byte[0]);

                long start = Environment.TickCount;

                // Creo il pacchetto e lo invio
                T4Device device = new T4Device();
                List<DMPPacket> packets = new List<DMPPacket>();

                int nodeCounter = emptyNodeCount;
                int emptyCounter = 0;
                // Probes nodes upward from 0 and stops early once emptyNodeCount consecutive nodes
                // have answered nothing; every reply resets the budget, so the scan runs until
                // emptyNodeCount silent nodes follow the last responding one. For example, with
                // emptyNodeCount 3 and replies only from node 4, nodes 0 to 7 are probed and the
                // scan stops after node 7.
                for (byte node = 0; node < DNPConstants.DEVICE_MAX_ADDRESS && nodeCounter > 0; node++)
                {
                    nodeCounter--;
                    deviceManager.BusConnector.DiscardInBuffer();
                    device.Address = new DNPAddress(node, 255);
                    deviceManager.DMPClient.Open(device);
                    // The timeout in force before the call is saved on the first node only, so
                    // the finally block restores it rather than the search timeout.
                    if (node == 0)
                    {
                        currentTimeout = deviceManager.DMPClient.ReadTimeout;
                    }
                    deviceManager.DMPClient.ReadTimeout = timeout;
                    deviceManager.DMPClient.Write(packet);

                    Thread.Sleep(findDeviceDelay);

                    emptyCounter = 0;
                    // Ricevo fino ad esaurimento
                    while (emptyCounter < 5)
                    {
                        DMPPacket result = null;
                        emptyCounter++;
                        try
                        {
                            result = deviceManager.DMPClient.Read();
                            emptyCounter = 0;
                            // Any reply on this node restores the full budget of silent nodes
                            // allowed before the scan gives up.
                            nodeCounter = emptyNodeCount;
                        }
                        catch (Exception)
                        {
                            result = null;
                        }

                        if (result == null)
                        {
                            break;
                        }

                        if (packets.IndexOf(result) == -1)
                        {
                            packets.Add(result);
                        }
                    }
                }

                long stop = Environment.TickCount;

                if (CommonLogger.IsDebugEnabled)
                {
                    CommonLogger.Debug(CLASS_NAME, "FindDevice", "*********** Recupero elenco dispositivi: {0} in {1} ms",
                        packets == null ? "ERROR" : packets.Count.ToString(),
                        stop - start);
                }

                T4Device[] devices = new T4Device[packets.Count];
                for (int i = 0; i < packets.Count; i++)
                {
                    devices[i] = GetT4Device(GetProfiles(packets[i].Data));
                    devices[i].Address = packets[i].Parent.SrcAddress;
                }

                if (packets.Count > 1)
                {
                    Dictionary<string, ConflictDNPAddress> addresses = new Dictionary<string, ConflictDNPAddress>();
                    for (int i = 0; i < packets.Count; i++)
                    {
                        DNPAddress tmpAddress = packets[i].Parent.SrcAddress;
                        string tmpAddressString = string.Format("{0}-{1}", tmpAddress.Address.ToString("000"), tmpAddress.Endpoint.ToString("000"));
                        if (addresses.ContainsKey(tmpAddressString))
                        {
                            addresses[tmpAddressString].AddConflict();
                        }
                        else
                        {
                            addresses.Add(tmpAddressString, new ConflictDNPAddress(tmpAddress));
                        }
                    }

                    List<ConflictDNPAddress> conflicts = new List<ConflictDNPAddress>();
                    foreach (ConflictDNPAddress address in addresses.Values)
                    {
                        if (address.ConflictCount > 1)
                        {
                            conflicts.Add(address);
                        }
                    }

                    if (conflicts.Count > 0)
                    {
                        throw new DeviceAddressConflictsException(devices, conflicts.ToArray());
                    }
                }

                return devices;
            }
            finally
            {
                // Ripristino il timeout
                deviceManager.DMPClient.ReadTimeout = currentTimeout;
            }
        }


        /// <summary>
        /// Controlla se esiste un indirizzo configurato.
        /// </summary>
        /// <param name="address">Indirizzo da controllare</param>
        /// <returns>true se l'indirizzo esiste, false se l'indirizzo non esiste</returns>
        public bool ExistsDevice(DNPAddress address)
        {
            T4Device currentDevice = deviceManager.DMPClient.Device;
            try
            {
                T4Device dev = new T4Device();
                dev.Address = address;
                deviceManager.DMPClient.Open(dev);
                DMPMenuFunction function = new DMPMenuFunction();
                function.Profile = ProfileTypeEnum.Standard;
                // Reading function 4 is used only as a presence check: any non-null reply means
                // the device exists.
                function.Id = 4;
                byte[] data = GetFunctionValue(function, null, false);
                return data != null;

            }
            catch (DNPException ex)
            {
                // Only a read timeout counts as "device absent"; every other error is logged and
                // passed on to the caller.
                if (ex.ErrorCode == DNPException.ErrorEnum.ReadTimeout)
                {
                    return false;
                }

                CommonLogger.Error(ex, CLASS_NAME, "ExistsDevice", "Errore nel controllo esistenza dispositivo con indirizzo [address={0}, endpoint={1}]", address.Address, address.Endpoint);

                throw ex;
            }
            catch (Exception e)
            {
                CommonLogger.Error(e, CLASS_NAME, "ExistsDevice", "Errore nel controllo esistenza dispositivo con indirizzo [address={0}, endpoint={1}]", address.Address, address.Endpoint);

                throw e;
            }
            finally
            {
                // Ripristino il dispositivo corrente
                deviceManager.DMPClient.Open(currentDevice);
            }
        }
        #endregion

        /// <summary>
        /// Rappresenta un'indirizzo con indicazione del conflitto.
        /// </summary>
        public class ConflictDNPAddress
        {
            #region Member Variables

            /// <summary>
            /// Indirizzo DNP che ha riscontrato il conflitto.
            /// </summary>
            private DNPAddress address;

            /// <summary>
            /// Numero di conflitti riscontrarti dall'indirizzo.
            /// </summary>
            private int conflictCount;
            #endregion

            #region Constructors

            /// <summary>
            /// Inizializza una nuova istanza della classe ConflictDNPAddress utilizzando l'indirizzo fornito.
            /// </summary>
            /// <param name="address">Indirizzo DNP in conflitto</param>
            public ConflictDNPAddress(
                DNPAddress address)
            {
                this.address = address;
                // Counts occurrences, not conflicts in the strict sense: the first occurrence
                // already counts as 1.
                conflictCount = 1;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Recupera l'indirizzo DNP oggetto del conflitto.
            /// </summary>
            public DNPAddress Address
            {
                get { return address; }
            }


            /// <summary>
            /// Recupera il numero di volte in cui viene utilizzato l'indirizzo oggetto del conflitto.
            /// </summary>
            public int ConflictCount
            {
                get { return conflictCount; }
            }
            #endregion

            #region Public Methods

            /// <summary>
            /// Aggiunge un numero di conflitto sull'indirizzo corrente.
            /// Incrementa il numero di conflitto di uno.
            /// </summary>
            public void AddConflict()
            {
                conflictCount++;
            }
            #endregion
        }

        /// <summary>
        /// Eccezione per segnalare la presenza di conflitto nelle periferiche restituite.
        /// </summary>
        public class DeviceAddressConflictsException : Exception
        {
            #region Member Variables

            /// <summary>
            /// Elenco dei dispositivi restituiti.
            /// </summary>
            private T4Device[] devices;

            /// <summary>
            /// Elenco delle periferiche in conflitto.
            /// </summary>
            private ConflictDNPAddress[] conflicts;
            #endregion

            #region Constructors

            /// <summary>
            /// Inizializza una nuova istanza della classe DeviceAddressConflictException.
            /// </summary>
            /// <param name="devices">Elenco dei dispositivi restituiti</param>
            /// <param name="conflicts">Periferiche in conflitto</param>
            public DeviceAddressConflictsException(
                T4Device[] devices,
                ConflictDNPAddress[] conflicts)
            {
                this.devices = devices;
                this.conflicts = conflicts;
            }
            #endregion

            #region Properties

            /// <summary>
            /// Recupera l'elenco delle periferiche individuate.
            /// </summary>
            public T4Device[] Devices
            {
                get { return devices; }
            }


            /// <summary>
            /// Recupera l'elenco delle periferiche in conflitto.
            /// </summary>
            public ConflictDNPAddress[] Conflicts
            {
                get { return conflicts; }
            }
            #endregion
        }
    }
}
