using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Devices;
using TordaTor.Devices.Diagnostic.BlueBus;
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
        public void BlueBusViewsAndUnitOutputsFollowTheGate()
        {
            InstallationsHost.Run(delegate
            {
                Panel parent = OpenDevice(InstallationsHost.StartStandIn(), new DNPAddress(1, 1));
                try
                {
                    PrideroMenuControl menu = InstallationsHost.Find<PrideroMenuControl>(parent, "DeviceMenu");
                    DeviceTests.Open(menu, ProfileTypeEnum.ControlUnit);
                    DeviceTests.Click(menu, "209");

                    Click(parent, "btnBluebusInput");
                    Assert.Equal("chiuso", Status(parent, "devCancello"));
                    Assert.Equal("nessuno", Status(parent, "devBus"));
                    Click(parent, "btnBluebusOutput");
                    Assert.Equal("assente", Status(parent, "devBuzzer"));
                    Click(parent, "btnDia1Output");
                    Assert.Contains("Uscita motore 1=Disabilitato", DeviceTests.Rows(InstallationsHost.Find<ListView>(parent, "lsvValues")));

                    // the gate opens: each view shown again reads the unit anew
                    PrideroButton open = InstallationsHost.Find<PrideroButton>(parent, "btnOpen");
                    DeviceTests.Invoke(open, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    DeviceTests.Invoke(open, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    Click(parent, "btnBluebusInput");
                    Assert.Equal("apertura in atto", Status(parent, "devCancello"));
                    Click(parent, "btnDia1Output");
                    Assert.Contains("Uscita motore 1=Abilitato", DeviceTests.Rows(InstallationsHost.Find<ListView>(parent, "lsvValues")));
                }
                finally
                {
                    InstallationsHost.Connect();
                }
            });
        }

        /// <summary>
        /// The detail of a device of the stand-in at this port, as a click on its tile shows it.
        /// </summary>
        internal static Panel OpenDevice(int port, DNPAddress address)
        {
            ApplicationData app = InstallationsHost.Connect(port);
            app.Network.RefreshNetwork(true);
            Panel parent = InstallationsHost.Show(new Panel());
            new DeviceModuleController(parent).ShowDeviceAction(app.Network.GetDevice(address));
            return parent;
        }

        internal static void Click(Control parent, string button)
        {
            InstallationsHost.Find<PrideroButton>(parent, button).PerformClick();
        }

        private static string Status(Control parent, string tile)
        {
            return InstallationsHost.Find<DeviceStatusControl>(parent, tile).DeviceStatus;
        }
    }
}
