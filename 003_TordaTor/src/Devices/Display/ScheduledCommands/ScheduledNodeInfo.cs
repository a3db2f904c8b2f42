using System.Collections.Generic;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Devices.Display.ScheduledCommands
{
    /// <summary>
    /// Contiene le informazioni di uno specifico nodo
    /// </summary>
    public class ScheduledNodeInfo
    {
        private byte nodeAddress;
        private string nodeDescription;
        private string deviceNodeDescription;
        private Dictionary<int, DisplaySchedulerCommand> scheduledCommands;
        private T4Device mainDevice;

        public ScheduledNodeInfo(byte nodeAddress, OperaNetwork network)
        {
            this.nodeAddress = nodeAddress;
            // The node number is filled into the SCHEDULEDCOMMANDS_NODE resource format.
            nodeDescription = string.Format(Resources.SCHEDULEDCOMMANDS_NODE, nodeAddress.ToString());

            //Descrizione del dispositivo
            T4Device[] nodeDevices = network.GetNode(nodeAddress);
            // With no devices on the node, mainDevice and deviceNodeDescription stay null.
            if (nodeDevices != null && nodeDevices.Length > 0)
            {
                //Ricerca di un dispositivo relativo
                for (int i = 0; i < nodeDevices.Length; i++)
                {
                    // The first device with a display or virtual display profile becomes the main
                    // device.
                    if (nodeDevices[i].SupportProfile(ProfileTypeEnum.DISPLAY) || nodeDevices[i].SupportProfile(ProfileTypeEnum.VIRTUAL_DISPLAY))
                    {
                        mainDevice = nodeDevices[i];
                        deviceNodeDescription = mainDevice.Description + " ....";
                        break;
                    }
                }
                //Se nessun relativo e' stato trovato viene preso il primo
                if (string.IsNullOrEmpty(deviceNodeDescription))
                    deviceNodeDescription = nodeDevices[0].Description + " ....";
            }
            // Commands are keyed by Index, so each index holds at most one command.
            scheduledCommands = new Dictionary<int, DisplaySchedulerCommand>();
        }
        /// <summary>
        /// Indirizzo del nodo
        /// </summary>
        public byte NodeAddress
        {
            get { return nodeAddress; }
        }
        /// <summary>
        /// Descrizione Nodo
        /// </summary>
        public string NodeDescription
        {
            get { return nodeDescription; }
        }
        /// <summary>
        /// Descrizione Dispositivo del nodo
        /// </summary>
        public string DeviceNodeDescription
        {
            get { return deviceNodeDescription; }
        }
        /// <summary>
        /// Restituisce i comandi schedulati associati a questo nodo
        /// </summary>
        public DisplaySchedulerCommand[] ScheduledCommands
        {
            get
            {
                // Builds a new array on each read, sorted by ascending Index, e.g. indexes 5, 1, 3
                // come back as 1, 3, 5.
                DisplaySchedulerCommand[] commands = new DisplaySchedulerCommand[scheduledCommands.Count];

                //Questa soluzione ordina i comandi rispetto all'indice
                SortedList<int, DisplaySchedulerCommand> tmp = new SortedList<int, DisplaySchedulerCommand>(scheduledCommands);
                int i = 0;
                foreach (DisplaySchedulerCommand command in tmp.Values)
                {
                    commands[i] = command;
                    i++;
                }
                return commands;
            }

        }
        /// <summary>
        /// Aggiunge il comando passato come parametro alla lista dei comandi schedulati
        /// </summary>
        public void AddScheduledCommand(DisplaySchedulerCommand command)
        {
            // A command with an Index already present replaces the stored one instead of being
            // added twice.
            if (scheduledCommands.ContainsKey(command.Index))
            {
                scheduledCommands[command.Index] = command;
            }
            else
                scheduledCommands.Add(command.Index, command);
        }
        /// <summary>
        /// Rimuove il comando passato come parametro  alla lista dei comandi schedulati
        /// </summary>
        public void DeleteScheduledCommand(DisplaySchedulerCommand command)
        {
            // Removal matches on Index only, so any stored command with the same Index is removed,
            // even a different instance.
            if (scheduledCommands.ContainsKey(command.Index))
            {
                scheduledCommands.Remove(command.Index);
            }
        }
        /// <summary>
        /// Ritorna il device principale associato a questo nodo
        /// </summary>
        public T4Device MainDevice
        {
            get { return mainDevice; }
        }
    }
}
