using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Pridero.Common.Log;
using Pridero.Common.Net.Proxy;

namespace Pridero.Common.Net
{
    /// <summary>
    /// Web requests and TCP connections, direct or through an HTTP proxy. The proxy settings are
    /// read at each call, so changes made to them later apply.
    /// </summary>
    public class NetworkHelper : INetworkHelper
    {
        private ProxySettings proxySettings;

        /// <summary>
        /// Without proxy settings: direct connections.
        /// </summary>
        public NetworkHelper()
        {
        }

        public NetworkHelper(ProxySettings proxySettings)
        {
            this.proxySettings = proxySettings;
        }

        public TcpClient CreateTcpClient(string host, int port)
        {
            return Connect(proxySettings, host, port);
        }

        public void MakeWebRequest(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            SetProxy(request, proxySettings);
            request.GetResponse().Close();
        }

        /// <summary>
        /// With an Http proxy the request goes through it, with the credentials its
        /// authentication asks for: Login the user's own (automatic), Ntlm and Basic the user
        /// name and password of the settings. Otherwise the request is left as it is.
        /// </summary>
        protected void SetProxy(HttpWebRequest request, ProxySettings proxy)
        {
            if (proxy == null || proxy.ProxyType != ProxySettings.ProxyTypeEnum.Http)
            {
                return;
            }

            WebProxy webProxy = new WebProxy(proxy.Host, proxy.Port);
            switch (proxy.HttpAuthentication)
            {
                case ProxySettings.ProxyAuthenticationTypeEnum.Login:
                    webProxy.UseDefaultCredentials = true;
                    break;
                case ProxySettings.ProxyAuthenticationTypeEnum.Ntlm:
                    webProxy.Credentials = GetCredentials(webProxy, proxy, "NTLM");
                    break;
                case ProxySettings.ProxyAuthenticationTypeEnum.Basic:
                    webProxy.Credentials = GetCredentials(webProxy, proxy, "Basic");
                    break;
            }
            request.Proxy = webProxy;
        }

        /// <summary>
        /// True when a connection to host:port can be made with these settings.
        /// </summary>
        protected bool ExecuteTcpProxySettingsTest(ProxySettings proxy, string host, int port)
        {
            try
            {
                Connect(proxy, host, port).Close();
                return true;
            }
            catch (Exception ex)
            {
                OldLogger.Debug(GetType().FullName, "ExecuteTcpProxySettingsTest", "Connessione di test non riuscita [" + host + ":" + port + "]", ex);
                return false;
            }
        }

        private static ICredentials GetCredentials(WebProxy webProxy, ProxySettings proxy, string scheme)
        {
            CredentialCache cache = new CredentialCache();
            cache.Add(webProxy.Address, scheme, new NetworkCredential(proxy.Username, proxy.Password));
            return cache;
        }

        /// <summary>
        /// Direct, or through the Http proxy with a CONNECT tunnel to host:port.
        /// </summary>
        private static TcpClient Connect(ProxySettings proxy, string host, int port)
        {
            if (proxy == null || proxy.ProxyType != ProxySettings.ProxyTypeEnum.Http)
            {
                return new TcpClient(host, port);
            }

            TcpClient client = new TcpClient(proxy.Host, proxy.Port);
            try
            {
                StringBuilder request = new StringBuilder();
                request.AppendFormat("CONNECT {0}:{1} HTTP/1.0\r\nHost: {0}:{1}\r\n", host, port);
                if (proxy.HttpAuthentication == ProxySettings.ProxyAuthenticationTypeEnum.Basic)
                {
                    string login = Convert.ToBase64String(Encoding.ASCII.GetBytes(proxy.Username + ":" + proxy.Password));
                    request.Append("Proxy-Authorization: Basic ").Append(login).Append("\r\n");
                }
                request.Append("\r\n");

                NetworkStream stream = client.GetStream();
                byte[] bytes = Encoding.ASCII.GetBytes(request.ToString());
                stream.Write(bytes, 0, bytes.Length);

                // The answer's head is read byte by byte up to the empty line, so that nothing
                // of the tunnelled stream is taken from the caller.
                StringBuilder answer = new StringBuilder();
                while (answer.Length < 4 || answer.ToString(answer.Length - 4, 4) != "\r\n\r\n")
                {
                    int b = stream.ReadByte();
                    if (b < 0)
                    {
                        throw new IOException("Connessione chiusa dal proxy");
                    }
                    answer.Append((char)b);
                }

                string status = answer.ToString().Split('\r')[0];
                string[] fields = status.Split(' ');
                if (fields.Length < 2 || fields[1] != "200")
                {
                    throw new IOException("Connessione rifiutata dal proxy [" + status + "]");
                }
                return client;
            }
            catch
            {
                client.Close();
                throw;
            }
        }
    }
}
