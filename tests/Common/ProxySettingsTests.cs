/*
 * Round-trips a fully set ProxySettings through XmlSerializer. A new instance defaults to
 * ProxyType None. The authentication enum is written as its name inside an element, and every
 * property is read back unchanged.
 */
using System.IO;
using System.Xml.Serialization;
using Pridero.Common.Net.Proxy;
using Xunit;

namespace Tests.Common
{
    public class ProxySettingsTests
    {
        [Fact]
        public void SurvivesConfigXml()
        {
            Assert.Equal(ProxySettings.ProxyTypeEnum.None, new ProxySettings().ProxyType);
            ProxySettings proxy = new ProxySettings();
            proxy.ProxyType = ProxySettings.ProxyTypeEnum.Http;
            proxy.Host = "proxy.local";
            proxy.Port = 3128;
            proxy.Username = "user";
            proxy.Password = "pwd";
            proxy.HttpAuthentication = ProxySettings.ProxyAuthenticationTypeEnum.Ntlm;

            XmlSerializer serializer = new XmlSerializer(typeof(ProxySettings));
            StringWriter xml = new StringWriter();
            serializer.Serialize(xml, proxy);
            Assert.Contains("<HttpAuthentication>Ntlm</HttpAuthentication>", xml.ToString());

            ProxySettings read = (ProxySettings)serializer.Deserialize(new StringReader(xml.ToString()));
            Assert.Equal(ProxySettings.ProxyTypeEnum.Http, read.ProxyType);
            // Host and Port are joined so one assertion covers both.
            Assert.Equal("proxy.local:3128", read.Host + ":" + read.Port);
            Assert.Equal("user/pwd", read.Username + "/" + read.Password);
            Assert.Equal(ProxySettings.ProxyAuthenticationTypeEnum.Ntlm, read.HttpAuthentication);
        }
    }
}
