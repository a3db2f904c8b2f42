/*
 * Holds one device's firmware-upgrade state: its name and protocol address, its current hardware
 * and firmware versions, a boot-mode flag, and details of a newer firmware, which are its version,
 * file path and list of supported hardware. CeckUpdateCompatibility compares the current hardware
 * version against that list and stores the answer, which CurrentHwSupported turns into display
 * text. ResetNewerFirmwareInfo puts the newer-firmware details back to placeholders.
 */
using System;
using TordaTor.Properties;

namespace TordaTor.Devices.Display.ModuleFirmware
{
	public class ModuleFirmwareModel
	{
		/// <summary>
		/// Only the device name gets a placeholder here; the version strings, the address and the
		/// hardware list stay null until assigned.
		/// </summary>
		public ModuleFirmwareModel()
		{
			deviceName = Resources.FIRMWARE_NoData;
			isCurrentHwSupported = false;
		}

        /// <summary>
        /// Reads the stored flag, which is set by the setter, by CeckUpdateCompatibility or by the
        /// reset, and is not recomputed here.
        /// </summary>
        public string CurrentHwSupported
        {
            get
            {
                if (isCurrentHwSupported)
                    return Resources.FIRMWARE_HardwareSupported;
                else
                    return Resources.FIRMWARE_HardwareNotSupported; 
            }
        }

		public bool IsCurrentHwSupported
		{
			get { return isCurrentHwSupported; }
			set { isCurrentHwSupported = value; }
		}

	    public string DeviceName
	    {
			get { return deviceName; }
			set { deviceName = value; }
	    }

        /// <summary>
        /// With no address the placeholder text is returned; otherwise address and endpoint are
        /// joined, e.g. 5 and 2 give "5 - 2".
        /// </summary>
        public string ConvertAddressToString()
        {
            string strResult;

			if (addressToUpdate == null)
				strResult = Resources.FIRMWARE_NoData;
            else
                strResult = addressToUpdate.Address +" - "+ addressToUpdate.Endpoint;

            return strResult;
        }

        #region Properies

        public string FirmwareFileFullPath
        {
            get { return firwmareFileFullPath; }
            set { firwmareFileFullPath = value; }
        }

        public Pridero.Systems.Protocols.DNP.DNPAddress AddressToUpdate
        {
            get { return addressToUpdate; }
            set { addressToUpdate = value;}
        }

        public string[] HardwareSupported
        {
            get{return hardwareSupported;}
            set { hardwareSupported = value; }
        }

        public string NewerFwVersion
        {
            get { return newerFwVersion; }
            set { newerFwVersion = value; }
        }

        public string CurrentHwVersion
        {
            get { return currentHwVersion; }
            set { currentHwVersion = value; }
        }

        public string CurrentFwVersion
        {
            get { return currentFwVersion; }
            set { currentFwVersion = value; }
        }

        public bool IsBootMode
        {
            get { return isBootMode;}
            set { isBootMode = value;}
        }

        #endregion

        /// <summary>
        /// Needs hardwareSupported and currentHwVersion set to non-null values, since both are
        /// trimmed and iterated without checks. Matching ignores case and surrounding spaces, e.g.
        /// " hw2 " matches "HW2". An empty list gives false.
        /// </summary>
        public bool CeckUpdateCompatibility()
        {
            bool isSupported = false;

            foreach ( string hwSupported in hardwareSupported)
            {
                isSupported = isSupported || currentHwVersion.Trim().Equals(hwSupported.Trim(), StringComparison.InvariantCultureIgnoreCase);
            }

            isCurrentHwSupported = isSupported;
            return isSupported;
        }

        public void ResetNewerFirmwareInfo()
        {
            // An empty array rather than null lets a later compatibility check run and return
            // false.
            hardwareSupported = new string[0];
            isCurrentHwSupported = false;
            newerFwVersion = Resources.FIRMWARE_NoData;
            firwmareFileFullPath = Resources.FIRMWARE_NoData; 
        }

        #region Private Members

        private bool isBootMode;
        private string currentFwVersion;
        private string currentHwVersion;
        private string newerFwVersion;
        private string[] hardwareSupported;
        private string firwmareFileFullPath;
        private Pridero.Systems.Protocols.DNP.DNPAddress addressToUpdate;
	    private string deviceName;
	    private bool isCurrentHwSupported;

		#endregion
	}
}
