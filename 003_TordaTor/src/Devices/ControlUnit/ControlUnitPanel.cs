/*
 * Shows one control unit device's details and sends it commands, leaving state and sending to the
 * ControlUnitController built in the constructor. LoadData must run first: it hands the device and
 * module controller to that controller, loads positions, starts the 400 ms timer and subscribes to
 * task status changes. ExecutePush copies the controller's values into the labels and the
 * extended-command list. Each timer tick blinks the icon during opening or closing, shows the
 * position percentage and calls controller.OnTimerTick. Each of the five command buttons starts a
 * command on MouseDown and sends Unknown on MouseUp.
 */
using System;
using System.Windows.Forms;
using TordaTor.Common;
using Pridero.Common.Log;
using Pridero.Windows.Forms;
using Pridero.Windows.Controls;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.ControlUnit
{
    public partial class ControlUnitPanel : BasePanel, IDeviceDetailPanel
    {
        private const string CLASS_NAME = "TordaTor.Devices.ControlUnit.ControlUnitPanel";
        private Boolean unlockFlag = false;
        private DeviceModuleController moduleController;
        private ControlUnitController controller;
       

        public ControlUnitPanel()
        {
            InitializeComponent();
            // The timer is added to this new container, so disposing components in Dispose also
            // disposes the timer.
            components = new System.ComponentModel.Container();
            components.Add(LigthOnTimer);
            // The controller receives this panel, so it can reach the view it belongs to.
            controller = new ControlUnitController(this);
        }

        public BasePanel GetPanel
        {
            get {return this;}
        }
        
        /// <summary>
        /// Device and module controller are set before LoadDevicePositions, and the timer starts
        /// only after, since each tick reads controller state. The module controller is kept so
        /// OnDispose can unsubscribe.
        /// </summary>
        public void LoadData(DeviceModuleController moduleController)
        {
            this.moduleController = moduleController;
            controller.CurrentDevice = moduleController.CurrentDevice;
            controller.ModuleController = moduleController;
            controller.LoadDevicePositions();
            LigthOnTimer.Enabled = true;
            moduleController.DeviceTaskStatusChange +=new DeviceTaskStatusChangedEventHandler(OnDeviceTaskStatusChange);
        }
       
        public override bool ExecutePush()
        {
            this.txtName.Text = controller.CurrentDevice.Description;
            this.txtStatus.Text = controller.CurrentStatusString;
            this.txtStatus.ForeColor = controller.CurrentStatusColor;
            this.pbIcon.Image = controller.CurrentStatusImage;
            this.txtLastEvent.Text = controller.LastLoggedEvent;
            // Shows address and endpoint in brackets, for example address 12 with endpoint 3 gives
            // "[12,3]".
            this.txtAddress.Text = String.Format("[{0},{1}]", controller.CurrentDevice.Address.Address.ToString(), controller.CurrentDevice.Address.Endpoint.ToString());
            // Value and display members are set before DataSource, so the list binds with Key and
            // Description.
            this.cmbExtCommand.ValueMember = "Key";
            this.cmbExtCommand.DisplayMember = "Description";
            this.cmbExtCommand.DataSource = controller.SupportedCommands;

            // Refresh and DoEvents repaint the new values at once, before this returns; it returns
            // true in every case.
            this.Refresh();
            Application.DoEvents(); 

            return true;
        }



        #region Events



        #region Form EventsHandler


        /// <summary>
        /// Flipped on every tick; during opening or closing the icon alternates between current and
        /// default images, each held 400 ms.
        /// </summary>
        private bool lightOn = true;
        private void LigthOnTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                switch (controller.CurrentStatus)
                {
                    case ControlUnitController.ControlUnitViewStatusEnum.OnClosing:
                    case ControlUnitController.ControlUnitViewStatusEnum.OnOpening:
                        if (lightOn)
                            pbIcon.Image = controller.CurrentStatusImage;
                        else
                            pbIcon.Image = controller.DefautlStatusImage;
                        break;
                    default:
                        pbIcon.Image = controller.CurrentStatusImage;
                        break;
                }
                // Position is cut to an int and snapped at the ends: 3.7 gives 3 then 0, 96.2
                // gives 100, 50.9 gives 50. Zero or negative clears the text.
                if (controller.Position > 0.0)
                {
                    int value = (int)controller.Position;
                    if (value < 5) value = 0;
                    if (value > 95) value = 100;
                    this.lblPerc.Text = String.Format("({0:G} %)", value);
                }
                else
                {
                    this.lblPerc.Text = "";
                }

                lightOn = !lightOn;
                pbIcon.Refresh();
                controller.OnTimerTick();

            }
            catch (Exception ex)
            {
                // Errors are logged and the timer keeps running, so the next tick tries again.
                CommonLogger.Error(ex, CLASS_NAME, "LigthOnTimer_Tick", "Errore nell'aggiornamento dei dati");
            }
        }

        private void pbIcon_Click(object sender, EventArgs e)
        {
            // Clicking the icon asks the controller to reload the device status.
            controller.LoadStatus();
        }

        #endregion

        #region Commands EventsHandler

        /// <summary>
        /// Also raised by prideroButton1 inside StandardCommands; swaps which panel is visible and
        /// on top, and focuses the command list.
        /// </summary>
        private void lblExtCmds_Click(object sender, EventArgs e)
        {
            this.lblExtCmds.Visible = false;
            this.lblStdCmds.Visible = true;
            this.StandardCommands.Visible = false;
            this.StandardCommands.SendToBack();
            this.ExtCommands.Visible = true;
            this.ExtCommands.BringToFront();
            this.cmbExtCommand.Focus();
        }
        /// <summary>
        /// Also raised by prideroButton2 inside ExtCommands; restores the standard command panel.
        /// </summary>
        private void lblStdCmds_Click(object sender, EventArgs e)
        {
            this.lblExtCmds.Visible = true;
            this.lblStdCmds.Visible = false;
            this.ExtCommands.Visible = false;
            this.ExtCommands.SendToBack();
            this.StandardCommands.Visible = true;
            this.StandardCommands.BringToFront();
        }
        private void btnSendExtCommand_MouseDown(object sender, MouseEventArgs e)
        {
            // The selected item must be a KeyDescrPair whose Key converts to Byte, which is then
            // read as a CommandsEnum value.
            controller.StartSendCommand((CommandsEnum)(Byte)((KeyDescrPair)cmbExtCommand.SelectedItem).Key);
        }
        /// <summary>
        /// Shared MouseUp handler for every command button. Sending Unknown on release ends the
        /// command that was started on MouseDown, so a command lasts only while the button is held.
        /// </summary>
        private void OnCommand_MouseUp(object sender, MouseEventArgs e)
        {
            controller.StartSendCommand(CommandsEnum.Unknown);
        }
        private void btnOpen_MouseDown(object sender, MouseEventArgs e)
        {
            // The wait indicator is shown only while StartSendCommand runs on the UI thread.
            Common.ApplicationData.ShowWait();
            controller.StartSendCommand(CommandsEnum.Open);
            Common.ApplicationData.HideWait();
        }
        private void btnStop_MouseDown(object sender, MouseEventArgs e)
        {
            Common.ApplicationData.ShowWait();
            controller.StartSendCommand(CommandsEnum.Stop);
            Common.ApplicationData.HideWait();
        }
        private void btnClose_MouseDown(object sender, MouseEventArgs e)
        {
            Common.ApplicationData.ShowWait();
            controller.StartSendCommand(CommandsEnum.Close);
            Common.ApplicationData.HideWait();
        }
        private void btnPartialOpen_MouseDown(object sender, MouseEventArgs e)
        {
            Common.ApplicationData.ShowWait();
            controller.StartSendCommand(CommandsEnum.Open_Partial1);
            Common.ApplicationData.HideWait();
        }

        private void OnDeviceTaskStatusChange(DeviceTaskStatus status)
        {
            // Start and Stop are accepted with no action; any other status is logged as a warning
            // and throws NotSupportedException.
            switch (status)
            {
                case DeviceTaskStatus.Start:
                    break;
                case DeviceTaskStatus.Stop:
                    break;
                default:
                    CommonLogger.Warn(CLASS_NAME, "OnDeviceTaskStatusChange", "Stato del task non supportato [{0}]", status);
                    throw new NotSupportedException(string.Format("Stato del task non supportato [{0}]", status));
            }
        }

        private void OnDispose()
        {
            // The null check makes this do nothing when LoadData never ran or the panel is
            // disposed again.
            if
                (moduleController != null)
            {
                moduleController.DeviceTaskStatusChange -=new DeviceTaskStatusChangedEventHandler(OnDeviceTaskStatusChange);
                moduleController = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.OnDispose();
            }
            
            if (disposing && (components != null))
            {
                // The timer is stopped before the container is disposed, so no further ticks reach
                // the controller.
                LigthOnTimer.Enabled = false;
                components.Dispose();
            }
            
            base.Dispose(disposing); 
        }

        #endregion

        #endregion


    }
}
