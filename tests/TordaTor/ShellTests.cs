/*
 * Drives the program's shell end to end against the installation that InstallationsHost provides.
 * Each test runs its body inside InstallationsHost.Run and connects with
 * InstallationsHost.Connect. It then either changes the current profile's connector settings and
 * calls InitDeviceManager, or shows panels and clicks their controls through the UI helpers.
 * Message boxes are answered by a MessageAnswer scope, whose collected Texts tell which errors
 * came up. Settings changed on the shared profile are put back in finally blocks, because xUnit
 * runs the tests of the ApplicationData collection one after another on the same ApplicationData
 * instance.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Pridero.Common.Log;
using Pridero.Common.Net.Proxy;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Controls;
using Tests.Windows;
using TordaTor;
using TordaTor.Common;
using TordaTor.Devices;
using TordaTor.Devices.Functions;
using TordaTor.RemoteAccess;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The program's shell: start and exit, the bus connectors, the devices list, remote access,
    /// the about box, the on-screen keyboard and the messages.
    /// </summary>
    [Collection("ApplicationData")]
    public class ShellTests
    {
        [Fact]
        public void ProgramStartsWithNewSettingsAgainstTheStandInAndExits()
        {
            // The port is read inside Run, where the host's connected profile is reachable; the
            // separate process started below connects to that same port.
            int port = 0;
            InstallationsHost.Run(delegate { port = InstallationsHost.Connect().Settings.GetCurrentProfile().Connectors.TcpIp.Port; });
            // A fresh folder named with a GUID on every run, so no run ever reuses another run's
            // config.xml or database copy.
            string folder = Path.Combine(Path.GetTempPath(), "tordator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Data"));
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                // Only the assemblies and the executable are copied; the process is started in
                // this folder and finds them there.
                if (file.EndsWith(".dll") || file.EndsWith("TordaTor.exe"))
                    File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            // The database goes under Data/ of the new folder, the same relative path it has under
            // the test's base directory.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data/data_new.mdb"), Path.Combine(folder, "Data/data_new.mdb"));

            // a missing config.xml is written with the defaults
            ApplicationSettingsManager settings = new ApplicationSettingsManager(Path.Combine(folder, "config.xml"));
            settings.Load();
            Assert.True(File.Exists(Path.Combine(folder, "config.xml")));
            ApplicationProfile profile = settings.GetApplicationSettings().GetCurrentProfile();
            // The defaults select the Bluetooth connector in Direct mode; joining Current and Mode
            // with a space checks both in one assertion.
            Assert.Equal("Bluetooth Direct", profile.Connectors.Current + " " + profile.Connectors.Bluetooth.Mode);
            // The program is pointed at the host's TCP port on loopback with no proxy, and its
            // debug log goes to the console so the redirected output can be searched below.
            profile.Connectors.Current = ConnectionsSettings.TCPIP;
            profile.Connectors.TcpIp.Address = "127.0.0.1";
            profile.Connectors.TcpIp.Port = port;
            profile.ProxySettings.ProxyType = ProxySettings.ProxyTypeEnum.None;
            profile.LogType = "console";
            profile.LogLevel = "debug";
            // the main menu reopens the last function: here the exit
            profile.LastFunction = "exit";
            profile.AutoLoadConsolleFile = true;
            // Saved before the process starts, so the program's run sees these values in
            // config.xml.
            settings.Save();

            // the README's start: mono TordaTor.exe in the program's folder
            ProcessStartInfo start = new ProcessStartInfo("mono", "TordaTor.exe");
            start.WorkingDirectory = folder;
            // Standard output can only be redirected when UseShellExecute is false.
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            try
            {
                using (Process program = Process.Start(start))
                {
                    // The output is read asynchronously before waiting, so the child never blocks
                    // on a full pipe while WaitForExit is still waiting.
                    System.Threading.Tasks.Task<string> output = program.StandardOutput.ReadToEndAsync();
                    // Waits at most 60000 ms; on time-out the process is killed so it cannot
                    // outlive the test, and the next assertion fails.
                    bool exited = program.WaitForExit(60000);
                    if (!exited)
                        program.Kill();
                    Assert.True(exited);
                    Assert.Equal(0, program.ExitCode);
                    // These two log lines show that the TCP connector was created and that the
                    // Bluetooth manager was disposed on the way out.
                    Assert.Contains("GetTcpIpConnector - Connessione TCP creata correttamente", output.Result);
                    Assert.Contains("CloseBTManager - Dispose completato", output.Result);
                }
            }
            finally
            {
                // Deletes the folder and everything copied into it, also when an assertion failed;
                // the using block has already disposed the Process by then.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EachConnectorTypeTakesItsOwnTransport()
        {
            InstallationsHost.Run(delegate
            {
                ApplicationData app = InstallationsHost.Connect();
                Assert.True(app.IsConnected);
                ConnectionsSettings connectors = app.Settings.GetCurrentProfile().Connectors;
                // The three original values are kept so that the finally block can restore them
                // for the later tests that share this profile.
                string serialPort = connectors.Serial.Port, inPort = connectors.Bluetooth.InPort, mode = connectors.Bluetooth.Mode;
                try
                {
                    // no serial port here: both serial paths end where the port is opened
                    connectors.Serial.Port = "/dev/ttyS-none";
                    connectors.Bluetooth.InPort = "/dev/rfcomm-none";
                    // Log captures what both connection attempts write at warning level, and each
                    // InitDeviceManager must leave the application disconnected.
                    string log = Log(delegate
                    {
                        connectors.Current = ConnectionsSettings.SERIAL;
                        app.InitDeviceManager();
                        Assert.False(app.IsConnected);
                        connectors.Current = ConnectionsSettings.BLUETOOTH;
                        connectors.Bluetooth.Mode = "Serial";
                        app.InitDeviceManager();
                        Assert.False(app.IsConnected);
                    });
                    // The three method names show that the serial connector and the Bluetooth
                    // Serial mode each reached their own transport's Open before failing.
                    Assert.Contains("SerialPortWrapper.Open", log);
                    Assert.Contains("RS232ConnectorManager.Open", log);
                    Assert.Contains("BluetoothConnectorManager.Open", log);

                    // Direct mode: the Bluetooth library refuses its licence
                    connectors.Bluetooth.Mode = "Direct";
                    // MessageAnswer answers OK and records every message text; exactly one
                    // message, the Bluetooth-not-found text, must appear.
                    using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                    {
                        app.InitDeviceManager();
                        Assert.Equal(new string[] { DeviceScreens.Text("ERROR_bt_not_found") }, answer.Texts.ToArray());
                    }
                    Assert.False(app.IsConnected);
                }
                finally
                {
                    connectors.Serial.Port = serialPort;
                    connectors.Bluetooth.InPort = inPort;
                    connectors.Bluetooth.Mode = mode;
                }
            });
        }

        [Fact]
        public void UnknownConnectorTypeLeavesTheBusClosed()
        {
            InstallationsHost.Run(delegate
            {
                ApplicationData app = InstallationsHost.Connect();
                app.Settings.GetCurrentProfile().Connectors.Current = ConnectionsSettings.USB;
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    // An unhandled connector type only logs a warning: no message box is shown,
                    // and the device manager stays null.
                    Assert.Contains("Connector not defined", Log(app.InitDeviceManager));
                    Assert.Empty(answer.Texts);
                }
                Assert.False(app.IsConnected);
                Assert.Null(app.DeviceManager);
            });
        }

        [Fact]
        public void BusErrorAsksToReconnectAndOkRestoresTheLink()
        {
            InstallationsHost.Run(delegate
            {
                ApplicationData app = InstallationsHost.Connect();
                ShowMainForm();
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    // the link drops under the bus thread
                    app.DeviceManager.BusConnector.Close();
                    // The message comes up from another thread, so the test polls until
                    // MessageAnswer has recorded it; answering OK is what triggers the
                    // reconnection checked below.
                    DeviceScreens.WaitFor(delegate { return answer.Texts.Count > 0; });
                    Assert.Equal(DeviceScreens.Text("ERROR_bus_problem"), answer.Texts[0]);
                }
                Assert.True(app.IsConnected);
                // After the reconnection the bus again answers the search with all three devices.
                Assert.Equal(3, app.StandardDeviceProxy.FindDevice(500).Length);
            });
        }

        [Fact]
        public void DevicesListScansTheBusFiltersAndGoesHome()
        {
            ShortWaits(0, delegate
            {
                // the node search; its complete search asks all 64 nodes
                ApplicationProfile profile = ApplicationData.GetInstance().Settings.GetCurrentProfile();
                profile.SearchType = OperaNetwork.SearchTypeEnum.NodeBroadcast;
                try
                {
                    // Waits until the node search has listed three devices.
                    DevicesListPanel panel = ShowDevicesList(3);
                    PrideroButtonMenuControl2 list = UI.Find<PrideroButtonMenuControl2>(panel, "bmDevicesList");

                    // The control-unit filter keeps only 1_1. The node filter starts at node 1,
                    // keeping 1_1 and 1_2, and btnNodeRight moves it to node 2, keeping 2_1 and
                    // updating the label.
                    Filter(panel, "deviceFilterCu");
                    Assert.Equal(new string[] { "1_1" }, Ids(list));
                    Filter(panel, "deviceFilterNode");
                    Assert.Equal(new string[] { "1_1", "1_2" }, Ids(list));
                    UI.Click(UI.Find<Control>(panel, "btnNodeRight"));
                    Assert.Equal(new string[] { "2_1" }, Ids(list));
                    Assert.Equal(DeviceScreens.Text("nodo") + " 2", panel.lblFilterMode.Text);
                    Filter(panel, "deviceFilterAll");
                    Assert.Equal(3, list.Root.Items.Length);

                    // Emptying the list first means the wait below can only succeed once the
                    // complete search has filled it again.
                    list.Root = new PrideroMenuItem();
                    Filter(panel, "deviceCompleteSearch");
                    DeviceScreens.WaitFor(delegate { return list.Root.Items.Length == 3; });

                    // Home disposes the panel and puts the main menu back on the main form.
                    UI.Click(UI.Find<Control>(panel, "btnHome"));
                    Assert.True(panel.IsDisposed);
                    Assert.NotEmpty(ApplicationData.GetInstance().MainController.MainForm.Controls.Find("MainMenuPanel", false));
                }
                finally
                {
                    // The profile's search type is set back to FullBroadcast even when an
                    // assertion failed.
                    profile.SearchType = OperaNetwork.SearchTypeEnum.FullBroadcast;
                }
            });
        }

        [Fact]
        public void BootModeSearchFindsTheDeviceInItsBootLoader()
        {
            // a stand-in of its own: its radio restarts into the boot loader and stays there
            ShortWaits(InstallationsHost.StartStandIn(), delegate
            {
                ApplicationData app = ApplicationData.GetInstance();
                T4Device radio = new T4Device();
                radio.Address = new DNPAddress(1, 2);
                app.DeviceManager.DMPClient.Open(radio);
                new StandardProfileProxy(app.DeviceManager).BootDevice();

                // Only two devices are listed by the normal search, since the third stays in its
                // boot loader.
                DevicesListPanel panel = ShowDevicesList(2);
                PrideroButtonMenuControl2 list = UI.Find<PrideroButtonMenuControl2>(panel, "bmDevicesList");
                Filter(panel, "deviceFilterBoot");
                DeviceScreens.WaitFor(delegate { return list.Root.Items.Length == 1; });
                // A boot-loader entry carries no device object in Tag, only a description that
                // names its hardware.
                Assert.Null(list.Root.Items[0].Tag);
                Assert.Contains("RX-HW1", list.Root.Items[0].Description);

                // the control-unit filter leaves the boot item out, with no error message
                Filter(panel, "deviceFilterCu");
                Assert.Empty(list.Root.Items);
            });
        }

        [Fact]
        public void RemoteAccessThroughTheGatewayAndTheServerThenDisconnect()
        {
            InstallationsHost.Run(delegate
            {
                ApplicationData app = InstallationsHost.Connect();
                RemoteAccessPanel panel = ShowRemoteAccess(app);
                try
                {
                    // These are credentials the host's gateway accepts;
                    // WrongGatewayAccountIsRefused changes only the user name and is refused.
                    Type(panel, "usernameTxt", "service");
                    Type(panel, "passwordTxt", "service");
                    Type(panel, "telephoneTxt", "5550100");
                    using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                    {
                        // No message box means the gateway login succeeded; the current connector
                        // then switches to the gateway type, and the devices answer over it.
                        UI.Click(UI.Find<Control>(panel, "serviceConnectBtn"));
                        Assert.Empty(answer.Texts);
                    }
                    Assert.True(app.IsRemoteConnection && app.IsConnected);
                    Assert.Equal(ConnectionsSettings.JALSAVAN, app.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().ConnectorType);
                    Assert.Equal(3, app.StandardDeviceProxy.FindDevice(500).Length);

                    // Disconnect closes both the remote link and the bus, and disables its own
                    // button until the next connection.
                    UI.Click(UI.Find<Control>(panel, "disconnectBtn"));
                    Assert.False(app.IsRemoteConnection || app.IsConnected);
                    Assert.False(UI.Find<Control>(panel, "disconnectBtn").Enabled);

                    // the remote server: the stand-in's address and port
                    UI.Click(UI.Find<Control>(panel, "serverConnectBtn"));
                    Assert.True(app.IsRemoteConnection && app.IsConnected);
                    Assert.Equal(ConnectionsSettings.TCPIP, app.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().ConnectorType);
                    UI.Click(UI.Find<Control>(panel, "disconnectBtn"));
                    Assert.False(app.IsRemoteConnection);
                }
                finally
                {
                    // Called in finally, so a failed assertion cannot leave the remote link open
                    // for the next test.
                    app.CloseRemoteConnection();
                }
            });
        }

        [Fact]
        public void WrongGatewayAccountIsRefused()
        {
            InstallationsHost.Run(delegate
            {
                ApplicationData app = InstallationsHost.Connect();
                RemoteAccessPanel panel = ShowRemoteAccess(app);
                Type(panel, "usernameTxt", "intruder");
                Type(panel, "passwordTxt", "service");
                Type(panel, "telephoneTxt", "5550100");
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    UI.Click(UI.Find<Control>(panel, "serviceConnectBtn"));
                    Assert.Equal(new string[] { DeviceScreens.Text("ERROR_remoteconnection") }, answer.Texts.ToArray());
                }
                Assert.False(app.IsRemoteConnection || app.IsConnected);
                // After the refusal the panel is usable again, with the connect button enabled.
                Assert.True(UI.Find<Control>(panel, "serviceConnectBtn").Enabled);

                // a gateway that answers ERR ends the wait by itself, with the same message
                TcpListener gateway = new TcpListener(IPAddress.Loopback, 0);
                gateway.Start();
                gateway.BeginAcceptTcpClient(delegate(IAsyncResult accepted)
                {
                    using (TcpClient client = gateway.EndAcceptTcpClient(accepted))
                    {
                        // Reads the request, up to 64 bytes, before writing the first three bytes
                        // of RESULT_ERROR and closing the client.
                        client.GetStream().Read(new byte[64], 0, 64);
                        client.GetStream().Write(Encoding.ASCII.GetBytes(OperaGatewayTcpIpConnection.RESULT_ERROR), 0, 3);
                    }
                }, null);
                app.Settings.JalsaVanServer.ServerPort = ((IPEndPoint)gateway.LocalEndpoint).Port;
                // a wait still open after 20 s is ended, and the test fails: a quit message (0x12) is
                // posted through Mono's WinForms, as a form closed from another thread leaves its
                // dialog waiting for ever
                bool stuck = false;
                // This is a System.Windows.Forms timer, so its Tick runs on the UI thread while
                // the modal wait pumps messages there.
                Timer limit = new Timer();
                limit.Interval = 20000;
                limit.Tick += delegate
                {
                    limit.Dispose();
                    stuck = true;
                    // XplatUI.PostMessage is internal to Mono's WinForms and is reached by
                    // reflection; the message argument is built with Enum.ToObject from that
                    // parameter's own enum type.
                    MethodInfo post = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic);
                    post.Invoke(null, new object[] { panel.Handle, Enum.ToObject(post.GetParameters()[1].ParameterType, 0x12), IntPtr.Zero, IntPtr.Zero });
                };
                limit.Start();
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    UI.Click(UI.Find<Control>(panel, "serviceConnectBtn"));
                    // Disposed as soon as the click returns, so a late tick cannot set stuck.
                    limit.Dispose();
                    Assert.False(stuck);
                    Assert.Equal(new string[] { DeviceScreens.Text("ERROR_remoteconnection") }, answer.Texts.ToArray());
                }
                // Stops the listener so its port is released when the test ends.
                gateway.Stop();
            });
        }

        [Fact]
        public void AboutBoxKeyboardAndMessages()
        {
            InstallationsHost.Run(delegate
            {
                InstallationsHost.Connect();
                MainForm form = ShowMainForm();
                MainController main = ApplicationData.GetInstance().MainController;

                // a click on the menu background opens the about box
                string version = null;
                // UI.Later queues this check to run once the click has opened the modal about box.
                // OpenForms is copied first because clicking OK closes a form and changes the
                // collection.
                UI.Later(delegate
                {
                    Form[] forms = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                    foreach (Form open in forms)
                    {
                        if (open is AboutForm)
                        {
                            version = UI.Find<Label>(open, "lblVersion").Text;
                            UI.Click(UI.Find<Control>(open, "btnOk"));
                        }
                    }
                });
                Control menuPanel = form.Controls.Find("MainMenuPanel", false)[0];
                UI.Click(UI.Find<Control>(menuPanel, "MainPanel"));
                // version stays null when no about box was found, which makes StartsWith fail.
                Assert.StartsWith("TordaTor v. ", version);

                // a function's text field on a screen of the main window opens the on-screen keyboard,
                // which lies over the screen without hiding the field, and types into it
                DMPMenuFunction function = new DMPMenuFunction();
                function.Info = new DMPFunctionInfo(new byte[] { 16, 0, 7, 1 });
                // The factory builds value controls from the function's info; the first one holds
                // the txtValue field typed into below.
                ValueControl editor = ValueControlsFactory.GetValueControls(null, function)[0];
                BasePanel screen = new BasePanel();
                screen.MainPanel.Controls.Add(editor);
                main.PushPanel(form, screen);
                editor.Value = new byte[16];
                TextBox field = UI.Find<TextBox>(editor, "txtValue");
                // The screen's size is kept to check that showing the keyboard does not resize the
                // screen.
                System.Drawing.Size size = screen.Size;
                form.Activate();
                field.Focus();
                Assert.True(form.InputKeyboard.Visible);
                // Both rectangles are compared in the form's client coordinates: the field's
                // rectangle is mapped to the screen and back through the form.
                Assert.False(form.RectangleToClient(field.RectangleToScreen(field.ClientRectangle)).IntersectsWith(form.InputKeyboard.Bounds));
                Assert.Equal(size, screen.Size);
                UI.Click(UI.Find<PrideroButton>(form.InputKeyboard, "o"));
                UI.Click(UI.Find<PrideroButton>(form.InputKeyboard, "k"));
                // Hide closes the keyboard; the two key presses have already reached the focused
                // field as "ok".
                UI.Click(UI.Find<PrideroButton>(form.InputKeyboard, "Hide"));
                Assert.Equal("ok", field.Text);
                Assert.False(form.InputKeyboard.Visible);

                // a message answers with the button chosen, and is marked open meanwhile
                bool visible = false;
                using (MessageAnswer answer = new MessageAnswer(DialogResult.Cancel))
                {
                    // MessageVisible is sampled by UI.Later from inside the modal wait, and must
                    // be false again once ShowMessage has returned.
                    UI.Later(delegate { visible = main.MessageVisible; });
                    // MessageAnswer answers Cancel, so ShowMessage must return exactly that
                    // button.
                    Assert.Equal(DialogResult.Cancel, main.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Question, MessageBoxButtons.OKCancel, "continue?"));
                    Assert.Equal(new string[] { "continue?" }, answer.Texts.ToArray());
                }
                Assert.True(visible);
                Assert.False(main.MessageVisible);
            });
        }

        /// <summary>
        /// The main window, shown once: its Load connects and shows the main menu.
        /// </summary>
        private static MainForm ShowMainForm()
        {
            // Shown only when hidden; ShowMain then brings the main menu back either way.
            MainForm form = ApplicationData.GetInstance().MainController.MainForm;
            if (!form.Visible)
                form.Show();
            ApplicationData.GetInstance().MainController.ShowMain();
            return form;
        }

        /// <summary>
        /// Runs the body connected (to the stand-in at this port, 0 for the shared one) with short
        /// bus waits, where no message may come up; then connects back as the other tests expect.
        /// </summary>
        private static void ShortWaits(int port, Action body)
        {
            InstallationsHost.Run(delegate
            {
                TCPIPConnectorSettings tcpIp = ApplicationData.GetInstance().Settings.GetCurrentProfile().Connectors.TcpIp;
                int timeout = tcpIp.DMPTimeout, delay = tcpIp.FindDeviceDelay;
                // A 200 DMPTimeout and no FindDeviceDelay keep each bus wait short; the saved
                // values are put back in finally.
                tcpIp.DMPTimeout = 200;
                tcpIp.FindDeviceDelay = 0;
                try
                {
                    using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                    {
                        if (port == 0)
                            InstallationsHost.Connect();
                        else
                            InstallationsHost.Connect(port);
                        body();
                        // Any message box during the body fails the test here.
                        Assert.Empty(answer.Texts);
                    }
                }
                finally
                {
                    tcpIp.DMPTimeout = timeout;
                    tcpIp.FindDeviceDelay = delay;
                    // Reconnects to the shared host port, also after a failure, so the next test
                    // starts from the usual connection.
                    InstallationsHost.Connect();
                }
            });
        }

        /// <summary>
        /// The devices list from the main menu, once its search has found this many devices.
        /// </summary>
        private static DevicesListPanel ShowDevicesList(int devices)
        {
            MainForm form = ShowMainForm();
            ClickMenu(form, "devices");
            DevicesListPanel panel = UI.Find<DevicesListPanel>(form, "DevicesListPanel");
            PrideroButtonMenuControl2 list = UI.Find<PrideroButtonMenuControl2>(panel, "bmDevicesList");
            // Polls until the list holds exactly the given number of devices.
            DeviceScreens.WaitFor(delegate { return list.Root.Items.Length == devices; });
            return panel;
        }

        private static void ClickMenu(MainForm form, string id)
        {
            PrideroMenuBaseControl menu = UI.Find<PrideroMenuBaseControl>(form, "btnFunctions");
            // Selects the entry whose Id matches and clicks it; FindIndex gives -1 when no entry
            // has that id.
            menu.SelectedIndex = Array.FindIndex(menu.Root.Items, i => i.Id == id);
            menu.ClickSelectedItem();
        }

        private static RemoteAccessPanel ShowRemoteAccess(ApplicationData app)
        {
            // the gateway is the stand-in; no registration server here
            ApplicationSettings settings = app.Settings;
            settings.JalsaVanServer.RegistrationUrl = "127.0.0.1:1";
            settings.JalsaVanServer.ServerName = "127.0.0.1";
            // The gateway port is the host's own TCP port.
            settings.JalsaVanServer.ServerPort = settings.GetCurrentProfile().Connectors.TcpIp.Port;
            RemoteAccessPanel panel = InstallationsHost.Show(new RemoteAccessPanel());
            panel.LoadData(null, true);
            // Both remember boxes are unchecked before each test types its values.
            UI.Find<CheckBox>(panel, "remberServiceChk").Checked = false;
            UI.Find<CheckBox>(panel, "rememberRemoteChk").Checked = false;
            return panel;
        }

        private static void Type(Control parent, string name, string text)
        {
            UI.Find<TextBox>(parent, name).Text = text;
        }

        /// <summary>
        /// Clicks an entry of the panel's filter menu.
        /// </summary>
        private static void Filter(DevicesListPanel panel, string name)
        {
            // The filter items are private instance fields of DevicesListPanel, reached by
            // reflection under their field names.
            FieldInfo item = typeof(DevicesListPanel).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            ((ToolStripMenuItem)item.GetValue(panel)).PerformClick();
        }

        private static string[] Ids(PrideroButtonMenuControl2 list)
        {
            return Array.ConvertAll(list.Root.Items, i => i.Id);
        }

        /// <summary>
        /// What the program logs at warning level while the action runs.
        /// </summary>
        private static string Log(Action action)
        {
            // Console.Out, the log adapter and the level are saved first and restored in finally,
            // so the capture ends even when the action throws.
            TextWriter console = Console.Out;
            LogAdapter adapter = OldLogger.LogAdapter;
            OldLogger.Level level = OldLogger.LogLevel;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            OldLogger.LogAdapter = new ConsoleLogAdapter();
            OldLogger.LogLevel = OldLogger.Level.Warning;
            try
            {
                action();
            }
            finally
            {
                OldLogger.LogAdapter = adapter;
                OldLogger.LogLevel = level;
                Console.SetOut(console);
            }
            // Read after the restore, so it holds only what was written while the action ran.
            return log.ToString();
        }
    }
}
