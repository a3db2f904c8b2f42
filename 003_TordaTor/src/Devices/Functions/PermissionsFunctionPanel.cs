/*
 * Shows a device's menu tree and lets the user set a permission level on its entries, with the
 * rules and storage handled by a PermissionsFunctionController built in the constructor.
 * ExecutePush checks that the device has an installer password and then loads the controller's
 * menu tree into DeviceMenu. Clicking an item or going back sets which of the three header buttons
 * are enabled, from that item's permission. The header buttons apply a right to the children of
 * the controller's current root item. Save shows lblMessage according to its result, and any later
 * value change hides it again.
 */
using System;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using Pridero.Common.Log;

namespace TordaTor.Devices.Functions
{
    /// <summary>
    /// Classe per la visualizzazione dei diritti utente
    /// </summary>
    public partial class PermissionsFunctionPanel : FunctionPanel
    {
        /// <summary>
        /// Costruttore di default
        /// </summary>
        public PermissionsFunctionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="function">Funzione</param>
        public PermissionsFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
            : base(function)
        {
            // The designer code must run first, because the lines below set properties on btnSave
            // and the header buttons, which it creates.
            InitializeComponent();
            this.moduleController = moduleController;
            // The controller is stored in the base field controller, and PFController casts it
            // back, so every handler below relies on this assignment.
            controller = new PermissionsFunctionController(moduleController,this, function);
            // Save is shown only when the function allows setting in the device's current menu
            // mode, for example InstallerSet in installer mode.
            switch (moduleController.CurrentDevice.MenuMode)
            {
                case MenuModeEnum.UserMenu:
                    btnSave.Visible = function.UserSet;
                    break;
                case MenuModeEnum.InstallerMenu:
                    btnSave.Visible = function.InstallerSet;
                    break;
                // Any menu mode other than user or installer hides Save.
                default:
                    btnSave.Visible = false;
                    break;
            }
            // All three header buttons share the controller's KindOfButton image list, so each one
            // differs only by index: 0 for hide, 1 for read and 2 for read-write.
            btnHide.ImageList = PFController.KindOfButton;
            btnHide.ImageIndex = 0;
            btnRead.ImageList = PFController.KindOfButton;
            btnRead.ImageIndex = 1;
            btnReadWrite.ImageList = PFController.KindOfButton;
            btnReadWrite.ImageIndex = 2;
        }

        #region Controller
        /// <summary>
        /// Controller della funzione di permessi
        /// </summary>
        PermissionsFunctionController PFController
        {
            // This cast fails if controller holds any other type, which the second constructor
            // rules out.
            get { return (PermissionsFunctionController)controller; }
        }
        #endregion
        
        #region ExecutePush
        /// <summary>
        /// Esecuzione del push
        /// </summary>
        /// <returns>Risultato del comando</returns>
        public override bool ExecutePush()
        {
            bool result = true;
            // With no installer password, an information message is shown, the panel is closed and
            // the result is false.
            if (string.IsNullOrEmpty(moduleController.CurrentDevice.InstallerPassword))
            {
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Information, MessageBoxButtons.OK, TordaTor.Properties.Resources.PERMISSION_InstallerPasswordNotSet);
                this.Close();
                result = false;
            }
            // The controller's menu becomes the control's root, and Refresh makes it redraw with
            // the new tree.
            DeviceMenu.Root = PFController.DeviceMenu;

            DeviceMenu.Refresh();

            return result;
        }
        #endregion

