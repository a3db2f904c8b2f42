using System;
using System.Collections.Generic;
using TordaTor.Common;
using TordaTor.Consolle.Devices;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Consolle.UI
{
    /// <summary>
    /// Console configuration panel controller class.
    /// </summary>
    /// <seealso cref="T:TordaTor.Common.BaseController"/>
    public class DeviceConfigurationController : BaseController
    {
        private ConsolleDevice currentDevice;
        private T4Device[] nodeList = null;
        private ConsolleModuleController moduleController;

        /// <summary>
        /// Gets or sets the currentDevice.
        /// </summary>
        /// <value>The currentDevice.</value>
        public ConsolleDevice CurrentDevice
        {
            get { return currentDevice; }
            set 
            { 
                currentDevice = value;
            }
        }

        /// <summary>
        /// Gets or sets the ModuleController (parent).
        /// </summary>
        /// <value>The ModuleController (parent).</value>
        /// <seealso cref="T:TordaTor.Consolle.ConsolleModuleController"/>
        public ConsolleModuleController ModuleController
        {
            get { return moduleController; }
            set { moduleController = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="T:TordaTor.Consolle.UI.DeviceConfigurationController"/> class.
        /// </summary>
        public DeviceConfigurationController(BasePanel view)
            : base(view)
        {
        }
        
        /// <summary>
        /// Returns the list of available T4 devices (I/O control profile, or radio profile on OX4 or greater radios)
        /// </summary>
        /// <returns></returns>
        public T4Device[] GetNodeList()
        {
            // The filtered list is built once and cached. The panel relies on its order staying
            // fixed between filling the combo box and reading the selection.
            if (nodeList == null)
            {
                List<T4Device> listDevice = new List<T4Device>();
                T4Device[] networkDevice = GetApplicationData.Network.Devices;
                foreach (T4Device device in networkDevice)
                {
                    // A device offering the I/O control profile is always listed. Radio-profile
                    // devices are listed only when they are T4RadioDevice instances reporting OX4
                    // or greater.
                    if (device.SupportProfile(ProfileTypeEnum.IO_CONTROLS))
                    {
                        listDevice.Add(device);
                    }
                    else if (device.SupportProfile(ProfileTypeEnum.RADIO)
                        && device is T4RadioDevice
                        && ((T4RadioDevice)device).ISOX4OrGreater())
                    {
                        listDevice.Add(device);
                    }
                }
                nodeList = listDevice.ToArray();
            }

            return nodeList;
        }

        /// <summary>
        /// Refreshes list of available T4 devices
        /// </summary>
        /// <returns></returns>
        public bool RefreshNodeList()
        {

            if (moduleController.RefreshNetwork())
            {
                // Clearing the cache makes the next GetNodeList rebuild the list from the
                // refreshed network.
                nodeList = null;
                return true;
            }
            return false;
        }

        protected override bool ExecuteLoad()
        {
            if (!base.ExecuteLoad())
            {
                return false;
            }

            // The network is refreshed only when no devices are known yet. If that refresh fails,
            // loading stops.
            if (GetApplicationData.Network.Devices.Length == 0
                && !moduleController.RefreshNetwork())
            {
                return false;
            }

            // A new entry is bound to the first available node and starts with that node's default
            // commands.
            if (currentDevice == null && GetNodeList().Length > 0)
            {
                currentDevice = moduleController.GetConsolleDevice(GetNodeList()[0]);
                moduleController.AddDeviceDefaultCommands(currentDevice);
                return true;
            }

            return currentDevice != null;
        }


        /// <summary>
        /// Changes the <see cref="T:Pridero.Systems.Protocols.DNP.T4Device"/> linked to 
        /// the current <see cref="ConsolleDevice"/> and populates this device with
        /// a new list of commands
        /// </summary>
        /// <param name="index"></param>
        public void ChangeSelectedDevice(int index)
        {
            // A negative index means nothing is selected and is ignored.
            if (index >= 0)
            {
                // Switching node replaces the whole device, so any unsaved name or command edits
                // are dropped before the panel reloads.
                CurrentDevice = moduleController.GetConsolleDevice(GetNodeList()[index]);
                moduleController.AddDeviceDefaultCommands(currentDevice);
                Load();
            }
        }

    }
}
