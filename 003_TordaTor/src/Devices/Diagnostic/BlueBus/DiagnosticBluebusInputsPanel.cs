/*
 * Shows the live diagnostic state of devices on a BlueBus line: photocells, command devices, the
 * gate, lock requests, standby, the bus itself and the device memory. The constructor builds the
 * controls and then creates a DiagnosticBlueBusController bound to this panel. LoadData hands the
 * module's BlueBus function to that controller and calls Load, and RefreshData calls Load again
 * with whatever Function was last set. ExecutePush reads controller.BluebusModel and turns each
 * device's flags into a name colour, status colour, image and text on its DeviceStatusControl.
 * Each device helper walks an ordered chain of checks and stops at the first match: presence
 * first, then standby, then not-responding, then the device's own flags.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

using Pridero.Common.Log;
using TordaTor.Common;

namespace TordaTor.Devices.Diagnostic.BlueBus
{
    /// <summary>
    /// Implements IDiagnosticDetailPanel by returning itself from GetPanel and its own controller
    /// from GetController.
    /// </summary>
    public class DiagnosticBluebusInputsPanel : TordaTor.Common.BasePanel, IDiagnosticDetailPanel
    {
        #region Fields
        /// <summary>
        /// Holds the module controller passed to LoadData; its DiagnosticBluebusFunction supplies
        /// the controller's Function.
        /// </summary>
        private DiagnosticModuleController moduleController;
        /// <summary>
        /// Created once in the constructor with this panel as argument; its BluebusModel is the
        /// single data source for ExecutePush and for the standby checks inside every Set helper.
        /// </summary>
        private DiagnosticBlueBusController controller;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpPhotocells;
        private System.Windows.Forms.GroupBox grpCommands;
        private System.Windows.Forms.TableLayoutPanel pnlCommands;
        private System.Windows.Forms.GroupBox grpOthers;
        private System.Windows.Forms.TableLayoutPanel pnlOthres;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Pridero.Windows.Controls.Shape shape1;
        private DeviceStatusControl devFoto;
        private DeviceStatusControl devFotoW1;
        private DeviceStatusControl devFoto3;
        private DeviceStatusControl devFoto2II;
        private DeviceStatusControl devFoto2;
        private DeviceStatusControl devFoto1II;
        private DeviceStatusControl devFoto1;
        private DeviceStatusControl devFotoII;
        private DeviceStatusControl devFotoW4;
        private DeviceStatusControl devFotoW3;
        private DeviceStatusControl devCmd2;
        private DeviceStatusControl devCmd3;
        private DeviceStatusControl devCmd4;
        private DeviceStatusControl devFotoApri;
        private DeviceStatusControl devFotoApriII;
        private DeviceStatusControl devCmd1;
        private DeviceStatusControl devStandby;
        private DeviceStatusControl devCancello;
        private DeviceStatusControl devCmd5;
        private DeviceStatusControl devBloccoSblocco;
        private DeviceStatusControl devBus;
        private DeviceStatusControl devMemory;
        private DeviceStatusControl devCmd6;
        /// <summary>
        /// Name and status colour used for devices that are not present, and for the standby
        /// control when no standby is active.
        /// </summary>
        private Color absentColor = Color.DimGray;
        /// <summary>
        /// Default colour that every helper writes first, so a control that was red or grey on the
        /// previous push is reset before the new state is applied.
        /// </summary>
        private Color presentColor = Color.White;
        /// <summary>
        /// Used for faults: a device not responding, a failed photo test, a bus short circuit,
        /// memory errors and a gate blocked by a command device.
        /// </summary>
        private Color errorColor = Color.Red;
        #endregion

        #region Construction
        /// <summary>
        /// InitializeComponent runs first so all device controls exist before the controller
        /// receives a reference to the panel.
        /// </summary>
        public DiagnosticBluebusInputsPanel()
        {
            InitializeComponent();

            controller = new DiagnosticBlueBusController(this);

        }
        #endregion

        #region IDiagnosticDetailPanel

        public TordaTor.Common.BasePanel GetPanel
        {
            get
            {
                return this;
            }
        }

        public BaseController GetController
        {
            get
            {
                return controller;
            }
        }


        #endregion


        #region Client Data



        /// <summary>
        /// Function is assigned before Load, so Load runs against this module's BlueBus function
        /// rather than a previous one.
        /// </summary>
        public void LoadData(DiagnosticModuleController moduleController)
        {

            this.moduleController = moduleController;

            controller.Function = moduleController.DiagnosticBluebusFunction;

            controller.Load();
        }

        #endregion

        #region Local Interface
        /// <summary>
        /// Repaints every device control from the current model inside SuspendLayout/ResumeLayout.
        /// An exception is logged and not rethrown. Controls updated before the failure keep their
        /// new values and the rest keep their old ones. The method returns true in both cases.
        /// </summary>
        public override bool ExecutePush()
        {
            this.SuspendLayout();

            try
            {
                // Local alias for the model; the Set helpers read controller.BluebusModel again
                // for the standby flags, so both must refer to the same model during a push.
                DiagnosticBlueBusModel devices = controller.BluebusModel;
                //FOTOS
                SetFotoStatus(devices.Foto, devFoto);
                // Plain photocells go through SetFotoStatus. This is the only helper that also
                // treats StandByTxOFF as standby and that reports a failed photo test.
                SetFotoStatus(devices.FotoII, devFotoII);
                SetFotoStatus(devices.Foto1, devFoto1);
                SetFotoStatus(devices.Foto1II, devFoto1II);
                SetFotoStatus(devices.Foto2, devFoto2);
                SetFotoStatus(devices.Foto2II, devFoto2II);
                SetFotoStatus(devices.Foto3, devFoto3);
                // These three entries use a different model type with separate photo and edge
                // flags, handled by SetFotoWStatus.
                SetFotoWStatus(devices.Mofbw1, devFotoW1);
                SetFotoWStatus(devices.Mofbw3, devFotoW3);
                SetFotoWStatus(devices.Mofbw4, devFotoW4);
                // The opening photocells go through SetFotoApriStatus, which follows the photocell
                // chain but has no photo-test check.
                SetFotoApriStatus(devices.FotoApri, devFotoApri);
                SetFotoApriStatus(devices.FotoApriII, devFotoApriII);
                //STAND-BY
                if (devices.BusIO.StandBy)
                {
                    // Bus standby is tested before StandByTxOFF, so when both are set the text is
                    // STANDBY_TXT_BUS. When neither is set the control is greyed out with
                    // DEVICE_TXT_NONE.
                    devStandby.DeviceNameColor = presentColor;
                    devStandby.DeviceImage = DiagnosticBluebusResources.dev_on;
                    devStandby.DeviceStatus = DiagnosticBluebusResources.STANDBY_TXT_BUS;
                }
                else if (devices.StandByTxOFF)
                {
                    devStandby.DeviceNameColor = presentColor;
                    devStandby.DeviceImage = DiagnosticBluebusResources.dev_on;
                    devStandby.DeviceStatus = DiagnosticBluebusResources.STANDBY_TXT_FOTOCELLULE;
                }
                else
                {
                    devStandby.DeviceNameColor = absentColor;
                    devStandby.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                    devStandby.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_NONE;
                }
                //COMMAND DEVICES
                SetKeyboardStatus(devices.Cmd1, devCmd1);
                // Cmd1 to Cmd4 take their status text from resource keys built from the command
                // enum name. The two semaphores on devCmd5 and devCmd6 use fixed resource
                // properties instead.
                SetKeyboardStatus(devices.Cmd2, devCmd2);
                SetKeyboardStatus(devices.Cmd3, devCmd3);
                SetKeyboardStatus(devices.Cmd4, devCmd4);
                SetKeyboardSemaphoreStatus(devices.Semaphore1, devCmd5);
                SetKeyboardSemaphoreStatus(devices.Semaphore2, devCmd6);
                //BLOCCO\SBLOCCO
                if (devices.BusIO.AutomationLock)
                {
                    // AutomationLock is tested before AutomationUnlock, so a lock request wins
                    // when both flags are set. With neither set the control stays in presentColor
                    // with dev_ok and LOCK_TXT_NONE rather than being greyed out.
                    // DeviceStatusColor is never assigned in this block.
                    devBloccoSblocco.DeviceNameColor = presentColor;
                    devBloccoSblocco.DeviceImage = DiagnosticBluebusResources.dev_on;
                    devBloccoSblocco.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_LOCKREQUEST;
                }
                else if (devices.BusIO.AutomationUnlock)
                {
                    devBloccoSblocco.DeviceNameColor = presentColor;
                    devBloccoSblocco.DeviceImage = DiagnosticBluebusResources.dev_on;
                    devBloccoSblocco.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_UNLOCKREQUEST;
                }
                else
                {
                    devBloccoSblocco.DeviceNameColor = presentColor;
                    devBloccoSblocco.DeviceImage = DiagnosticBluebusResources.dev_ok;
                    devBloccoSblocco.DeviceStatus = DiagnosticBluebusResources.LOCK_TXT_NONE;
                }
                //CANCELLO
                devCancello.DeviceStatusColor = presentColor;
                // The status colour is reset to presentColor on every push, so the red from a
                // previous blocked state clears. LockedByCommandDevice overrides the gate's Status
                // value completely.
                if (devices.Gate.LockedByCommandDevice)
                {
                    devCancello.DeviceStatusColor = errorColor;
                    devCancello.DeviceImage = DiagnosticBluebusResources.GATE_STOPPED;
                    devCancello.DeviceStatus = DiagnosticBluebusResources.GATE_TXT_BLOCKED;
                }
                else
                {
                    // Stopped and any value not listed share the default branch. Both show
                    // GATE_STOPPED and GATE_TXT_STOPPED.
                    switch (devices.Gate.Status)
                    {
                        case DiagnosticBlueBusModel.GateStatusesEnum.Closed:
                            devCancello.DeviceImage = DiagnosticBluebusResources.GATE_CLOSED;
                            devCancello.DeviceStatus = DiagnosticBluebusResources.GATE_TXT_Closed;
                            break;
                        case DiagnosticBlueBusModel.GateStatusesEnum.Opened:
                            devCancello.DeviceImage = DiagnosticBluebusResources.GATE_OPENED;
                            devCancello.DeviceStatus = DiagnosticBluebusResources.GATE_TXT_Opened;
                            break;
                        case DiagnosticBlueBusModel.GateStatusesEnum.OnClosing:
                            devCancello.DeviceImage = DiagnosticBluebusResources.GATE_MOVING;
                            devCancello.DeviceStatus = DiagnosticBluebusResources.GATE_TXT_OnClosing;
                            break;
                        case DiagnosticBlueBusModel.GateStatusesEnum.OnOpening:
                            devCancello.DeviceImage = DiagnosticBluebusResources.GATE_MOVING;
                            devCancello.DeviceStatus = DiagnosticBluebusResources.GATE_TXT_OnOpening;
                            break;
                        case DiagnosticBlueBusModel.GateStatusesEnum.Stopped:
                        default:
                            devCancello.DeviceImage = DiagnosticBluebusResources.GATE_STOPPED;
                            devCancello.DeviceStatus = DiagnosticBluebusResources.GATE_TXT_STOPPED;
                            break;
                    }
                }
                //BUS
                if (devices.BusIO.BusCC)
                {
                    // A bus short circuit turns both name and status red and shows dev_ko.
                    // Otherwise the bus shows dev_on with BUS_TXT_NONE.
                    devBus.DeviceNameColor = errorColor;
                    devBus.DeviceStatusColor = errorColor;
                    devBus.DeviceImage = DiagnosticBluebusResources.dev_ko;
                    devBus.DeviceStatus = DiagnosticBluebusResources.BUS_TXT_SHORTCIRCUIT;
                }
                else
                {
                    devBus.DeviceNameColor = presentColor;
                    devBus.DeviceStatusColor = presentColor;
                    devBus.DeviceImage = DiagnosticBluebusResources.dev_on;
                    devBus.DeviceStatus = DiagnosticBluebusResources.BUS_TXT_NONE;
                }
                //MEMORIA
                if (devices.BusIO.MemoryError)
                {
                    // The three memory faults are checked in a fixed order, and only the first
                    // true one is shown. For example, when MemoryNotInizialized and
                    // MemoryDevicesDifferFromBusDevices are both true, the text is
                    // MEMORY_TXT_NOTINITIALIZAED.
                    devMemory.DeviceNameColor = errorColor;
                    devMemory.DeviceStatusColor = errorColor;
                    devMemory.DeviceImage = DiagnosticBluebusResources.dev_ko;
                    devMemory.DeviceStatus = DiagnosticBluebusResources.MEMORY_TXT_ERROR;
                }
                else if (devices.BusIO.MemoryNotInizialized)
                {
                    devMemory.DeviceNameColor = errorColor;
                    devMemory.DeviceStatusColor = errorColor;
                    devMemory.DeviceImage = DiagnosticBluebusResources.dev_ko;
                    devMemory.DeviceStatus = DiagnosticBluebusResources.MEMORY_TXT_NOTINITIALIZAED;
                }
                else if (devices.BusIO.MemoryDevicesDifferFromBusDevices)
                {
                    devMemory.DeviceNameColor = errorColor;
                    devMemory.DeviceStatusColor = errorColor;
                    devMemory.DeviceImage = DiagnosticBluebusResources.dev_ko;
                    devMemory.DeviceStatus = DiagnosticBluebusResources.MEMORY_TXT_DIFFERENTDEVICES;
                }
                else
                {
                    devMemory.DeviceNameColor = presentColor;
                    devMemory.DeviceStatusColor = presentColor;
                    devMemory.DeviceImage = DiagnosticBluebusResources.dev_on;
                    devMemory.DeviceStatus = DiagnosticBluebusResources.MEMORY_TXT_NONE;
                }
            }
            catch (Exception exc)
            {
                // Logs with the runtime type's full name and the method name. The exception is
                // swallowed, so the caller sees no failure.
                OldLogger.Error(this.GetType().FullName, "ExecutePush", "Errore nel caricamento dei dati a video", exc);
            }
            // Placed after the try/catch so layout resumes whether or not the update threw.
            this.ResumeLayout();
            return true;
        }

        /// <summary>
        /// Sets only the name colour and image, not the status text. A true status gives errorColor
        /// with dev_ko, and false gives absentColor with dev_disabled.
        /// </summary>
        private void SetOtherStatus(bool status, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = absentColor;
            if (status)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
            }
            else
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
            }
        }

        /// <summary>
        /// Priority order: absent, standby, not responding, photo test failed, transmitter off,
        /// receiver on, and otherwise receiver off. Each branch returns, so only one state is
        /// shown. Example: a present, responding device outside standby with a passed test,
        /// InfraredOutON true and InfraredInON false gets dev_ok with FOTO_TXT_RX_OFF.
        /// </summary>
        private void SetFotoStatus(DiagnosticBlueBusModel.strFoto fotoStatus, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;
            if (!fotoStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            else if ((controller.BluebusModel.BusIO.StandBy) || (controller.BluebusModel.StandByTxOFF))
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_STANDBY;
                return;
            }
            else if (fotoStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
                return;
            }
            else if (fotoStatus.FototestFailed)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_FOTOTESTERROR;
                return;
            }
            else if (!fotoStatus.InfraredOutON)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_TX_OFF;
                return;
            }
            else if (fotoStatus.InfraredInON)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_ON;
                return;
            }
            else
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_RX_OFF;
            }
        }

        /// <summary>
        /// Same presence, standby and not-responding steps as SetFotoStatus, but only BusIO.StandBy
        /// counts as standby. After those, the FotoON and CostaON flags pick the text. With neither
        /// flag set the device shows dev_ok with FOTO_TXT_TX_OFF.
        /// </summary>
        private void SetFotoWStatus(DiagnosticBlueBusModel.strMofbw fotoWStatus, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;
            if (!fotoWStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            else if (controller.BluebusModel.BusIO.StandBy)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_STANDBY;
                return;
            }
            else if (fotoWStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
                return;
            }
            else if (fotoWStatus.FotoON && fotoWStatus.CostaON)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_FOTOCOSTAON;
                return;
            }
            else if (fotoWStatus.FotoON)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_FOTOON;
                return;
            }
            else if (fotoWStatus.CostaON)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_COSTAON;
                return;
            }
            else
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_TX_OFF;
            }
        }

        /// <summary>
        /// Follows the SetFotoStatus chain without the photo-test step. Only BusIO.StandBy counts
        /// as standby, so StandByTxOFF alone does not put these controls in standby.
        /// </summary>
        private void SetFotoApriStatus(DiagnosticBlueBusModel.strFotoApri fotoStatus, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;
            if (!fotoStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            else if (controller.BluebusModel.BusIO.StandBy)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_STANDBY;
                return;
            }
            else if (fotoStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
                return;
            }
            else if (!fotoStatus.InfraredOutON)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_TX_OFF;
                return;
            }
            else if (fotoStatus.InfraredInON)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_ON;
                return;
            }
            else
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.FOTO_TXT_RX_OFF;
            }
        }

        /// <summary>
        /// After the presence, standby and not-responding steps, the Command value picks the image:
        /// None shows dev_ok and any other value shows dev_on. The text comes from the same
        /// name-built resource key in both cases.
        /// </summary>
        private void SetKeyboardStatus(DiagnosticBlueBusModel.strCommandDevice cmdStatus, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;
            if (!cmdStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            else if (controller.BluebusModel.BusIO.StandBy)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_STANDBY;
                return;
            }
            else if (cmdStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
                return;
            }
            else if (cmdStatus.Command == DiagnosticBlueBusModel.InputsSemaphoreEnum.None)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                // The resource key is built from the enum member name. For example, Command None
                // gives the key "KEYB_TXT_None". Renaming an InputsSemaphoreEnum member without
                // adding a matching resource breaks this lookup, and ResourceManager.GetString
                // then returns null.
                ctrl.DeviceStatus = DiagnosticBluebusResources.ResourceManager.GetString("KEYB_TXT_" + cmdStatus.Command.ToString());
                return;
            }
            else
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                // The key is built the same way as in the None branch, so only the image differs;
                // Command Open would look up "KEYB_TXT_Open".
                ctrl.DeviceStatus = DiagnosticBluebusResources.ResourceManager.GetString("KEYB_TXT_" + cmdStatus.Command.ToString());
                return;
            }
        }

        /// <summary>
        /// Same first three steps as the keyboard helper, then the Ingresso value is mapped through
        /// a switch to fixed resource properties instead of name-built keys.
        /// </summary>
        private void SetKeyboardSemaphoreStatus(DiagnosticBlueBusModel.strSemaphore semaphoreStatus, DeviceStatusControl ctrl)
        {
            ctrl.DeviceNameColor = presentColor;
            ctrl.DeviceStatusColor = presentColor;
            if (!semaphoreStatus.IsPresent)
            {
                ctrl.DeviceNameColor = absentColor;
                ctrl.DeviceStatusColor = absentColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_disabled;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ABSENT;
                return;
            }
            else if (controller.BluebusModel.BusIO.StandBy)
            {
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_STANDBY;
                return;
            }
            else if (semaphoreStatus.NotResponding)
            {
                ctrl.DeviceNameColor = errorColor;
                ctrl.DeviceStatusColor = errorColor;
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_ko;
                ctrl.DeviceStatus = DiagnosticBluebusResources.DEVICE_TXT_ERROR;
                return;
            }
            else
            {
                // dev_on is set before the switch. Only the default branch, reached by None or any
                // unlisted value, replaces it with dev_ok.
                ctrl.DeviceImage = DiagnosticBluebusResources.dev_on;
                switch (semaphoreStatus.Ingresso)
                {
                    case DiagnosticBlueBusModel.InputsSemaphoreEnum.Open:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.InputsSemaphoreEnum_Open;
                        break;
                    case DiagnosticBlueBusModel.InputsSemaphoreEnum.Close:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.InputsSemaphoreEnum_Close;
                        break;
                    case DiagnosticBlueBusModel.InputsSemaphoreEnum.StepByStep:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.InputsSemaphoreEnum_StepByStep;
                        break;
                    case DiagnosticBlueBusModel.InputsSemaphoreEnum.OpenPartial:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.InputsSemaphoreEnum_OpenPartial;
                        break;
                    case DiagnosticBlueBusModel.InputsSemaphoreEnum.Stop:
                        ctrl.DeviceStatus = DiagnosticBluebusResources.InputsSemaphoreEnum_Stop;
                        break;
                    default:
                        ctrl.DeviceImage = DiagnosticBluebusResources.dev_ok;
                        ctrl.DeviceStatus = DiagnosticBluebusResources.InputsSemaphoreEnum_None;
                        break;
                }
                return;
            }
        }

        #endregion

        /// <summary>
        /// Empty handler wired to tableLayoutPanel1.Paint in InitializeComponent; it draws nothing.
        /// </summary>
        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Reloads through the controller with the Function that LoadData last assigned, without
        /// touching moduleController.
        /// </summary>
        public void RefreshData()
        {
            controller.Load();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit Dispose and only when it
            // exists, then the base panel disposes its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticBluebusInputsPanel));
            this.grpPhotocells = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.devFotoW4 = new DeviceStatusControl();
            this.devFotoW3 = new DeviceStatusControl();
            this.devFoto3 = new DeviceStatusControl();
            this.devFoto2II = new DeviceStatusControl();
            this.devFoto2 = new DeviceStatusControl();
            this.devFoto1II = new DeviceStatusControl();
            this.devFoto1 = new DeviceStatusControl();
            this.devFotoII = new DeviceStatusControl();
            this.shape1 = new Pridero.Windows.Controls.Shape();
            this.devFoto = new DeviceStatusControl();
            this.devFotoW1 = new DeviceStatusControl();
            this.devFotoApriII = new DeviceStatusControl();
            this.devFotoApri = new DeviceStatusControl();
            this.devStandby = new DeviceStatusControl();
            this.grpCommands = new System.Windows.Forms.GroupBox();
            this.pnlCommands = new System.Windows.Forms.TableLayoutPanel();
            this.devCmd1 = new DeviceStatusControl();
            this.devCmd2 = new DeviceStatusControl();
            this.devCmd4 = new DeviceStatusControl();
            this.devCmd3 = new DeviceStatusControl();
            this.devCmd5 = new DeviceStatusControl();
            this.devCmd6 = new DeviceStatusControl();
            this.devBloccoSblocco = new DeviceStatusControl();
            this.grpOthers = new System.Windows.Forms.GroupBox();
            this.pnlOthres = new System.Windows.Forms.TableLayoutPanel();
            this.devCancello = new DeviceStatusControl();
            this.devBus = new DeviceStatusControl();
            this.devMemory = new DeviceStatusControl();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.grpPhotocells.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpCommands.SuspendLayout();
            this.pnlCommands.SuspendLayout();
            this.grpOthers.SuspendLayout();
            this.pnlOthres.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            resources.ApplyResources(this.FooterPanel, "FooterPanel");
            // 
            // Separator
            // 
            resources.ApplyResources(this.Separator, "Separator");
            // 
            // Title
            // 
            resources.ApplyResources(this.TitleLbl, "TitleLbl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.grpOthers);
            this.MainPanel.Controls.Add(this.grpCommands);
            this.MainPanel.Controls.Add(this.grpPhotocells);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // grpPhotocells
            // 
            this.grpPhotocells.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.grpPhotocells, "grpPhotocells");
            this.grpPhotocells.ForeColor = System.Drawing.Color.White;
            this.grpPhotocells.Name = "grpPhotocells";
            this.grpPhotocells.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.devFotoW4, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.devFotoW3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.devFoto3, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.devFoto2II, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.devFoto2, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.devFoto1II, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.devFoto1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.devFotoII, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.shape1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.devFoto, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.devFotoW1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.devFotoApriII, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.devFotoApri, 5, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // devFotoW4
            // 
            resources.ApplyResources(this.devFotoW4, "devFotoW4");
            this.devFotoW4.BackColor = System.Drawing.Color.Black;
            this.devFotoW4.DeviceImage = null;
            this.devFotoW4.DeviceStatus = "Assente";
            this.devFotoW4.Name = "devFotoW4";
            // 
            // devFotoW3
            // 
            resources.ApplyResources(this.devFotoW3, "devFotoW3");
            this.devFotoW3.BackColor = System.Drawing.Color.Black;
            this.devFotoW3.DeviceImage = null;
            this.devFotoW3.DeviceStatus = "Assente";
            this.devFotoW3.Name = "devFotoW3";
            // 
            // devFoto3
            // 
            resources.ApplyResources(this.devFoto3, "devFoto3");
            this.devFoto3.BackColor = System.Drawing.Color.Black;
            this.devFoto3.DeviceImage = null;
            this.devFoto3.DeviceStatus = "Assente";
            this.devFoto3.Name = "devFoto3";
            // 
            // devFoto2II
            // 
            resources.ApplyResources(this.devFoto2II, "devFoto2II");
            this.devFoto2II.BackColor = System.Drawing.Color.Black;
            this.devFoto2II.DeviceImage = null;
            this.devFoto2II.DeviceStatus = "Assente";
            this.devFoto2II.Name = "devFoto2II";
            // 
            // devFoto2
            // 
            resources.ApplyResources(this.devFoto2, "devFoto2");
            this.devFoto2.BackColor = System.Drawing.Color.Black;
            this.devFoto2.DeviceImage = null;
            this.devFoto2.DeviceStatus = "Assente";
            this.devFoto2.Name = "devFoto2";
            // 
            // devFoto1II
            // 
            resources.ApplyResources(this.devFoto1II, "devFoto1II");
            this.devFoto1II.BackColor = System.Drawing.Color.Black;
            this.devFoto1II.DeviceImage = null;
            this.devFoto1II.DeviceStatus = "Assente";
            this.devFoto1II.Name = "devFoto1II";
            // 
            // devFoto1
            // 
            resources.ApplyResources(this.devFoto1, "devFoto1");
            this.devFoto1.BackColor = System.Drawing.Color.Black;
            this.devFoto1.DeviceImage = null;
            this.devFoto1.DeviceStatus = "Assente";
            this.devFoto1.Name = "devFoto1";
            // 
            // devFotoII
            // 
            resources.ApplyResources(this.devFotoII, "devFotoII");
            this.devFotoII.BackColor = System.Drawing.Color.Black;
            this.devFotoII.DeviceImage = null;
            this.devFotoII.DeviceStatus = "Assente";
            this.devFotoII.Name = "devFotoII";
            // 
            // shape1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.shape1, 7);
            resources.ApplyResources(this.shape1, "shape1");
            this.shape1.FillColor = System.Drawing.SystemColors.Control;
            this.shape1.ForeColor = System.Drawing.Color.DimGray;
            this.shape1.LineWidth = 1;
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.Line;
            this.shape1.TextColor = System.Drawing.Color.Empty;
            // 
            // devFoto
            // 
            resources.ApplyResources(this.devFoto, "devFoto");
            this.devFoto.BackColor = System.Drawing.Color.Black;
            this.devFoto.DeviceImage = null;
            this.devFoto.DeviceStatus = "Assente";
            this.devFoto.Name = "devFoto";
            // 
            // devFotoW1
            // 
            resources.ApplyResources(this.devFotoW1, "devFotoW1");
            this.devFotoW1.BackColor = System.Drawing.Color.Black;
            this.devFotoW1.DeviceImage = null;
            this.devFotoW1.DeviceStatus = "Assente";
            this.devFotoW1.Name = "devFotoW1";
            // 
            // devFotoApriII
            // 
            resources.ApplyResources(this.devFotoApriII, "devFotoApriII");
            this.devFotoApriII.BackColor = System.Drawing.Color.Black;
            this.devFotoApriII.DeviceImage = null;
            this.devFotoApriII.DeviceStatus = "Assente";
            this.devFotoApriII.Name = "devFotoApriII";
            // 
            // devFotoApri
            // 
            resources.ApplyResources(this.devFotoApri, "devFotoApri");
            this.devFotoApri.BackColor = System.Drawing.Color.Black;
            this.devFotoApri.DeviceImage = null;
            this.devFotoApri.DeviceStatus = "Assente";
            this.devFotoApri.Name = "devFotoApri";
            // 
            // devStandby
            // 
            resources.ApplyResources(this.devStandby, "devStandby");
            this.devStandby.BackColor = System.Drawing.Color.Black;
            this.devStandby.DeviceImage = null;
            this.devStandby.DeviceStatus = "";
            this.devStandby.Name = "devStandby";
            // 
            // grpCommands
            // 
            this.grpCommands.Controls.Add(this.pnlCommands);
            resources.ApplyResources(this.grpCommands, "grpCommands");
            this.grpCommands.ForeColor = System.Drawing.Color.White;
            this.grpCommands.Name = "grpCommands";
            this.grpCommands.TabStop = false;
            // 
            // pnlCommands
            // 
            resources.ApplyResources(this.pnlCommands, "pnlCommands");
            this.pnlCommands.Controls.Add(this.devCmd1, 0, 0);
            this.pnlCommands.Controls.Add(this.devCmd2, 1, 0);
            this.pnlCommands.Controls.Add(this.devCmd4, 3, 0);
            this.pnlCommands.Controls.Add(this.devCmd3, 2, 0);
            this.pnlCommands.Controls.Add(this.devCmd5, 4, 0);
            this.pnlCommands.Controls.Add(this.devCmd6, 5, 0);
            this.pnlCommands.Name = "pnlCommands";
            // 
            // devCmd1
            // 
            resources.ApplyResources(this.devCmd1, "devCmd1");
            this.devCmd1.BackColor = System.Drawing.Color.Black;
            this.devCmd1.DeviceImage = null;
            this.devCmd1.DeviceStatus = "Assente";
            this.devCmd1.Name = "devCmd1";
            // 
            // devCmd2
            // 
            resources.ApplyResources(this.devCmd2, "devCmd2");
            this.devCmd2.BackColor = System.Drawing.Color.Black;
            this.devCmd2.DeviceImage = null;
            this.devCmd2.DeviceStatus = "Assente";
            this.devCmd2.Name = "devCmd2";
            // 
            // devCmd4
            // 
            resources.ApplyResources(this.devCmd4, "devCmd4");
            this.devCmd4.BackColor = System.Drawing.Color.Black;
            this.devCmd4.DeviceImage = null;
            this.devCmd4.DeviceStatus = "Assente";
            this.devCmd4.Name = "devCmd4";
            // 
            // devCmd3
            // 
            resources.ApplyResources(this.devCmd3, "devCmd3");
            this.devCmd3.BackColor = System.Drawing.Color.Black;
            this.devCmd3.DeviceImage = null;
            this.devCmd3.DeviceStatus = "Assente";
            this.devCmd3.Name = "devCmd3";
            // 
            // devCmd5
            // 
            resources.ApplyResources(this.devCmd5, "devCmd5");
            this.devCmd5.BackColor = System.Drawing.Color.Black;
            this.devCmd5.DeviceImage = null;
            this.devCmd5.DeviceStatus = "Assente";
            this.devCmd5.Name = "devCmd5";
            // 
            // devCmd6
            // 
            resources.ApplyResources(this.devCmd6, "devCmd6");
            this.devCmd6.BackColor = System.Drawing.Color.Black;
            this.devCmd6.DeviceImage = null;
            this.devCmd6.DeviceStatus = "Assente";
            this.devCmd6.Name = "devCmd6";
            // 
            // devBloccoSblocco
            // 
            resources.ApplyResources(this.devBloccoSblocco, "devBloccoSblocco");
            this.devBloccoSblocco.BackColor = System.Drawing.Color.Black;
            this.devBloccoSblocco.DeviceImage = null;
            this.devBloccoSblocco.DeviceStatus = "";
            this.devBloccoSblocco.Name = "devBloccoSblocco";
            // 
            // grpOthers
            // 
            this.grpOthers.Controls.Add(this.pnlOthres);
            resources.ApplyResources(this.grpOthers, "grpOthers");
            this.grpOthers.ForeColor = System.Drawing.Color.White;
            this.grpOthers.Name = "grpOthers";
            this.grpOthers.TabStop = false;
            // 
            // pnlOthres
            // 
            resources.ApplyResources(this.pnlOthres, "pnlOthres");
            this.pnlOthres.Controls.Add(this.devCancello, 0, 0);
            this.pnlOthres.Controls.Add(this.devStandby, 6, 0);
            this.pnlOthres.Controls.Add(this.devBus, 5, 0);
            this.pnlOthres.Controls.Add(this.devMemory, 4, 0);
            this.pnlOthres.Controls.Add(this.devBloccoSblocco, 1, 0);
            this.pnlOthres.Name = "pnlOthres";
            // 
            // devCancello
            // 
            resources.ApplyResources(this.devCancello, "devCancello");
            this.devCancello.BackColor = System.Drawing.Color.Black;
            this.devCancello.DeviceImage = null;
            this.devCancello.DeviceStatus = "Assente";
            this.devCancello.Name = "devCancello";
            // 
            // devBus
            // 
            resources.ApplyResources(this.devBus, "devBus");
            this.devBus.BackColor = System.Drawing.Color.Black;
            this.devBus.DeviceImage = null;
            this.devBus.DeviceStatus = "";
            this.devBus.Name = "devBus";
            // 
            // devMemory
            // 
            resources.ApplyResources(this.devMemory, "devMemory");
            this.devMemory.BackColor = System.Drawing.Color.Black;
            this.devMemory.DeviceImage = null;
            this.devMemory.DeviceStatus = "";
            this.devMemory.Name = "devMemory";
            // 
            // DiagnosticBluebusInputsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosticBluebusInputsPanel";
            this.MainPanel.ResumeLayout(false);
            this.Header.ResumeLayout(false);
            this.grpPhotocells.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpCommands.ResumeLayout(false);
            this.pnlCommands.ResumeLayout(false);
            this.grpOthers.ResumeLayout(false);
            this.pnlOthres.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
