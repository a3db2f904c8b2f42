using System;
using System.Windows.Forms;
using Pridero.Common.Log;
using Pridero.Windows.Controls;
using TordaTor.Common;
using TordaTor.Properties;

namespace TordaTor.Devices
{
    /// <summary>
    /// The function menu of the current device (left column of the device detail): profile
    /// menus, the advanced group and the login entry, browsed page by page.
    /// </summary>
    public partial class DeviceMenuPanel : BasePanel
    {
        private DeviceMenuController controller;

        public DeviceMenuPanel()
        {
            InitializeComponent();
            this.TitleLbl.Text = Resources.FuncMenu;
            this.controller = new DeviceMenuController(this);
        }

        /// <summary>
        /// The device is set before Load, since setting it loads the device's passwords that the
        /// menu is built from.
        /// </summary>
        public void LoadData(DeviceModuleController moduleController)
        {
            this.controller.ModuleController = moduleController;
            this.controller.CurrentDevice = moduleController.CurrentDevice;
            this.controller.Load();
        }

        public override bool ExecutePush()
        {
            this.DeviceMenu.Root = this.controller.DeviceMenu;
            this.DeviceMenu.Refresh();
            return true;
        }

        /// <summary>
        /// Groups open (true), leaves show their function. A failure is logged and shown, and the
        /// menu stays where it is.
        /// </summary>
        private bool DeviceMenu_ClickItem(PrideroMenuItem item)
        {
            try
            {
                return this.controller.OnDeviceMenuClick(item);
            }
            catch (Exception err)
            {
                CommonLogger.Error(err, GetType().FullName, "DeviceMenu_ClickItem", "Errore nella visualizzazione del valore della funzione");
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, Resources.ERROR_function_menu);
            }
            return false;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DeviceMenu.ClickSelectedItem();
        }

        private void btnScrollBack_MouseUp(object sender, MouseEventArgs e)
        {
            this.DeviceMenu.NavigateBackward();
        }

        private void btnScrollUp_MouseUp(object sender, MouseEventArgs e)
        {
            this.DeviceMenu.ScrollUp();
        }

        private void btnScrollDown_MouseUp(object sender, MouseEventArgs e)
        {
            this.DeviceMenu.ScrollDown();
        }
    }
}
