/*
 * Shows the current installation's device configs as items in a button menu. Selection,
 * double-click and the Delete key are forwarded to the CustomerDetailPanel held in CustomerPanel.
 * CustomerPanel must be set before the user interacts, because every handler calls it directly.
 * LoadDevicesList replaces the whole item tree, and EmptyDevicesList clears it. A shared
 * dispatching flag ignores a new event while a forwarded one is still running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Windows.Controls;
using Pridero.Systems.Protocols.DNP;
namespace TordaTor.Installations
{
    /// <summary>
    /// Pannello che visualizza la lista delle periferiche connesse con l'impianto corrente.
    /// </summary>
    public partial class DevicesListPanel : TordaTor.Common.BasePanel
    {
        /// <summary>
        /// Receives all forwarded events.
        /// </summary>
        private CustomerDetailPanel customerPanel;
        /// <summary>
        /// Pannello che richiede questa classe (richiesto per comunicare con esso).
        /// </summary>
        public CustomerDetailPanel CustomerPanel
        {
            get { return customerPanel; }
            set { customerPanel = value; }
        }

        /// <summary>
        /// Default constructor for the DevicesListPanel.
        /// </summary>
        public DevicesListPanel()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Displays nothing.
        /// </summary>
        public void EmptyDevicesList() {
            // Clears the existing root in place instead of replacing it.
            bmDevicesList.Root.Clear();
            bmDevicesList.Refresh();
        }
        
        /// <summary>
        /// Display all the connected devices.
        /// </summary>
        /// <param name="installation">Pridero installation for which we want to display the devices list.</param>
        public void LoadDevicesList(TordaTor.Installations.OViewInstallation installation) {
            // Builds a new root and assigns it only when complete, so the menu never shows a
            // partial list.
            Pridero.Windows.Controls.PrideroMenuItem root = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem;
            T4DeviceConfig[] devices = installation.DevicesConfig;
            for (int i = 0; i < devices.Length; i++) {
                prideroMenuItem = new Pridero.Windows.Controls.PrideroMenuItem();
                // Tag holds the config that ClickItem casts back and passes on.
                prideroMenuItem.Tag = devices[i];
                // Address 3 and endpoint 1 give the Id "3_1".
                prideroMenuItem.Id = devices[i].Address + "_" + devices[i].Endpoint;
                prideroMenuItem.Description = devices[i].Description;
                // The image depends on the config subtype; control units use their Stop-status
                // image, and unknown types get no image.
                if (devices[i] is ControlUnitDeviceConfig)
                    prideroMenuItem.Image = TordaTor.Common.ApplicationData.GetInstance().LoadControlUnitImage(((ControlUnitDeviceConfig)devices[i]).DeviceType, Pridero.Systems.Protocols.DNP.ControlUnitStatusEnum.Stop);
                else if (devices[i] is RadioDeviceConfig)
                    prideroMenuItem.Image = TordaTor.Common.ApplicationData.GetInstance().LoadDeviceImage(Pridero.Systems.Protocols.DNP.ProfileTypeEnum.RADIO_WIRE);
                else if (devices[i] is DisplayDeviceConfig)
                    prideroMenuItem.Image = TordaTor.Common.ApplicationData.GetInstance().LoadDeviceImage(Pridero.Systems.Protocols.DNP.ProfileTypeEnum.BASIC_FUNCTIONS);
                else
                    prideroMenuItem.Image = null;
                root.Add(prideroMenuItem);
            }
            bmDevicesList.Root = root;
            bmDevicesList.Refresh();
        }

        /// <summary>
        /// Shared re-entry guard for all three handlers.
        /// </summary>
        private bool dispatching = false;

        private bool bmDevicesList_ClickItem(PrideroMenuItem item) {
            // Returns false when ignored during another dispatch, and true after forwarding.
            if (dispatching) return false;
            dispatching = true;
            customerPanel.OnDevicesListClick((T4DeviceConfig)item.Tag);
            dispatching = false;
            return true;
        }

        private void bmDevicesList_DoubleClick(object sender, EventArgs e) {
            if (dispatching) return;
            dispatching = true;
            customerPanel.OnDevicesListDoubleClick();
            dispatching = false;
        }

        private void bmDevicesList_KeyUp(object sender, KeyEventArgs e) {
            // Only Delete is forwarded; other keys do nothing.
            if (e.KeyCode == Keys.Delete) {
                if (dispatching) return;
                dispatching = true;
                customerPanel.OnDeleteDeviceClicked();
                dispatching = false;
            }
        }

    }
}
