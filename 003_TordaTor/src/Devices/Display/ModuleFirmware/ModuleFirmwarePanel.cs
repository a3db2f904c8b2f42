/*
 * Lets the user pick a .hex firmware file, check it against the target device and flash it,
 * showing progress and the result. The constructor builds a ModuleFirmwareController around this
 * panel and fills its model with the boot mode and target address. Choosing a file resets the
 * "newer firmware" labels and asks the controller to check compatibility. The Start button is
 * enabled only when the current hardware is supported, and, if the version is unchanged, only
 * after the user confirms. Starting an update locks the buttons, runs the controller's update on
 * the UI thread, and then sets navigation and the result label from IsUpdateSuccessed.
 */
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace TordaTor.Devices.Display.ModuleFirmware
{
    using TordaTor.Properties;

    public partial class ModuleFirmwarePanel : BasePanel
    {

        #region Global Variable

        /// <summary>
        /// Label colours: green for success or supported, red for failure or unsupported, and white
        /// for the neutral or reset state.
        /// </summary>
        Color colorOK = Color.Green;
        Color colorKO = Color.Red;
        Color colorNone = Color.White;

        /// <summary>
        /// Used only by the Back and Close handlers to return to the device list.
        /// </summary>
        DeviceModuleController moduleController;
        ModuleFirmwareController controller;

        #endregion

        #region Constructor

        public ModuleFirmwarePanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A null device means the panel works in boot mode with no target address; otherwise the
        /// device's address is the target. SetupDeviceInfo runs after both model fields are set.
        /// </summary>
        public ModuleFirmwarePanel(DeviceModuleController moduleController, T4Device deviceToUpdate)
        {
            InitializeComponent();
            prgBiosUpgrade.ShowText = false;
            prgBiosUpgrade.Text = Resources.FIRMWARE_NoData;
            btnStartUpdate.Enabled = false;
            this.moduleController = moduleController;
            controller = new ModuleFirmwareController(this);

            if (deviceToUpdate == null)
            {
                controller.FirmwareModel.IsBootMode = true;
                controller.FirmwareModel.AddressToUpdate = null;
            }
            else
            {
                controller.FirmwareModel.IsBootMode = false;
                controller.FirmwareModel.AddressToUpdate = deviceToUpdate.Address;
            }
            controller.SetupDeviceInfo(deviceToUpdate);

            // The checksum test button appears only when the application's Debug setting is on.
            prideroButton1.Visible = GetApplicationData.Settings.Debug;
        }

        #endregion

        #region Data

        /// <summary>
        /// After the controller loads, Back is enabled and Close is disabled.
        /// </summary>
        public void LoadData()
        {
            controller.Load();
            SetNaviButtons(true);
        }

        #endregion

        #region Events

        private void btnFindFile_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();

            ofd.Filter = "HEX File|*.hex";
            ofd.DefaultExt = "*.hex";

            // Cancelling the dialog disables Start and clears any previously shown newer-firmware
            // data.
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                ResetNewerFirmwareUIData();
                controller.FirmwareModel.FirmwareFileFullPath = ofd.FileName;
                txtFirmwareFile.Text = controller.FirmwareModel.FirmwareFileFullPath;
                // Any exception from the compatibility check counts as an incompatible file. The
                // user is warned, and both the model's newer info and the labels are cleared.
                try
                {
                    controller.CheckUpdateCompatibility();
                    ShowFirmwareInfo();
                }
                catch
                {
                    GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.WARNING, MessageBoxButtons.OK, Resources.FIRMWARE_IncompatibleFileType);
                    controller.FirmwareModel.ResetNewerFirmwareInfo();
                    ResetNewerFirmwareUIData();
                }
                // After a failed check, this value comes from the model's reset newer-firmware
                // info.
                btnStartUpdate.Enabled = controller.FirmwareModel.IsCurrentHwSupported;

                // When the file carries the same firmware version as the device, Start stays
                // enabled only if the user answers Yes.
                if (controller.FirmwareModel.IsCurrentHwSupported && (controller.FirmwareModel.CurrentFwVersion == controller.FirmwareModel.NewerFwVersion))
                {
                    btnStartUpdate.Enabled = GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.WARNING, MessageBoxButtons.YesNo, Resources.FIRMWARE_SameFirmwareFoundTitle, Resources.FIRMWARE_SameFirmwareFoundMsg) == DialogResult.Yes;
                }
            }
            else
            {
                btnStartUpdate.Enabled = false;
                ResetNewerFirmwareUIData();

            }
        }

        private void btnStartUpdate_Click(object sender, EventArgs e)
        {
            ResetNewerFirmwareStatus();

            // Every button is disabled before the update. UpdateProgressBar calls DoEvents, so
            // clicks could otherwise be processed while the update is still running.
            ApplicationData.ShowWait();
            btnFindFile.Enabled = false;
            btnStartUpdate.Enabled = false;
            btnBack.Enabled = false;
            btnClose.Enabled = false;

            controller.UpdateFirmware();

            // On success Back is enabled and Close is disabled; on failure the reverse.
            SetNaviButtons(controller.IsUpdateSuccessed);

            if (controller.IsUpdateSuccessed)
            {
                btnStartUpdate.Enabled = false;
                btnFindFile.Enabled = false;
            }
            else
            {
                // After a failure the model is switched to boot mode, and the user can retry the
                // update or pick another file.
                controller.FirmwareModel.IsBootMode = true;
                btnStartUpdate.Enabled = true;
                btnStartUpdate.Text = Resources.FIRMWARE_BtnUpdateRetry;
                btnFindFile.Enabled = true;
            }

            ApplicationData.HideWait();

            lblUpdateResult.Text = controller.UpdateResultText;
            if (controller.IsUpdateSuccessed)
            {
                lblUpdateResult.ForeColor = colorOK;
            }
            else
            {
                lblUpdateResult.ForeColor = colorKO;
            }
        }

        #endregion

        #region Firmware Update UI Management

        /// <summary>
        /// Resets the bar to a 0–100 range and pumps messages so the reset shows immediately.
        /// </summary>
        public void SetupProgressBar()
        {
            prgBiosUpgrade.Minimum = 0;
            prgBiosUpgrade.Maximum = 100;
            prgBiosUpgrade.Value = 0;
            System.Windows.Forms.Application.DoEvents();
        }

        #endregion

        #region Utility presentation

        /// <summary>
        /// Refreshes the device labels from the model each time the panel is pushed, and always
        /// reports success.
        /// </summary>
        public override bool ExecutePush()
        {
            ShowDeviceInfo();

            return true;
        }

        public void ShowDeviceInfo()
        {
            lblFullAddr.Text = controller.FirmwareModel.ConvertAddressToString();
            lblCurrentFirmwareVersion.Text = controller.FirmwareModel.CurrentFwVersion;
            lblCurrentHardwareVersion.Text = controller.FirmwareModel.CurrentHwVersion;
            lblName.Text = controller.FirmwareModel.DeviceName;
        }
        public void ShowFirmwareInfo()
        {
            lblNewerFirmwareVersion.Text = controller.FirmwareModel.NewerFwVersion;
            lblNewerHardwareVersion.Text = controller.FirmwareModel.CurrentHwSupported;

            if (controller.FirmwareModel.IsCurrentHwSupported)
            {
                lblNewerHardwareVersion.ForeColor = colorOK;
                lblNewerFirmwareVersion.ForeColor = colorOK;
            }
            else
            {
                lblNewerHardwareVersion.ForeColor = colorKO;
                lblNewerFirmwareVersion.ForeColor = colorKO;
            }
        }

        private void ResetNewerFirmwareUIData()
        {
            btnStartUpdate.Text = Resources.FIRMWARE_BtnUpdate;
            lblNewerFirmwareVersion.Text = Resources.FIRMWARE_NoData;
            lblNewerHardwareVersion.ForeColor = colorNone;
            lblNewerHardwareVersion.Text = Resources.FIRMWARE_NoData;
            lblNewerFirmwareVersion.ForeColor = colorNone;
            ResetNewerFirmwareStatus();
        }
        /// <summary>
        /// Clears only the progress and result display; the newer-version labels are left
        /// untouched.
        /// </summary>
        private void ResetNewerFirmwareStatus()
        {           
            prgBiosUpgrade.Value = 0;
            lblUpdateResult.ForeColor = colorNone;
            lblUpdateResult.Text = "";
        }
        /// <summary>
        /// Back and Close are always set to opposite states.
        /// </summary>
        private void SetNaviButtons(bool updateResult)
        {
            btnBack.Enabled = updateResult;
            btnClose.Enabled = !updateResult;
        }

        #endregion

        #region Progress Bar Management

        /// <summary>
        /// Sets a caller-chosen range and starts the bar at its minimum.
        /// </summary>
        public void SetupProgressBar(int min, int max)
        {
            prgBiosUpgrade.Minimum = min;
            prgBiosUpgrade.Maximum = max;
            prgBiosUpgrade.Value = min;
            prgBiosUpgrade.Text = Resources.FIRMWARE_NoData;
        }

        /// <summary>
        /// Adds the increment to the current value. For example, with a 0–100 range, ten calls of
        /// 10 each reach 100. DoEvents lets the bar repaint while the update blocks the UI thread.
        /// </summary>
        public void UpdateProgressBar(int unitToIncrement, string textToDisplay)
        {
            prgBiosUpgrade.Text = textToDisplay;
            prgBiosUpgrade.Value = prgBiosUpgrade.Value + unitToIncrement;
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Jumps straight to the maximum, whatever the increments have added so far.
        /// </summary>
        public void FillProgressBar()
        {
            prgBiosUpgrade.Value = prgBiosUpgrade.Maximum;
        }
        #endregion

        /// <summary>
        /// Back closes this panel before showing the device list; Close shows the list without
        /// calling Close.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            Close();
            moduleController.ShowDevicesList(false, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            moduleController.ShowDevicesList(false, true);
        }

        private void prideroButton1_Click(object sender, EventArgs e)
        {
            controller.TestChecksum();
        }
    }
}
