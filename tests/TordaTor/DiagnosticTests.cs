/*
 * Drives the diagnostic screens of the control unit at (1,1) on a device stub started only for
 * this test, and separately checks how the BlueBus model decodes a raw frame. The UI test runs on
 * the InstallationsHost message-loop thread and shortens the refresh interval and timeout in the
 * shared TcpIp profile. It then follows the views through a gate opening and a boot into the
 * loader, and in finally restores both values and reconnects the program to the shared stub.
 * OpenDevice, Click and Status reach controls by name under the detail panel.
 */
using System;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Devices;
using TordaTor.Devices.Diagnostic.BlueBus;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The diagnostic views of the control unit (1,1) against a stand-in of their own, whose gate
    /// is moved. Diagnostic 1 inputs and Diagnostic 2 are in DeviceTests.
    /// </summary>
    [Collection("ApplicationData")]
    public class DiagnosticTests
    {
        [Fact]
        public void ViewsFollowTheGateUntilTheUnitStopsAnswering()
        {
            InstallationsHost.Run(delegate
            {
                ConnectorSettings tcpIp = ApplicationData.GetInstance().Settings.GetCurrentProfile().Connectors.TcpIp;
                // Kept so the finally block can put the shared profile back, since later tests in
                // the ApplicationData collection read the same settings object.
                int interval = tcpIp.DiagnosticRefreshInterval, timeout = tcpIp.DMPTimeout;
                // Short refresh and timeout make the auto-refresh after the gate opens, and the
                // failure after the boot, happen soon after each step.
                tcpIp.DiagnosticRefreshInterval = 200;
                tcpIp.DMPTimeout = 1000;
                try
                {
                    // Every message box is answered OK and its text kept; the list must stay empty
                    // until the unit is booted.
                    using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                    {
                        // A separate stub is started because this test changes the gate state and
                        // reboots the unit, which would disturb the stub shared by other tests.
                        Panel parent = OpenDevice(InstallationsHost.StartStandIn(), new DNPAddress(1, 1));
                        PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                        DeviceTests.Open(menu, ProfileTypeEnum.ControlUnit);
                        DeviceTests.Click(menu, "209");

                        Click(parent, "btnBluebusOutput");
                        Assert.Equal("assente", Status(parent, "devBuzzer"));
                        Click(parent, "btnDia1Output");
                        Assert.Contains("Uscita motore 1=Disabilitato", DeviceTests.Rows(UI.Find<ListView>(parent, "lsvValues")));
                        Click(parent, "btnBluebusInput");
                        Assert.Equal("chiuso", Status(parent, "devCancello"));
                        Assert.Equal("nessuno", Status(parent, "devBus"));

                        // the gate opens: the shown view refreshes itself
                        PrideroButton open = UI.Find<PrideroButton>(parent, "btnOpen");
                        // The press is delivered as a mouse down followed by a mouse up on the
                        // button's own handlers, the way a user press reaches it.
                        DeviceTests.Invoke(open, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                        DeviceTests.Invoke(open, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                        // No button is clicked here: the bus input view must change on its own
                        // through the shortened refresh interval.
                        DeviceScreens.WaitFor(delegate { return Status(parent, "devCancello") == "apertura in atto"; });
                        // The output view is read again after the opening and must now show motor
                        // 1 as enabled.
                        Click(parent, "btnDia1Output");
                        Assert.Contains("Uscita motore 1=Abilitato", DeviceTests.Rows(UI.Find<ListView>(parent, "lsvValues")));
                        Assert.Empty(answer.Texts);

                        // restarted into its boot loader, the unit no longer answers
                        new StandardProfileProxy(ApplicationData.GetInstance().DeviceManager).BootDevice();
                        // Once the unit is in its boot loader the next refresh fails and a message
                        // box appears, which MessageAnswer records as the first text.
                        DeviceScreens.WaitFor(delegate { return answer.Texts.Count > 0; });
                        Assert.Equal(DeviceScreens.Text("DIAGNOSTIC_AutoRefreshDisabledOnError"), answer.Texts[0]);
                    }
                }
                finally
                {
                    tcpIp.DiagnosticRefreshInterval = interval;
                    tcpIp.DMPTimeout = timeout;
                    // Reconnects to the shared stub, because this test left the program connected
                    // to its own stub.
                    InstallationsHost.Connect();
                }
            });
        }

        [Fact]
        public void ElectricLockOutputAndInputComeFromTheirOwnRegisters()
        {
            // the output bit (ELSE_DATI_4, byte 15) is set and the input bit (REG_SEM_0, byte 25) is not
            byte[] frame = new byte[32];
            // The frame is 32 bytes so both byte 15 and byte 25 lie inside it; only byte 15 is
            // set.
            frame[15] = 0x01;
            DiagnosticBlueBusModel model = new DiagnosticBlueBusModel();
            model.LoadData(frame);
            Assert.True(model.ElectricLock.IsOutON);
            Assert.False(model.ElectricLock.IsInON);
        }

        /// <summary>
        /// The detail of a device of the stand-in at this port, as a click on its tile shows it.
        /// </summary>
        internal static Panel OpenDevice(int port, DNPAddress address)
        {
            ApplicationData app = InstallationsHost.Connect(port);
            // The network is refreshed before GetDevice so the device at the address is known to
            // the program.
            app.Network.RefreshNetwork(true);
            // The detail is hosted in a shown form, as the detail screens need a visible parent.
            Panel parent = InstallationsHost.Show(new Panel());
            new DeviceModuleController(parent).ShowDeviceAction(app.Network.GetDevice(address));
            return parent;
        }

        internal static void Click(Control parent, string button)
        {
            UI.Find<PrideroButton>(parent, button).PerformClick();
        }

        private static string Status(Control parent, string tile)
        {
            return UI.Find<DeviceStatusControl>(parent, tile).DeviceStatus;
        }
    }
}
