namespace TordaTor.Devices.Firmware
{
    using Pridero.Systems.Protocols.DNP;
    using TordaTor.Properties;

    /// <summary>
    /// Class that represents the model for the panel of 
    /// firmware update
    /// </summary>
    public class DeviceFirmwareModel
    {
        /// <summary>
        /// Result of device has hardened in boot mode
        /// </summary>
        private bool isBootMode = false;

        /// <summary>
        /// Current firmware of device
        /// </summary>
        private string currentFwVersion = null;

        /// <summary>
        /// Current hardware of device
        /// </summary>
        private string currentHwVersion = null;

        /// <summary>
        /// Newer firmware version available to update
        /// </summary>
        private string newerFwVersion = null;

        /// <summary>
        /// Hardware version list that the device support to upgrade
        /// </summary>
        private string[] hardwareSupported = null;

        /// <summary>
        /// DNP address of device to updade firmware
        /// </summary>
        private DNPAddress addressToUpdate = null;

        /// <summary>
        /// Firmware file full path to update convertor
        /// </summary>
        private string firwmareFileFullPath = null;

        /// <summary>
        /// Name of device
        /// </summary>
        private string deviceName = Resources.FIRMWARE_NoData;
        
        /// <summary>
        /// Result of current hardware version is supported for firmware update
        /// </summary>
        private bool isCurrentHwSupported = false;

        /// <summary>
        /// Result to transform IsCurrentHwSupported property to string to set in ComboBox
        /// </summary>
        public string CurrentHwSupported
        {
            get
            {
                // Maps the bool flag to the text shown in the ComboBox; false also covers the
                // state before any check.
                if (isCurrentHwSupported)
                {
                    return Resources.FIRMWARE_HardwareSupported;
                }

                return Resources.FIRMWARE_HardwareNotSupported;
            }
        }

        /// <summary>
        /// Result of current hardware version is supported for firmware update
        /// </summary>
        public bool IsCurrentHwSupported
        {
            get { return isCurrentHwSupported; }
            set { isCurrentHwSupported = value; }
        }

        /// <summary>
        /// Name of device
        /// </summary>
        public string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }

        /// <summary>
        /// Convert DNPAddress object to string
        /// </summary>
        /// <returns>Address and Channel in string format</returns>
        public string ConvertAddressToString()
        {
            // An unset address shows the no-data text instead of throwing.
            if (addressToUpdate == null)
            {
                return Resources.FIRMWARE_NoData;
            }
            
            // Gives address and endpoint joined by " - ", for example 10 and 2 give "10 - 2".
            return addressToUpdate.Address + " - " + addressToUpdate.Endpoint;
        }

        /// <summary>
        /// Firmware file full path to update convertor
        /// </summary>
        public string FirmwareFileFullPath
        {
            get { return firwmareFileFullPath; }
            set { firwmareFileFullPath = value; }
        }

        /// <summary>
        /// DNP address of device to updade firmware
        /// </summary>
        public DNPAddress AddressToUpdate
        {
            get { return addressToUpdate; }
            set { addressToUpdate = value; }
        }

        /// <summary>
        /// Hardware version list that the device support to upgrade
        /// </summary>
        public string[] HardwareSupported
        {
            get { return hardwareSupported; }
            set { hardwareSupported = value; }
        }

        /// <summary>
        /// Newer firmware version available to update
        /// </summary>
        public string NewerFwVersion
        {
            get { return newerFwVersion; }
            set { newerFwVersion = value; }
        }

        /// <summary>
        /// Current hardware of device
        /// </summary>
        public string CurrentHwVersion
        {
            get { return currentHwVersion; }
            set { currentHwVersion = value; }
        }

        /// <summary>
        /// Current firmware of device
        /// </summary>
        public string CurrentFwVersion
        {
            get { return currentFwVersion; }
            set { currentFwVersion = value; }
        }

        /// <summary>
        /// Result of device has hardened in boot mode
        /// </summary>
        public bool IsBootMode
        {
            get { return isBootMode; }
            set { isBootMode = value; }
        }

        /// <summary>
        /// Check a updating firmware compatibility with the current hardware
        /// </summary>
        /// <returns>Result of updating firmware compatibility with the current hardware</returns>
        public bool CeckUpdateCompatibility()
        {
            bool result = false;

            // Throws NullReferenceException if HardwareSupported or CurrentHwVersion is still
            // null; ResetNewerFirmwareInfo sets an empty array first, so call it before checking.
            // An empty list gives false.
            foreach(string hardware in hardwareSupported)
            {
                // Match ignores surrounding spaces and case, so " v2a " equals "V2A". The |= keeps
                // looping after a hit, and any single match is enough.
                result |= currentHwVersion.Trim().Equals(hardware.Trim(), System.StringComparison.InvariantCultureIgnoreCase);
            }

            // The stored flag also drives CurrentHwSupported, so the combo text follows the last
            // check until reset.
            this.isCurrentHwSupported = result;

            return result;
        }

        /// <summary>
        /// Set control properties to reset newer firmware information
        /// </summary>
        public void ResetNewerFirmwareInfo()
        {
            // An empty array rather than null keeps CeckUpdateCompatibility from throwing and
            // makes it return false.
            this.hardwareSupported = new string[0];
            this.isCurrentHwSupported = false;
            // Version and path are set to the no-data text, not null, so a caller testing
            // FirmwareFileFullPath for null sees a non-null value after reset.
            this.newerFwVersion = Resources.FIRMWARE_NoData;
            this.firwmareFileFullPath = Resources.FIRMWARE_NoData;
        }
    }
}
