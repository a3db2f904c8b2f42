namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// A radio receiver (a device with the Radio profile), with its model and the keys that lock
    /// it to a distributor, installer and installation.
    /// </summary>
    public class T4RadioDevice : T4Device
    {
        private RadioTypeEnum radioType = RadioTypeEnum.Unknown;
        private ushort distributorKey;
        private ushort installerKey;
        private ushort installationKey;
        private ushort alteraKey;

        public T4RadioDevice()
        {
        }

        public RadioTypeEnum RadioType
        {
            get { return radioType; }
            set { radioType = value; }
        }

        /// <summary>
        /// True for the OX4 models, the receivers with outputs, timers and motors.
        /// </summary>
        public bool ISOX4OrGreater()
        {
            return radioType == RadioTypeEnum.OX4 || radioType == RadioTypeEnum.OX4T;
        }

        /// <summary>
        /// A receiver is locked once a distributor, installer or installation key differs from
        /// 0x0000, the value a key reset writes.
        /// </summary>
        public bool IsOperaKeysLocked
        {
            get { return distributorKey != 0 || installerKey != 0 || installationKey != 0; }
        }

        public void SetOperaKeys(ushort distributorKey, ushort installerKey, ushort installationKey, ushort alteraKey)
        {
            this.distributorKey = distributorKey;
            this.installerKey = installerKey;
            this.installationKey = installationKey;
            this.alteraKey = alteraKey;
        }
    }
}