        #region buttons click
        /// <summary>
        /// Comando di annullamento
        /// </summary>
        /// <param name="sender">Chiamante</param>
        /// <param name="e">Eventuali parametri</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            controller.Close();
        }

        /// <summary>
        /// Comando di salvataggio
        /// </summary>
        /// <param name="sender">Chiamante</param>
        /// <param name="e">Eventuali parametri</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The label's visibility follows the result of PFController.Save().
            lblMessage.Visible = PFController.Save();
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // OK uses the same path as clicking the selected item, so it reaches
            // DeviceMenu_ClickItem.
            DeviceMenu.ClickSelectedItem();
        }
        #endregion

        #region scroll
        /// <summary>
        /// Comando di indietro per la ricerca parametri
        /// </summary>
        /// <param name="sender">Chiamante</param>
        /// <param name="e">Eventuali parametri</param>
        private void btnScrollBack_MouseUp(object sender, MouseEventArgs e)
        {
            // The control goes back first and the controller's current root goes back next, so the
            // permission read afterwards belongs to the new root.
            DeviceMenu.NavigateBackward();
            PFController.NavigateBackCurrentRootItemMenu();
            EnableButtonByPermission(PFController.GetUserPermission(PFController.CurrentRootItemMenu));
        }
        private void btnScrollUp_MouseUp(object sender, MouseEventArgs e)
        {
            DeviceMenu.ScrollUp();
        }

        private void btnScrollDown_MouseUp(object sender, MouseEventArgs e)
        {
            DeviceMenu.ScrollDown();
        }
        #endregion

        #region Value evented

        /// <summary>
        /// Modifica del nodo principale
        /// </summary>
        /// <param name="item">item corrente</param>
        private bool DeviceMenu_ClickItem(PrideroMenuItem item)
        {
            try
            {
                // The buttons are set from the clicked item's permission before the controller
                // handles the click, and its return value is passed to the menu.
                EnableButtonByPermission(PFController.GetUserPermission(item));
                return PFController.OnDeviceMenuClick(item);
            }
            catch (Exception err)
            {
                CommonLogger.Error(err, GetType().FullName, "DeviceMenu_ClickItem", "Errore nella visualizzazione del valore della funzione");
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, TordaTor.Properties.Resources.ERROR_function_menu);
            }
            // This is reached only when an exception was logged and shown, and the menu then gets
            // false.
            return false;
        }

        /// <summary>
        /// Modifica di uno dei nodi
        /// </summary>
        /// <param name="item">item corrente</param>
        private void DeviceMenu_ClickIcon(PrideroMenuItem item)
        {
            try
            {
                // The controller changes the item's rights, and Invalidate makes the menu repaint
                // them.
                PFController.OnDeviceMenuIconClick(item);
                this.DeviceMenu.Invalidate();
            }
            catch (Exception err)
            {
                CommonLogger.Error(err, GetType().FullName, "DeviceMenu_ClickIcon", "Errore nella gestione della modifica dei permessi utente");
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, TordaTor.Properties.Resources.ERROR_function_menu);
            }
        }

        #region Permissions
        private void EnableButtonByPermission(PermissionsFunctionController.UserPremission userPremission)
        {
            // Each level enables its own button and the lower ones, so Readeable enables read and
            // hide but not read-write. A value not listed here leaves the buttons as they were.
            switch (userPremission)
            {
                case PermissionsFunctionController.UserPremission.Hidden:
                    btnReadWrite.Enabled = false;
                    btnRead.Enabled = false;
                    btnHide.Enabled = true;
                    break;
                case PermissionsFunctionController.UserPremission.Readeable:
                    btnReadWrite.Enabled = false;
                    btnRead.Enabled = true;
                    btnHide.Enabled = true;
                    break;
                case PermissionsFunctionController.UserPremission.ReadWriteable:
                    btnReadWrite.Enabled = true;
                    btnRead.Enabled = true;
                    btnHide.Enabled = true;
                    break;
            }
        }

        #endregion

        #endregion

        #region control
        private void btnHide_Click(object sender, EventArgs e)
        {
            // The two flags are false and false here. Read passes true and false, and read-write
            // passes true and true. Each applies to the Items of the controller's current root
            // item.
            this.PFController.UpdateRightsChilds(PFController.CurrentRootItemMenu.Items, false,false);
            this.DeviceMenu.Invalidate();
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            this.PFController.UpdateRightsChilds(PFController.CurrentRootItemMenu.Items, true,false);
            this.DeviceMenu.Invalidate();            
        }

        private void btnReadWrite_Click(object sender, EventArgs e)
        {
            this.PFController.UpdateRightsChilds(PFController.CurrentRootItemMenu.Items, true,true);
            this.DeviceMenu.Invalidate();
        }
        #endregion

        #region protected method
        /// <summary>
        /// Overload del metodo per la modifica di un parametro
        /// </summary>
        /// <param name="sender">Chiamante</param>
        /// <param name="evt">Eventuali parametri</param>
        protected override void OnValueChanged(object sender, EventArgs evt)
        {
            // A value change after a save hides the message that the save showed.
            lblMessage.Visible = false;
        }
        #endregion
    }
}
