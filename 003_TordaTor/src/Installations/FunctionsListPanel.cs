/*
 * Shows the parameters of a device configuration as a navigable menu tree. It forwards menu
 * clicks, icon clicks and the four buttons to a FunctionsListController, which holds the tree and
 * its current root. It also uses the DeviceConfigController passed to LoadData to show or hide a
 * parameter's value. LoadData must run before any click or back press, because those handlers call
 * the config controller it stores. ExecutePush hands the controller's tree to the menu.
 */
namespace TordaTor.Installations
{
    using System;
    using System.Windows.Forms;

    using Pridero.Common.Log;
    using Pridero.Windows.Controls;
    using TordaTor.Common;
    using TordaTor.Properties;

    /// <summary>
    /// Tree of the parameters of a device configuration. A click on a parameter shows its value,
    /// a click on its icon switches whether it is applied to the device.
    /// </summary>
    public partial class FunctionsListPanel : BasePanel
    {
        private FunctionsListController controller;
        private DeviceConfigController configController;

        public FunctionsListPanel()
        {
            this.InitializeComponent();
            this.controller = new FunctionsListController(this);
        }

        /// <summary>
        /// First level of the tree; its Tags are AppliableDMPMenuFunction.
        /// </summary>
        public PrideroMenuItem[] Items
        {
            get { return this.controller.MenuItems.Items; }
        }

        public void LoadData(DeviceConfigController configController)
        {
            this.configController = configController;
            this.controller.LoadData(configController.DeviceConfig);
        }

        public override bool ExecutePush()
        {
            this.FunctionsMenu.Root = this.controller.MenuItems;
            this.FunctionsMenu.Refresh();
            return true;
        }

        /// <summary>
        /// A group opens (true lets the menu navigate into it); a parameter shows its value.
        /// </summary>
        private bool FunctionsMenu_ClickItem(PrideroMenuItem item)
        {
            try
            {
                // Any item with children is treated as a group. The value panel is hidden so it no
                // longer shows a parameter from the level being left.
                if (item.Items.Length > 0)
                {
                    this.controller.SetCurrentRootTo(item);
                    this.configController.HideParameterValue();
                    return true;
                }
                // A leaf's Tag is cast to AppliableDMPMenuFunction; a Tag of another type throws
                // InvalidCastException, which the catch logs and reports as an error message.
                this.configController.ShowParameterValue(((AppliableDMPMenuFunction)item.Tag).MenuFunction);
            }
            catch (Exception err)
            {
                CommonLogger.Error(err, GetType().FullName, "FunctionsMenu_ClickItem", "Errore nella visualizzazione del valore della funzione");
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, Resources.ERROR_view_device_config);
            }
            // False keeps the menu on its current level, both after showing a value and after an
            // error.
            return false;
        }

        private void FunctionsMenu_ClickIcon(PrideroMenuItem item)
        {
            this.controller.OnFunctionMenuIconClick(item);
            this.FunctionsMenu.Invalidate();
        }

        private void btnScrollBack_Click(object sender, EventArgs e)
        {
            // The menu steps back first, and the controller's current root steps back only when it
            // has one, so both stay on the same level.
            this.FunctionsMenu.NavigateBackward();
            if (this.controller.CurrentRoot != null)
                this.controller.NavigateCurrentRootBackward();
            this.configController.HideParameterValue();
        }

        private void btnScrollUp_Click(object sender, EventArgs e)
        {
            this.FunctionsMenu.ScrollUp();
        }

        private void btnScrollDown_Click(object sender, EventArgs e)
        {
            this.FunctionsMenu.ScrollDown();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.FunctionsMenu.ClickSelectedItem();
        }
    }
}
