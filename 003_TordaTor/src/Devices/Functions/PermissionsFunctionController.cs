/*
 * Builds an editable tree of menu items for the current device's function menu, lets the user
 * cycle each function between hidden, readable and read-writable, and sends changed permissions to
 * the standard device proxy on save. ExecuteLoad builds the tree through GetDeviceMenuItems,
 * LoadDeviceMenu and LoadMenuItems, wrapping each DMPMenuFunction in a DirteableDMPMenuFunction
 * stored in the item's Tag. Icon clicks go through OnDeviceMenuIconClick, which limits the new
 * permission by the parent's and pushes it down to group children. A permission is the
 * UserGet/UserSet pair on the function, shown as image 0, 1 or 2 of kindOfButton. ExecuteSave
 * walks the same tree and sends only the functions whose dirty flag was set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TordaTor.Common;
using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Functions
{
    #region class  PermissionsFunctionController
    /// <summary>
    /// Keeps the loaded menu tree and the item currently used as navigation root as shared state
    /// between load, click handlers and save, so ExecuteLoad must run before any click or
    /// navigation method.
    /// </summary>
    public class PermissionsFunctionController : FunctionController
    {        
        /// <summary>
        /// Kept to read CurrentDevice when ExecuteLoad builds the tree.
        /// </summary>
        private DeviceModuleController moduleController;
        /// <summary>
        /// Assigned only in ExecuteSave and then used by StoreMenu, so StoreMenu depends on that
        /// call order.
        /// </summary>
        private StandardProfileProxy stdProxy;

        /// <summary>
        /// Image positions are used as indices: 0 hidden, 1 readable, 2 read-writable, matching
        /// GetImageIndex and the enum values.
        /// </summary>
        private ImageList kindOfButton = new ImageList();

        /// <summary>
        /// Root item with no Tag whose children are the menu roots of the device profiles.
        /// </summary>
        private PrideroMenuItem deviceMenu;
        /// <summary>
        /// Item currently treated as navigation root; starts equal to deviceMenu, and an empty
        /// CompleteId marks the top level.
        /// </summary>
        private PrideroMenuItem currentRootItemMenu;
        #region enumeratori
        /// <summary>
        /// Values line up with the image indices in kindOfButton, so a permission can be read off
        /// an item's icon.
        /// </summary>
        public enum UserPremission
        {
            Hidden = 0,
            Readeable = 1,
            ReadWriteable = 2
        }
        #endregion
        public PermissionsFunctionController(DeviceModuleController moduleController, BasePanel view, DMPMenuFunction function)
            : base(moduleController, view, function)
        {
            // The order of these three Add calls fixes the index of each icon and must follow the
            // enum order.
            kindOfButton.Images.Add(GetApplicationData.LoadImage("FunctionHidden.gif"));
            kindOfButton.Images.Add(GetApplicationData.LoadImage("FunctionReadable.gif"));
            kindOfButton.Images.Add(GetApplicationData.LoadImage("FunctionReadWriteable.gif"));
            kindOfButton.ImageSize = new Size(26, 26);
            this.moduleController = moduleController;
        }

        #region metodi di FunctionsController
        protected override bool  ExecuteLoad()
        {
 	        // Builds a fresh tree each time, dropping unsaved edits, and resets navigation to the
 	        // top level.
 	        deviceMenu = GetDeviceMenuItems(moduleController.CurrentDevice) ;
            currentRootItemMenu = deviceMenu;
            return true;
        }

        /// <summary>
        /// Metodo per ottenere le voci di menù complete del device
        /// </summary>
        /// <param name="device">dotazione hardware</param>
        /// <returns>la lista di voci di menù del device</returns>
        public PrideroMenuItem GetDeviceMenuItems(T4Device device)
        {
            // Returned empty when the device has no menu or when building fails, so callers always
            // get a non-null root.
            PrideroMenuItem deService = new PrideroMenuItem();
            try
            {
                List<DMPMenuFunction> deviceMenu = LoadDeviceMenu(device);
                if ((deviceMenu != null) && deviceMenu.Count > 0)
                {
                    LoadMenuItems(deviceMenu, deService);
                }
            }
            catch (Exception err)
            {
                OldLogger.Error(this.GetType().FullName,
                                "GetDeviceMenuItems",
                                "Errore nella costruzione del menù funzioni del device [" + device.Description +  "]", err);
                // Any partly filled tree is replaced, so a failure never leaves half a menu.
                deService = new PrideroMenuItem();                
            }
            return deService;
        }

        /// <summary>
        /// Metodo per caricare le voci di menù del device
        /// </summary>
        /// <param name="menu">menu delle funzioni</param>
        private void LoadMenuItems(List<DMPMenuFunction> menu, PrideroMenuItem item)
        {
            // Walks the functions depth first, adding one item per function under item and
            // recursing into Childrens.
            PrideroMenuItem menuItem ;
            foreach (DMPMenuFunction function in menu)
            {                
                menuItem = new PrideroMenuItem();
                menuItem.Id = "" + function.Id;
                menuItem.Description = function.Description;
               
                // The wrapper holds the same function object, so permission edits made through the
                // Tag change that DMPMenuFunction directly.
                DirteableDMPMenuFunction dirtableFunctionData = new DirteableDMPMenuFunction(function);
                menuItem.Tag = dirtableFunctionData;
                // Id 0 marks a profile root: it gets no icon and is forced to read-write, so
                // GetUserPermission reports ReadWriteable for it and its children are not limited
                // when clicked.
                if (function.Id != 0)
                {
                    menuItem.ImageList = kindOfButton;                
                    menuItem.ImageIndex = GetImageIndex(function.UserGet, function.UserSet);                    
                    menuItem.ImageSelectedIndex = GetImageIndex(function.UserGet, function.UserSet);   
                }
                else
                {
                    // è la radice
                    function.UserGet = true;
                    function.UserSet = true;
                }
                item.Add(menuItem);
                
                // Childrens is read without a null check, so every function must carry a list,
                // possibly empty.
                if (function.Childrens.Count > 0)
                {
                    LoadMenuItems(function.Childrens, menuItem);
                }
            }
        }

        /// <summary>
        /// Maps the pair to an icon index: get true and set true gives 2, get true only gives 1,
        /// everything else gives 0, including get false with set true.
        /// </summary>
        private int GetImageIndex(bool isUserGet, bool isUserSet)
        {
            int index = 0;
            if (isUserGet && isUserSet)
            {
                index = 2;
            }
            else if (isUserGet)
            {
                index = 1;
            }
            return index;
        }

        /// <summary>
        /// Metodo per caricare le voci di menù del device
        /// </summary>
        /// <param name="device">il device da modificare</param>
        private List<DMPMenuFunction> LoadDeviceMenu(T4Device device)
        {            
            // MenuMode None returns null, which GetDeviceMenuItems turns into an empty root.
            if (device.MenuMode == MenuModeEnum.None)
            {
                return null;
            }
            List<DMPMenuFunction> deviceMenu = new List<DMPMenuFunction>();
            try
            {
                // True only for Multiple login mode and passed on to GetProfileMenu for each
                // profile.
                bool checkProfileMenu = (device.LoginMode == LoginModeEnum.Multiple);

                ApplicationData data = TordaTor.Common.ApplicationData.GetInstance() ;
                BaseProfileProxy profileBaseService = data.StandardDeviceProxy;

                foreach (ProfileTypeEnum profile in device.Profiles)
                {
                    switch (profile)
                    {
                        // The DMP profile contributes no root to this menu.
                        case ProfileTypeEnum.DMP:
                            break;
                        default:
                            // Each other profile adds its root only when the proxy returns one, so
                            // the list can end up shorter than Profiles or empty.
                            DMPMenuFunction root = profileBaseService.GetProfileMenu(device, profile, checkProfileMenu);
                            if (root != null)
                            {
                                deviceMenu.Add(root);
                            }
                            break;
                    }
                }
            }
            catch (Exception err)
            {
                OldLogger.Error(this.GetType().FullName, "LoadDeviceMenu", "Errore nel caricamento menù per device [" + device.Description + "]", err);
                // On error the roots already loaded are dropped and an empty list is returned.
                deviceMenu.Clear();
            }
            return deviceMenu;
        }
       
        /// <summary>
        /// Metodo per modificare lo stato di selezione (di default) degli elementi del menù
        /// </summary>
        /// <param name="iconItemClicked">il menù cliccato dall'utente</param>
        public UserPremission OnDeviceMenuIconClick(PrideroMenuItem iconItemClicked)
        {
            // Computes the next permission from the current one and the parent's. A parent that is
            // missing or has an empty CompleteId counts as ReadWriteable. A Hidden parent forces
            // Hidden. A Readeable parent toggles Hidden and Readeable and leaves a ReadWriteable
            // child as it is. A ReadWriteable parent cycles Hidden, Readeable, ReadWriteable,
            // Hidden; for example a Readeable child becomes ReadWriteable.
            DirteableDMPMenuFunction dmpMenuFunctionItem = (DirteableDMPMenuFunction)iconItemClicked.Tag;
            UserPremission currentUserPermission = GetUserPermission(iconItemClicked);
            UserPremission parentPremission = (iconItemClicked.Parent != null &&
                                              !String.IsNullOrEmpty(iconItemClicked.Parent.CompleteId))
                                                  ? GetUserPermission(iconItemClicked.Parent)
                                                  : UserPremission.ReadWriteable ;
            
            switch (parentPremission)
            {
                case UserPremission.Hidden:
                    SetUserPermission(UserPremission.Hidden, iconItemClicked);
                    break;
                case UserPremission.Readeable:
                    switch (currentUserPermission)
                    {
                        case UserPremission.Hidden:
                            SetUserPermission(UserPremission.Readeable, iconItemClicked);
                            break;
                        case UserPremission.Readeable:
                            SetUserPermission(UserPremission.Hidden, iconItemClicked); 
                            break;
                    }
                    break;
                case UserPremission.ReadWriteable:
                    switch (currentUserPermission)
                    {
                        case UserPremission.Hidden:
                            SetUserPermission(UserPremission.Readeable, iconItemClicked); 
                            break;
                        case UserPremission.Readeable:
                            SetUserPermission(UserPremission.ReadWriteable, iconItemClicked);
                            break;
                        case UserPremission.ReadWriteable:
                            SetUserPermission(UserPremission.Hidden, iconItemClicked);
                            break;
                    }
                    break;
            }
            
            // A group passes its new pair to every descendant, overwriting whatever they held
            // before.
            if (dmpMenuFunctionItem.MenuFunction.IsGroup)
            {
                UpdateRightsChildAsRoot(iconItemClicked, dmpMenuFunctionItem.MenuFunction.UserGet, dmpMenuFunctionItem.MenuFunction.UserSet);
            }
            // Returns the permission held before the click, not the one just set.
            return currentUserPermission;
        }

        /// <summary>
        /// Recursively copies the pair to every descendant of menu without any parent check, marks
        /// each dirty and refreshes its icons.
        /// </summary>
        public void  UpdateRightsChildAsRoot(PrideroMenuItem menu, bool userGet, bool userSet)
        {
            foreach (PrideroMenuItem itemMenu in menu.Items)
            {
                DirteableDMPMenuFunction dmpMenuFunctionItem = (DirteableDMPMenuFunction)itemMenu.Tag;

                dmpMenuFunctionItem.MenuFunction.UserGet = userGet;
                dmpMenuFunctionItem.MenuFunction.UserSet = userSet;
                dmpMenuFunctionItem.UserRightChanged = true;
                itemMenu.ImageIndex = GetImageIndex(dmpMenuFunctionItem.MenuFunction.UserGet, dmpMenuFunctionItem.MenuFunction.UserSet);
                itemMenu.ImageSelectedIndex = GetImageIndex(dmpMenuFunctionItem.MenuFunction.UserGet, dmpMenuFunctionItem.MenuFunction.UserSet);

                if (itemMenu.Items != null && itemMenu.Items.Length != 0)
                {
                    UpdateRightsChildAsRoot(itemMenu, userGet, userSet);
                }
            }
        }

        /// <summary>
        /// Same recursive copy as UpdateRightsChildAsRoot, but it takes an array, ignores null, and
        /// does nothing while the navigation root is the top level.
        /// </summary>
        public void  UpdateRightsChilds(PrideroMenuItem[] childsMenu, bool userGet, bool userSet)
        {
            if (childsMenu == null)
            {
                return;
            }
            // At the top level the profile roots themselves are shown, and their permissions are
            // not changed here.
            if (IsCurrentRootProfileName)
            {
                //Il prof di default del device non può essere modificato
                return;
            }
            foreach (PrideroMenuItem itemMenu in childsMenu)
            {
                DirteableDMPMenuFunction dmpMenuFunctionItem = (DirteableDMPMenuFunction)itemMenu.Tag;

                dmpMenuFunctionItem.MenuFunction.UserGet = userGet;
                dmpMenuFunctionItem.MenuFunction.UserSet = userSet;
                dmpMenuFunctionItem.UserRightChanged = true;
                itemMenu.ImageIndex = GetImageIndex(dmpMenuFunctionItem.MenuFunction.UserGet, dmpMenuFunctionItem.MenuFunction.UserSet);
                itemMenu.ImageSelectedIndex = GetImageIndex(dmpMenuFunctionItem.MenuFunction.UserGet, dmpMenuFunctionItem.MenuFunction.UserSet);
               
                if (itemMenu.Items != null && itemMenu.Items.Length !=  0)
                {
                    UpdateRightsChilds(itemMenu.Items, userGet, userSet);
                }
            }
        }

        /// <summary>
        /// True when the navigation root has an empty CompleteId, which is the case for the root
        /// built by GetDeviceMenuItems; it reads currentRootItemMenu, so ExecuteLoad must have run.
        /// </summary>
        private bool IsCurrentRootProfileName
        {
            get 
            {
                bool isCurrentRootProfileName = String.IsNullOrEmpty(currentRootItemMenu.CompleteId);
                return isCurrentRootProfileName;            
            }

        }

        /// <summary>
        /// Metodo per modificare lo stato di selezione (di default) degli elementi del menù
        /// </summary>
        /// <param name="itemClicked">il menù cliccato dall'utente</param>
        public bool OnDeviceMenuClick(PrideroMenuItem itemClicked)
        {
            // Items with children become the new navigation root; the result is true only when the
            // function is a group.
            DMPMenuFunction menuToFill = ((DirteableDMPMenuFunction)itemClicked.Tag).MenuFunction;


            if (itemClicked.Items != null && itemClicked.Items.Length > 0)
            {
                currentRootItemMenu = itemClicked;
            }
            
            if (menuToFill.IsGroup)
            {
                return true;
            }
            return false ;
        }

        /// <summary>
        /// Fills function.Info only once, when it is still null, and only for three profiles; any
        /// other profile is just logged and its Info is left as it is.
        /// </summary>
        public void LoadInfo(DMPMenuFunction function)
        {
            switch (function.Profile)
            {
                case ProfileTypeEnum.DMP:
                case ProfileTypeEnum.CDP_SCX50:
                case ProfileTypeEnum.SET_REQ_OBJECTS:
                    if (function.Info == null)
                    {
                        // Id 208 gets a Float32 info of block size 1, neither range nor list,
                        // built locally instead of being read from the proxy.
                        if (function.Id == 208)
                        {
                            DMPFunctionInfo functionAccessoryObjects = new DMPFunctionInfo();
                            functionAccessoryObjects.FunctionType = FunctionTypeEnum.Float32;
                            functionAccessoryObjects.BlockSize = 1;
                            functionAccessoryObjects.IsRange = false;
                            functionAccessoryObjects.IsList = false;
                            function.Info = functionAccessoryObjects;
                        }
                        else
                        {
                            // For CDP_SCX50 the overrides below dereference Info and DataFormat,
                            // so the proxy result must not be null.
                            function.Info = GetApplicationData.StandardDeviceProxy.GetFunctionInfo(function); ;
                        }
                        // Overrides the type for specific ids of this profile; for id 208 it sets
                        // Float32 again on the locally built info.
                        if (function.Profile == ProfileTypeEnum.CDP_SCX50)
                        {
                            if (function.Id == 10 || function.Id == 11)
                            {
                                function.Info.FunctionType = FunctionTypeEnum.Character8;
                            }
                            else if (function.Id == 209 || function.Id == 210 || function.Id == 208)
                            {
                                function.Info.FunctionType = FunctionTypeEnum.Float32;
                            }
                            else if (function.Id == 16)
                            {
                                function.Info.FunctionType = FunctionTypeEnum.Binary;
                            }
                            else if (function.Id == 35)
                            {
                                function.Info.FunctionType = FunctionTypeEnum.Real;
                                // Ids 35 and 34 also get a DataFormat value of 10, written into
                                // the existing DataFormat object.
                                function.Info.DataFormat.Value = 10;
                            }
                            else if (function.Id == 34)
                            {
                                function.Info.FunctionType = FunctionTypeEnum.Float;
                                function.Info.DataFormat.Value = 10;
                            }
                        }
                    }
                    break;
                default:
                    // Logged only at debug level; no exception is raised and Info stays unchanged.
                    Pridero.Common.Log.OldLogger.Debug(this.GetType().FullName, "LoadInfo", "informazioni sulla funzione di menù non caricate [" + function.Profile + "," + function.Description + "]");
                    break;
            }
        }
        /// <summary>
        /// Setting this replaces the tree that ExecuteSave will store, without changing the
        /// navigation root.
        /// </summary>
        public PrideroMenuItem DeviceMenu
        {
            get { return deviceMenu; }
            set { deviceMenu = value; }
        }
        public PrideroMenuItem CurrentRootItemMenu
        {
            get { return currentRootItemMenu; }
            set 
            {currentRootItemMenu = value;}
        }

        /// <summary>
        /// Moves the navigation root one level up to its Parent item, undoing a step made by
        /// OnDeviceMenuClick.
        /// </summary>
        public void NavigateBackCurrentRootItemMenu()
        {
            this.currentRootItemMenu = this.currentRootItemMenu.Parent;
        }
        /// <summary>
        /// Fetches the proxy again on every save and always reports success; errors from the proxy
        /// are not caught here.
        /// </summary>
        protected override bool ExecuteSave()
        {
            stdProxy  = GetApplicationData.StandardDeviceProxy;
            StoreMenu(deviceMenu);

            return true;
        }

        /// <summary>
        /// Walks the tree depth first and sends each dirty function to the proxy; the dirty flags
        /// are not cleared, so a later save sends them again.
        /// </summary>
        private void StoreMenu(PrideroMenuItem deviceMenu)
        {
            foreach (PrideroMenuItem item in deviceMenu.Items)
            {
                // An item with no Tag ends the scan of this level, and its later siblings are not
                // visited.
                if (item.Tag == null)
                {
                    break;
                }
                
                DirteableDMPMenuFunction dmpMenuFunctionItem = (DirteableDMPMenuFunction)item.Tag;
                
                if (dmpMenuFunctionItem.UserRightChanged)
                {                    
                    stdProxy.UpdateFunctionPermissions(dmpMenuFunctionItem.MenuFunction);
                }
               
                if (item.Items != null && item.Items.Length > 0)
                {
                    StoreMenu(item);
                }
            }
        }
        public ImageList KindOfButton
        {
            get { return kindOfButton; }
            set {kindOfButton = value;}
        }

        /// <summary>
        /// Exactly one of these three checks matches any pair except get false with set true, which
        /// matches none.
        /// </summary>
        public bool IsHidden(DMPMenuFunction menuFunction)
        {
            return (!menuFunction.UserGet && !menuFunction.UserSet) ;
        }
        public bool IsReadeable(DMPMenuFunction menuFunction)
        {
            return (menuFunction.UserGet && !menuFunction.UserSet);
        }
        public bool IsReadWriteable(DMPMenuFunction menuFunction)
        {
            return (menuFunction.UserGet && menuFunction.UserSet);
        }
        /// <summary>
        /// Reads the permission back from the pair. An item with no Tag, such as the tree root,
        /// counts as ReadWriteable. The pair get false with set true fits no value, so it is logged
        /// as an error and treated as Hidden.
        /// </summary>
        public UserPremission GetUserPermission(PrideroMenuItem menuItem )
        {
            DirteableDMPMenuFunction dmpMenuFunctionItem = (DirteableDMPMenuFunction)menuItem.Tag;
            if (dmpMenuFunctionItem == null)
            {
                return UserPremission.ReadWriteable ;
            }
            if (IsReadWriteable(dmpMenuFunctionItem.MenuFunction))
            {
                return UserPremission.ReadWriteable ;
            }
            if (IsReadeable(dmpMenuFunctionItem.MenuFunction))
            {
                return UserPremission.Readeable;
            }
            if (IsHidden(dmpMenuFunctionItem.MenuFunction))
            {
                return UserPremission.Hidden;
            }
            OldLogger.Error(this.GetType().FullName, "GetUserPermission", "Permessi non definibili per la funzione " + dmpMenuFunctionItem.MenuFunction.Description);
            return UserPremission.Hidden;
        }
        /// <summary>
        /// Writes the pair for the chosen permission, marks the function dirty so StoreMenu sends
        /// it, and refreshes both icon indices.
        /// </summary>
        private void SetUserPermission(UserPremission userPermission, PrideroMenuItem menuItem)
        {
            DirteableDMPMenuFunction dmpMenuFunctionItem = (DirteableDMPMenuFunction)menuItem.Tag;
            
            switch (userPermission)
            {   
                case UserPremission.Hidden:
                    dmpMenuFunctionItem.MenuFunction.UserGet = false;
                    dmpMenuFunctionItem.MenuFunction.UserSet = false;
                    break;
                case UserPremission.Readeable:  
                    dmpMenuFunctionItem.MenuFunction.UserGet = true;
                    dmpMenuFunctionItem.MenuFunction.UserSet = false;
                    break;
                case UserPremission.ReadWriteable:
                    dmpMenuFunctionItem.MenuFunction.UserGet = true;
                    dmpMenuFunctionItem.MenuFunction.UserSet = true;
                    break;
            }
            dmpMenuFunctionItem.UserRightChanged = true;
            menuItem.ImageIndex =  GetImageIndex(dmpMenuFunctionItem.MenuFunction.UserGet, dmpMenuFunctionItem.MenuFunction.UserSet);
            menuItem.ImageSelectedIndex = GetImageIndex(dmpMenuFunctionItem.MenuFunction.UserGet, dmpMenuFunctionItem.MenuFunction.UserSet);
        }
        #endregion
    }
    #endregion   

    #region class  DirteableDMPMenuFunction
    /// <summary>
    /// Pairs a menu function with a flag that tells StoreMenu whether its permissions were changed
    /// since loading.
    /// </summary>
    public class DirteableDMPMenuFunction
        {
            private DMPMenuFunction menuFunction;   
            private bool       userRightChanged;
                        
            #region Properties
            public DMPMenuFunction MenuFunction
            {
                get { return menuFunction  ;}
                set { menuFunction  = value ;}
            }
            #endregion

            #region Costruttori
            /// <summary>
            /// Lets the caller choose the starting flag; the one-argument constructor starts clean,
            /// as LoadMenuItems needs.
            /// </summary>
            public DirteableDMPMenuFunction(DMPMenuFunction menuFunction, bool rightChanged)
            {
                this.menuFunction = menuFunction;                
                this.userRightChanged = rightChanged;
            }
            public DirteableDMPMenuFunction(DMPMenuFunction menuFunction)
            {
                this.menuFunction = menuFunction;                
                this.userRightChanged = false ;
            }
            #endregion
            #region Proprietà
            /// <summary>
            /// Set to true by SetUserPermission and both child-update methods, and never set back
            /// to false anywhere in this code.
            /// </summary>
            public bool UserRightChanged
            {
                get
                {
                    return userRightChanged;
                }
                set
                {
                    userRightChanged = value;
                }
            }
            #endregion
        }
    #endregion
}
