using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Consolle;
using TordaTor.Consolle.Devices;
using TordaTor.Consolle.Devices.ControlUnit;
using TordaTor.Consolle.UI;
using TordaTor.Devices;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The console against the bus stand-in: control unit (1,1), radio receiver (1,2).
    /// </summary>
    [Collection("ApplicationData")]
    public class ConsolleTests
    {
        [Fact]
        public void TilesAreAddedCommandedEditedDeletedSavedAndLoaded()
        {
            InstallationsHost.Run(delegate
            {
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    // the console saved last opens again: not this test's from an earlier run
                    InstallationsHost.Connect().Settings.Profiles[0].LastConsolleFile = null;
                    // The console is shown in a new panel, and every control is then found by name
                    // under that panel.
                    Panel parent = InstallationsHost.Show(new Panel());
                    new DeviceModuleController(parent).ShowUserConsolle();
                    ConsolleDeviceGroupPanel group = UI.Find<ConsolleDeviceGroupPanel>(parent, "consolleDeviceGroupPanel1");
                    DeviceListView list = UI.Find<DeviceListView>(group, "DeviceGroupListView");

                    // New offers the first device of a refreshed bus; choosing the radio shows the radio
                    list.ContextMenuStrip.Items[0].PerformClick();
                    Control config = UI.Find<DeviceConfigurationPanel>(parent, "DeviceConfigurationPanel");
                    // Refreshing fills cbDevice from the bus; index 1 is the second device found,
                    // the radio receiver.
                    UI.Find<PrideroButton>(config, "btnRefreshNetwork").PerformClick();
                    ComboBox devices = UI.Find<ComboBox>(config, "cbDevice");
                    devices.SelectedIndex = 1;
                    // In WinForms, setting SelectedIndex from code does not raise
                    // SelectionChangeCommitted, so the private handler is called by reflection
                    // with null arguments to fill in the name.
                    typeof(DeviceConfigurationPanel).GetMethod("cbDevice_SelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(config, new object[] { null, null });
                    Assert.Equal("Radio receiver", UI.Find<TextBox>(config, "txtName").Text);
                    UI.Find<PrideroButton>(config, "btnSave").PerformClick();
                    // The second New keeps the first device the list offers, the control unit, and
                    // the save on the parent panel adds it, giving two tiles.
                    list.ContextMenuStrip.Items[0].PerformClick();
                    UI.Find<PrideroButton>(parent, "btnSave").PerformClick();
                    Assert.Equal(2, list.Items.Count);

                    // a command on the control unit; its tile follows the status events
                    list.Items[1].Selected = true;
                    ConsolleControlUnit unit = (ConsolleControlUnit)((DeviceGroupItem)list.Items[1]).Device;
                    // The menu item is looked up by the Name of the command whose Command is Open,
                    // so this works wherever that item sits in the menu.
                    list.ContextMenuStrip.Items[unit.Commands.Find(c => ((ControlUnitCommand)c).Command == CommandsEnum.Open).Name].PerformClick();
                    // Waits up to 100 rounds of 20 ms, about two seconds, pumping messages so that
                    // the status events from the bus reach the tile.
                    for (int i = 0; i < 100 && unit.CurrentViewStatus != ConsolleControlUnit.ControlUnitViewStatusEnum.OnOpening; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.Equal(ConsolleControlUnit.ControlUnitViewStatusEnum.OnOpening, unit.CurrentViewStatus);

                    // Edit shows the device it was opened for
                    list.ContextMenuStrip.Items[list.ContextMenuStrip.Items.Count - 2].PerformClick();
                    // Edit is the second-to-last menu item; it must open the selected control
                    // unit, not the radio that was configured first.
                    Assert.Equal("Control unit", UI.Find<TextBox>(parent, "txtName").Text);
                    UI.Find<PrideroButton>(parent, "btnSave").PerformClick();

                    string file = Path.Combine(Path.GetTempPath(), "tordator-consolle.ovc");
                    group.Controller.ModuleController.SaveToFile(file);
                    // Delete is the last menu item; it removes the selected control unit tile and
                    // leaves the radio.
                    list.ContextMenuStrip.Items[list.ContextMenuStrip.Items.Count - 1].PerformClick();
                    Assert.Single(list.Items);
                    group.Controller.ModuleController.LoadFromFile(file);
                    // After loading there are exactly two tiles, in the order they were saved, so
                    // loading replaces the console shown rather than adding to it.
                    Assert.Equal("Radio receiver Control unit", string.Join(" ", Array.ConvertAll(group.Controller.GetGroupItems(), i => i.Device.Name)));
                    Assert.Single(answer.Texts);
                }
            });
        }
    }
}
