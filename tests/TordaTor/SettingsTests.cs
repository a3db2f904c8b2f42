using System.Windows.Forms;
using Pridero.Common.Utils;
using TordaTor;
using TordaTor.Common;
using Xunit;

namespace Tests.TordaTor
{
    [Collection("ApplicationData")]
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreSavedToConfigXmlAndLoadedBack()
        {
            InstallationsHost.Run(delegate
            {
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    SettingsPanel panel = Open(true);
                    InstallationsHost.Find<ComboBox>(panel, "cmbLanguage").SelectedIndex = 2;
                    InstallationsHost.Find<ComboBox>(panel, "cmbConnectorType").SelectedItem = "TcpIp";
                    InstallationsHost.Find<TextBox>(panel, "txtTcpAddress").Text = "127.0.0.1";
                    // nothing listens there: the new connection fails and is only logged
                    InstallationsHost.Find<TextBox>(panel, "txtTcpPort").Text = "1";
                    InstallationsHost.Find<ComboBox>(panel, "cmbProxyType").SelectedIndex = 1;
                    InstallationsHost.Find<TextBox>(panel, "txtProxyHost").Text = "proxy.local";
                    InstallationsHost.Find<TextBox>(panel, "txtProxyPort").Text = "3128";
                    InstallationsHost.Find<Button>(panel, "btnSave").PerformClick();
                    Assert.Empty(answer.Texts);
                    Assert.True(panel.IsDisposed);
                }

                ApplicationSettingsManager saved = new ApplicationSettingsManager(FileUtils.getFilePath("config.xml"));
                saved.Load();
                ApplicationProfile profile = saved.GetApplicationSettings().GetCurrentProfile();
                Assert.Equal("es", profile.Culture);
                Assert.Equal("TcpIp 127.0.0.1:1", profile.Connectors.Current + " " + profile.Connectors.TcpIp.Address + ":" + profile.Connectors.TcpIp.Port);
                Assert.Equal("proxy.local:3128", profile.ProxySettings.Host + ":" + profile.ProxySettings.Port);
            });
        }

        [Fact]
        public void HttpProxyWithoutHostIsRefused()
        {
            InstallationsHost.Run(delegate
            {
                SettingsPanel panel = Open(true);
                InstallationsHost.Find<ComboBox>(panel, "cmbProxyType").SelectedIndex = 1;
                InstallationsHost.Find<TextBox>(panel, "txtProxyHost").Text = " ";
                InstallationsHost.Find<TextBox>(panel, "txtProxyPort").Text = "8080";
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    InstallationsHost.Find<Button>(panel, "btnSave").PerformClick();
                    Assert.Equal(1, answer.Texts.Count);
                }
                Assert.False(panel.IsDisposed);
                Assert.NotEqual(8080, ApplicationData.GetInstance().Settings.GetCurrentProfile().ProxySettings.Port);
            });
        }

        private static SettingsPanel Open(bool reservedFunctionEnabled)
        {
            SettingsPanel panel = InstallationsHost.Show(new SettingsPanel());
            panel.ReservedFunctionEnabled = reservedFunctionEnabled;
            panel.LoadData();
            return panel;
        }
    }
}
