/*
 * Holds one profile's proxy choice as plain public read-write properties, with no checks on their
 * values. NetworkHelper reads them at each call. The defaults (ProxyType None, Port 0, null
 * strings, authentication None) mean a direct connection.
 */
namespace Pridero.Common.Net.Proxy
{
    /// <summary>
    /// Proxy of the profile, stored in config.xml by XmlSerializer. A new object means no proxy.
    /// </summary>
    public class ProxySettings
    {
        public enum ProxyTypeEnum
        {
            /// <summary>
            /// None is the default of a new object. It makes NetworkHelper connect directly and
            /// leave web requests as they are.
            /// </summary>
            None,
            /// <summary>
            /// Http sends TCP connections through a CONNECT tunnel to Host:Port and web requests
            /// through a WebProxy.
            /// </summary>
            Http
        }

        /// <summary>
        /// Login is the automatic mode (the user's own credentials); Ntlm and Basic send
        /// Username and Password.
        /// </summary>
        public enum ProxyAuthenticationTypeEnum
        {
            /// <summary>
            /// With Http, None sets no credentials and sends no Proxy-Authorization header.
            /// </summary>
            None,
            Login,
            /// <summary>
            /// Ntlm credentials reach only web requests. The CONNECT tunnel sends no header for
            /// them.
            /// </summary>
            Ntlm,
            /// <summary>
            /// Basic is the only mode that also authenticates the CONNECT tunnel, by sending
            /// Username:Password in base64.
            /// </summary>
            Basic
        }

        private ProxyTypeEnum proxyType;
        private string host;
        /// <summary>
        /// Port is not range-checked; 0 or an out-of-range value is passed to the connection as it
        /// is.
        /// </summary>
        private int port;
        private string username;
        private string password;
        private ProxyAuthenticationTypeEnum httpAuthentication;

        public ProxyTypeEnum ProxyType
        {
            get
            {
                return proxyType;
            }
            set
            {
                proxyType = value;
            }
        }

        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }

        public int Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        /// <summary>
        /// Username and Password are read only for Ntlm and Basic; None and Login ignore them.
        /// </summary>
        public string Username
        {
            get
            {
                return username;
            }
            set
            {
                username = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public ProxyAuthenticationTypeEnum HttpAuthentication
        {
            get
            {
                return httpAuthentication;
            }
            set
            {
                httpAuthentication = value;
            }
        }
    }
}
