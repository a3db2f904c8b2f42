/*
 * Describes one DNP node in the scheduled GSM command list: its address, a display label, an
 * optional main device, and that node's commands stored by their Index. The public constructor
 * picks the main device from the network. The two static factories build broadcast-address entries
 * for the all-nodes and phone-number filters around a dictionary the caller supplies. AddCommand
 * and DeleteCommand edit that dictionary, and Commands returns copies sorted by Index.
 */
using System;
using System.Collections.Generic;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Devices.Display.GSMCommands
{
    /// <summary>
    /// La classe presenta informazioni sulla well known del nodo DNP
    /// </summary>
    public class GSMCommandNodeInfo
    {

        private byte nodeAddress;
        private string nodeDescription;
        private string deviceNodeDescription;
        private Dictionary<int, DisplayGSMCommand> commands;
        private T4Device mainDevice;

        public GSMCommandNodeInfo(byte nodeAddress, OperaNetwork network)
        {
            this.nodeAddress = nodeAddress;
            this.nodeDescription = string.Format(Properties.Resources.SCHEDULEDCOMMANDS_NODE, nodeAddress.ToString());

            //viene storato solo un device principale appartenente al nodo.
            T4Device[] devices = network.GetNode(nodeAddress);
            // When the node has no devices, mainDevice and deviceNodeDescription stay null.
            if (devices != null && devices.Length > 0)
            {
                for (int i = 0; i < devices.Length; i++)
                {
                    // The first device that supports the ControlUnit or DisplayUnit profile wins,
                    // and later matches are ignored.
                    if (devices[i].SupportProfile(ProfileTypeEnum.ControlUnit) || devices[i].SupportProfile(ProfileTypeEnum.DisplayUnit))
                    {
                        mainDevice = devices[i];
                        deviceNodeDescription = mainDevice.Description + " ....";
                        break;
                    }
                }

                // The appended suffix makes the text non-empty even when Description is null, so
                // this fallback runs only when no device matched a profile; mainDevice stays null
                // in that case.
                if (string.IsNullOrEmpty(deviceNodeDescription))
                {
                    deviceNodeDescription = devices[0].Description + " ....";
                }
            }
            commands = new Dictionary<int, DisplayGSMCommand>();
        }
        /// <summary>
        /// Only the factories use this constructor. It stores the given dictionary itself, so
        /// command edits show up in the caller's dictionary, and it leaves mainDevice null.
        /// </summary>
        private GSMCommandNodeInfo(byte nodeAddress, string nodeDescription, string deviceNodeDescription, Dictionary<int, DisplayGSMCommand> commands)
        {
            this.nodeAddress = nodeAddress;
            this.nodeDescription = nodeDescription;
            this.deviceNodeDescription = deviceNodeDescription;
            this.commands = commands;
        }

        public static GSMCommandNodeInfo GetAllNodeInfo(Dictionary<int, DisplayGSMCommand> commands)
        {
            return new GSMCommandNodeInfo(DNPAddress.BROADCAST, Properties.Resources.FILTER_all_nodes, string.Empty, commands);
        }

        public static GSMCommandNodeInfo GetPhoneNodeInfo(Dictionary<int, DisplayGSMCommand> commands)
        {
            return new GSMCommandNodeInfo(DNPAddress.BROADCAST, Properties.Resources.FILTER_phonenumber, Properties.Resources.FILTER_phonenumber, commands);
        }

        public byte NodeAddress
        {
            get { return nodeAddress; }
        }
        
        public string NodeDescription
        {
            get { return this.nodeDescription; }
        }

        public string DeviceNodeDescription
        {
            get { return this.deviceNodeDescription; }
        }

        public DisplayGSMCommand[] Commands
        {
            get
            {
                DisplayGSMCommand[] comm = new DisplayGSMCommand[commands.Count];
                // SortedList orders the entries by their int key, so keys 5, 1 and 3 come back as
                // commands 1, 3 and 5. Each call returns a new array.
                SortedList<int, DisplayGSMCommand> listCommands = new SortedList<int, DisplayGSMCommand>(commands);
                int idx = 0;
                foreach (DisplayGSMCommand command in listCommands.Values)
                {
                    comm[idx] = command;
                    idx++;
                }
                return comm;
            }
        }

        public void AddCommand(DisplayGSMCommand command)
        {
            // A command whose Index is already present replaces the stored one, so the last one
            // added for each Index wins.
            if (commands.ContainsKey(command.Index))
            {
                commands[command.Index] = command;
            }
            else
            {
                commands.Add(command.Index, command);
            }
        }

        public void DeleteCommand(DisplayGSMCommand command)
        {
            // Removal goes by Index alone: any stored command with the same Index is dropped, and
            // an unknown Index is ignored.
            if (commands.ContainsKey(command.Index))
            {
                commands.Remove(command.Index);
            }
        }

        public T4Device MainDevice
        {
            get { return this.mainDevice; }
        }
    }

  
}
