/*
 * Builds a tree of menu items for the current device and routes clicks on those items.
 * GetDeviceMenuItems fills one root with three parts in order: profile menus from the device
 * proxy, an advanced group of locally built entries, and a login entry. Each PrideroMenuItem keeps
 * its DMPMenuFunction in Tag, and OnDeviceMenuClick casts it back. A login click opens a password
 * dialog and reloads on success. Any other leaf is passed to LoadInfo, which fills in missing
 * function info, and then to the module controller for display. Errors while building the menu are
 * logged and give an empty or partial tree rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Systems.Protocols.DNP;
using TordaTor.Devices;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Windows.Controls;
using Pridero.Common.Log;

namespace TordaTor.Devices
{
    /// <summary>
    /// Holds the device whose menu is shown, the built menu tree, and the module controller that
    /// displays function values.
    /// </summary>
    public class DeviceMenuController : BaseController
    {
        /// <summary>
        /// Must be assigned before a non-group, non-login item is clicked, because
        /// OnDeviceMenuClick calls it without a null check.
        /// </summary>
        private DeviceModuleController moduleController;

        /// <summary>
        /// Read by ExecuteLoad when the menu is built and by the login path of OnDeviceMenuClick.
        /// </summary>
        private T4Device currentDevice;

        /// <summary>
        /// Root of the last tree built by ExecuteLoad; the DeviceMenu setter can replace it
        /// directly.
        /// </summary>
        private PrideroMenuItem deviceMenu;

        public DeviceMenuController(Common.BasePanel view) : base(view)
        {
        
        }

        public DeviceModuleController ModuleController
        {
            get
            {
                return this.moduleController;
            }
            set
            {
                this.moduleController = value;
            }
        }

        /// <summary>
        /// Every assignment also asks the application's LoginManager to load the password for the
        /// new device, with the value passed on unchanged even if it is null.
        /// </summary>
        public T4Device CurrentDevice
        {
            get { return currentDevice; }
            set
            {
                currentDevice = value;
                ApplicationData.GetInstance().LoginManager.LoadPassword(currentDevice);
            }
        }

        public PrideroMenuItem DeviceMenu
        {
            get { return deviceMenu; }
            set { deviceMenu = value; }
        }
        
        /// <summary>
        /// Rebuilds the tree from currentDevice each time it runs and always reports success,
        /// because GetDeviceMenuItems handles its own errors.
        /// </summary>
        protected override bool ExecuteLoad()
        {
            deviceMenu = GetDeviceMenuItems(currentDevice);
            return true;
        }

        /// <summary>
        /// Appends to one root, in this order: the profile menus, the advanced group, then the
        /// login entry, so a change in the order of these calls changes the order users see. If
        /// anything throws, the partly filled root is dropped and an empty one is returned, so
        /// callers never get a half-built tree.
        /// </summary>
        public PrideroMenuItem GetDeviceMenuItems(T4Device device)
        {           
            PrideroMenuItem root = new PrideroMenuItem();
            try
            {
                List<DMPMenuFunction> functionMenu = LoadDeviceMenu(device);
                // LoadDeviceMenu and LoadAdvancedMenu return null under NoMenuMode and may return
                // an empty list on error, so both cases are skipped here.
                if (functionMenu != null && functionMenu.Count > 0)
                {
                    LoadMenuItems(functionMenu, root);   
                }

                functionMenu = LoadAdvancedMenu(device);
                if (functionMenu != null && functionMenu.Count > 0)
                {
                    LoadMenuItems(functionMenu, root);
                }

                // The login entry is left out in UserLimitedMode. It is also left out when both
                // passwords are null or empty, as in that case there is nothing to check.
                if (device.MenuMode != MenuModeEnum.UserLimitedMode)
                {
                    if (!string.IsNullOrEmpty(device.UserPassword) || !string.IsNullOrEmpty(device.InstallerPassword))
                    {
                        // Built by hand rather than through LoadMenuItems, but it gets the same
                        // Id, Description and Tag layout, so the click handler treats it the same
                        // way.
                        DMPMenuFunction loginMenu = GetLoginMenu();
                        PrideroMenuItem loginMenuItem = new PrideroMenuItem();
                        loginMenuItem.Id = "" + loginMenu.Id;
                        loginMenuItem.Description = loginMenu.Description;
                        loginMenuItem.Tag = loginMenu;
                        root.Add(loginMenuItem);
                    }
                }
        	}
            catch (Exception ex)
            {
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "GetDeviceMenuItems", "Errore nella costruzione del menù funzioni del device [" + device.Description + "]", ex);
                root = new PrideroMenuItem();
                
            }

            return root;
        }

        /// <summary>
        /// Leaf entry in the StandardDevice profile with Id 1; the same number picks its
        /// description string. It is readable by user and installer. Its info is preset, so
        /// LoadInfo never queries the proxy for it.
        /// </summary>
        private DMPMenuFunction GetLogEventMenu()
        {
            DMPMenuFunction loginFunctionMenu = new DMPMenuFunction();
            loginFunctionMenu.Profile = ProfileTypeEnum.StandardDevice;
            loginFunctionMenu.Id = (byte)1;
            loginFunctionMenu.Description = DMPStringUtils.GetString(ProfileTypeEnum.StandardDevice, 1);
            loginFunctionMenu.IsGroup = false;
            loginFunctionMenu.InstallerGet = true;
            loginFunctionMenu.UserGet = true;

            DMPFunctionInfo info = new DMPFunctionInfo();
            info.Size = 0;
            info.DataFormat = new DataFormat(0);
            info.FunctionType = FunctionTypeEnum.MultiField;
            info.BlockSize = 0;
            info.IsRange = false;
            info.IsList = false;
            loginFunctionMenu.Info = info;

            return loginFunctionMenu;
        }

        /// <summary>
        /// Id 2 entry, readable and writable by the installer only; the user flags are set to false
        /// explicitly.
        /// </summary>
        private DMPMenuFunction GetFirmwareUpdateMenu()
        {
            DMPMenuFunction loginFunctionMenu = new DMPMenuFunction();
            loginFunctionMenu.Profile = ProfileTypeEnum.StandardDevice;
            loginFunctionMenu.Id = (byte)2;
            loginFunctionMenu.Description = DMPStringUtils.GetString(ProfileTypeEnum.StandardDevice, 2);
            loginFunctionMenu.IsGroup = false;
            loginFunctionMenu.InstallerGet = true;
            loginFunctionMenu.InstallerSet = true;
            loginFunctionMenu.UserGet = false;
            loginFunctionMenu.UserSet = false;

            DMPFunctionInfo info = new DMPFunctionInfo();
            info.Size = 0;
            info.DataFormat = new DataFormat(0);
            info.FunctionType = FunctionTypeEnum.MultiField;
            info.BlockSize = 0;
            info.IsRange = false;
            info.IsList = false;
            loginFunctionMenu.Info = info;
            

            return loginFunctionMenu;
        }

        /// <summary>
        /// Id 3 entry with the same installer-only rights as the firmware update entry; added only
        /// when the device supports the DeviceUsers profile.
        /// </summary>
        private DMPMenuFunction GetUserPermissionsMenu()
        {
            DMPMenuFunction loginFunctionMenu = new DMPMenuFunction();
            loginFunctionMenu.Profile = ProfileTypeEnum.StandardDevice;
            loginFunctionMenu.Id = (byte)3;
            loginFunctionMenu.Description = DMPStringUtils.GetString(ProfileTypeEnum.StandardDevice, 3);
            loginFunctionMenu.IsGroup = false;
            loginFunctionMenu.InstallerGet = true;
            loginFunctionMenu.InstallerSet = true;
            loginFunctionMenu.UserGet = false;
            loginFunctionMenu.UserSet = false;

            DMPFunctionInfo info = new DMPFunctionInfo();
            info.Size = 0;
            info.DataFormat = new DataFormat(0);
            info.FunctionType = FunctionTypeEnum.MultiField;
            info.BlockSize = 0;
            info.IsRange = false;
            info.IsList = false;
            loginFunctionMenu.Info = info;

            return loginFunctionMenu;
        }

        /// <summary>
        /// Id 4 entry; OnDeviceMenuClick matches on StandardDevice plus this Id to open the
        /// password dialog, so changing the Id here breaks login.
        /// </summary>
        private DMPMenuFunction GetLoginMenu()
        {
            DMPMenuFunction loginFunctionMenu = new DMPMenuFunction();            
            loginFunctionMenu.Profile = ProfileTypeEnum.StandardDevice;
            loginFunctionMenu.Id = (byte)4;
            loginFunctionMenu.Description = DMPStringUtils.GetString(ProfileTypeEnum.StandardDevice, 4);
            loginFunctionMenu.IsGroup = false;
            loginFunctionMenu.InstallerGet = true;
            loginFunctionMenu.UserGet = true;

            DMPFunctionInfo info = new DMPFunctionInfo();
            info.Size = 0;
            info.DataFormat = new DataFormat(0);
            info.FunctionType = FunctionTypeEnum.MultiField;
            info.BlockSize = 0;
            info.IsRange = false;
            info.IsList = false;
            loginFunctionMenu.Info = info;

            return loginFunctionMenu;
        }

        /// <summary>
        /// Id 6 entry, readable by the installer only, with no write rights for anyone.
        /// </summary>
        private DMPMenuFunction GetFirmwareFileLoaderMenu()
        {
            DMPMenuFunction dmpMenuFunction = new DMPMenuFunction();            
            dmpMenuFunction.Profile = ProfileTypeEnum.StandardDevice;
            dmpMenuFunction.Id = (byte)6;
            dmpMenuFunction.Description = DMPStringUtils.GetString(ProfileTypeEnum.StandardDevice, 6);
            dmpMenuFunction.IsGroup = false;
            dmpMenuFunction.InstallerGet = true;
            dmpMenuFunction.InstallerSet = false;
            dmpMenuFunction.UserGet = false;
            dmpMenuFunction.UserSet = false;

            DMPFunctionInfo info = new DMPFunctionInfo();
            info.Size = 0;
            info.DataFormat = new DataFormat(0);
            info.FunctionType = FunctionTypeEnum.MultiField;
            info.BlockSize = 0;
            info.IsRange = false;
            info.IsList = false;
            dmpMenuFunction.Info = info;

            return dmpMenuFunction;
        }

        /// <summary>
        /// Id 7 entry, with the same installer-read-only rights as the Id 6 entry.
        /// </summary>
        private DMPMenuFunction GetLanguageResourcesFileLoaderMenu()
        {
            DMPMenuFunction dmpMenuFunction = new DMPMenuFunction();
            dmpMenuFunction.Profile = ProfileTypeEnum.StandardDevice;
            dmpMenuFunction.Id = (byte)7;
            dmpMenuFunction.Description = DMPStringUtils.GetString(ProfileTypeEnum.StandardDevice, 7);
            dmpMenuFunction.IsGroup = false;
            dmpMenuFunction.InstallerGet = true;
            dmpMenuFunction.InstallerSet = false;
            dmpMenuFunction.UserGet = false;
            dmpMenuFunction.UserSet = false;

            DMPFunctionInfo info = new DMPFunctionInfo();
            info.Size = 0;
            info.DataFormat = new DataFormat(0);
            info.FunctionType = FunctionTypeEnum.MultiField;
            info.BlockSize = 0;
            info.IsRange = false;
            info.IsList = false;
            dmpMenuFunction.Info = info;

            return dmpMenuFunction;
        }

        private DMPMenuFunction GetDisplaySmsLogMenu()
        {
            return null;
        }

        /// <summary>
        /// Walks the function tree depth first and mirrors it under the given item, keeping child
        /// order. Ids are turned into strings, so a byte Id of 4 becomes "4". Every function's
        /// Childrens list must be non-null, because its Count is read without a check.
        /// </summary>
        private void LoadMenuItems(List<DMPMenuFunction> menu, PrideroMenuItem item)
        {
            foreach (DMPMenuFunction function in menu)
            {
                PrideroMenuItem prideroItem = new PrideroMenuItem();
                prideroItem.Id = "" + function.Id;
                prideroItem.Description = function.Description;
                prideroItem.Tag = function;

                item.Add(prideroItem);

                if (function.Childrens.Count > 0)
                {
                    LoadMenuItems(function.Childrens, prideroItem);
                }
            }
        }

        /// <summary>
        /// Returns null for NoMenuMode. Otherwise it asks the proxy for one menu per profile of the
        /// device, in profile order, and skips profiles that yield null. If any call throws, the
        /// list is cleared, so the result is all profiles or none.
        /// </summary>
        private List<DMPMenuFunction> LoadDeviceMenu(T4Device device)
        {
            if (device.MenuMode == MenuModeEnum.NoMenuMode)
            {
                return null;
            }

            List<DMPMenuFunction> menu = new List<DMPMenuFunction>();


            try
            {
                // UserLimitedMode is passed to the proxy so that it can limit each profile menu.
                bool limitedMode = device.MenuMode == MenuModeEnum.UserLimitedMode;
                DMPMenuFunction deviceMenu;
                foreach (ProfileTypeEnum profile in device.Profiles)
                {
                    deviceMenu = GetApplicationData.StandardDeviceProxy.GetProfileMenu(device, profile, limitedMode);
                    if (deviceMenu != null)
                    {
                        menu.Add(deviceMenu);
                    }
                }
            }
            catch (Exception ex)
            {
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "LoadDeviceMenu", "Errore nel caricamento menù per device [" + device.Description + "]", ex);
                menu.Clear();
            }

            return menu;
        }

        /// <summary>
        /// Returns null for NoMenuMode. Otherwise it builds a single group entry, whose description
        /// comes from string 0 of StandardDevice. The group always holds the log events entry, and
        /// the remaining children are added only in UserLimitedMode. The group is added to the list
        /// last, so an exception leaves the list empty.
        /// </summary>
        private List<DMPMenuFunction> LoadAdvancedMenu(T4Device device)
        {
            if (device.MenuMode == MenuModeEnum.NoMenuMode)
            {
                return null;
            }

            List<DMPMenuFunction> menu = new List<DMPMenuFunction>();

            try
            {
                DMPMenuFunction advancedMenu = new DMPMenuFunction();
                advancedMenu.IsGroup = true;
                advancedMenu.Description = DMPStringUtils.GetString(ProfileTypeEnum.StandardDevice, 0);

                //LOG EVENTS SI DEVE FARE SEMPRE PERCHE' IN QUESTO MODO SI PUO' GENERARE ARCHIVIO DA 
                //IP ON LINE
                advancedMenu.Childrens.Add(GetLogEventMenu());
                //LANGUAGE RESOURCE     
                if (device.MenuMode == MenuModeEnum.UserLimitedMode)
                {
                    // For example, a local connection on a device that supports the
                    // LanguageResources and Display profiles but not DeviceUsers gives these
                    // children in order: 1, 7, 2, 8, 6.
                    if (!GetApplicationData.IsRemoteConnection && device.SupportProfile(ProfileTypeEnum.LanguageResources))
                    {
                        advancedMenu.Childrens.Add(GetLanguageResourcesFileLoaderMenu());
                    }

                    // A remote connection skips the firmware entries. Of the conditional entries,
                    // only the user permissions entry can still be added remotely.
                    if (!GetApplicationData.IsRemoteConnection)
                    {
                        advancedMenu.Childrens.Add(GetFirmwareUpdateMenu());
                        if (device.SupportProfile(ProfileTypeEnum.Display))
                        {
                            advancedMenu.Childrens.Add(GetDisplayModuleFirmwareMenu());
                        }
                    }

                    // The Id 6 entry depends on the LanguageResources profile as well, the same
                    // check used for the Id 7 entry above.
                    if (!GetApplicationData.IsRemoteConnection && device.SupportProfile(ProfileTypeEnum.LanguageResources))
                    {
                        advancedMenu.Childrens.Add(GetFirmwareFileLoaderMenu());
                    }


                    if (device.SupportProfile(ProfileTypeEnum.DeviceUsers))
                    {
                        advancedMenu.Childrens.Add(GetUserPermissionsMenu());
                    }
                }
                // Group entries have no Profile or Id set here; OnDeviceMenuClick returns before
                // reading either when IsGroup is true.
                menu.Add(advancedMenu);
            }
            catch (Exception ex)
            {
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "LoadDeviceMenu", "Errore nel caricamento menù per device [" + device.Description + "]", ex);
            }
            return menu;
        }

        /// <summary>
        /// Fills function.Info only when it is null and the profile is one of the listed six. Info
        /// that is already set is kept, so the proxy is asked at most once per function object.
        /// Other profiles, StandardDevice included, only log a debug message.
        /// </summary>
        public void LoadInfo(DMPMenuFunction function)
        {
            // The wait indicator is hidden in the finally block, so it is cleared even when the
            // proxy call throws and the exception passes up to the caller.
            ApplicationData.ShowWait();
            try
            {    
                switch (function.Profile)
                {
                    case ProfileTypeEnum.Alarm:
                    case ProfileTypeEnum.Dealers:
                    case ProfileTypeEnum.DeviceUsers:
                    case ProfileTypeEnum.DNSClient:
                    case ProfileTypeEnum.E2PBusDevices:
                    case ProfileTypeEnum.LanguageResources:
                        if (function.Info == null)
                        {
                            // A function with Id 208 in these profiles gets a locally built Bool
                            // info with block size 1 instead of a proxy call.
                            if (function.Id == (byte)208)
                            {
                                DMPFunctionInfo info = new DMPFunctionInfo();
                                info.FunctionType = FunctionTypeEnum.Bool;
                                info.BlockSize = 1;
                                info.IsRange = false;
                                info.IsList = false;
                                function.Info = info;
                            }
                            else
                            {
                                function.Info = GetApplicationData.StandardDeviceProxy.GetFunctionInfo(function);
                            }
                        }
                        break;
                    default:
                        Pridero.Common.Log.OldLogger.Debug(this.GetType().FullName, "LoadInfo", "informazioni sulla funzione di menù non caricate [" + function.Profile.ToString() + "," + function.Description + "]");
                        break;
                }
            }
            finally
            {
                ApplicationData.HideWait();
            }
        }

        /// <summary>
        /// Returns true for a group entry and false after handling a leaf; a group click does
        /// nothing else. The Tag must hold a DMPMenuFunction, as set by LoadMenuItems and
        /// GetDeviceMenuItems, or the cast throws.
        /// </summary>
        public bool OnDeviceMenuClick(PrideroMenuItem itemClicked)
        {
            DMPMenuFunction function = (DMPMenuFunction)itemClicked.Tag;

            if (function.IsGroup)
            {
                return true;
            }

            //caso LOGIN
            if (function.Profile == ProfileTypeEnum.StandardDevice && function.Id == 4)
            {
                // The validator ties password checks to the device current at click time.
                LoginValidator validator = new LoginValidator  (currentDevice, GetApplicationData.LoginManager); 
                PasswordForm form = new PasswordForm(validator);
                DialogResult result = form.ShowDialog();
                // Only a confirmed dialog re-runs the inherited Load; cancelling leaves the menu
                // unchanged.
                if (result == DialogResult.OK)
                {
                    Load();                    
                }
            }
            else
            {
                try
                {
                    // Info must be loaded before the value is shown, because the module controller
                    // receives the same function object that LoadInfo filled in.
                    LoadInfo(function);
                    moduleController.ShowFunctionValue(function);
                }
                catch (Exception ex)
                {
                    // The error is logged here and then rethrown, so the caller still has to
                    // handle it.
                    Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "", "Errore nella visualizzazione del valore della funzione [" + function.Description + "]", ex);
                    throw ex;
                }
            }

            return false;
        }

        /// <summary>
        /// Id 8 entry, installer-read-only; added only on a local connection when the device
        /// supports the Display profile.
        /// </summary>
        private DMPMenuFunction GetDisplayModuleFirmwareMenu()
        {
            DMPMenuFunction loginFunctionMenu = new DMPMenuFunction();            
            loginFunctionMenu.Profile = ProfileTypeEnum.StandardDevice;
            loginFunctionMenu.Id = (byte)8;
            loginFunctionMenu.Description = DMPStringUtils.GetString(ProfileTypeEnum.StandardDevice, 8);
            loginFunctionMenu.IsGroup = false;
            loginFunctionMenu.InstallerGet = true;
            loginFunctionMenu.InstallerSet = false;
            loginFunctionMenu.UserGet = false;
            loginFunctionMenu.UserSet = false;

            DMPFunctionInfo info = new DMPFunctionInfo();
            info.Size = 0;
            info.DataFormat = new DataFormat(0);
            info.FunctionType = FunctionTypeEnum.MultiField;
            info.BlockSize = 0;
            info.IsRange = false;
            info.IsList = false;
            loginFunctionMenu.Info = info;

            return loginFunctionMenu;            
        }

        
        /// <summary>
        /// Passed to PasswordForm so the form can check a typed password without holding the device
        /// or the LoginManager itself.
        /// </summary>
        public class LoginValidator : ILoginValidator
        {
            private T4Device currentDevice;

            private LoginManager manager;
            
            public LoginValidator(T4Device currentDevice, LoginManager manager)
            {
                this.currentDevice = currentDevice;
                this.manager = manager;
            }

            /// <summary>
            /// Delegates to the LoginManager with the device captured when the validator was built,
            /// so later changes to CurrentDevice do not affect an open dialog.
            /// </summary>
            public bool CheckPassword(string password)
            {
                return manager.CheckLogin(currentDevice, password);
            }
        }
    }
}
