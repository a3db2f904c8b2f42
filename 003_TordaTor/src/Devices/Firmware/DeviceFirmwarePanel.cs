/*
 * A WinForms panel that drives a firmware update for one device, or for a device already in boot
 * mode when no device is given. The user picks a .hex file. The controller checks it against the
 * device, and the panel shows the new versions, coloured by whether the hardware is supported.
 * Starting the update locks every button and calls the controller. The buttons are then re-enabled
 * by the result: a success allows going back, and a failure switches the model to boot mode and
 * offers a retry. The public progress-bar methods let the controller, which receives this panel,
 * report progress while it works.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using Resources = TordaTor.Properties.Resources;

#endregion

namespace TordaTor.Devices.Firmware
{
    public class DeviceFirmwarePanel : BasePanel
    {
        /// <summary>
        /// Label colours: green for supported or successful, red for unsupported or failed, white
        /// for the cleared state.
        /// </summary>
        private Color colorOK = Color.Green;
        private Color colorKO = Color.Red;
        private Color colorNone = Color.White;

        /// <summary>
        /// Set by the second constructor or by LoadData and used by the Back and Close handlers;
        /// the parameterless constructor leaves it null until LoadData runs.
        /// </summary>
        private DeviceModuleController moduleController;

        /// <summary>
        /// Created with this panel as its argument; its FirmwareModel holds the device versions,
        /// the chosen file and the update mode.
        /// </summary>
        private DeviceFirmwareController controller;

        private IContainer components;

        /// <summary>
        /// This constructor sets neither the update mode nor the module controller, so LoadData
        /// must supply the controller before Back or Close is clicked.
        /// </summary>
        public DeviceFirmwarePanel()
        {
            {
                    InitializeComponent();
                    controller = new DeviceFirmwareController(this);
            }
        }

        /// <summary>
        /// Start stays disabled until a file passes the compatibility check in btnFindFile_Click.
        /// </summary>
        public DeviceFirmwarePanel(DeviceModuleController moduleController, T4Device deviceToUpdate)
        {
            {
                    InitializeComponent();

                    prgBiosUpgrade.ShowText = false;

                    prgBiosUpgrade.Text = Resources.FIRMWARE_NoData;

                    btnStartUpdate.Enabled = false;

                    this.moduleController = moduleController;

                    controller = new DeviceFirmwareController(this);

                    // A null device means boot mode with no address; otherwise the device's
                    // address is the update target. Both are set before SetupDeviceInfo runs.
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

                    controller.SetupDeviceInfo();

                    // The extra button that runs TestChecksum is shown only when the Debug setting
                    // is on.
                    prideroButton1.Visible = GetApplicationData.Settings.Debug;
            }
        }

        /// <summary>
        /// Replaces the module controller, reloads through the controller, then enables Back and
        /// disables Close through SetNaviButtons(true).
        /// </summary>
        public void LoadData(DeviceModuleController moduleController)
        {
            {
                    this.moduleController = moduleController;

                    controller.Load();

                    SetNaviButtons(true);
            }
        }

        private void btnFindFile_Click(object sender, EventArgs e)
        {
            {
                    OpenFileDialog browseDialog = new OpenFileDialog
                    {
                            Filter = "HEX File|*.hex"
                            ,
                            DefaultExt = "*.hex"
                    };

                    if (browseDialog.ShowDialog(this) == DialogResult.OK)
                    {
                            // Clears any previous file's versions and status first, so stale
                            // values are not left on screen if the new file fails the check.
                            ResetNewerFirmwareUIData();

                            controller.FirmwareModel.FirmwareFileFullPath = browseDialog.FileName;

                            txtFirmwareFile.Text = controller.FirmwareModel.FirmwareFileFullPath;

                            // Any exception from the compatibility check is treated as an
                            // incompatible file: the user is told, and both the model and the
                            // labels are reset.
                            try
                            {
                                    controller.CeckUpdateCompatibility();

                                    ShowFirmwareInfo();
                            }
                            catch
                            {
                                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Information,
                                            MessageBoxButtons.OK, Resources.FIRMWARE_IncompatibleFileType);

                                    controller.FirmwareModel.ResetNewerFirmwareInfo();

                                    ResetNewerFirmwareUIData();
                            }
                            // Start is enabled only when the model reports the current hardware as
                            // supported by the chosen file.
                            btnStartUpdate.Enabled = controller.FirmwareModel.IsCurrentHwSupported;

                            // When the file carries the same version the device already runs, the
                            // user must confirm: Yes keeps Start enabled and No disables it. In
                            // every other case the earlier setting stands.
                            if (controller.FirmwareModel.IsCurrentHwSupported &&
                                    controller.FirmwareModel.CurrentFwVersion == controller.FirmwareModel.NewerFwVersion)
                            {
                                    btnStartUpdate.Enabled = GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Information,
                                            MessageBoxButtons.YesNo,
                                            Resources.FIRMWARE_SameFirmwareFoundTitle,
                                            Resources.FIRMWARE_SameFirmwareFoundMsg) == DialogResult.Yes;
                            }
                            else return;
                    }
                    else
                    {
                            // A cancelled dialog disables Start and clears the new-file
                            // information.
                            btnStartUpdate.Enabled = false;

                            ResetNewerFirmwareUIData();
                    }
            }
        }

        private void btnStartUpdate_Click(object sender, EventArgs e)
        {
            {
                    // Clears the progress bar and the result label, then locks all four buttons so
                    // nothing can be clicked during the update.
                    ResetNewerFirmwareStatus();

                    ApplicationData.ShowWait();

                    btnFindFile.Enabled = false;

                    btnStartUpdate.Enabled = false;

                    btnBack.Enabled = false;

                    btnClose.Enabled = false;

                    controller.UpdateFirmware();

                    // Success enables Back and disables Close; failure does the opposite, so only
                    // Close leads back to the device list.
                    SetNaviButtons(controller.IsUpdateSuccessed);

                    if (controller.IsUpdateSuccessed)
                    {
                            btnStartUpdate.Enabled = false;

                            btnFindFile.Enabled = false;
                    }
                    else
                    {
                            // After a failure the model is switched to boot mode for the next
                            // attempt, Start becomes a retry, and another file may be chosen.
                            controller.FirmwareModel.IsBootMode = true;

                            btnStartUpdate.Enabled = true;

                            btnStartUpdate.Text = Resources.FIRMWARE_BtnUpdateRetry;

                            btnFindFile.Enabled = true;
                    }

                    ApplicationData.HideWait();


                    // The result text comes from the controller and is coloured green or red by
                    // the same success flag.
                    lblUpdateResult.Text = controller.UpdateResultText;

                    if (controller.IsUpdateSuccessed)
                            lblUpdateResult.ForeColor = colorOK;
                    else
                            lblUpdateResult.ForeColor = colorKO;
            }
        }

        /// <summary>
        /// Resets the bar to a 0–100 range and pumps pending window messages with
        /// Application.DoEvents so the reset is painted at once.
        /// </summary>
        public void SetupProgressBar()
        {
            {
                    prgBiosUpgrade.Minimum = 0;

                    prgBiosUpgrade.Maximum = 100;

                    prgBiosUpgrade.Value = 0;

                    Application.DoEvents();
            }
        }


        /// <summary>
        /// Refreshes the device labels from the model and always reports success.
        /// </summary>
        public override bool ExecutePush()
        {
            {
                    ShowDeviceInfo();

                    return
                            true;
            }
        }

        public void ShowDeviceInfo()
        {
            {
                    lblFullAddr.Text = controller.FirmwareModel.ConvertAddressToString();

                    lblCurrentFirmwareVersion.Text = controller.FirmwareModel.CurrentFwVersion;

                    lblCurrentHardwareVersion.Text = controller.FirmwareModel.CurrentHwVersion;

                    lblName.Text = controller.FirmwareModel.DeviceName;
            }
        }

        /// <summary>
        /// The hardware label shows the model's supported-hardware text; both new-version labels
        /// turn green or red together, based on IsCurrentHwSupported.
        /// </summary>
        public void ShowFirmwareInfo()
        {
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
        }

        /// <summary>
        /// Unlike the parameterless overload, this starts the value at min instead of 0, resets the
        /// text, and does not call DoEvents.
        /// </summary>
        public void SetupProgressBar(int min, int max)
        {
            {
                    prgBiosUpgrade.Minimum = min;

                    prgBiosUpgrade.Maximum = max;

                    prgBiosUpgrade.Value = min;

                    prgBiosUpgrade.Text = Resources.FIRMWARE_NoData;
            }
        }

        /// <summary>
        /// Adds the increment to the current value rather than setting it. For example, with a
        /// range of 0–200 and steps of 10, twenty calls fill the bar. DoEvents lets each step paint
        /// while the caller keeps running.
        /// </summary>
        public void UpdateProgressBar(int unitToIncrement, string textToDisplay)
        {
            {
                    prgBiosUpgrade.Text = textToDisplay;

                    prgBiosUpgrade.Value = prgBiosUpgrade.Value + unitToIncrement;

                    Application.DoEvents();
            }
        }

        /// <summary>
        /// Jumps straight to Maximum, whatever steps were reported before.
        /// </summary>
        public void FillProgressBar()
        {
            {
                    prgBiosUpgrade.Value = prgBiosUpgrade.Maximum;
            }
        }

        /// <summary>
        /// Also restores the Start text from the retry caption to the normal one, and clears the
        /// update status.
        /// </summary>
        void ResetNewerFirmwareUIData()
        {
            {
                    btnStartUpdate.Text = Resources.FIRMWARE_BtnUpdate;

                    lblNewerFirmwareVersion.Text = Resources.FIRMWARE_NoData;

                    lblNewerHardwareVersion.ForeColor = colorNone;

                    lblNewerHardwareVersion.Text = Resources.FIRMWARE_NoData;

                    lblNewerFirmwareVersion.ForeColor = colorNone;

                    ResetNewerFirmwareStatus();
            }
        }

        /// <summary>
        /// Sets the bar value to 0 rather than to its Minimum, then blanks the result label and
        /// resets its colour to white.
        /// </summary>
        void ResetNewerFirmwareStatus()
        {
            {
                    prgBiosUpgrade.Value = 0;

                    lblUpdateResult.ForeColor = colorNone;

                    lblUpdateResult.Text = "";
            }
        }

        /// <summary>
        /// Back and Close are always set opposite to each other.
        /// </summary>
        void SetNaviButtons(bool updateResult)
        {
            {
                    btnBack.Enabled = updateResult;

                    btnClose.Enabled = !updateResult;
            }
        }

        /// <summary>
        /// Closes this panel and then asks the module controller to show the device list.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            {
                    Close();

                    moduleController.ShowDevicesList(false, true);
            }
        }

        /// <summary>
        /// Shows the device list without calling Close on this panel.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            {
                    moduleController.ShowDevicesList(false, true);
            }
        }

        private void prideroButton1_Click(object sender, EventArgs e)
        {
            {
                    controller.TestChecksum();
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing from code, then defers to the
        /// base panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the localized resources set sizes and texts, and the click handlers are
        /// wired here. The progress bar starts at 0–100 with ShowText off.
        /// </summary>
        private void InitializeComponent()
        {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(
                        typeof(TordaTor.Devices.Firmware.DeviceFirmwarePanel));
                this.btnBack = new Pridero.Windows.Controls.PrideroButton();
                this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
                this.panel1 = new System.Windows.Forms.Panel();
                this.txtFirmwareFile = new System.Windows.Forms.Label();
                this.grpCurrentDevice = new System.Windows.Forms.GroupBox();
                this.label1 = new System.Windows.Forms.Label();
                this.lblNewerHardwareVersion = new System.Windows.Forms.Label();
                this.LabelFirmwareVersionNew = new System.Windows.Forms.Label();
                this.labelFullAddr = new System.Windows.Forms.Label();
                this.lblNewerFirmwareVersion = new System.Windows.Forms.Label();
                this.lblFullAddr = new System.Windows.Forms.Label();
                this.labelHardwareVersion = new System.Windows.Forms.Label();
                this.lblCurrentHardwareVersion = new System.Windows.Forms.Label();
                this.LabelFirmwareVersion = new System.Windows.Forms.Label();
                this.lblCurrentFirmwareVersion = new System.Windows.Forms.Label();
                this.lableName = new System.Windows.Forms.Label();
                this.lblName = new System.Windows.Forms.Label();
                this.btnFindFile = new Pridero.Windows.Controls.PrideroButton();
                this.lblUpgradeFirmware = new System.Windows.Forms.Label();
                this.panel2 = new System.Windows.Forms.Panel();
                this.prideroButton1 = new Pridero.Windows.Controls.PrideroButton();
                this.lblUpdateResult = new System.Windows.Forms.Label();
                this.btnStartUpdate = new Pridero.Windows.Controls.PrideroButton();
                this.prgBiosUpgrade = new Pridero.Windows.Controls.PrideroProgressBar();
                this.btnClose = new Pridero.Windows.Controls.PrideroButton();
                this.FooterPanel.SuspendLayout();
                this.MainPanel.SuspendLayout();
                this.Header.SuspendLayout();
                this.tableLayoutPanel1.SuspendLayout();
                this.panel1.SuspendLayout();
                this.grpCurrentDevice.SuspendLayout();
                this.panel2.SuspendLayout();
                this.SuspendLayout();
                //
                // FooterPanel
                //
                this.FooterPanel.Controls.Add(this.btnClose);
                this.FooterPanel.Controls.Add(this.btnBack);
                resources.ApplyResources(this.FooterPanel, "FooterPanel");
                //
                // Separator
                //
                resources.ApplyResources(this.Separator, "Separator");
                //
                // TitleLbl
                //
                resources.ApplyResources(this.TitleLbl, "TitleLbl");
                //
                // MainPanel
                //
                this.MainPanel.Controls.Add(this.tableLayoutPanel1);
                resources.ApplyResources(this.MainPanel, "MainPanel");
                //
                // Header
                //
                resources.ApplyResources(this.Header, "Header");
                //
                // btnBack
                //
                resources.ApplyResources(this.btnBack, "btnBack");
                this.btnBack.BackColor = System.Drawing.Color.Black;
                this.btnBack.BorderColor = System.Drawing.Color.Black;
                this.btnBack.DialogResult = System.Windows.Forms.DialogResult.None;
                this.btnBack.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                this.btnBack.ExtraData = null;
                this.btnBack.Focusable = true;
                this.btnBack.FocusedBorderColor = System.Drawing.Color.Orange;
                this.btnBack.ForeColor = System.Drawing.Color.Gray;
                this.btnBack.GlassEffect = true;
                this.btnBack.ImageIndex = 0;
                this.btnBack.ImageList = null;
                this.btnBack.IsDefault = false;
                this.btnBack.IsTabButton = false;
                this.btnBack.KeyCode = System.Windows.Forms.Keys.None;
                this.btnBack.Name = "btnBack";
                this.btnBack.RoundFactor = 0;
                this.btnBack.ShadowColor = System.Drawing.Color.Black;
                this.btnBack.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
                this.btnBack.TextAlignment = System.Drawing.StringAlignment.Center;
                this.btnBack.TextColor = System.Drawing.Color.White;
                this.btnBack.ToggleButton = false;
                this.btnBack.UseStyle = true;
                this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
                //
                // tableLayoutPanel1
                //
                resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
                this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
                this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
                this.tableLayoutPanel1.Name = "tableLayoutPanel1";
                //
                // panel1
                //
                this.panel1.Controls.Add(this.txtFirmwareFile);
                this.panel1.Controls.Add(this.grpCurrentDevice);
                this.panel1.Controls.Add(this.btnFindFile);
                this.panel1.Controls.Add(this.lblUpgradeFirmware);
                resources.ApplyResources(this.panel1, "panel1");
                this.panel1.Name = "panel1";
                //
                // txtFirmwareFile
                //
                resources.ApplyResources(this.txtFirmwareFile, "txtFirmwareFile");
                this.txtFirmwareFile.BackColor = System.Drawing.Color.Black;
                this.txtFirmwareFile.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.txtFirmwareFile.ForeColor = System.Drawing.Color.White;
                this.txtFirmwareFile.Name = "txtFirmwareFile";
                //
                // grpCurrentDevice
                //
                resources.ApplyResources(this.grpCurrentDevice, "grpCurrentDevice");
                this.grpCurrentDevice.Controls.Add(this.label1);
                this.grpCurrentDevice.Controls.Add(this.lblNewerHardwareVersion);
                this.grpCurrentDevice.Controls.Add(this.LabelFirmwareVersionNew);
                this.grpCurrentDevice.Controls.Add(this.labelFullAddr);
                this.grpCurrentDevice.Controls.Add(this.lblNewerFirmwareVersion);
                this.grpCurrentDevice.Controls.Add(this.lblFullAddr);
                this.grpCurrentDevice.Controls.Add(this.labelHardwareVersion);
                this.grpCurrentDevice.Controls.Add(this.lblCurrentHardwareVersion);
                this.grpCurrentDevice.Controls.Add(this.LabelFirmwareVersion);
                this.grpCurrentDevice.Controls.Add(this.lblCurrentFirmwareVersion);
                this.grpCurrentDevice.Controls.Add(this.lableName);
                this.grpCurrentDevice.Controls.Add(this.lblName);
                this.grpCurrentDevice.ForeColor = System.Drawing.Color.White;
                this.grpCurrentDevice.Name = "grpCurrentDevice";
                this.grpCurrentDevice.TabStop = false;
                //
                // label1
                //
                resources.ApplyResources(this.label1, "label1");
                this.label1.BackColor = System.Drawing.Color.Black;
                this.label1.Name = "label1";
                //
                // lblNewerHardwareVersion
                //
                resources.ApplyResources(this.lblNewerHardwareVersion, "lblNewerHardwareVersion");
                this.lblNewerHardwareVersion.BackColor = System.Drawing.Color.Black;
                this.lblNewerHardwareVersion.Name = "lblNewerHardwareVersion";
                //
                // LabelFirmwareVersionNew
                //
                resources.ApplyResources(this.LabelFirmwareVersionNew, "LabelFirmwareVersionNew");
                this.LabelFirmwareVersionNew.BackColor = System.Drawing.Color.Black;
                this.LabelFirmwareVersionNew.Name = "LabelFirmwareVersionNew";
                //
                // labelFullAddr
                //
                resources.ApplyResources(this.labelFullAddr, "labelFullAddr");
                this.labelFullAddr.BackColor = System.Drawing.Color.Black;
                this.labelFullAddr.Name = "labelFullAddr";
                //
                // lblNewerFirmwareVersion
                //
                resources.ApplyResources(this.lblNewerFirmwareVersion, "lblNewerFirmwareVersion");
                this.lblNewerFirmwareVersion.BackColor = System.Drawing.Color.Black;
                this.lblNewerFirmwareVersion.Name = "lblNewerFirmwareVersion";
                //
                // lblFullAddr
                //
                resources.ApplyResources(this.lblFullAddr, "lblFullAddr");
                this.lblFullAddr.BackColor = System.Drawing.Color.Black;
                this.lblFullAddr.Name = "lblFullAddr";
                //
                // labelHardwareVersion
                //
                resources.ApplyResources(this.labelHardwareVersion, "labelHardwareVersion");
                this.labelHardwareVersion.BackColor = System.Drawing.Color.Black;
                this.labelHardwareVersion.Name = "labelHardwareVersion";
                //
                // lblCurrentHardwareVersion
                //
                this.lblCurrentHardwareVersion.BackColor = System.Drawing.Color.Black;
                this.lblCurrentHardwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                resources.ApplyResources(this.lblCurrentHardwareVersion, "lblCurrentHardwareVersion");
                this.lblCurrentHardwareVersion.Name = "lblCurrentHardwareVersion";
                //
                // LabelFirmwareVersion
                //
                resources.ApplyResources(this.LabelFirmwareVersion, "LabelFirmwareVersion");
                this.LabelFirmwareVersion.BackColor = System.Drawing.Color.Black;
                this.LabelFirmwareVersion.Name = "LabelFirmwareVersion";
                //
                // lblCurrentFirmwareVersion
                //
                this.lblCurrentFirmwareVersion.BackColor = System.Drawing.Color.Black;
                this.lblCurrentFirmwareVersion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                resources.ApplyResources(this.lblCurrentFirmwareVersion, "lblCurrentFirmwareVersion");
                this.lblCurrentFirmwareVersion.Name = "lblCurrentFirmwareVersion";
                //
                // lableName
                //
                resources.ApplyResources(this.lableName, "lableName");
                this.lableName.BackColor = System.Drawing.Color.Black;
                this.lableName.Name = "lableName";
                //
                // lblName
                //
                resources.ApplyResources(this.lblName, "lblName");
                this.lblName.BackColor = System.Drawing.Color.Black;
                this.lblName.Name = "lblName";
                //
                // btnFindFile
                //
                resources.ApplyResources(this.btnFindFile, "btnFindFile");
                this.btnFindFile.BackColor = System.Drawing.Color.Black;
                this.btnFindFile.BorderColor = System.Drawing.Color.Black;
                this.btnFindFile.DialogResult = System.Windows.Forms.DialogResult.None;
                this.btnFindFile.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                this.btnFindFile.ExtraData = null;
                this.btnFindFile.Focusable = true;
                this.btnFindFile.FocusedBorderColor = System.Drawing.Color.Orange;
                this.btnFindFile.ForeColor = System.Drawing.Color.Gray;
                this.btnFindFile.GlassEffect = true;
                this.btnFindFile.ImageIndex = 0;
                this.btnFindFile.ImageList = null;
                this.btnFindFile.IsDefault = false;
                this.btnFindFile.IsTabButton = false;
                this.btnFindFile.KeyCode = System.Windows.Forms.Keys.None;
                this.btnFindFile.Name = "btnFindFile";
                this.btnFindFile.RoundFactor = 0;
                this.btnFindFile.ShadowColor = System.Drawing.Color.Black;
                this.btnFindFile.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
                this.btnFindFile.TextAlignment = System.Drawing.StringAlignment.Center;
                this.btnFindFile.TextColor = System.Drawing.Color.White;
                this.btnFindFile.ToggleButton = false;
                this.btnFindFile.UseStyle = true;
                this.btnFindFile.Click += new System.EventHandler(this.btnFindFile_Click);
                //
                // lblUpgradeFirmware
                //
                this.lblUpgradeFirmware.ForeColor = System.Drawing.Color.White;
                resources.ApplyResources(this.lblUpgradeFirmware, "lblUpgradeFirmware");
                this.lblUpgradeFirmware.Name = "lblUpgradeFirmware";
                //
                // panel2
                //
                this.panel2.Controls.Add(this.prideroButton1);
                this.panel2.Controls.Add(this.lblUpdateResult);
                this.panel2.Controls.Add(this.btnStartUpdate);
                this.panel2.Controls.Add(this.prgBiosUpgrade);
                resources.ApplyResources(this.panel2, "panel2");
                this.panel2.Name = "panel2";
                //
                // prideroButton1
                //
                resources.ApplyResources(this.prideroButton1, "prideroButton1");
                this.prideroButton1.BackColor = System.Drawing.Color.Black;
                this.prideroButton1.BorderColor = System.Drawing.Color.Black;
                this.prideroButton1.DialogResult = System.Windows.Forms.DialogResult.None;
                this.prideroButton1.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                this.prideroButton1.ExtraData = null;
                this.prideroButton1.Focusable = true;
                this.prideroButton1.FocusedBorderColor = System.Drawing.Color.Orange;
                this.prideroButton1.ForeColor = System.Drawing.Color.Gray;
                this.prideroButton1.GlassEffect = true;
                this.prideroButton1.ImageIndex = 0;
                this.prideroButton1.ImageList = null;
                this.prideroButton1.IsDefault = false;
                this.prideroButton1.IsTabButton = false;
                this.prideroButton1.KeyCode = System.Windows.Forms.Keys.None;
                this.prideroButton1.Name = "prideroButton1";
                this.prideroButton1.RoundFactor = 0;
                this.prideroButton1.ShadowColor = System.Drawing.Color.Black;
                this.prideroButton1.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
                this.prideroButton1.TextAlignment = System.Drawing.StringAlignment.Center;
                this.prideroButton1.TextColor = System.Drawing.Color.White;
                this.prideroButton1.ToggleButton = false;
                this.prideroButton1.UseStyle = true;
                this.prideroButton1.Click += new System.EventHandler(this.prideroButton1_Click);
                //
                // lblUpdateResult
                //
                resources.ApplyResources(this.lblUpdateResult, "lblUpdateResult");
                this.lblUpdateResult.BackColor = System.Drawing.Color.Black;
                this.lblUpdateResult.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblUpdateResult.ForeColor = System.Drawing.Color.White;
                this.lblUpdateResult.Name = "lblUpdateResult";
                //
                // btnStartUpdate
                //
                resources.ApplyResources(this.btnStartUpdate, "btnStartUpdate");
                this.btnStartUpdate.BackColor = System.Drawing.Color.Black;
                this.btnStartUpdate.BorderColor = System.Drawing.Color.Black;
                this.btnStartUpdate.DialogResult = System.Windows.Forms.DialogResult.None;
                this.btnStartUpdate.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                this.btnStartUpdate.ExtraData = null;
                this.btnStartUpdate.Focusable = true;
                this.btnStartUpdate.FocusedBorderColor = System.Drawing.Color.Orange;
                this.btnStartUpdate.ForeColor = System.Drawing.Color.Gray;
                this.btnStartUpdate.GlassEffect = true;
                this.btnStartUpdate.ImageIndex = 0;
                this.btnStartUpdate.ImageList = null;
                this.btnStartUpdate.IsDefault = false;
                this.btnStartUpdate.IsTabButton = false;
                this.btnStartUpdate.KeyCode = System.Windows.Forms.Keys.None;
                this.btnStartUpdate.Name = "btnStartUpdate";
                this.btnStartUpdate.RoundFactor = 0;
                this.btnStartUpdate.ShadowColor = System.Drawing.Color.Black;
                this.btnStartUpdate.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
                this.btnStartUpdate.TextAlignment = System.Drawing.StringAlignment.Center;
                this.btnStartUpdate.TextColor = System.Drawing.Color.White;
                this.btnStartUpdate.ToggleButton = false;
                this.btnStartUpdate.UseStyle = true;
                this.btnStartUpdate.Click += new System.EventHandler(this.btnStartUpdate_Click);
                //
                // prgBiosUpgrade
                //
                resources.ApplyResources(this.prgBiosUpgrade, "prgBiosUpgrade");
                this.prgBiosUpgrade.BackColor = System.Drawing.Color.Black;
                this.prgBiosUpgrade.BorderColor = System.Drawing.Color.DimGray;
                this.prgBiosUpgrade.Maximum = 100F;
                this.prgBiosUpgrade.Minimum = 0F;
                this.prgBiosUpgrade.Name = "prgBiosUpgrade";
                this.prgBiosUpgrade.ProgressBarColor = System.Drawing.Color.Blue;
                this.prgBiosUpgrade.ProgressBarColor2 = System.Drawing.Color.LightGray;
                this.prgBiosUpgrade.ProgressBarColor3 = System.Drawing.Color.Empty;
                this.prgBiosUpgrade.ProgressBarColor4 = System.Drawing.Color.Empty;
                this.prgBiosUpgrade.ShowPercent = true;
                this.prgBiosUpgrade.ShowText = false;
                this.prgBiosUpgrade.ShowValue = false;
                this.prgBiosUpgrade.ShowVerticalBars = false;
                this.prgBiosUpgrade.Value = 0F;
                //
                // btnClose
                //
                resources.ApplyResources(this.btnClose, "btnClose");
                this.btnClose.BackColor = System.Drawing.Color.Black;
                this.btnClose.BorderColor = System.Drawing.Color.Black;
                this.btnClose.DialogResult = System.Windows.Forms.DialogResult.None;
                this.btnClose.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
                this.btnClose.ExtraData = null;
                this.btnClose.Focusable = true;
                this.btnClose.FocusedBorderColor = System.Drawing.Color.Orange;
                this.btnClose.ForeColor = System.Drawing.Color.Gray;
                this.btnClose.GlassEffect = true;
                this.btnClose.ImageIndex = 0;
                this.btnClose.ImageList = null;
                this.btnClose.IsDefault = false;
                this.btnClose.IsTabButton = false;
                this.btnClose.KeyCode = System.Windows.Forms.Keys.None;
                this.btnClose.Name = "btnClose";
                this.btnClose.RoundFactor = 0;
                this.btnClose.ShadowColor = System.Drawing.Color.Black;
                this.btnClose.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
                this.btnClose.TextAlignment = System.Drawing.StringAlignment.Center;
                this.btnClose.TextColor = System.Drawing.Color.White;
                this.btnClose.ToggleButton = false;
                this.btnClose.UseStyle = true;
                this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
                //
                // DeviceFirmwarePanel
                //
                resources.ApplyResources(this, "$this");
                this.Name = "DeviceFirmwarePanel";
                this.FooterPanel.ResumeLayout(false);
                this.MainPanel.ResumeLayout(false);
                this.Header.ResumeLayout(false);
                this.tableLayoutPanel1.ResumeLayout(false);
                this.panel1.ResumeLayout(false);
                this.grpCurrentDevice.ResumeLayout(false);
                this.grpCurrentDevice.PerformLayout();
                this.panel2.ResumeLayout(false);
                this.ResumeLayout(false);
        }

        private PrideroButton btnBack;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Label lblUpgradeFirmware;

        private PrideroButton btnFindFile;

        private System.Windows.Forms.Panel panel2;

        private PrideroButton btnStartUpdate;

        private PrideroProgressBar prgBiosUpgrade;

        private System.Windows.Forms.GroupBox grpCurrentDevice;

        private System.Windows.Forms.Label lblName;

        private System.Windows.Forms.Label lableName;

        private System.Windows.Forms.Label labelFullAddr;

        private System.Windows.Forms.Label lblFullAddr;

        private System.Windows.Forms.Label labelHardwareVersion;

        private System.Windows.Forms.Label lblCurrentHardwareVersion;

        private System.Windows.Forms.Label LabelFirmwareVersion;

        private System.Windows.Forms.Label lblCurrentFirmwareVersion;

        private System.Windows.Forms.Label lblNewerHardwareVersion;

        private System.Windows.Forms.Label lblNewerFirmwareVersion;

        private System.Windows.Forms.Label LabelFirmwareVersionNew;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.Label lblUpdateResult;

        /// <summary>
        /// A Label, not a text box, showing the path of the file chosen in the open dialog.
        /// </summary>
        private System.Windows.Forms.Label txtFirmwareFile;
        private PrideroButton btnClose;
        /// <summary>
        /// The debug-only button; its visibility is set in the device constructor.
        /// </summary>
        private PrideroButton prideroButton1;
    }
}
