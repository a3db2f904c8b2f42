using System;
using Pridero.Systems.Protocols.DNP;
using System.Windows.Forms;
using Pridero.Windows.Controls;
using TordaTor.Common;
using Pridero.Windows;
using System.Drawing;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Installations
{
	/// <summary>
	/// Builds the function tree for a device configuration and tracks which functions the user has
	/// chosen to apply.
	/// </summary>
	public class FunctionsListController : BaseController
	{
		private T4DeviceConfig deviceConfig;
		
		private DMPMenuFunction[] menuFunctions;
		
		/// <summary>
		/// This is the root node for the tree view.
		/// </summary>
		private PrideroMenuItem menuItems;
		
		/// <summary>
		/// This is the maximum node's indentation at any given time.
		/// </summary>
		private PrideroMenuItem currentRoot;
		
		/// <summary>
		/// This is the list of the rappresantative images for any given function.
		/// </summary>
		private ImageList kindOfButton;	
		
		
		public FunctionsListController(FunctionsListPanel view) 
			: base(view) 
		{
			
		}
		
		/// <summary>
		/// The menu form needs a reference to its root node, this allow back-reference in the maze.
		/// </summary>
		public PrideroMenuItem MenuItems {
			get { return menuItems; }
		}
		
		
		
		/// <summary>
		/// Load all data needed to populate the view.
		/// </summary>
		public void LoadData(T4DeviceConfig deviceConfig) {
			
			// LoadData must run before Load, because ExecuteLoad reads the functions, the
			// configuration and the image list set here.
			this.menuFunctions = deviceConfig.Parameters;
			this.deviceConfig = deviceConfig;
		   
            //
            // The image list used to decide if an icon needs to be drawed.
            //
            kindOfButton = new ImageList();
            kindOfButton.ImageSize = new Size(32,32);
            // The images are added in order, so index 0 means apply and index 1 means do not
            // apply, matching GetImageIndex.
            kindOfButton.Images.Add(GetApplicationData.LoadImage("FunctionApply.jpg"));
            kindOfButton.Images.Add(GetApplicationData.LoadImage("FunctionDoNotApply.jpg"));
						
			Load();
		}

		#region Protected methods

		protected override bool ExecuteLoad() {
			
		    //
		    // Creates the root node.
		    //
			
	        menuItems = new PrideroMenuItem();
	        LoadMenuItems(menuFunctions, menuItems);
	        
	        T4Device profile = new T4Device();
	        profile.Profiles = deviceConfig.Profiles;
	        profile.Address = new DNPAddress(deviceConfig.Address, deviceConfig.Endpoint);
	        
	        // The profile 0 menu is fetched for a temporary device built from the configured
	        // address and endpoint, and is added after the device's own functions.
	        DMPMenuFunction[] menuStandardDevice = new DMPMenuFunction[]{GetApplicationData.StandardDeviceProxy.GetProfileMenu(profile, ProfileTypeEnum.Profile0, true)};
	        
	        LoadMenuItemsStandardProfile(menuStandardDevice, menuItems);
            
            return true;
        }

	    /// <summary>
	    /// This method is in charge of filter profile 0 menu.
	    /// We only load:
	    /// 1) Address of the dst device
	    /// 2) Endpoint of the dst device
	    /// 3) Description of the dst device
	    /// 4) Multicast address of the CU
	    /// </summary>
	    private void LoadMenuItemsStandardProfile(DMPMenuFunction[] menu, PrideroMenuItem item)
	    {
            foreach (DMPMenuFunction df in menu)
            {
                // Only profile 0 functions 0, 1, 2, 3 and 12 are kept. Ids 1, 2, 12 and 3 are
                // filled in below from the configuration.
                if (df.Id == 0 || df.Id == 1 || df.Id == 2 || df.Id == 3 || df.Id == 12)
                {                
                    if (df.Profile == ProfileTypeEnum.C4T5Radio && df.Id == 3)
                    {
                        //
                        // For radio we must skip multicast address
                        //
                        continue;
                    }

                    df.Info = GetApplicationData.StandardDeviceProxy.GetFunctionInfo(df);

                    if (df.Id == 1)
                    {
                        df.Values = new byte[][] { new byte[] { deviceConfig.Address } };
                    }
                    else if (df.Id == 2)
                    {
                        df.Values = new byte[][] { new byte[] { deviceConfig.Endpoint } };
                    }
                    else if (df.Id == 12)
                    {
                        df.Values = new byte[][] { DMPValuesConvert.ToByteArray(df, deviceConfig.Description) };
                    }
                    else if (df.Id == 3)
                    {
                        // Each multicast entry is converted with the function's size, and an empty
                        // array gives an empty list of values.
                        byte[][] result = new byte[deviceConfig.MulticastAddress.Length][];
                        for (int z = 0; z < result.Length; z++)
                        {
                            result[z] = DMPValuesConvert.ToByteArray(df.Info.Size, deviceConfig.MulticastAddress[z]);
                        }
                        df.Values = result;
                    }


                    AppliableDMPMenuFunction appFun = new AppliableDMPMenuFunction(df);
                    // Unlike the device functions, standard profile entries start out not applied.
                    appFun.IsAppliable = false;
                    PrideroMenuItem newItem = new PrideroMenuItem();

                    newItem.Id = "" + df.Id;
                    newItem.Description = df.Description;
                    newItem.Tag = appFun;
	            
                    //
                    // Do not draw the icon associated to FolderTreeView (the null one).
                    //
                    if (df.Id != 0) {
                        newItem.ImageList = kindOfButton;
                        newItem.ImageIndex = GetImageIndex(appFun.IsAppliable);
                        newItem.ImageSelectedIndex = GetImageIndex(appFun.IsAppliable);
                    }

                    item.Add(newItem);

                    // 
                    // If this function is a group (it has subfunctions) recursively call this method and add all subfunction to the present one
                    //
                    if (df.Childrens.Count > 0) {
                        LoadMenuItemsStandardProfile(df.Childrens.ToArray(), newItem);
                    }
                }
            }
	        
	    }

	    /// <summary>
		/// Recursive method in charge of loading a list of data into the maze structure.
		/// </summary>
		/// <param name="menu">DMPMenuFunction[] - Array of functions that will be loaded.</param>
		/// <param name="item">PrideroMenuItem - Node in the tree that will received each function.</param>
		private void LoadMenuItems(DMPMenuFunction[] menu, PrideroMenuItem item) {
			
			foreach (DMPMenuFunction df in menu) {
			    // Device functions start out marked as applied.
			    AppliableDMPMenuFunction appFun = new AppliableDMPMenuFunction(df);
				PrideroMenuItem newItem = new PrideroMenuItem();
				
				newItem.Id = "" + df.Id;
				newItem.Description = df.Description;
                newItem.Tag = appFun;
					
				//
				// Do not draw the icon associated to FolderTreeView (the null one).
				//
				if (df.Id != 0) {
					newItem.ImageList = kindOfButton;
					newItem.ImageIndex = GetImageIndex(appFun.IsAppliable);
                    newItem.ImageSelectedIndex = GetImageIndex(appFun.IsAppliable);
				}
				
				item.Add(newItem);
				
			    // 
				// If this function is a group (it has subfunctions) recursively call this method and add all subfunction to the present one
				//
				if (df.Childrens.Count > 0) {
					LoadMenuItems(df.Childrens.ToArray(), newItem);
				}
			}
		}

	    public int GetImageIndex(bool canBeApplied)
        {
            if (!canBeApplied)
            {
                return 1;
            }
            return 0;
        }

        #endregion


	    public ImageList KindOfButton
	    {
            get { return kindOfButton; }
	    }


	    public void OnFunctionMenuIconClick(PrideroMenuItem iconItemClicked)
	    {
            AppliableDMPMenuFunction appFun = (AppliableDMPMenuFunction)iconItemClicked.Tag;
	        // Toggling a group sets every descendant to the group's new state, overwriting any
	        // choice made on a child.
	        appFun.IsAppliable = !appFun.IsAppliable;
	        iconItemClicked.ImageIndex = GetImageIndex(appFun.IsAppliable);
            iconItemClicked.ImageSelectedIndex = GetImageIndex(appFun.IsAppliable);

            if (appFun.MenuFunction.IsGroup)
            {
                UpdateAppliableToChildAsRoot(iconItemClicked, appFun.IsAppliable);
            }
	        
	    }

        public void UpdateAppliableToChildAsRoot(PrideroMenuItem iconItemClicked, bool canApply)
	    {
	        foreach (PrideroMenuItem item in iconItemClicked.Items)
	        {
                AppliableDMPMenuFunction appFun = (AppliableDMPMenuFunction)item.Tag;
	            appFun.IsAppliable = canApply;
                item.ImageIndex = GetImageIndex(canApply);
                item.ImageSelectedIndex = GetImageIndex(canApply);

                if (item.Items != null && item.Items.Length > 0)
                {
                    UpdateAppliableToChildAsRoot(item, canApply);
                }
	        }
	    }

	    public PrideroMenuItem CurrentRoot
	    {
            get { return currentRoot; }
	    }

        public void SetCurrentRootTo(PrideroMenuItem item)
        {
            // Only nodes that have children can become the current root.
            if (item.Items != null && item.Items.Length > 0)
            {
                currentRoot = item;
            }
        }

	    public void NavigateCurrentRootBackward()
        {

            // Going back needs currentRoot to be set first; a root with no children never moves
            // up.
            if (currentRoot.Items != null && currentRoot.Items.Length > 0)
            {
                currentRoot = currentRoot.Parent;
            }
	    }

	}

    public class AppliableDMPMenuFunction
    {
        private DMPMenuFunction menuFunction;
        private bool isAppliable;


        public DMPMenuFunction MenuFunction
        {
            get { return menuFunction; }
            set { menuFunction = value; }
        }

        public AppliableDMPMenuFunction(DMPMenuFunction menuFunction, bool isAppliable)
        {
            this.menuFunction = menuFunction;
            this.isAppliable = isAppliable;
        }

        /// <summary>
        /// Without an explicit flag a function defaults to being applied.
        /// </summary>
        public AppliableDMPMenuFunction(DMPMenuFunction menuFunction)
        {
            this.menuFunction = menuFunction;
            this.isAppliable = true;
        }

        public bool IsAppliable
        {
            get { return isAppliable; }
            set { isAppliable = value; }
        }
    }
}
