/*
 * Holds one user's application settings as public fields with default values. Proxy settings and
 * the SMS-log flag are exposed through plain get/set properties over private fields.
 */
using Pridero.Systems.Protocols.DNP;
using Pridero.Common.Net.Proxy;

namespace TordaTor.Common
{
    public class ApplicationProfile
    {
        /// <summary>
        /// XmlSerializer writes Id as an attribute of the profile element instead of as a child
        /// element.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public string Id = null;

        public string Culture = null;
        public string Username = null;
        public string Password = null;
        public string LogType = null;
        public string LastFunction = null;
        public string LastConsolleFile = null;
        public bool AutoLoadConsolleFile = false;

        public byte DNPDeviceAddress = 0;
        public byte DNPDeviceEndPoint = 15;

        public string LogLevel = null;

        public ConnectionsSettings Connectors = null;

        private ProxySettings proxySettings = null;

        /// <summary>
        /// Starts as an empty string rather than null, unlike the other string fields.
        /// </summary>
        public string CurrentInstallationDeviceId = "";
        public int CurrentInstallationId = -1;
        public int DeviceLogQueueSize = 500;
        public int KeepAliveDelay = 15000;

        public int SearchEmptyNodeCount = 3;
        public int SearchRetry = 1;

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until it is assigned.
        /// </summary>
        public OperaNetwork.SearchTypeEnum SearchType;

        public bool ServerRemoteAccessEnabled = false;

        public ProxySettings ProxySettings
        {
            get
            {
                return proxySettings;
            }
            set
            {
                proxySettings = value;
            }
        }

        private bool displaySmsLogEnabled = false;

        public bool DisplaySmsLogEnabled
        {
            get
            {
                return displaySmsLogEnabled;
            }
            set
            {
                displaySmsLogEnabled = value;
            }
        }
    }
}
