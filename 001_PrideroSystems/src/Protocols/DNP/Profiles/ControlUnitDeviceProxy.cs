using System;

using Pridero.Common.Log;

namespace Pridero.Systems.Protocols.DNP.Profiles
{
    /// <summary>
    /// Proxy for the control unit profile: commands go out as DEP packets, status and settings are
    /// read through DMP properties.
    /// </summary>
    public class ControlUnitDeviceProxy : BaseProfileProxy
    {
        /// <summary>
        /// Costruttore di un oggetto per colloquiare con il task TMLACProtocol del target
        /// </summary>
        /// <param name="deviceManager"></param>
        public ControlUnitDeviceProxy(DNPDeviceManager deviceManager)
            : base(deviceManager)
        {
            profileId = ProfileTypeEnum.ControlUnit;

        }
        /// <summary>
        /// Metodo per l'invio di un comando DEP all'automazione
        /// </summary>
        /// <param name="cmd">Tipo di comando da inviare</param>
        public void SendCommand(CommandsEnum cmd)
        {
            DEPPacket dep = new DEPPacket(
                ProfileTypeEnum.ControlUnit,
                0x82,
                new byte[2] { (byte)cmd, 0x64 });

            deviceManager.DEPClient.Write(dep);
        }
        /// <summary>
        /// Metodo per l'invio di comandi su pulsanti
        /// </summary>
        /// <param name="cmd"></param>
        public void SendButtonCommand(CommandsEnum cmd)
        {
            DEPPacket dep = new DEPPacket(
                ProfileTypeEnum.ControlUnit,
                0x82,
                new byte[2] { (byte)cmd, 0x64 });
            deviceManager.DEPClient.Write(dep);
            // The command is held for 30 ms and then released with a 0x00 command, like a button
            // press.
            System.Threading.Thread.Sleep(30);

            dep = new DEPPacket(
                ProfileTypeEnum.ControlUnit,
                0x82,
                new byte[2] { 0x00, 0x64 });
            deviceManager.DEPClient.Write(dep);
        }
        /// <summary>
        /// Metodo per l'invio di un comando DEP all'automazione
        /// </summary>
        /// <param name="cmd">Tipo di comando da inviare</param>
        public void SendManualCommand(ManualCommandsEnum cmd)
        {
            DEPPacket dep = new DEPPacket(
                ProfileTypeEnum.ControlUnit,
                0xC1,
                new byte[2] { (byte)cmd, 0x64 });

            deviceManager.DEPClient.Write(dep);
        }

        /// <summary>
        /// Metodo per l'invio del comando di apertura all'automazione
        /// </summary>
        public void Open()
        {
            this.SendButtonCommand(CommandsEnum.Open);
        }
        /// <summary>
        /// Metodo per l'invio del comando di stop all'automazione
        /// </summary>
        public void Stop()
        {
            this.SendButtonCommand(CommandsEnum.Stop);
        }
        /// <summary>
        /// Metodo per l'invio del comando di chiusura all'automazione
        /// </summary>
        public void Close()
        {
            this.SendButtonCommand(CommandsEnum.Close);
        }
        /// <summary>
        /// Metodo per l'invio del comando di apertura parziale all'automazione
        /// </summary>
        public void OpenPartial()
        {
            this.SendButtonCommand(CommandsEnum.Open_Partial1);
        }

        /// <summary>
        /// Metodo per la lettura dello stato dell'automazione
        /// </summary>
        /// <returns>Restituisce lo stato dell'automazione</returns>
        public ControlUnitStatusEnum Status
        {
            get
            {
                try
                {
                    // Read failures are logged with the bus address and reported as Unknown
                    // instead of throwing.
                    byte[] data = GetProperty(0x01, false);
                    if (data != null)
                        return (ControlUnitStatusEnum)(data[0]);
                    else
                        return ControlUnitStatusEnum.Unknown;
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "Status", String.Format("Errore nel recupero dello stato dell'automazione [{0},{1}]", this.deviceManager.Address.Address.ToString(), this.deviceManager.Address.Endpoint.ToString()), ex);
                    return ControlUnitStatusEnum.Unknown;
                }
            }

        }


        /// <summary>
        /// Metodo per la scrittura  e lettura dello stato di blocco dell'automazione
        /// </summary>
        public bool Locked
        {
            get
            {
                try
                {
                    byte[] data = GetProperty(0x9A, false);
                    if (data != null)
                        return (data[0] != 0x00) ? true : false;
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "Locked", String.Format("Errore nel recupero dello stato blocco automazione [{0},{1}]", this.deviceManager.Address.Address.ToString(), this.deviceManager.Address.Endpoint.ToString()), ex);
                    return false;
                }

            }
            set
            {
                try
                {
                    byte data = (value == true) ? (byte)0x01 : (byte)0x00;
                    SetProperty(0x9A, new byte[] { data });
                }
                catch (Exception ex)
                {
                    // Write errors are logged and swallowed, so the caller cannot tell the lock
                    // was not set.
                    OldLogger.Error(GetType().FullName, "Locked", String.Format("Errore scrittura blocco automazione [{0},{1}]", this.deviceManager.Address.Address.ToString(), this.deviceManager.Address.Endpoint.ToString()), ex);
                }
            }
        }
        /// <summary>
        /// Metodo per la lettura del tipo di automazione
        /// </summary>
        /// <returns>Restituisce il tipo di automazione</returns>
        public ControlUnitTypeEnum Type
        {
            get
            {
                try
                {
                    byte[] data = GetProperty((byte)0x00, false);
                    if (data != null)
                        return (ControlUnitTypeEnum)(data[0]);
                    else
                        return ControlUnitTypeEnum.Unknown;
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "Type", String.Format("Errore nel recupero del tipo dell'automazione [{0},{1}]", this.deviceManager.Address.Address.ToString(), this.deviceManager.Address.Endpoint.ToString()), ex);
                    return ControlUnitTypeEnum.Unknown;
                }
            }
        }

        /// <summary>
        /// Metodo per la lettura dei comandi supportati dall'automazione
        /// </summary>
        /// <returns>Restituisce l'array dei comandi supportati dall'automazione</returns>
        public KeyDescrPair[] GetSupportedCommands()
        {
            DMPMenuFunction function = new DMPMenuFunction();
            function.Profile = ProfileTypeEnum.ControlUnit;
            function.Id = 0x08;
            // The command list comes from the function info held by the device for id 0x08, not
            // from a fixed list.
            DMPFunctionInfo info = base.GetFunctionInfo(function);
            function.Info = info;
            return DMPValuesConvert.GetValues(function);
        }
    }
}
