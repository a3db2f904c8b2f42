using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Consolle;
using TordaTor.Consolle.Devices;
using TordaTor.Consolle.UI;
using TordaTor.Devices;
using TordaTor.Devices.Functions;
using Tests.Windows;
using Xunit;

namespace Tests.TordaTor
{
    /// <summary>
    /// The device screens against the bus stand-in: control unit (1,1), display (2,1).
    /// </summary>
    [Collection("ApplicationData")]
    public class DeviceTests
    {
        [Fact]
        public void MenuOpensAValueThatIsChangedAndWrittenBack()
        {
            InstallationsHost.Run(delegate
            {
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    Panel parent = OpenDevice(new DNPAddress(1, 1));
                    PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                    // profile menus, then the advanced group: firmware update, no module firmware
                    // without the display profile
                    OpenAdvanced(menu);
                    // Item "2" of the advanced group is the firmware update; item "8", the module
                    // firmware, must be absent from a control unit.
                    Assert.NotEqual(-1, IndexOf(menu, "2"));
                    Assert.Equal(-1, IndexOf(menu, "8"));
                    // The menu is taken back to the root level before the profile group is looked
                    // up among its items.
                    menu.NavigateBackward();
                    Open(menu, ProfileTypeEnum.ControlUnit);
                    // Function 129 opens on a range value of 5; the stored value is checked after
                    // the save.
                    DMPMenuFunction function = Click(menu, "129");

                    StandardFunctionPanel panel = UI.Find<StandardFunctionPanel>(parent, "StandardFunctionPanel");
                    ValueControl value = UI.Find<ValueControl>(panel, "RangeValueControl");
                    Assert.Equal(new byte[] { 5 }, value.Value);
                    // Only the mouse-down handler is raised: one press of scroll up moves the
                    // value from 5 to 6.
                    Invoke(UI.Find<PrideroButton>(panel, "btnScrollUp"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                    UI.Find<PrideroButton>(panel, "btnSave").PerformClick();

                    Assert.True(UI.Find<Label>(panel, "lblMessage").Visible);
                    // The value is read back through the device proxy, so 6 proves the save
                    // reached the device and not just the panel.
                    Assert.Equal(new byte[] { 6 }, ApplicationData.GetInstance().StandardDeviceProxy.GetFunctionValue(function, null, false));
                    // No message box may appear during the whole edit.
                    Assert.Empty(answer.Texts);
                }
            });
        }

        [Fact]
        public void DiagnosticViewsAreFilledFromTheirFunctions()
        {
            InstallationsHost.Run(delegate
            {
                Panel parent = OpenDevice(new DNPAddress(1, 1));
                PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                Open(menu, ProfileTypeEnum.ControlUnit);
                // Function 209 is the diagnostic view, opened on the list of inputs.
                Click(menu, "209");

                ListView inputs = UI.Find<ListView>(parent, "lsvValues");
                // An input row is "name=state", and at least one state must read Abilitato or
                // Disabilitato.
                Assert.Contains(Rows(inputs), r => r.EndsWith("=Abilitato") || r.EndsWith("=Disabilitato"));
                // The second diagnostic page replaces the list view with a new one, so it is found
                // again and checked to be a different object.
                UI.Find<PrideroButton>(parent, "btnDia2").PerformClick();
                ListView readings = UI.Find<ListView>(parent, "lsvValues");
                Assert.NotSame(inputs, readings);
                // A reading row such as "Posizione motore 1=NN %" shows that the motor position is
                // given in percent.
                Assert.Contains(Rows(readings), r => r.StartsWith("Posizione motore 1=") && r.EndsWith(" %"));
            });
        }

        [Fact]
        public void DisplayScheduledCommandIsEditedAndSaved()
        {
            InstallationsHost.Run(delegate
            {
                using (MessageAnswer answer = new MessageAnswer(DialogResult.OK))
                {
                    Panel parent = OpenDevice(new DNPAddress(2, 1));
                    // txtAddress shows the address as "[endpoint? ,] pair", here "[2,1]" for the
                    // display.
                    Assert.Equal("[2,1]", UI.Find<Label>(parent, "txtAddress").Text);
                    PrideroMenuControl menu = UI.Find<PrideroMenuControl>(parent, "DeviceMenu");
                    // the advanced group of a display offers its module firmware
                    OpenAdvanced(menu);
                    // A display's advanced group must offer item "8", the module firmware that the
                    // control unit lacks.
                    Assert.NotEqual(-1, IndexOf(menu, "8"));
                    menu.NavigateBackward();
                    Open(menu, ProfileTypeEnum.Display);
                    // Function 32 opens the display's scheduled command list.
                    Click(menu, "32");

                    UI.Find<PrideroButton>(parent, "btnAdd").PerformClick();
                    UI.Find<PrideroCheckbox>(parent, "chkEnabled").Checked = true;
                    UI.Find<ComboBox>(parent, "cmbCommand").SelectedIndex = 0;
                    UI.Find<DateTimePicker>(parent, "dtpTime").Value = new DateTime(2000, 1, 1, 7, 30, 0);
                    UI.Find<PrideroCheckbox>(parent, "chkMonday").Checked = true;
                    UI.Find<PrideroButton>(parent, "btnSave").PerformClick();
                    // A successful save closes the detail panel, so no
                    // DisplayScheduledCommandsDetailPanel is left.
                    Assert.Empty(parent.Controls.Find("DisplayScheduledCommandsDetailPanel", true));

                    // read back from the display
                    UI.Find<PrideroButton>(parent, "btnReload").PerformClick();
                    ListView list = UI.Find<ListView>(parent, "lsvScheduledCommands");
                    Assert.Single(list.Items);
                    // Column 2 holds the time as HH:mm, taken from the 7:30 set on dtpTime.
                    Assert.Equal("07:30", list.Items[0].SubItems[2].Text);
                    // Column 3 marks one day per character with '_' for an unset day: Monday, the
                    // first, is set and the second is not.
                    Assert.Equal('_', list.Items[0].SubItems[3].Text[1]);
                    Assert.NotEqual('_', list.Items[0].SubItems[3].Text[0]);
                    Assert.Empty(answer.Texts);
                }
            });
        }

        [Fact]
        public void ConsolleTileIsDraggedToANewPlace()
        {
            InstallationsHost.Run(delegate
            {
                ApplicationData app = InstallationsHost.Connect();
                // The bus is refreshed so that GetDevice can find the control unit at (1,1).
                app.Network.RefreshNetwork(true);
                Panel parent = InstallationsHost.Show(new Panel());
                new DeviceModuleController(parent).ShowUserConsolle();
                ConsolleDeviceGroupPanel group = UI.Find<ConsolleDeviceGroupPanel>(parent, "consolleDeviceGroupPanel1");
                DeviceListView list = UI.Find<DeviceListView>(group, "DeviceGroupListView");
                // Tiles that the console already holds stay first, so the three new tiles are
                // counted from start.
                int start = list.Items.Count;
                foreach (string name in new string[] { "A", "B", "C" })
                {
                    // Each pass builds a separate console device from the same control unit; only
                    // the names tell the three tiles apart.
                    ConsolleDevice device = group.Controller.ModuleController.GetConsolleDevice(app.Network.GetDevice(new DNPAddress(1, 1)));
                    device.Name = name;
                    Assert.True(group.Controller.AddConsolleDevice(device));
                }
                // The rectangle of A, the first new tile, is where C is dropped.
                Rectangle first = list.GetItemRect(start);

                // C dropped on the left half of A goes before it (tiles a loaded console holds stay first)
                DataObject data = new DataObject(typeof(ListViewItem).FullName, list.Items[start + 2]);
                // The point lies 2 px inside A's left edge, at half its height, and is turned into
                // screen coordinates because DragEventArgs carries screen positions.
                Point at = list.PointToScreen(new Point(first.Left + 2, first.Top + first.Height / 2));
                // The dragged item is C, held under the ListViewItem type name; the move is
                // allowed and the effect starts as None.
                DragEventArgs drag = new DragEventArgs(data, 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.None);
                // DragOver is raised before DragDrop, as the windowing system would do.
                Invoke(list, "OnDragOver", drag);
                Invoke(list, "OnDragDrop", drag);

                string[] names = Array.ConvertAll(group.Controller.GetGroupItems(), i => i.Device.Name);
                // Dropping on the left half of A puts C before it: C A B.
                Assert.Equal("C A B", string.Join(" ", names, start, 3));
            });
        }

        /// <summary>
        /// The detail of a device of the stand-in, as a click on its tile shows it.
        /// </summary>
        internal static Panel OpenDevice(DNPAddress address)
        {
            ApplicationData app = InstallationsHost.Connect();
            // Refreshing the network before GetDevice means the address is found even on the first
            // call.
            app.Network.RefreshNetwork(true);
            Panel parent = InstallationsHost.Show(new Panel());
            // The detail is shown in a new panel of its own, which the caller then searches for
            // controls.
            new DeviceModuleController(parent).ShowDeviceAction(app.Network.GetDevice(address));
            return parent;
        }

        private static int IndexOf(PrideroMenuControl menu, string id)
        {
            // Returns -1 when no item of the level shown has this id.
            return Array.FindIndex(menu.Root.Items, i => i.Id == id);
        }

        /// <summary>
        /// Enters the menu group of a profile; the advanced group is the last one.
        /// </summary>
        internal static void Open(PrideroMenuControl menu, ProfileTypeEnum profile)
        {
            // The group is the root item whose DMPMenuFunction tag is a group of the given
            // profile; every root item's Tag is cast to DMPMenuFunction.
            menu.SelectedIndex = Array.FindIndex(menu.Root.Items, i => ((DMPMenuFunction)i.Tag).IsGroup && ((DMPMenuFunction)i.Tag).Profile == profile);
            menu.ClickSelectedItem();
        }

        internal static void OpenAdvanced(PrideroMenuControl menu)
        {
            // The advanced group is always taken as the last item of the root level.
            menu.SelectedIndex = menu.Root.Items.Length - 1;
            menu.ClickSelectedItem();
        }

        /// <summary>
        /// Selects the item of the shown level with this id and clicks it, as the OK button does.
        /// </summary>
        internal static DMPMenuFunction Click(PrideroMenuControl menu, string id)
        {
            int index = IndexOf(menu, id);
            // Fails at once when the id is missing, instead of clicking whatever item is selected.
            Assert.NotEqual(-1, index);
            menu.SelectedIndex = index;
            // The tag is read before the click, because the click can move the menu to another
            // level and change SelectedItem.
            DMPMenuFunction function = (DMPMenuFunction)menu.SelectedItem.Tag;
            menu.ClickSelectedItem();
            return function;
        }

        internal static string[] Rows(ListView list)
        {
            string[] rows = new string[list.Items.Count];
            for (int i = 0; i < rows.Length; i++)
            {
                // Each row joins the item text and its first sub-item with "=", so the list must
                // have at least two columns.
                rows[i] = list.Items[i].Text + "=" + list.Items[i].SubItems[1].Text;
            }
            return rows;
        }

        /// <summary>
        /// Raises a mouse or drag event as the windowing system would.
        /// </summary>
        internal static void Invoke(Control control, string method, EventArgs e)
        {
            // The handler is looked up by name and by the exact runtime type of e, so
            // MouseEventArgs selects OnMouseDown(MouseEventArgs). NonPublic with Instance also
            // finds protected handlers that the control inherits.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }
    }
}
