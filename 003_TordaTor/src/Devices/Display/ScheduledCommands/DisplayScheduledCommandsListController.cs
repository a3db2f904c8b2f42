/*
 * Reads the timed commands stored on a display device into a DisplayScheduledCommandsModel,
 * exposes one node's commands for selection, and deletes a command both on the device and in the
 * model. The function assigned through ScheduledCmdFunction supplies the array description that
 * every proxy read and write receives, so it must be set before loading or deleting. The same
 * model instance is reused across loads.
 */
using System;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Common;
using Pridero.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Properties;

namespace TordaTor.Devices.Display.ScheduledCommands
{
    public class DisplayScheduledCommandsListController : BaseController
    {
        /// <summary>
        /// Menu function whose Info describes the command array on the device; if it is null,
        /// loading logs a warning and deletion fails.
        /// </summary>
        private DMPMenuFunction scheduledCmdFunction;
        private DisplayScheduledCommandsModel model;
        private ScheduledNodeInfo selectedNode;

        private DisplayDeviceProxy displayProxy;

        #region CTOR

        public DisplayScheduledCommandsListController(BasePanel view) : base(view)
        {
            model = new DisplayScheduledCommandsModel();
            displayProxy = new DisplayDeviceProxy(GetApplicationData.DeviceManager);
        }
        #endregion

        public DisplayScheduledCommandsModel Model
        {
            get { return model; }
        }

        #region PROPERTIES
        public DMPMenuFunction ScheduledCmdFunction
        {
            get { return scheduledCmdFunction; }
            set
            {
                scheduledCmdFunction = value;
            }
        }
        public ScheduledNodeInfo SelectedNode
        {
            get { return selectedNode; }
        }
        #endregion

        /// <summary>
        /// Looks up the node in the model, then calls ExecutePush on the view; any failure is
        /// logged and leaves SelectedNode null.
        /// </summary>
        public void SelectNode(byte nodeAddress)
        {
            try
            {
                selectedNode = model.GetScheduledNode(nodeAddress);
                view.ExecutePush();
             }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "SelectNode", "Errore nel recupero dei comandi per il nodo", ex);
                selectedNode = null;
            }
        }

        public void LoadScheduledCommandsFromDisplay()
        {
            try
            {
                // Runs before the function check, so the model is initialized even when no command
                // can be read.
                model.Init(GetApplicationData.Network);

                #region Comandi temporizzati
                if (scheduledCmdFunction != null &&
                    scheduledCmdFunction.Info != null &&
                    scheduledCmdFunction.Info.IsArray)
                {
                    try
                    {
                        DisplaySchedulerCommand command;
                        // Reads every slot from 0 to ArraySize - 1, so 8 slots mean up to 8 proxy
                        // calls; an EndOfMemoryException ends the loop early without an error,
                        // keeping the commands already added.
                        for (int i = 0; i < scheduledCmdFunction.Info.ArraySize; i++)
                        {
                            command = this.displayProxy.GetSchedulerCommand(i, this.scheduledCmdFunction.Info);
                            // Slots for which the proxy returns null are skipped.
                            if (command != null)
                            {
                                model.AddScheduledCommand(command);
                            }
                        }
                    }
                    catch (DisplaySchedulerCommand.EndOfMemoryException)
                    {
                    }
                }
                else
                {
                    OldLogger.Warning(this.GetType().FullName, "LoadScheduledCommandsFromDisplay", "Funzione profilo DISPLAY F01_CMD_TIMER non impostata o info errate");
                }
                #endregion
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "LoadScheduledCommandsFromDisplay", "Errore nel caricamento dei comandi temporizzati presente su O-View", ex);
                // Any other failure, including one from Init, is logged and shown to the user;
                // commands added before it stay in the model.
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "Error", Resources.ERROR_load_display_scheduled_command);
            }
        }

        /// <summary>
        /// Cancella un comando temporizzato
        /// </summary>
        public bool DeleteScheduledCommand(DisplaySchedulerCommand command)
        {
            try
            {
                // Il comando per la cancellazione stabilisce che bisogna mandare solamente l'indice.
                // Viene inviato un set con tutti i parametri a null per la cancellazione del comando con quel codice
                DisplaySchedulerCommand emptyCommand = new DisplaySchedulerCommand();
                // Only the index is copied, so the device can identify the slot while every other
                // field keeps the default of a new object.
                emptyCommand.Index = command.Index;
                this.displayProxy.SetSchedulerCommand(emptyCommand, this.scheduledCmdFunction.Info);
                // The model is changed only after the device write returns; if the write throws,
                // the command stays in the list and false is returned.
                this.model.DeleteScheduledCommand(command);
                return true;
            }
            catch (Exception e)
            {
                OldLogger.Error(this.GetType().FullName, "DeleteScheduledCommand", "Errore nella cancellazione comando temporizzato", e);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "Error", Resources.ERROR_function_menu);
            }
            return false;
        }
    }
}
