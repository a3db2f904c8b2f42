/*
 * Checks, on the host's UI thread, that the device event log lists bus events as they arrive,
 * leaves status changes out, and saves them to a CSV file. The test opens the log view of the unit
 * at 1,1 through the advanced menu, presses the Open button, and waits for new entries. It then
 * checks the logger's contents, and checks the saved file against the list's count.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor;
using TordaTor.Common;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The device event log that the program keeps in the background for every device.
    /// </summary>
    [Collection("ApplicationData")]
    public class EventLogTests
    {
        [Fact]
        public void BusEventsButStatusChangesAreKeptShownAsTheyComeAndSaved()
        {
            InstallationsHost.Run(delegate
            {
                // a stand-in of its own, whose gate is moved
                ApplicationData app = InstallationsHost.Connect(InstallationsHost.StartStandIn());
                // Runs against a stub of its own, so the finally block must restore the shared
                // connection whatever fails.
                try
                {
                    // Refreshes the device list from the newly connected stub before the unit at
                    // 1,1 is looked up.
                    app.Network.RefreshNetwork(true);
                    T4Device unit = app.Network.GetDevice(new DNPAddress(1, 1));
                    MainForm form = app.MainController.MainForm;
                    form.Show();
                    app.MainController.ShowMain();
                    app.MainController.DeviceModuleController.ShowDeviceAction(unit);
                    PrideroMenuControl menu = UI.Find<PrideroMenuControl>(form, "DeviceMenu");
                    DeviceTests.OpenAdvanced(menu);
                    // Entry "1" of the advanced menu opens the log panel searched for below.
                    DeviceTests.Click(menu, "1");
                    Control view = UI.Find<Control>(form, "LogFunctionPanel");
                    ListView list = UI.Find<ListView>(view, "lsvLogEvents");
                    // Entries already listed; the wait and the line count below are relative to
                    // this number.
                    int before = list.Items.Count;

                    PrideroButton open = UI.Find<PrideroButton>(form, "btnOpen");
                    // The button is pressed through its protected mouse-down and mouse-up
                    // handlers, as one real left click, rather than through OnClick.
                    DeviceTests.Invoke(open, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    DeviceTests.Invoke(open, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    // Waits for at least four new entries: with before = 2, until the list holds
                    // 6.
                    DeviceScreens.WaitFor(delegate { return list.Items.Count > before + 3; });
                    DEPLogEvent[] logged = app.Network.DeviceLogger.GetFullDeviceLog(unit);
                    Assert.Contains(logged, delegate(DEPLogEvent e) { return e.DeviceEventType == DeviceEventTypeEnum.MovementNotification; });
                    Assert.DoesNotContain(logged, delegate(DEPLogEvent e) { return e.DeviceEventType == DeviceEventTypeEnum.StatusChanged; });

                    // A unique file in the temporary folder, so no earlier export can be read
                    // back.
                    string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
                    using (new FileAnswer(csv))
                    {
                        // The save is made while FileAnswer is given csv; the file is then read
                        // back from that path.
                        DiagnosticTests.Click(view, "btnSave");
                    }
                    string[] lines = File.ReadAllLines(csv);
                    Assert.Equal("Dispositivo;Data/Ora;Profilo;Tipo Evento;Altri Dati", lines[0]);
                    // A header plus at least before + 4 rows: with before = 2 the file needs 7 or
                    // more lines, one for each of the at least 6 listed entries.
                    Assert.True(lines.Length > before + 4);
                    // The first row names the device by its description, a space and its address,
                    // then the semicolon column separator.
                    Assert.StartsWith(unit.Description + " " + unit.Address + ";", lines[1]);
                }
                finally
                {
                    // Returns to the main view and reconnects to the shared stub, so later tests
                    // in the collection don't use this test's own stub.
                    app.MainController.ShowMain();
                    InstallationsHost.Connect();
                }
            });
        }
    }
}
