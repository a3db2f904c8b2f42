/*
 * A WinForms panel that starts a clear operation on a device through a ClearFunctionController and
 * shows its progress. The constructor creates the controller and shows the execute button only
 * when the device's menu mode permits setting this function. Clicking execute starts the clear,
 * and a 500 ms StatusTimer then reloads the controller and refreshes the panel until CurrentClear
 * returns to None. ExecutePush writes the current clear type into the first value control and sets
 * the status label and button according to the controller's status.
 */
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using System;

namespace TordaTor.Devices.Functions
{
    public class ClearFunctionPanel : FunctionPanel
    {
        /// <summary>
        /// Kept as the concrete type for clear-specific calls, and also assigned to the base
        /// Controller property in the constructor.
        /// </summary>
        private ClearFunctionController controller;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblExecute;
        private System.Windows.Forms.Timer StatusTimer;
        private System.Windows.Forms.TableLayoutPanel FooterButtonPanel;
        private PrideroButton btnExecute;
        private PrideroButton btnCancel;

        /// <summary>
        /// Creates only the designer controls and leaves controller unset.
        /// </summary>
        public ClearFunctionPanel()
        {
            InitializeComponent();
        }

        public ClearFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
            : base(function)
        {
            InitializeComponent();

            this.controller = new ClearFunctionController(moduleController, this, function);
            this.Controller = controller;

            this.LoadValueControls(controller, function);

            // Check execute enabled
            this.btnExecute.Visible = true;
            // User mode follows UserSet, installer mode follows InstallerSet, and any other mode
            // hides the button.
            switch (moduleController.CurrentDevice.MenuMode)
            {
                // User Read/Write
                case MenuModeEnum.MODE_USER:
                    this.btnExecute.Visible = function.UserSet;
                    break;

                // Installer Read/Write
                case MenuModeEnum.MODE_INSTALLER:
                    this.btnExecute.Visible = function.InstallerSet;
                    break;

                default:
                    this.btnExecute.Visible = false;
                    break;
            }

            // Check if execute is enabled
            if (!this.btnExecute.Visible)
            {
                this.lblExecute.Text = Properties.Resources.ExecuteStatus_MissingPermission;
            }
        }

        #region Control Events

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The timer is stopped before Close so that no later tick calls Load on the closed
            // controller.
            this.StatusTimer.Enabled = false;
            this.controller.Close();
        }

        private void btnExecute_Click(object sender, EventArgs e)
        {
            // Only Completed, Error and Stopped can start a clear; clicking while Executing does
            // nothing.
            switch (controller.CurrentStatus)
            {

                case ClearFunctionController.ClearStatusEnum.Completed:
                case ClearFunctionController.ClearStatusEnum.Error:
                case ClearFunctionController.ClearStatusEnum.Stopped:

                    // Check reset encoder
                    if (!controller.WarnResetEncoder()) return;

                    // Start process
                    if (controller.StartClear())
                    {
                        // Polling starts only when StartClear reports success, and stays off if
                        // WarnResetEncoder was declined.
                        this.StatusTimer.Enabled = true;
                    }

                    break;
            }
        }

        private void StatusTimer_Tick(object sender, System.EventArgs e)
        {
            // The timer is turned off during the tick so that a slow Load cannot overlap the next
            // tick. It is turned back on only while a clear is still running.
            this.StatusTimer.Enabled = false;

            // Refresh
            this.controller.Load();
            this.Refresh();

            // Still in progress
            if (controller.CurrentClear != ControlUnitClearTypeEnum.None)
            {
                this.StatusTimer.Enabled = true;
            }

            // Handles pending UI messages so the refreshed label is painted between ticks.
            System.Windows.Forms.Application.DoEvents();
        }

        #endregion

