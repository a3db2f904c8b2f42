/*
 * Panel for manual positioning that swaps in a ManualPositionFunctionController and drives it by
 * timer and mouse input. StartTimer installs a mouse hook and starts a timer whose ticks call the
 * controller's OnTimerTick; a mouse-up reported by the hook stops the current command and resets
 * the device manager's transmit buffer, and StopTimer stops the timer and removes the hook.
 * ExecutePull first copies each control's encoder reading into its value, then runs the inherited
 * pull. Every value control is cast to ManualPositionValueControl.
 */
using System;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common.Log;
using Pridero.Windows.Controls;
using Pridero.Common;
using Pridero.Common.Utils;
using Pridero.Windows.Forms.Win32;

namespace TordaTor.Devices.Functions
{
    public partial class ManualPositionFunctionPanel : StandardFunctionPanel
    {
        private MouseHook hook = new MouseHook();

        private ManualPositionFunctionController positionController;

        #region Constructors

        public ManualPositionFunctionPanel()
        {
            InitializeComponent();
        }

        public ManualPositionFunctionPanel(DeviceModuleController modulerController, DMPMenuFunction function)
            : base(modulerController, function)
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// The typed reference is kept so the panel can reach encoder values and command methods
        /// that the base controller type lacks.
        /// </summary>
        protected override FunctionController InitController(DeviceModuleController modulerController, DMPMenuFunction function)
        {
            positionController = new ManualPositionFunctionController(modulerController, this, function);
            return positionController;
        }

        public override bool ExecutePush()
        {
            // The base result is ignored and true is always returned.
            base.ExecutePush();

            return true;
        }

        /// <summary>
        /// Each control gets the encoder reading for its ValueIndex; a control of another type
        /// throws InvalidCastException.
        /// </summary>
        public void ExecutePushEncoderValues()
        {
            foreach (ValueControl value in valueControls)
            {
                ((ManualPositionValueControl)value).SetEncoderValue(positionController.GetEncoderValue(value.ValueIndex));
            }
            this.Invalidate();
            // Pending messages, including the paint queued by Invalidate, are handled at once so
            // the new readings show straight away.
            Application.DoEvents();
        }

        public override bool ExecutePull()
        {
            Boolean res;
            try
            {
                // Encoder readings replace the edited values, so the position sent back is the
                // measured one.
                foreach (ValueControl value in valueControls)
                {
                    ((ManualPositionValueControl)value).Value = ((ManualPositionValueControl)value).GetEncoderValue();
                }
                res = base.ExecutePull();
            }
            catch (Exception ex)
            {
                // Any failure in the copy or in the base pull is logged and reported as false.
                CommonLogger.Error(ex, "TordaTor.Devices.Functions.ManualPositionFunctionPanel", "ExecutePull", "Errore nel recupero posizione da valore encoder");
                res = false;
            }
            return res;
        }

        public void StartTimer(int interval)
        {
            // instal hook
            try
            {
                hook.Install();
                hook.MouseUp += new MouseHookEventHandler(hook_MouseUp);
            }
            catch (Exception ex)
            {
                // A hook failure is only logged; the timer below is still started.
                CommonLogger.Error(ex, "TordaTor.Devices.Functions.ManualPositionFunctionPanel", "StartTimer", "Errore installaizone Mouse hook");
            }

            CheckPositionTimer.Interval = interval;
            CheckPositionTimer.Start();
        }

        void hook_MouseUp(object sender, MouseHookEventArgs e)
        {
            // Releasing a mouse button stops sending with ManualCommandsEnum.None and clears
            // pending transmissions.
            positionController.StopSendCommand(ManualCommandsEnum.None);
            GetApplicationData.DeviceManager.ResetTXBuffer();
        }

        public void StopTimer()
        {
            // uninstal hook
            try
            {
                CheckPositionTimer.Stop();
                hook.Uninstall();
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, "TordaTor.Devices.Functions.ManualPositionFunctionPanel", "StopTimer", "Errore installaizone Mouse hook");
            }
        }

        private void CheckPositionTimer_Tick(object sender, EventArgs e)
        {
            // Each tick hands control to the controller's polling step.
            positionController.OnTimerTick();
        }

        public Boolean TimerEnabled
        {
            get { return CheckPositionTimer.Enabled; }
            set { CheckPositionTimer.Enabled = value; }
        }

        public void StartSendCommand(ManualCommandsEnum command)
        {
            // Forwards to the controller; StopSendCommand or a mouse-up ends the command.
            positionController.StartSendCommand(command);
        }

        public void StopSendCommand(ManualCommandsEnum command)
        {
            positionController.StopSendCommand(command);
        }
    }
}
