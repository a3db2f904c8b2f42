/*
 * Holds the scheduled-command state for one edit and saves it. InitController must be called
 * before saving, because ExecuteSave uses the command, function, model and device it stores. On
 * save, the command is first sent to the device through a DisplayDeviceProxy, and only then added
 * to the shared DisplayScheduledCommandsModel. The supported-command list is fetched from the
 * model once, at init time.
 */
using System;

using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Devices.Display.ScheduledCommands
{
    public class DisplayScheduledCommandsDetailController : BaseController
    {
        private T4Device referenceDevice = null;
        private DisplaySchedulerCommand schedulerCommand = null;
        private DMPMenuFunction scheduledCmdFunction = null;
        private DisplayScheduledCommandsModel model = null;
        private KeyDescrPair[] supportedCommands = null;

        public DisplayScheduledCommandsDetailController(BasePanel view)
            : base(view)
        {
        }

        public void InitController(DMPMenuFunction scheduledCmdFunction, DisplayScheduledCommandsModel model, T4Device referenceDevice, DisplaySchedulerCommand command)
        {
            this.scheduledCmdFunction = scheduledCmdFunction;
            this.model = model;
            this.referenceDevice = referenceDevice;
            this.schedulerCommand = command;
            // Computed once here and not refreshed. It is null when the model's lookup catches an
            // exception, so readers of SupportedCommands must handle null.
            this.supportedCommands = model.GetSupportedCommands(referenceDevice);
        }

        public DisplayScheduledCommandsModel Model
        {
            get
            {
                return model;
            }
        }

        public DMPMenuFunction ScheduledCmdFunction
        {
            get
            {
                return scheduledCmdFunction;
            }
        }

        public DisplaySchedulerCommand SchedulerCommand
        {
            get
            {
                return schedulerCommand;
            }
        }

        public KeyDescrPair[] SupportedCommands
        {
            get
            {
                return supportedCommands;
            }
        }

        protected override bool ExecuteLoad()
        {
            return base.ExecuteLoad();
        }
        
        protected override bool ExecuteSave()
        {
            // If the base save check fails, the method returns false before any proxy call is
            // made.
            if (!base.ExecuteSave())
            {
                return false;
            }
            try
            {
                DisplayDeviceProxy proxy = new DisplayDeviceProxy(GetApplicationData.DeviceManager);
                // For a device with the radio profile, CommandData is overwritten with 10 before
                // sending, whatever value it held. A null reference device skips this step.
                if (referenceDevice != null && referenceDevice.SupportProfile(ProfileTypeEnum.RadioDevice))
                {
                    schedulerCommand.CommandData = 10;
                }
                proxy.SetSchedulerCommand(schedulerCommand, scheduledCmdFunction.Info);
                // The model is updated only after SetSchedulerCommand returns without throwing, so
                // a failed device write leaves the model unchanged.
                model.AddScheduledCommand(schedulerCommand);
                return true;
            }
            catch (Exception ex)
            {
                // The error is logged and then rethrown, so callers see an exception rather than a
                // false return.
                Pridero.Common.Log.OldLogger.Error(GetType().FullName, "ExecuteSave", "Errore nel salvataggio comando temporizzato", ex);
                throw ex;
            }
        }
    }
}
