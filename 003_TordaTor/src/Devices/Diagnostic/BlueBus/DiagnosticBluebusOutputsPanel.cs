/*
 * Shows the diagnostic state of BlueBus devices: four optional devices, the input and output side
 * of the slave, and two semaphores, each on its own DeviceStatusControl. The panel builds its own
 * DiagnosticBlueBusController and exposes it through IDiagnosticDetailPanel. LoadData hands the
 * controller the module's BlueBus function and loads it; RefreshData only reloads. ExecutePush
 * reads the controller's BluebusModel and passes each device to a mapping method. Each mapping
 * first resets the colours, then picks the first matching case: absent (gray), not responding
 * (red), or a state-specific image and text.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;

namespace TordaTor.Devices.Diagnostic.BlueBus
{
    public partial class DiagnosticBluebusOutputsPanel : BasePanel,IDiagnosticDetailPanel
    {
        /// <summary>
        /// Module controller received in LoadData; its DiagnosticBluebusFunction is copied into the
        /// panel's controller there.
        /// </summary>
        private DiagnosticModuleController moduleController;
        /// <summary>
        /// Built once per panel instance in the constructor. GetController returns this same
        /// instance, and ExecutePush reads its BluebusModel.
        /// </summary>
        private DiagnosticBlueBusController controller;

        /// <summary>
        /// Colours used by every mapping method: gray for an absent device, white for a present
        /// one, red for one that does not respond.
        /// </summary>
        Color absentColor = Color.DimGray;
        Color presentColor = Color.White;
        Color errorColor = Color.Red;

        public DiagnosticBluebusOutputsPanel()
        {
            InitializeComponent();

            // The controller receives a reference to this panel and is created after
            // InitializeComponent has built the widgets.
            controller = new DiagnosticBlueBusController(this);
        }

        /// <summary>
        /// Returns the panel itself, so callers holding only the interface can reach the control.
        /// </summary>
        public BasePanel GetPanel
        {
            get { return this; }
        }

        public BaseController GetController
        {
            get { return controller; }
        }

        public void LoadData(DiagnosticModuleController moduleController)
        {
            this.moduleController = moduleController;
            // The function is assigned before Load is called. Later RefreshData calls reuse
            // whatever function was set here.
            controller.Function = moduleController.DiagnosticBluebusFunction;

            controller.Load();
        }

        public override bool ExecutePush()
        {
            // Layout is suspended while the eight widgets are updated. ResumeLayout sits after the
            // try/catch, and the catch takes every Exception, so layout always resumes.
            this.SuspendLayout();

            try
            {
                // The model is read once and shared by all mappings. If any call below throws, the
                // widgets already updated keep their new values and the rest keep their previous
                // ones.
                DiagnosticBlueBusModel model = controller.BluebusModel;

                SetOptionalDeviceStatus(model.Buzzer, devBuzzer);
                SetOptionalDeviceStatus(model.CourtesyLight, devLuceCortesia);
                SetOptionalDeviceStatus(model.Sucker, devVentosa);
                SetOptionalDeviceStatus(model.ElectricLock, devSerratura);

                // Both slave widgets are fed from the same Slave struct: one shows CommandIn, the
                // other CommandOut.
                SetSlaveInputStatus(model.Slave, devSlaveInput);
                SetSlaveOutputStatus(model.Slave, devSlaveOutput);

                SetSemaphoreStatus(model.Semaphore1, devSemaforo1);
                SetSemaphoreStatus(model.Semaphore2, devSemaforo2);
            }
            catch (Exception ex)
            {
                // The error is only logged, so a failed update still reaches ResumeLayout and the
                // true return below.
                OldLogger.Error(this.GetType().FullName, "ExecutePush", "Errore nel caricamento dei dati a video", ex);
            }

            this.ResumeLayout();
            // Returns true whether or not the update succeeded.
            return true;
        }

        /// <summary>
        /// Checks are made in a fixed order: IsPresent, then NotResponding, then the output and
        /// input flags. Only the first matching case applies.
        /// </summary>
        private void SetOptionalDeviceStatus(DiagnosticBlueBusModel.strOptionalDevice devStatus, DeviceStatusControl ctrl)
        {
            // Controls are reused on every push, so the colours are reset to white first. Without
            // this, a device that recovers from absent or error would stay gray or red.
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;

            // No device > gray
            if (!devStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            // Device not responding > red
            if (devStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
            }
            else
            {
                // With the output off, the device shows standby whatever IsInON says. Example:
                // IsOutON true and IsInON false gives dev_ok with the OFF text, and both true
                // gives dev_on with the ON text.
                if (!devStatus.IsOutON)
                {
                    ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                    ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_STANDBY;
                }
                else if (devStatus.IsInON)
                {
                    ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                    ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ON;
                }else{
                    ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                    ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_OFF;
                }
            }
        }

        /// <summary>
        /// Same ordering as the optional devices, but the normal case is read from the slave's
        /// CommandOut.
        /// </summary>
        private void SetSlaveOutputStatus(DiagnosticBlueBusModel.strSlave slaveStatus, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;

            // No device > gray
            if (!slaveStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            if (slaveStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
            }
            else
            {
                // Open counts as the idle command and gets dev_ok; every other command is drawn as
                // active with dev_on.
                if (slaveStatus.CommandOut == DiagnosticBlueBusModel.SlaveCommandsOutEnum.Open) // First command is the standby
                {
                    ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                   
                }
                else
                {
                    ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                    
                }
                // The text key is built from the enum member name, e.g. Open gives
                // "SLAVE_TXT_Open". A member without a matching resource makes GetString return
                // null, and that null is assigned.
                ctrl.DeviceStatus = DiagnosticBluebusResources.ResourceManager.GetString("SLAVE_TXT_"+ slaveStatus.CommandOut);
            }
        }

        /// <summary>
        /// Input-side mirror of SetSlaveOutputStatus, with the same presence and response checks,
        /// driven by CommandIn.
        /// </summary>
        private void SetSlaveInputStatus(DiagnosticBlueBusModel.strSlave slaveStatus, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;

            // No device > gray
            if (!slaveStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            if (slaveStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
            }
            else
            {
                // OnOpening is treated as the idle input value; any other input is drawn as
                // active.
                if (slaveStatus.CommandIn == DiagnosticBlueBusModel.SlaveCommandsInEnum.OnOpening) // First command is the standby
                {
                    ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                   
                }
                else
                {
                    ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                    
                }
                // Same name-based lookup as for the outputs, using the input enum, e.g.
                // OnOpening gives "SLAVE_TXT_OnOpening"; input and output keys share one
                // prefix, so member names must not collide with a different meaning.
                ctrl.DeviceStatus = DiagnosticBluebusResources.ResourceManager.GetString("SLAVE_TXT_" + slaveStatus.CommandIn);
            }
        }

        /// <summary>
        /// Absent and not-responding cases match the other mappings. Otherwise the semaphore's
        /// Uscita value picks the status text.
        /// </summary>
        private void SetSemaphoreStatus(DiagnosticBlueBusModel.strSemaphore semaphoreStatus, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;

            // No device > gray
            if (!semaphoreStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            if (semaphoreStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
                
            }
            else
            {
                // dev_on is set up front for every explicit output state; only the default branch
                // replaces it.
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                // Each listed output value has its own resource string. Example: RedBlinkingSlow
                // shows OutputsSemaphoreEnum_RedBlinkingSlow with dev_on. Any value not listed
                // falls to default.
                switch (semaphoreStatus.Uscita)
                {
                    case DiagnosticBlueBusModel.OutputsSemaphoreEnum.RedOn:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.OutputsSemaphoreEnum_RedOn;
                        break;
                    case DiagnosticBlueBusModel.OutputsSemaphoreEnum.GreenOn:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.OutputsSemaphoreEnum_GreenOn;
                        break;
                    case DiagnosticBlueBusModel.OutputsSemaphoreEnum.RedOnAndGreenOn:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.OutputsSemaphoreEnum_RedOnAndGreenOn;
                        break;
                    case DiagnosticBlueBusModel.OutputsSemaphoreEnum.RedBlinkingQuick:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.OutputsSemaphoreEnum_RedBlinkingQuick;
                        break;
                    case DiagnosticBlueBusModel.OutputsSemaphoreEnum.RedBlinkingSlow:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.OutputsSemaphoreEnum_RedBlinkingSlow;
                        break;
                    case DiagnosticBlueBusModel.OutputsSemaphoreEnum.GreenBlinkingQuick:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.OutputsSemaphoreEnum_GreenBlinkingQuick;
                        break;
                    case DiagnosticBlueBusModel.OutputsSemaphoreEnum.GreenBlinkingSlow:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.OutputsSemaphoreEnum_GreenBlinkingSlow;
                        break;
                    case DiagnosticBlueBusModel.OutputsSemaphoreEnum.RedPlusGreenBlinking:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.OutputsSemaphoreEnum_RedPlusGreenBlinking;
                        break;
                    default: // Equivalent to InputsSemaphore_None
                        // Unlisted values are drawn as idle, using dev_ok and the None text from
                        // the inputs enum resources.
                        ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                        ctrl.DeviceStatus = DiagnosticBluebusResources.InputsSemaphoreEnum_None;
                        break;
                }
            }
        }

        /// <summary>
        /// Reloads through the controller with the function last set by LoadData. The widgets
        /// change only when ExecutePush next runs.
        /// </summary>
        public void RefreshData()
        {
            controller.Load();
        }
    }
}
