using System;

namespace Pridero.Systems.Protocols.DNP
{
    /// <summary>
    /// A device on the DNP bus: its address, the identity strings it reports, the profiles it
    /// supports and the access level granted by its passwords.
    /// </summary>
    public class T4Device
    {
        private DNPAddress address;
        private string description;
        private string product;
        private string fwVersion;
        private string hwVersion;
        private uint macAddress;
        private ProfileTypeEnum[] profiles = new ProfileTypeEnum[0];
        /// <summary>
        /// Largest data block sent in one DMP frame by chunked uploads; discovery sets it by
        /// device kind.
        /// </summary>
        private byte inputBufferLenght = 32;
        private MenuModeEnum menuMode = MenuModeEnum.AnonymousMode;
        private LoginModeEnum loginMode = LoginModeEnum.AnonymousMode;
        private string userPassword;
        private string installerPassword;

        public T4Device()
        {
        }

        public DNPAddress Address
        {
            get { return address; }
            set { address = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Product
        {
            get { return product; }
            set { product = value; }
        }

        public string FWVersion
        {
            get { return fwVersion; }
            set { fwVersion = value; }
        }

        public string HWVersion
        {
            get { return hwVersion; }
            set { hwVersion = value; }
        }

        public uint MACAddress
        {
            get { return macAddress; }
            set { macAddress = value; }
        }

        public ProfileTypeEnum[] Profiles
        {
            get { return profiles; }
            set { profiles = value; }
        }

        public byte InputBufferLenght
        {
            get { return inputBufferLenght; }
            set { inputBufferLenght = value; }
        }

        public MenuModeEnum MenuMode
        {
            get { return menuMode; }
            set { menuMode = value; }
        }

        /// <summary>
        /// The level granted by the last CheckLogin; Multiple instead of the installer level when
        /// the device has a user password too (a device with multiple logins).
        /// </summary>
        public LoginModeEnum LoginMode
        {
            get { return loginMode == LoginModeEnum.InstallerMode && !string.IsNullOrEmpty(userPassword) ? LoginModeEnum.Multiple : loginMode; }
        }

        public string UserPassword
        {
            get { return userPassword; }
        }

        public string InstallerPassword
        {
            get { return installerPassword; }
        }

        public bool SupportProfile(ProfileTypeEnum profile)
        {
            return Array.IndexOf(profiles, profile) >= 0;
        }

        /// <summary>
        /// Stores the passwords read from the device; null or empty means none is set.
        /// </summary>
        public void LoadPassword(string userPassword, string installerPassword)
        {
            this.userPassword = userPassword;
            this.installerPassword = installerPassword;
        }

        /// <summary>
        /// Grants the installer level for the installer password, or when the device has no
        /// password at all, and the user level for the user password; any other password grants
        /// nothing and returns false. MenuMode and LoginMode take the level granted.
        /// </summary>
        public bool CheckLogin(string password)
        {
            if ((string.IsNullOrEmpty(userPassword) && string.IsNullOrEmpty(installerPassword)) ||
                (!string.IsNullOrEmpty(installerPassword) && installerPassword == password))
            {
                loginMode = LoginModeEnum.InstallerMode;
            }
            else if (!string.IsNullOrEmpty(userPassword) && userPassword == password)
            {
                loginMode = LoginModeEnum.UserMode;
            }
            else
            {
                loginMode = LoginModeEnum.AnonymousMode;
            }
            menuMode = (MenuModeEnum)loginMode;
            return loginMode != LoginModeEnum.AnonymousMode;
        }
    }
}
