/*
 * Drives a GSM-commands screen that switches between a list of commands for a selected node and a
 * detail editor for one command. The context field chooses what Load and Save do: list context
 * reads commands from the display and selects the broadcast node, and detail context saves the
 * edited command. Context switches are requested through ChangeContextRequest, and the subscriber
 * is expected to change the view. Without a subscriber, NewCommand and EditCommand do nothing, and
 * a detail save stores the command without pushing.
 */
using System;
using System.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Devices.Functions;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Display.GSMCommands
{
    public class GSMCommandsController : FunctionController
    {
        #region Event

        /// <summary>
        /// Built only through its two factories: list context carries the command index to show,
        /// and detail context always uses -1.
        /// </summary>
        public class ChangeContextEventArgs
        {
            private ViewContext context;
            private int commandIndex;

            private ChangeContextEventArgs(ViewContext context, int commandIndex)
            {
                this.context = context;
                this.commandIndex = commandIndex;
            }
            public ViewContext Context
            {
                get { return context; }
            }
            public int CommandIndex
            {
                get { return commandIndex; }
            }

            public static ChangeContextEventArgs ListViewContext(int commandIndex)
            {
                return new ChangeContextEventArgs(ViewContext.ListView, commandIndex);
            }

            public static ChangeContextEventArgs DetailViewContext()
            {
                return new ChangeContextEventArgs(ViewContext.DetailView, -1);
            }
        }
        public delegate void ChangeContextHandler(ChangeContextEventArgs e);
        public event ChangeContextHandler ChangeContextRequest;
        #endregion

        #region Attributes

        public enum ViewContext
        {
            ListView,
            DetailView
        }

        /// <summary>
        /// Starts in detail context, so a Load before any switch reads nothing from the display.
        /// </summary>
        private ViewContext context = ViewContext.DetailView;
        private GSMCommandsModel model;
        private GSMCommandNodeInfo selectedNode;
        #endregion

        #region Properties
        public ViewContext CurrentContext
        {
            get { return context; }
            set { context = value; }
        }
        public GSMCommandsModel Model
        {
            get { return model; }
        }
        public GSMCommandNodeInfo SelectedNode
        {
            get { return selectedNode; }
        }
        #endregion

        public GSMCommandsController(DeviceModuleController moduleController, Common.BasePanel view, DMPMenuFunction function) : base(moduleController, view, function)
        {
            this.model = new GSMCommandsModel(function, GetApplicationData.Network);
        }

        protected override bool ExecuteLoad()
        {
            switch (context)
            {
                case ViewContext.ListView:
                    // Commands are read before the node filter is filled and the broadcast node is
                    // selected, so the filter sees the current list.
                    this.model.LoadGSMCommandsFromDisplay();
                    ((GSMCommandsPanel) this.view).LoadNodeFilter();
                    this.selectedNode = this.model.GetCommandNode(DNPAddress.BROADCAST);
                    break;
            }
            return true;
        }

        /// <summary>
        /// List context has nothing to save and reports success.
        /// </summary>
        protected override bool ExecuteSave()
        {
            switch (context)
            {
                case ViewContext.DetailView:
                    return ExecuteDetailSave();                    
            }
            return true;
        }

        /// <summary>
        /// The context request is raised with the saved command's index before the push, so the
        /// list opens on that command. Failures are logged and rethrown, so the caller's save
        /// fails.
        /// </summary>
        private bool ExecuteDetailSave()
        {
            try
            {
                //Salvo i dati del comando corrente 
                model.SaveCurrentCommand();

                if (ChangeContextRequest != null)
                {
                    ChangeContextRequest(ChangeContextEventArgs.ListViewContext(model.GetCurrentCommand().Index));
                    ExecutePush();
                }                
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "ExecuteDetailSave", "Errore nel salvataggio comando GSM", ex);
                throw ex;
            }


            return true;
        }        
 
        #region Other Methods
        /// <summary>
        /// The context switch is requested before the new command is created for the selected node.
        /// selectedNode must be non-null here, and it becomes null after a failed SelectNode or
        /// SelectPhoneNumber.
        /// </summary>
        public void NewCommand()
        {
            if (ChangeContextRequest != null)
            {
                ChangeContextRequest(ChangeContextEventArgs.DetailViewContext());
                model.SetNewCurrentCommand(this.selectedNode.NodeAddress);
                ExecutePush();
            }
        }

        public void EditCommand(int commandIndex)
        {
            if (ChangeContextRequest != null)
            {
                ChangeContextRequest(ChangeContextEventArgs.DetailViewContext());
                model.SetCurrentCommand(commandIndex);
                ExecutePush();
            }
        }

        /// <summary>
        /// Runs in any context and has no handler, so model errors go straight to the caller.
        /// </summary>
        public void DeleteCommand(int commandIndex)
        {
            model.DeleteCommand(commandIndex);            
            ExecutePush();
        }

        /// <summary>
        /// On failure the selection is cleared and no push happens, so the view keeps its old
        /// display.
        /// </summary>
        public void SelectNode(byte nodeAddress)
        {
            try
            {
                this.selectedNode = this.model.GetCommandNode(nodeAddress);
                ExecutePush();
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "SelectNode", "Errore nel recupero dei comandi per il nodo", ex);
                this.selectedNode = null;
            }            
        }        

        /// <summary>
        /// Replaces the node selection with the phone number search result; on failure the
        /// selection is cleared as in SelectNode.
        /// </summary>
        public void SelectPhoneNumber(string phoneNumber)
        {
            try
            {
                this.selectedNode = this.model.SearchPhoneNumber(phoneNumber);
                ExecutePush();
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "SelectPhoneNumber", "Errore nella ricerca dei comandi per numero telefono", ex);
                this.selectedNode = null;
            }
        }

        #endregion
    }
}
