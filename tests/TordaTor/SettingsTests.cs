/*
 * Drives the settings panel and the main window's language choice on the InstallationsHost
 * message-loop thread. It checks that saved settings reach config.xml, that an HTTP proxy with a
 * blank host is refused, that the proxy test goes through a local fake proxy to the registration
 * site, and that a language change translates the main menu. Open shows a new SettingsPanel in its
 * own form, sets ReservedFunctionEnabled and then calls LoadData. ChooseLanguage instead opens the
 * panel through MainController, inside MainForm. The language test restores the original culture
 * afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Pridero.Common.Utils;
using Pridero.Windows.Controls;
using TordaTor;
using TordaTor.Common;
using Tests.Windows;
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
                    // Language index 2 is expected to be saved as the culture "es", as checked
                    // against the file below.
                    UI.Find<ComboBox>(panel, "cmbLanguage").SelectedIndex = 2;
                    UI.Find<ComboBox>(panel, "cmbConnectorType").SelectedItem = "TcpIp";
                    UI.Find<TextBox>(panel, "txtTcpAddress").Text = "127.0.0.1";
                    // nothing listens there: the new connection fails and is only logged
                    UI.Find<TextBox>(panel, "txtTcpPort").Text = "1";
                    UI.Find<ComboBox>(panel, "cmbProxyType").SelectedIndex = 1;
                    UI.Find<TextBox>(panel, "txtProxyHost").Text = "proxy.local";
                    UI.Find<TextBox>(panel, "txtProxyPort").Text = "3128";
                    // A valid save closes the panel, so it must be disposed and no message box may
                    // have appeared.
                    UI.Find<Button>(panel, "btnSave").PerformClick();
                    Assert.Empty(answer.Texts);
                    Assert.True(panel.IsDisposed);
                }

                // A separate manager loads config.xml, so the assertions read what was written to
                // the file, not the settings held in memory.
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
                UI.Find<ComboBox>(panel, "cmbProxyType").SelectedIndex = 1;
                // A host of only a space counts as missing: exactly one message, the panel stays
                // open, and port 8080 does not reach the current profile.
                UI.Find<TextBox>(panel, "txtProxyHost").Text = " ";
                UI.Find<TextBox>(panel, "txtProxyPort").Text = "8080";
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    UI.Find<Button>(panel, "btnSave").PerformClick();
                    Assert.Equal(1, answer.Texts.Count);
                }
                Assert.False(panel.IsDisposed);
                Assert.NotEqual(8080, ApplicationData.GetInstance().Settings.GetCurrentProfile().ProxySettings.Port);
            });
        }

        [Fact]
        public void ProxyTestGoesThroughTheProxyToTheRegistrationSite()
        {
            InstallationsHost.Run(delegate
            {
                // a proxy that answers every request, tunnels included, with 200 OK
                TcpListener proxy = new TcpListener(IPAddress.Loopback, 0);
                // Port 0 lets the system pick a free loopback port, read back below for the proxy
                // port box.
                proxy.Start();
                List<string> requests = new List<string>();
                new Thread(delegate()
                {
                    try
                    {
                        while (true)
                        {
                            using (TcpClient client = proxy.AcceptTcpClient())
                            {
                                StreamReader reader = new StreamReader(client.GetStream());
                                // Only the request line of each connection is kept. The lock
                                // guards the list, which this thread fills while the UI thread
                                // reads it after the test.
                                lock (requests) requests.Add(reader.ReadLine());
                                // The header lines are skipped up to the blank line that ends
                                // them, and then a fixed 200 answer with a two-byte body is
                                // written.
                                while (reader.ReadLine() != "") { }
                                byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\n\r\nok");
                                client.GetStream().Write(ok, 0, ok.Length);
                            }
                        }
                    }
                    catch (SocketException) { }
                }) { IsBackground = true }.Start();

                SettingsPanel panel = Open(true);
                UI.Find<ComboBox>(panel, "cmbProxyType").SelectedIndex = 1;
                UI.Find<TextBox>(panel, "txtProxyHost").Text = "127.0.0.1";
                UI.Find<TextBox>(panel, "txtProxyPort").Text = ((IPEndPoint)proxy.LocalEndpoint).Port.ToString();
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    // each test lets its connection go: more tests than the two connections a host gets all pass
                    for (int i = 0; i < 3; i++)
                        UI.Find<Button>(panel, "btnProxyTest").PerformClick();
                    // With the listener stopped, the fourth test cannot connect and must report
                    // PROXY_test_ko after three PROXY_test_ok.
                    proxy.Stop();
                    UI.Find<Button>(panel, "btnProxyTest").PerformClick();
                    string ok = DeviceScreens.Text("PROXY_test_ok");
                    Assert.Equal(new string[] { ok, ok, ok, DeviceScreens.Text("PROXY_test_ko") }, answer.Texts.ToArray());
                }
                // Through an HTTP proxy the request line carries the absolute URL, here the
                // registration address followed by a root path.
                string registration = "GET http://" + ApplicationData.GetInstance().Settings.JalsaVanServer.RegistrationUrl + "/ HTTP/1.1";
                Assert.Contains(registration, requests);
            });
        }

        [Fact]
        public void ItalianChosenInTheSettingsTranslatesTheMainMenuAndEnglishBringsItBack()
        {
            InstallationsHost.Run(delegate
            {
                ApplicationData app = InstallationsHost.Connect();
                ApplicationProfile profile = app.Settings.GetCurrentProfile();
                string culture = profile.Culture;
                MainForm form = app.MainController.MainForm;
                // The main form is shown if it is not yet visible, since ChooseLanguage looks up
                // the settings panel and the menu inside it.
                if (!form.Visible)
                    form.Show();
                try
                {
                    // Index 1 gives the Italian text and index 0 the English one.
                    Assert.Equal("Dispositivi", ChooseLanguage(form, 1));
                    Assert.Equal("Devices", ChooseLanguage(form, 0));
                }
                finally
                {
                    // The original culture is put back and applied again, so the menu texts return
                    // to it for later tests.
                    profile.Culture = culture;
                    app.InitCultureSettings();
                }
            });
        }

        /// <summary>
        /// Saves this language on the settings screen of the main window; returns the text of the
        /// devices entry of the main menu shown again.
        /// </summary>
        private static string ChooseLanguage(MainForm form, int language)
        {
            using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
            {
                // The settings are shown inside the main form, so the panel is found there by name
                // rather than created here.
                ApplicationData.GetInstance().MainController.ShowSettings(true);
                SettingsPanel panel = UI.Find<SettingsPanel>(form, "SettingsPanel");
                UI.Find<ComboBox>(panel, "cmbLanguage").SelectedIndex = language;
                UI.Find<Button>(panel, "btnSave").PerformClick();
                Assert.Empty(answer.Texts);
            }
            // The menu is read after the save, so the returned description reflects the culture
            // just applied.
            PrideroMenuBaseControl menu = UI.Find<PrideroMenuBaseControl>(form, "btnFunctions");
            return menu.Root.FindSubItem("devices").Description;
        }

        private static SettingsPanel Open(bool reservedFunctionEnabled)
        {
            SettingsPanel panel = InstallationsHost.Show(new SettingsPanel());
            // Set before LoadData, which fills the panel's controls.
            panel.ReservedFunctionEnabled = reservedFunctionEnabled;
            panel.LoadData();
            return panel;
        }
    }
}