        /// <summary>
        /// The first value control receives a single byte holding CurrentClear's integer value cut
        /// down to one byte, so a value of 3 becomes { 0x03 }. The method always returns true, and
        /// any status not listed below leaves the label unchanged.
        /// </summary>
        public override bool ExecutePush()
        {
            // Set value to return
            this.valueControls[0].Value = new byte[]
            {
                    (byte)((int)controller.CurrentClear)
            };

            // Check Status
            switch (controller.CurrentStatus)
            {
                case ClearFunctionController.ClearStatusEnum.Stopped:

                    this.lblExecute.Text = Properties.Resources.ExecuteStatus_Stopped;

                    this.btnExecute.Enabled = true;

                    break;

                case ClearFunctionController.ClearStatusEnum.Executing:

                    this.lblExecute.Text = Properties.Resources.ExecuteStatus_Executing;

                    this.btnExecute.Enabled = false;

                    break;

                case ClearFunctionController.ClearStatusEnum.Completed:

                    this.lblExecute.Text = Properties.Resources.ExecuteStatus_Completed;
                    this.btnExecute.Enabled = true;

                    break;

                case ClearFunctionController.ClearStatusEnum.Error:

                    // Generic Error
                    if (controller.CurrentError == ControlUnitClearTypeErrorsEnum.Generic)
                    {
                        // A generic error shows fixed text. Any other error appends a string
                        // formatted from CurrentClear with the given DataFormat.
                        this.lblExecute.Text = Properties.Resources.ERROR_generic;
                    }
                    else
                    {
                        // Specific Error
                        this.lblExecute.Text = Properties.Resources.RESULT_ERROR + ":" + DMPStringUtils.GetValueString(ProfileTypeEnum.RCU_PROFILE, new DataFormat(0xF7), (int)controller.CurrentClear);
                    }

                    this.btnExecute.Enabled = true;

                    break;
            }

            return true;
        }

        /// <summary>
        /// Disposing components also disposes StatusTimer, which was created in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout: the timer ticks every 500 ms, Cancel sits in column 0 of the footer
        /// grid and Execute in column 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClearFunctionPanel));
            this.lblExecute = new System.Windows.Forms.Label();
            this.StatusTimer = new System.Windows.Forms.Timer(this.components);
            this.FooterButtonPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnExecute = new PrideroButton();
            this.btnCancel = new PrideroButton();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.FooterButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFunction
            // 
            resources.ApplyResources(this.lblFunction, "lblFunction");
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.FooterButtonPanel);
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
            this.MainPanel.Controls.Add(this.lblExecute);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // lblExecute
            // 
            resources.ApplyResources(this.lblExecute, "lblExecute");
            this.lblExecute.ForeColor = System.Drawing.Color.White;
            this.lblExecute.Name = "lblExecute";
            // 
            // StatusTimer
            // 
            this.StatusTimer.Interval = 500;
            this.StatusTimer.Tick += new System.EventHandler(this.StatusTimer_Tick);
            // 
            // FooterButtonPanel
            // 
            resources.ApplyResources(this.FooterButtonPanel, "FooterButtonPanel");
            this.FooterButtonPanel.Controls.Add(this.btnExecute, 3, 0);
            this.FooterButtonPanel.Controls.Add(this.btnCancel, 0, 0);
            this.FooterButtonPanel.Name = "FooterButtonPanel";
            // 
            // btnExecute
            // 
            this.btnExecute.BackColor = System.Drawing.Color.Black;
            this.btnExecute.BorderColor = System.Drawing.Color.Black;
            this.btnExecute.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExecute.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnExecute, "btnExecute");
            this.btnExecute.ExtraData = null;
            this.btnExecute.Focusable = true;
            this.btnExecute.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnExecute.ForeColor = System.Drawing.Color.Gray;
            this.btnExecute.GlassEffect = true;
            this.btnExecute.ImageIndex = 0;
            this.btnExecute.ImageList = null;
            this.btnExecute.IsDefault = false;
            this.btnExecute.IsTabButton = false;
            this.btnExecute.KeyCode = System.Windows.Forms.Keys.None;
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.RoundFactor = 0;
            this.btnExecute.ShadowColor = System.Drawing.Color.Black;
            this.btnExecute.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnExecute.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnExecute.TextColor = System.Drawing.Color.White;
            this.btnExecute.ToggleButton = false;
            this.btnExecute.UseDisabledImage = false;
            this.btnExecute.UseStyle = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.Gray;
            this.btnCancel.GlassEffect = true;
            this.btnCancel.ImageIndex = 0;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 0;
            this.btnCancel.ShadowColor = System.Drawing.Color.Black;
            this.btnCancel.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ClearFunctionPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ClearFunctionPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.FooterButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
