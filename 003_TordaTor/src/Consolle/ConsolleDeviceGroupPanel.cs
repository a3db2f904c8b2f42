/*
 * Shows the devices of a group as owner-drawn tiles and turns user actions into calls on a
 * ConsolleDeviceGroupController created with the panel. LoadData must run after construction: it
 * hands over the module controller, then calls Init and Load. ExecutePush rebuilds the tiles from
 * the controller's group items. The context menu is rebuilt on each selection change: it offers
 * the selected device's commands plus refresh, edit and delete, or only "new" when nothing is
 * selected. TimerTick makes control units that are opening or closing blink by flipping their
 * Enabled state on alternate ticks.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Pridero.Common.Log;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Consolle.Devices.Radio;
using TordaTor.Consolle.Devices.ControlUnit;
using TordaTor.Consolle.Devices;
using TordaTor.Consolle.UI;
using Pridero.Windows.Controls;

namespace TordaTor.Consolle
{
    public partial class ConsolleDeviceGroupPanel : BasePanel
    {
        public ConsolleDeviceGroupController Controller { get { return controller; } }
        private ConsolleDeviceGroupController controller;

        private ConsolleModuleController moduleController;
        
        /// <summary>
        /// Blink phase shared by all tiles. It is flipped once per TimerTick after every item has
        /// been updated.
        /// </summary>
        private bool lightOn = false;

        #region BasicPanel Members

        /// <summary>
        /// Inizializza il pannello dei gruppi di dispositivi
        /// </summary>
        public ConsolleDeviceGroupPanel()
            : base()
        {
            // InitializeComponent runs first so that deviceContextMenu exists before its renderer
            // and items are replaced.
            InitializeComponent();
            this.controller = new ConsolleDeviceGroupController(this);

            // creazione menu dispositivi
            deviceContextMenu.Renderer = new PrideroToolStripRenderer();
            // Drops the item made by the designer and puts in its place the single bold white
            // "new" entry. The same menu is rebuilt when the selection becomes empty.
            deviceContextMenu.Items.Clear();
            ToolStripMenuItem m = new ToolStripMenuItem(Properties.Resources.new_, null, new EventHandler(this.deviceContextMenuAdd_Click));
            m.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            m.ForeColor = System.Drawing.Color.White;
            deviceContextMenu.Items.Add(m);
        }

        /// <summary>
        /// Metodo per il caricamento dei dati
        /// </summary>
        public void LoadData(ConsolleModuleController moduleController)
        {
            try
            {
                // Failures while applying the extended list styles are swallowed so that the data
                // still loads.
                this.DeviceGroupListView.SetExStyles();
            }
            catch (Exception) { }

            this.moduleController = moduleController;

            // The controller receives the module controller before Init and Load are called.
            this.controller.ModuleController = moduleController;

            this.controller.Init();
            this.controller.Load();
        }

        public override bool ExecutePush()
        {
            // Replaces every tile with the controller's current items, so nothing from the
            // previous set is kept.
            this.DeviceGroupListView.Items.Clear();
            this.DeviceGroupListView.Items.AddRange(this.controller.GetGroupItems());

            // Refresh repaints at once, and DoEvents processes pending window messages before the
            // call returns true.
            Refresh();
            Application.DoEvents();

            return true;
        }
            
        #endregion

        /// <summary>
        /// The designer sets OwnerDraw, so every tile passes through here: a DeviceGroupItem draws
        /// itself, and any other item uses default drawing.
        /// </summary>
        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            if (e.Item is DeviceGroupItem)
            {
                ((DeviceGroupItem)e.Item).DrawItem(sender, e);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        private void DeviceGroupListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Only the first selected tile sets the menu. With several tiles selected, the
            // commands shown are those of the first, while delete still acts on all of them.
            if (DeviceGroupListView.SelectedItems.Count > 0)
            {
                ConsolleDevice device = ((DeviceGroupItem)DeviceGroupListView.SelectedItems[0]).Device;
                ToolStripMenuItem menuItem = null;
                // The controller is told about the selected device before the menu is rebuilt.
                controller.SelectDevice(device);

                deviceContextMenu.Items.Clear();
                List<TordaTor.Consolle.Devices.ConsolleDeviceCommand> commands = device.Commands;
                foreach (TordaTor.Consolle.Devices.ConsolleDeviceCommand command in commands)
                {
                    // The command name serves as both text and item name, and the command itself
                    // rides in Tag for deviceContextMenuAction_Click.
                    menuItem = new ToolStripMenuItem(command.Name, null, new EventHandler(deviceContextMenuAction_Click), command.Name);
                    menuItem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                    menuItem.ForeColor = System.Drawing.Color.White;
                    menuItem.Tag = command;
                    // Commands are greyed out while the device is not connected. The check mark
                    // flags the default command, the same one a double-click runs.
                    menuItem.Enabled = device.Connected;
                    menuItem.Checked = command.IsDefault;
                    deviceContextMenu.Items.Add(menuItem);
                }

                // Fixed tail after the commands: a separator, refresh, a separator, edit and
                // delete. Refresh, edit and delete act on the first selected tile.
                deviceContextMenu.Items.Add(new ToolStripSeparator());
                menuItem = new ToolStripMenuItem(Properties.Resources.refresh, null, new EventHandler(deviceContextMenuRefresh_Click));
                menuItem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                menuItem.ForeColor = System.Drawing.Color.White;
                deviceContextMenu.Items.Add(menuItem);

                deviceContextMenu.Items.Add(new ToolStripSeparator());
                menuItem = new ToolStripMenuItem(Properties.Resources.edit, null, new EventHandler(deviceContextMenuUpdate_Click));
                menuItem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                menuItem.ForeColor = System.Drawing.Color.White;
                deviceContextMenu.Items.Add(menuItem);

                menuItem = new ToolStripMenuItem(Properties.Resources.Delete, null, new EventHandler(deviceContextMenuDelete_Click));
                menuItem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                menuItem.ForeColor = System.Drawing.Color.White;
                deviceContextMenu.Items.Add(menuItem);
            }
            else
            {
                // creazione menu dispositivi
                deviceContextMenu.Items.Clear();
                // With no selection the menu returns to the single "new" entry made in the
                // constructor.
                ToolStripMenuItem m = new ToolStripMenuItem(Properties.Resources.new_, null, new EventHandler(this.deviceContextMenuAdd_Click));
                m.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
                m.ForeColor = System.Drawing.Color.White;
                deviceContextMenu.Items.Add(m);
            }
        }

        private void deviceContextMenuAction_Click(object sender, EventArgs e)
        {
            // Reads back the command that was stored in Tag when the menu was built.
            ConsolleDeviceCommand command = (ConsolleDeviceCommand)((ToolStripMenuItem)sender).Tag;
            command.Execute();
        }

        private void DeviceGroupListView_ItemActivate(object sender, EventArgs e)
        {
        }

        private void DeviceGroupListView_DoubleClick(object sender, EventArgs e)
        {
            // Expects at least one selected tile and uses the first. If the device has no default
            // command, the double-click does nothing.
            ConsolleDevice device = ((DeviceGroupItem)DeviceGroupListView.SelectedItems[0]).Device;
            ConsolleDeviceCommand command = device.GetDefaultCommand();
            if (command != null)
            {
                command.Execute();
            }
        }

        #region Menu Dispositivi

        private void deviceContextMenuAdd_Click(object sender, EventArgs e)
        {
            controller.NewDeviceConfig();
        }

        private void deviceContextMenuRefresh_Click(object sender, EventArgs e)
        {
            ConsolleDevice device = ((DeviceGroupItem)DeviceGroupListView.SelectedItems[0]).Device;
            controller.RefreshDevice(device);
        }

        private void deviceContextMenuUpdate_Click(object sender, EventArgs e)
        {
            ConsolleDevice device = ((DeviceGroupItem)DeviceGroupListView.SelectedItems[0]).Device;
            controller.UpdateDeviceConfig(device);
        }

        private void deviceContextMenuDelete_Click(object sender, EventArgs e)
        {
            DeleteItems();
        }

        private void DeviceGroupListView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteItems();
            }
        }

        private void DeleteItems()
        {
            // Only OK removes anything. Each selected tile is removed through the controller by
            // its Text.
            if (GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Warning, MessageBoxButtons.OKCancel, "Eliminare i dispositivi selezionati?") == DialogResult.OK)
            {
                foreach (ListViewItem item in DeviceGroupListView.SelectedItems)
                {
                    controller.RemoveItem(item.Text);
                }
            }
            // Runs even after Cancel: the list is reloaded and the selection cleared. Calling the
            // selection handler directly then resets the menu to "new". That handler ignores its
            // arguments, so nulls are enough.
            controller.Load();
            this.DeviceGroupListView.SelectedItems.Clear();
            DeviceGroupListView_ItemSelectionChanged(null, null);
        }

        #endregion

        /// <summary>
        /// For control-unit tiles, opening or closing makes Enabled follow lightOn, which
        /// alternates every tick, so the tile blinks at half the tick rate. For example, lightOn
        /// starts false, so the first tick disables the tile and the second enables it. Every other
        /// state forces Enabled back to true, and tiles for other devices are left alone.
        /// </summary>
        public void TimerTick()
        {
            try
            {
                foreach (DeviceGroupItem item in DeviceGroupListView.Items)
                {
                    if (item.Device is ConsolleControlUnit)
                    {
                        ConsolleControlUnit controlUnit = (ConsolleControlUnit)item.Device;
                        switch (controlUnit.CurrentViewStatus)
                        {
                            case ConsolleControlUnit.ControlUnitViewStatusEnum.OnClosing:
                            case ConsolleControlUnit.ControlUnitViewStatusEnum.OnOpening:
                                item.Enabled = lightOn;
                                break;

                            default:
                                item.Enabled = true;
                                break;
                        }
                    }
                }
                lightOn = !lightOn;

                DeviceGroupListView.Invalidate();
            }
            catch (Exception err)
            {
                // Errors are logged and not rethrown, so later ticks keep running.
                OldLogger.Error(GetType().FullName, "TimerTick", "Errore nell'aggiornamento dei dati", err);
            }
        }

        private void DeviceGroupListView_DragDrop(object sender, DragEventArgs e)
        {
            // After a drop, the list's items are handed to the controller in their current order.
            controller.SetGroupItems(DeviceGroupListView.Items);
        }
    }
}
