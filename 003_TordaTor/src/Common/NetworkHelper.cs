/*
 * Checks whether a proxy can reach the registration server over HTTP. It tries an automatic mode,
 * then NTLM, then Basic authentication, and writes the first mode that gets a 200 OK back into the
 * settings it was given. The TCP check is handed to the inherited ExecuteTcpProxySettingsTest,
 * using the server name and port from the JalsaVanServerSettings passed to the constructor.
 */
using System;
using System.Net;
using System.IO;
using Pridero.Common.Net;
using Pridero.Common.Net.Proxy;
using Pridero.Common.Log;

namespace TordaTor.Common
{
    /// <summary>
    /// Helper di rete
    /// </summary>
    public class NetworkHelper : Pridero.Common.Net.NetworkHelper
    {
        private static readonly Logger log = Logger.GetLogger(typeof(ApplicationData));
        /// <summary>
        /// Set once by either constructor. It supplies RegistrationUrl for the HTTP test and
        /// ServerName and ServerPort for the TCP test.
        /// </summary>
        private JalsaVanServerSettings jalsavanSettings;

        /// <summary>
        /// Inizializza un nuovo helper
        /// </summary>
        public NetworkHelper(JalsaVanServerSettings jalsavanSettings)
        {
            this.jalsavanSettings = jalsavanSettings;
        }

        /// <summary>
        /// Passes the proxy settings on to the base class, while the other constructor uses the
        /// base class's parameterless setup.
        /// </summary>
        public NetworkHelper(JalsaVanServerSettings jalsavanSettings, Pridero.Common.Net.Proxy.ProxySettings proxySettings)
            :base(proxySettings)
        {
            this.jalsavanSettings = jalsavanSettings;
        }

        #region Metodi privati di utilità

        /// <summary>
        /// Testa le impostazioni del proxy online
        /// </summary>
        public bool TestHttpProxySettings(ProxySettings testProxy)
        {
            // A proxy that already has an authentication mode is accepted without sending any
            // request. Otherwise testProxy is changed in place: on success it ends with the
            // working mode, and on failure it is reset to None and false is returned. A null
            // testProxy throws at the first check and ends in the outer catch as false.
            try
            {
                //test solo se l'autenticazione non è impostata
                if (testProxy.HttpAuthentication != ProxySettings.ProxyAuthenticationTypeEnum.None)
                    return true;

                // Stays None until an attempt succeeds. Each later block runs only while it is
                // still None, so at most one successful mode is recorded.
                ProxySettings.ProxyAuthenticationTypeEnum selectedAuthType = ProxySettings.ProxyAuthenticationTypeEnum.None;

                //verifica senza autenticazione
                if (selectedAuthType == ProxySettings.ProxyAuthenticationTypeEnum.None)
                {
                    try
                    {
                        // Login stands for automatic credentials, as the inline note says, and it
                        // is tried first.
                        testProxy.HttpAuthentication = ProxySettings.ProxyAuthenticationTypeEnum.Login; //indica automatico
                        // The request goes to the root path of RegistrationUrl over plain HTTP, so
                        // that setting is formatted as a host, with an optional port, rather than
                        // as a full URL.
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}/", jalsavanSettings.RegistrationUrl));
                        SetProxy(request, testProxy);

                        // Any status other than 200 becomes an exception, so it follows the same
                        // path as a network error: it is logged at debug level and counts as a
                        // failed attempt.
                        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                        {
                            if (response.StatusCode != HttpStatusCode.OK)
                            {
                                throw new ApplicationException(String.Format("Richiesta non soddisfatta [StatusCode={0}]", response.StatusCode));
                            }
                        }

                        // Reached only when the request succeeded. It records the mode just tried,
                        // which also makes the later blocks skip.
                        selectedAuthType = testProxy.HttpAuthentication;
                    }
                    catch (Exception err)
                    {
                        log.Debug(err, "TordaTor.Common.NetworkHelper", "TestHttpProxySettings", "Errore nel test proxy senza autenticazione");
                    }
                }

                //verifica con autenticazione NTML
                if (selectedAuthType == ProxySettings.ProxyAuthenticationTypeEnum.None)
                {
                    try
                    {
                        testProxy.HttpAuthentication = ProxySettings.ProxyAuthenticationTypeEnum.Ntlm;
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}/", jalsavanSettings.RegistrationUrl));
                        SetProxy(request, testProxy);

                        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                        {
                            if (response.StatusCode != HttpStatusCode.OK)
                            {
                                throw new ApplicationException(String.Format("Richiesta non soddisfatta [StatusCode={0}]", response.StatusCode));
                            }
                        }

                        selectedAuthType = testProxy.HttpAuthentication;
                    }
                    catch (Exception err)
                    {
                        log.Debug(err, "TordaTor.Common.NetworkHelper", "TestHttpProxySettings", "Errore nel test proxy con autenticazione NTLM");
                    }
                }

                //verifica con autenticazione BASIC
                if (selectedAuthType == ProxySettings.ProxyAuthenticationTypeEnum.None)
                {
                    try
                    {
                        // Last attempt. If it fails too, selectedAuthType is still None.
                        testProxy.HttpAuthentication = ProxySettings.ProxyAuthenticationTypeEnum.Basic;
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format("http://{0}/", jalsavanSettings.RegistrationUrl));
                        SetProxy(request, testProxy);

                        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                        {
                            if (response.StatusCode != HttpStatusCode.OK)
                            {
                                throw new ApplicationException(String.Format("Richiesta non soddisfatta [StatusCode={0}]", response.StatusCode));
                            }
                        }

                        selectedAuthType = testProxy.HttpAuthentication;
                    }
                    catch (Exception err)
                    {
                        log.Debug(err, "TordaTor.Common.NetworkHelper", "TestHttpProxySettings", "Errore nel test proxy con autenticazione BASIC");
                    }
                }

                // Leaves testProxy holding the working mode, or None after three failures, so the
                // caller can keep it as found.
                testProxy.HttpAuthentication = selectedAuthType;

                if (selectedAuthType == ProxySettings .ProxyAuthenticationTypeEnum.None)
                    return false;

                return true;
            }
            catch (Exception err)
            {
                // Only exceptions outside the three attempts reach this point. Failures inside
                // them are logged at debug level and do not stop the next attempt.
                log.Error(err, "TordaTor.Common.NetworkHelper", "TestHttpProxySettings", "Errore nel test delle impostazioni del proxy");
                return false;
            }
        }

        public bool TestTcpProxySettings(ProxySettings testProxy)
        {
            return ExecuteTcpProxySettingsTest(testProxy, jalsavanSettings.ServerName, jalsavanSettings.ServerPort);
        }

        public ProxySettings LoadDefaultProxy()
        {
            return null;
        }

        #endregion
    }
}
