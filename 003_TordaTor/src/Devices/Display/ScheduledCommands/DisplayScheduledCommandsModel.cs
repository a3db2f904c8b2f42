/*
 * Keeps an in-memory index of scheduled commands, grouped by byte node address, and works out
 * which commands a device supports. Init must run first: it stores the network and seeds one entry
 * per node. AddScheduledCommand and DeleteScheduledCommand throw ApplicationException while the
 * network is unset. Adding to an unknown address creates its entry, while deleting from one does
 * nothing. GetSupportedCommands may briefly point the shared DMP client at another device and
 * restores it afterwards.
 */
using System;
using System.Collections.Generic;

using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Devices.Display.ScheduledCommands
{
    public class DisplayScheduledCommandsModel
    {
        // codici dei comandi standard del display
        private static readonly int[] standardCommandKeys = new int[]
        {
            1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16,
            17, 18, 19, 20, 21, 22, 23, 24, 33, 34, 35, 36, 37
        };

        private OperaNetwork network;
        /// <summary>
        /// Holds at most one entry per address. Because the key is a byte, there can be no more
        /// than 256 entries.
        /// </summary>
        private Dictionary<byte, ScheduledNodeInfo> scheduledNodes = new Dictionary<byte, ScheduledNodeInfo>();

        public void Init(OperaNetwork network)
        {
            this.network = network;
            // The map is cleared so that calling Init again replaces the previous contents.
            // Duplicate addresses returned by GetNodes collapse into one entry through
            // AddScheduledNode.
            scheduledNodes.Clear();
            byte[] nodes = network.GetNodes();
            foreach (byte node in nodes)
            {
                AddScheduledNode(node);
            }
        }

        // aggiunge un nodo e restituisce un riferimento allo stesso
        private ScheduledNodeInfo AddScheduledNode(byte node)
        {
            ScheduledNodeInfo info;
            // Get-or-create: an existing entry is returned unchanged, so its commands are kept. A
            // new entry is built from the network stored by Init.
            if (scheduledNodes.ContainsKey(node))
            {
                info = scheduledNodes[node];
            }
            else
            {
                info = new ScheduledNodeInfo(node, network);
                scheduledNodes.Add(node, info);
            }
            return info;
        }

        public void AddScheduledCommand(DisplaySchedulerCommand command)
        {
            if (network == null)
            {
                Pridero.Common.Log.OldLogger.Error(GetType().FullName, "AddScheduledCommand", "Riferimento configurazione attuale Opera network non impostato");
                throw new ApplicationException("Missing Opera network configuration");
            }

            // cerca se esiste il nodo, in caso non esista lo aggiunge
            ScheduledNodeInfo info = AddScheduledNode(command.Address.Address);
            // aggiunge o reinizializza il programma
            info.AddScheduledCommand(command);
        }
        /// <summary>
        /// Has the same network guard as AddScheduledCommand. If the address has no entry, the
        /// command is not passed on and no error is raised.
        /// </summary>
        public void DeleteScheduledCommand(DisplaySchedulerCommand command)
        {
            if (network == null)
            {
                Pridero.Common.Log.OldLogger.Error(GetType().FullName, "DeleteScheduledCommand", "Riferimento configurazione attuale Opera network non impostato");
                throw new ApplicationException("Missing Opera network configuration");
            }

            // cerca se esiste il nodo
            ScheduledNodeInfo info = GetScheduledNode(command.Address.Address);
            if (info != null)
            {
                // fa la cancellazione
                info.DeleteScheduledCommand(command);
            }
        }

        public ScheduledNodeInfo[] ScheduledNodes
        {
            get
            {
                // Returns a copy, so changing the array does not change the map. The order follows
                // the dictionary's enumeration.
                ScheduledNodeInfo[] nodes = new ScheduledNodeInfo[this.scheduledNodes.Count];
                this.scheduledNodes.Values.CopyTo(nodes, 0);
                return nodes;
            }
        }

        // torna il nodo dato il suo indirizzo; se il nodo non esiste torna null
        public ScheduledNodeInfo GetScheduledNode(byte node)
        {
            if (scheduledNodes.ContainsKey(node))
            {
                return scheduledNodes[node];
            }
            return null;
        }

        /// <summary>
        /// The result depends on the device. A control unit gets its own list; a radio device gets
        /// the radio list, which overrides the first if the device has both profiles. Any other
        /// device, or null, gets the standard list. Null is returned only on exception.
        /// </summary>
        public KeyDescrPair[] GetSupportedCommands(T4Device device)
        {
            KeyDescrPair[] commands = null;
            try
            {
                // carica i comandi supportati dalla control unit
                DNPDeviceManager manager = ApplicationData.GetInstance().DeviceManager;
                if (device != null && device.SupportProfile(ProfileTypeEnum.ControlUnit))
                {
                    // The client's current device is saved here and reopened in finally. This
                    // keeps the shared DMPClient pointing back at it even if the query throws.
                    T4Device orginalDevice = manager.DMPClient.Device;
                    try
                    {
                        manager.DMPClient.Open(device);
                        ControlUnitDeviceProxy proxy = new ControlUnitDeviceProxy(manager);
                        commands = proxy.GetSupportedCommands();
                    }
                    finally
                    {
                        manager.DMPClient.Open(orginalDevice);
                    }
                }
                if (device != null && device.SupportProfile(ProfileTypeEnum.RadioDevice))
                {
                    // carica i comandi supportati dal profilo radio
                    RadioDeviceProxy proxy = new RadioDeviceProxy(manager);
                    commands = proxy.GetSupportedCommands();
                }
                else if (commands == null)
                {
                    // lista dei comandi standard
                    commands = new KeyDescrPair[standardCommandKeys.Length];
                    // The index starts at -1 and is incremented before each write, so key 1 goes
                    // to slot 0 and key 37 to slot 28.
                    int commandsCount = -1;
                    foreach (int key in standardCommandKeys)
                    {
                        commandsCount++;
                        // Concatenating with "" turns a null description into an empty string
                        // rather than storing null.
                        commands[commandsCount] = new KeyDescrPair(key, "" + DMPStringUtils.GetValueString(ProfileTypeEnum.ControlUnit, new DataFormat(242), key));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one raised while reopening the original device, is logged
                // and turned into a null result.
                Pridero.Common.Log.OldLogger.Error(GetType().FullName, "GetSupportedCommands", "Errore nel caricamento lista comandi supportati", ex);
                commands = null;
            }
            return commands;
        }
    }
}
