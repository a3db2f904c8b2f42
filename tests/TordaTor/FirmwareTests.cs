/*
 * Exercises the firmware update screen on the host's UI thread in two ways. From a device's
 * advanced menu, only a readable hex file for that device's hardware enables an update. From the
 * boot-mode entry, the screen finds a unit left in its boot loader by a failed update, or warns
 * when no unit is there. MessageAnswer answers the message boxes, and the tests compare the texts
 * it records. Tests that start a stub of their own reconnect to the shared one in finally.
 */
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Devices;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The firmware update of a device, from its advanced menu and in boot mode.
    /// </summary>
    [Collection("ApplicationData")]
    public class FirmwareTests
    {
        [Fact]
        public void OnlyAReadableFileForTheDeviceHardwareUpdatesItsFirmware()
        {
            InstallationsHost.Run(delegate
            {
                // Every message box is answered No, so the same-version question below declines
                // the file.
                using (MessageAnswer answer = new MessageAnswer(DialogResult.No))
                {
                    Panel parent = OpenFirmware(DeviceTests.OpenDevice(new DNPAddress(2, 1)));
                    Assert.Equal("OVIEW-A", UI.Find<Label>(parent, "lblCurrentHardwareVersion").Text);
                    PrideroButton update = UI.Find<PrideroButton>(parent, "btnStartUpdate");
                    // A file for different hardware: not offered, and no message box is shown for
                    // it.
                    DisplayTests.Update(parent, DisplayTests.HexFile("CU-HW1", "2.00"));
                    Assert.False(update.Enabled);
                    Assert.Empty(answer.Texts);
                    // A file with an unreadable record is refused as well.
                    DisplayTests.Update(parent, DisplayTests.HexFile("OVIEW-A", "2.00", ":zz"));
                    Assert.False(update.Enabled);
                    // the version it already has: asked, and not offered on No
                    DisplayTests.Update(parent, DisplayTests.HexFile("OVIEW-A", "1.00"));
                    Assert.False(update.Enabled);
                    // The two texts, in order, come from the unreadable file and from the
                    // same-version question; the wrong-hardware file added none.
                    Assert.Equal(new string[] { DeviceScreens.Text("FIRMWARE_IncompatibleFileType"), DeviceScreens.Text("FIRMWARE_SameFirmwareFoundMsg") }, answer.Texts.ToArray());

                    // A newer version for the right hardware goes through to the end.
                    DisplayTests.Update(parent, DisplayTests.HexFile("OVIEW-A", "2.00"));
                    Assert.Equal(DeviceScreens.Text("FIRMWARE_UpdateSucceded"), UI.Find<Label>(parent, "lblUpdateResult").Text);
                    // Back becomes usable again once the update is over.
                    Assert.True(UI.Find<PrideroButton>(parent, "btnBack").Enabled);
                }
            });
        }

        [Fact]
        public void FailedUpdateLeavesTheUnitInItsBootLoaderWhereTheBootModeUpdateEndsIt()
        {
            InstallationsHost.Run(delegate
            {
                // OK would answer any message box, but the boot-mode run below still expects none
                // to appear.
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    // a stand-in of its own; the boot loader refuses a record with a wrong checksum
                    int port = InstallationsHost.StartStandIn();
                    Panel parent = OpenFirmware(DiagnosticTests.OpenDevice(port, new DNPAddress(1, 1)));
                    try
                    {
                        // The file carries an extra record that the boot loader refuses, so the
                        // update stops part-way.
                        DisplayTests.Update(parent, DisplayTests.HexFile("CU-HW1", "2.00", ":020000001234B7"));
                        Assert.Equal(DeviceScreens.Text("FIRMWARE_UpdateFailed"), UI.Find<Label>(parent, "lblUpdateResult").Text);
                        // After the failure the start button offers a retry instead of a fresh
                        // start.
                        Assert.Equal(DeviceScreens.Text("FIRMWARE_BtnUpdateRetry"), UI.Find<PrideroButton>(parent, "btnStartUpdate").Text);

                        // the boot-mode entry (the boot-mode tile) finds it in its boot loader
                        Panel boot = InstallationsHost.Show(new Panel());
                        // A new controller with a null device opens the boot-mode update, which
                        // reads the hardware version from the unit waiting in its boot loader.
                        new DeviceModuleController(boot).ShowDeviceFirmwareUpdate(null);
                        Assert.Equal("CU-HW1", UI.Find<Label>(boot, "lblCurrentHardwareVersion").Text);
                        DisplayTests.Update(boot, DisplayTests.HexFile("CU-HW1", "2.00"));
                        Assert.Equal(DeviceScreens.Text("FIRMWARE_UpdateSucceded"), UI.Find<Label>(boot, "lblUpdateResult").Text);
                        Assert.Empty(answer.Texts);

                        // back in its firmware: it answers on the bus again
                        ApplicationData app = ApplicationData.GetInstance();
                        // A bare device at 1,1 is opened directly on the device manager's client,
                        // so its hardware version is read over the normal profile and not the boot
                        // loader.
                        T4Device unit = new T4Device();
                        unit.Address = new DNPAddress(1, 1);
                        app.DeviceManager.DMPClient.Open(unit);
                        Assert.Equal("CU-HW1", new StandardProfileProxy(app.DeviceManager).HardwareVersion);
                    }
                    finally
                    {
                        // Reconnects to the shared stub so later tests don't use this one.
                        InstallationsHost.Connect();
                    }
                }
            });
        }

        [Fact]
        public void BootModeWithNoDeviceInItsBootLoaderWarnsAndShowsNothing()
        {
            InstallationsHost.Run(delegate
            {
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    // The shared stub, where no unit is waiting in its boot loader.
                    ApplicationData app = InstallationsHost.Connect();
                    Panel parent = InstallationsHost.Show(new Panel());
                    new DeviceModuleController(parent).ShowDeviceFirmwareUpdate(null);
                    Assert.Equal(new string[] { DeviceScreens.Text("FIRMWARE_NoDeviceInBootMode") }, answer.Texts.ToArray());
                    // Searched recursively: no update controls were built at all.
                    Assert.Empty(parent.Controls.Find("btnStartUpdate", true));
                    // The device manager must not be left paused after the search finds nothing.
                    Assert.False(app.DeviceManager.Paused);
                }
            });
        }

        /// <summary>
        /// The firmware update entry of the device's advanced menu.
        /// </summary>
        private static Panel OpenFirmware(Panel parent)
        {
            PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
            DeviceTests.OpenAdvanced(menu);
            // Entry "2" of the advanced menu is the firmware update; the same panel is returned so
            // callers can search it.
            DeviceTests.Click(menu, "2");
            return parent;
        }
    }
}
