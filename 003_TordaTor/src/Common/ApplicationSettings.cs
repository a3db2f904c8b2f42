/*
 * Holds application-wide settings as public fields, plus a device id and a debug flag, with nested
 * server connection defaults. GetCurrentProfile hands out the first entry of the profiles array.
 */
using System;

namespace TordaTor.Common
{
    public class ApplicationSettings
    {
        #region Fields
        public String ApplicationName;
        public String ApplicationVersion;
        public String CurrentProfile;
        public ApplicationProfile[] Profiles;
        public JalsaVanServerSettings JalsaVanServer;

        private String deviceId;
        public String DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                deviceId = value;
            }
        }

        private Boolean debug = false;
        public Boolean Debug
        {
            get
            {
                return debug;
            }
            set
            {
                debug = value;
            }
        }
        #endregion

        public ApplicationSettings()
        {
        }
        
        #region Public methods

        /// <summary>
        /// Returns Profiles[0] whatever CurrentProfile holds; a null array throws
        /// NullReferenceException and an empty one IndexOutOfRangeException.
        /// </summary>
        public ApplicationProfile GetCurrentProfile()
        {
            return Profiles[0];
        }        
        #endregion
    }

    public class JalsaVanServerSettings
    {
        /// <summary>
        /// Field initializers supply the registration host, server host and port used until a
        /// caller assigns others.
        /// </summary>
        public string RegistrationUrl = "www.service-registration.example";
        public string ServerName = "server.service-portal.example";
        public int ServerPort = 8443;
    }
}
