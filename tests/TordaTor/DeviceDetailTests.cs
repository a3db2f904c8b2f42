using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Devices;
using TordaTor.Installations;
using Tests.Windows;
using Xunit;
using DeviceDetailPanel = TordaTor.Devices.DeviceDetailPanel;

namespace Tests.TordaTor
{
    /// <summary>
    /// The device detail: the control unit, radio and display panels, the file and installation
    /// menus and the apply button. Each test runs on a stand-in of its own.
    /// </summary>
    [Collection("ApplicationData")]
    public class DeviceDetailTests
    {
        [Fact]
        public void ControlUnitCommandsMoveTheGateAndItsStatusFollows()
        {
            DeviceScreens.OnOwnStandIn(delegate
            {
                Control parent = DeviceScreens.Detail(new DNPAddress(1, 1));
                Label status = UI.Find<Label>(parent, "txtStatus");
                string stopped = status.Text;
                DeviceScreens.Press(UI.Find<PrideroButton>(parent, "btnOpen"));
                DeviceScreens.WaitFor(delegate { return status.Text != stopped; });
                // both leaves move together: mid travel shows their percentage
                Label percentage = UI.Find<Label>(parent, "lblPerc");
                DeviceScreens.WaitFor(delegate { return Regex.IsMatch(percentage.Text, @"^\([1-9][0-9] %\)$"); });

                // an extended command from the list: step by step moves it again
                DeviceTests.Invoke(UI.Find<Label>(parent, "lblExtCmds"), "OnClick", EventArgs.Empty);
                ComboBox commands = UI.Find<ComboBox>(parent, "cmbExtCommand");
                commands.SelectedIndex = Array.FindIndex((KeyDescrPair[])commands.DataSource, c => c.Key == (int)CommandsEnum.StepByStep);
                string opened = status.Text;
                DeviceScreens.Press(UI.Find<PrideroButton>(parent, "btnSendExtCommand"));
                DeviceScreens.WaitFor(delegate { return status.Text != opened; });
            });
        }

        [Fact]
        public void RadioPanelSwitchesAnOutputRunsATimerAndDrivesAMotor()
        {
            DeviceScreens.OnOwnStandIn(delegate
            {
                Control parent = DeviceScreens.Detail(new DNPAddress(1, 2));
                PrideroCheckbox output1 = UI.Find<PrideroCheckbox>(parent, "chkOnOff1");
                UI.Find<PrideroButton>(parent, "btnOnOff1").PerformClick();
                DeviceScreens.WaitFor(delegate { return output1.Checked; });

                // held until the poll sends it; the button then counts down
                PrideroButton timer = UI.Find<PrideroButton>(parent, "btnTimer1");
                string idle = timer.Text;
                DeviceScreens.Press(timer);
                DeviceScreens.WaitFor(delegate { return timer.Text != idle; });

                DeviceTests.Invoke(UI.Find<Label>(parent, "lblExtCmds"), "OnClick", EventArgs.Empty);
                Label motor2 = UI.Find<Label>(parent, "lblMotor2Status");
                DeviceScreens.Press(UI.Find<PrideroButton>(parent, "btnMotor2Open"));
                DeviceScreens.WaitFor(delegate { return motor2.Text == DeviceScreens.Text("OX4TXT_InApertura"); });
            });
        }

