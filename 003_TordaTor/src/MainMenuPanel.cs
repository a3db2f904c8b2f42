/*
 * Hosts the main menu and passes each clicked item's id to MainMenuController, together with
 * whether Ctrl and Alt are both held. That key state comes from the parent form's key events,
 * which are hooked while the panel has focus and unhooked when it leaves. ExecutePush refreshes
 * the "remote" item's enabled state and images from the application's remote-access settings
 * before the base push runs.
 */
using System;
using System.Windows.Forms;
using Pridero.Windows;
using Pridero.Systems;
using Pridero.Systems.Configurations;
using Pridero.Windows.Controls;
using TordaTor.Common;

namespace TordaTor
{
    public partial class MainMenuPanel : BasePanel
    {
        public MainMenuPanel()
        {
            InitializeComponent();

            // Runs after InitializeComponent so that the menu items it translates already exist.
            this.btnFunctions.Traslate(Properties.Resources.ResourceManager);

            controller = new MainMenuController(this);
            controller.Load();
        }

        bool btnFunctions_ClickItem(Pridero.Windows.Controls.PrideroMenuItem item)
        {
            // The flag is true only while Ctrl+Alt is held, as tracked by OnKeyDown and OnKeyUp.
            controller.ExecuteFunction(item.Id, reservedKeys);

            return true;
        }

        private void btnFunctions_Resize(object sender, EventArgs e)
        {
            // Splits the width evenly over all items after taking 2 pixels off; for example, a
            // width of 752 with 6 items gives (752 - 2) / 6 = 125.
            btnFunctions.ItemWidth = (btnFunctions.Width - 2) / btnFunctions.Items.GetLength(0);
        }
        
        public override bool ExecutePush()
        {
            PrideroMenuItem item = btnFunctions.Root.FindSubItem("remote");
            // The item starts disabled and is enabled only when remote access is turned on.
            item.Enabled = false;
            if (GetApplicationData.MainController.RemoteAccessEnabled)
            {
                item.Enabled = true;
                if (GetApplicationData.IsRemoteConnection)
                    item.Image = TordaTor.Properties.Resources.rcontrol_on;
                else
                    item.Image = TordaTor.Properties.Resources.rcontrol;
            }
            else
            {
                item.Image = TordaTor.Properties.Resources.rcontrol_disabled;
            }
            
            // The selected image matches the normal one, so selecting the item leaves its look
            // unchanged.
            item.ImageSelected = item.Image;

            btnFunctions.Refresh();

            return base.ExecutePush();
        }

        public void LoadData()
        {
            controller.ShowLastFunction();            
        }

        public void RefreshMenu()
        {
            controller.Load();
        }

        private void MainPanel_Click(object sender, EventArgs e)
        {
            new AboutForm().ShowDialog();
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.Menu)
            {
                // Checked only when Ctrl or Alt (Keys.Menu) goes down, and true only when both
                // modifiers are held.
                reservedKeys = e.Control && e.Alt;
            }
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key clears the flag.
            reservedKeys = false;
        }

        private void MainMenuPanel_Enter(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                // Removed again in MainMenuPanel_Leave; removing a new delegate for the same
                // method and target detaches the one added here.
                ParentForm.KeyDown += new KeyEventHandler(OnKeyDown);
                ParentForm.KeyUp += new KeyEventHandler(OnKeyUp);
            }
            reservedKeys = false;
        }

        private void MainMenuPanel_Leave(object sender, EventArgs e)
        {
            if (ParentForm != null)
            {
                ParentForm.KeyDown -= new KeyEventHandler(OnKeyDown);
                ParentForm.KeyUp -= new KeyEventHandler(OnKeyUp);
            }

            reservedKeys = false;
        }
    }
}