        [Fact]
        public void DisplayConfigGoesThroughTheFileAndInstallationMenusAndIsApplied()
        {
            DeviceScreens.OnOwnStandIn(delegate
            {
                InstallationsHost.UseNewDatabase();
                OViewInstallation installation = new OViewInstallation();
                ApplicationData.GetInstance().CurrentInstallation = installation;
                using (MessageAnswer answer = new MessageAnswer(DialogResult.Yes))
                {
                    Control parent = DeviceScreens.Detail(new DNPAddress(2, 1));
                    DeviceModuleController module = ApplicationData.GetInstance().MainController.DeviceModuleController;
                    Assert.Equal("[2,1]", UI.Find<Label>(parent, "txtAddress").Text);
                    DeviceDetailPanel detail = UI.Find<DeviceDetailPanel>(parent, "DeviceDetailPanel");
                    PrideroButton apply = UI.Find<PrideroButton>(detail, "btnApplicaConfigurazione");

                    // what the file menu does once its dialog is answered
                    string file = Path.Combine(Path.GetTempPath(), "tordator-display.ovi");
                    File.Delete(file);
                    module.SaveDeviceConfig(file);
                    Assert.True(File.Exists(file));
                    module.OpenDeviceConfig(file);
                    detail.SetBottomButtonsState(DeviceDetailPanel.DetailContextEnum.Config);
                    apply.PerformClick();
                    Assert.Empty(parent.Controls.Find("DeviceConfigPanel", true));

                    // installation menu: add the device, then open its configuration and apply it
                    ToolStripItemCollection items = InstallationMenu(detail);
                    items[3].PerformClick();
                    Assert.Single(installation.DevicesConfig);
                    items = InstallationMenu(detail);
                    Assert.Same(installation.DevicesConfig[0], items[items.Count - 1].Tag);
                    items[items.Count - 1].PerformClick();
                    Assert.True(apply.Visible);
                    apply.PerformClick();
                    Assert.Empty(parent.Controls.Find("DeviceConfigPanel", true));
                    Assert.Contains(DeviceScreens.Text("QUESTION_installation_add_device"), answer.Texts);
                }
                ApplicationData.GetInstance().CurrentInstallation = null;
            });
        }

        private static ToolStripItemCollection InstallationMenu(DeviceDetailPanel detail)
        {
            UI.Find<PrideroButton>(detail, "btnImpianto").PerformClick();
            ContextMenuStrip menu = (ContextMenuStrip)typeof(DeviceDetailPanel).GetField("btnImpiantoMenu", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(detail);
            menu.Close();
            return menu.Items;
        }
    }

    /// <summary>
    /// What the device screen tests share.
    /// </summary>
    internal static class DeviceScreens
    {
        private static readonly ResourceManager texts = new ResourceManager("TordaTor.Properties.Resources", typeof(global::TordaTor.MainForm).Assembly);

        /// <summary>
        /// Runs the body on the UI thread with the program connected to a stand-in of its own, so
        /// what it changes on the devices stays there; then back to the shared one. The stand-in
        /// answers a search at once, so the search waits as long as the README's settings say.
        /// </summary>
        public static void OnOwnStandIn(Action body)
        {
            InstallationsHost.Run(delegate
            {
                ConnectorSettings tcp = ApplicationData.GetInstance().Settings.GetCurrentProfile().Connectors.TcpIp;
                int delay = tcp.FindDeviceDelay;
                tcp.FindDeviceDelay = 200;
                ApplicationData app = InstallationsHost.Connect(InstallationsHost.StartStandIn());
                try
                {
                    body();
                }
                finally
                {
                    app.MainController.ShowMain();
                    tcp.FindDeviceDelay = delay;
                    InstallationsHost.Connect();
                }
            });
        }

        /// <summary>
        /// The main window showing the detail of a device of the connected stand-in, opened from
        /// its tile in the devices list.
        /// </summary>
        public static Control Detail(DNPAddress address)
        {
            ApplicationData app = ApplicationData.GetInstance();
            app.MainController.MainForm.Show();
            app.MainController.ShowMain();
            app.MainController.DeviceModuleController.ShowDevicesList(true, true);
            PrideroButtonMenuControl2 tiles = UI.Find<PrideroButtonMenuControl2>(app.MainController.MainForm, "bmDevicesList");
            Predicate<PrideroMenuItem> tile = delegate(PrideroMenuItem i)
            {
                return i.Tag != null && ((T4Device)i.Tag).Address.Address == address.Address && ((T4Device)i.Tag).Address.Endpoint == address.Endpoint;
            };
            WaitFor(delegate { return tiles.Root != null && Array.Exists(tiles.Root.Items, tile); });
            tiles.SelectedIndex = Array.FindIndex(tiles.Root.Items, tile);
            tiles.ClickSelectedItem();
            return app.MainController.MainForm;
        }

        /// <summary>
        /// A button pressed and released, as a click of the mouse.
        /// </summary>
        public static void Press(Control button)
        {
            DeviceTests.Invoke(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            DeviceTests.Invoke(button, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        /// <summary>
        /// Lets the program run (bus replies, events, timers) until done, for at most 60 s.
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            for (int i = 0; i < 1200 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(done());
        }

        /// <summary>
        /// A text of the program's resources, in the culture it runs in.
        /// </summary>
        public static string Text(string key)
        {
            return texts.GetString(key);
        }
    }
}
