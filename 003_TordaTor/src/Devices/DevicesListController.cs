/*
 * Builds the device menu for a panel and filters it by view mode. ExecuteLoad connects if needed
 * and recreates the control-unit and radio proxies. It then either searches for one device in boot
 * mode, giving a single placeholder item, or refreshes the network and builds one item per device
 * through SetMenuItemDeviceData, which needs those proxies. The DevicesList getter returns a
 * filtered copy of the stored list. OnDeviceChanged, subscribed in the constructor and removed in
 * OnDispose, redraws items whose device configuration changed.
 */
using System;
using System.Threading;

using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Controls;
using Pridero.Systems;

namespace TordaTor.Devices
{
	public class DevicesListController : BaseController
	{
		private DeviceModuleController moduleController;
		
		private DeviceListViewMode viewMode;
		private PrideroMenuItem devicesList;
		/// <summary>
		/// Filled from the network's node list by a network-mode load; stays null until one runs.
		/// </summary>
		private byte[] nodeList;
		
		private DeviceChangedEventHandler deviceChangedHandler;
		
		private ControlUnitDeviceProxy controlUnitProxy;
		private RadioDeviceProxy radioProxy;

		/// <summary>
		/// One-shot flag: ExecuteLoad copies it and resets it to false, so only the next load asks
		/// for a complete search.
		/// </summary>
		private bool forceCompleteSearch;

		public byte CurrentNode { get { return currentNode; } set { currentNode = value; } }
		public DeviceListViewMode ViewMode { get { return viewMode; } set { viewMode = value; } }

		/// <summary>
		/// Read only in CurrentNode mode, where the getter keeps just the devices whose address
		/// equals it.
		/// </summary>
		private byte currentNode = 0xFF;

		public DevicesListController(BasePanel view) : base(view)
		{
			currentNode = 0xFF;
			viewMode = DeviceListViewMode.All;

			deviceChangedHandler = new DeviceChangedEventHandler(OnDeviceChanged);
			// The handler is removed again in OnDispose; the main controller holds a reference to
			// this controller until then.
			GetApplicationData.MainController.OnDeviceChanged+=deviceChangedHandler;
		}

		protected override void OnDispose()
		{
			GetApplicationData.MainController.OnDeviceChanged-=deviceChangedHandler;
			base.OnDispose();
		}

		public bool ForceCompleteSearch { get { return forceCompleteSearch; } set { forceCompleteSearch = value; } }

		private void OnDeviceChanged(DeviceChangedEventArgs evt)
		{
			// Only configuration changes matter, and only once a load has built a list.
			if(evt.EventType==DeviceChangedEventArgs.EventTypeEnum.ConfigChanged && devicesList!=null)
			{
				try
				{
					T4Device device;
					DeviceConfigChangedEventArgs e = evt as DeviceConfigChangedEventArgs;
					foreach(PrideroMenuItem item in devicesList.Items)
					{
						// The boot placeholder item has a null Tag and is skipped.
						if(item.Tag!=null)
						{
							device = item.Tag as T4Device;
							// Matches on address and endpoint together, the same pair used to
							// build each item's Id.
							if(device.Address.Address==e.OriginAddress.Address && device.Address.Endpoint==e.OriginAddress.Endpoint)
								SetMenuItemDeviceData(item, device);
						}
					}
					(view as DevicesListPanel).RefreshDevicesList();
					view.Refresh();
				}
				catch(Exception ex)
				{
                    Pridero.Common.Log.OldLogger.Error(GetType().FullName, "OnDeviceChanged", "Errore nell'aggiornamento della lista dispositivi", ex);
                }
			}
		}

		public DeviceModuleController ModuleController { get { return moduleController; } set { moduleController = value; } }

		public PrideroMenuItem DevicesList	
		{
			get
			{		
				// Builds a new list on every call and clones images, so callers can change the
				// copy without touching the stored items.
				PrideroMenuItem devicesList = new PrideroMenuItem();
				if(this.devicesList!=null && this.devicesList.Items.Length>0)
				{
					PrideroMenuItem item;
					foreach(PrideroMenuItem itemsource in this.devicesList.Items)
					{
						T4Device device = (T4Device)itemsource.Tag;
						item = new PrideroMenuItem();
						item.Tag = itemsource.Tag;
						item.Id = itemsource.Id;
						item.Description = itemsource.Description;
						try
						{
							// A missing image only logs a warning; the item is still added,
							// without an image.
							if(itemsource.Image==null)
								Pridero.Common.Log.OldLogger.Warning(GetType().FullName, "DevicesList", string.Format("Errore nel recupero dell'immagine per il dispositivo [{0}]", item.Description));
							else
								item.Image = (System.Drawing.Image)itemsource.Image.Clone();
						}
						catch(Exception ex)
						{
                            Pridero.Common.Log.OldLogger.Error(GetType().FullName, "DevicesList", "Errore nel recupero dell'immagine per l'automazione", ex);
                        }
						// All, Boot, the combined Boot|ControlUnit value and any other mode keep
						// every item. ControlUnit keeps control-unit devices. CurrentNode keeps
						// matching addresses: with currentNode 3 and items 3_0, 3_1 and 5_0, only
						// the first two are kept.
						switch(viewMode)
						{
							case DeviceListViewMode.Boot | DeviceListViewMode.ControlUnit:
							case DeviceListViewMode.Boot:
							case DeviceListViewMode.All:
							default:
								devicesList.Add(item);
								break;
							case DeviceListViewMode.ControlUnit:
							case DeviceListViewMode.CurrentNode:
								if(device!=null && ((viewMode == DeviceListViewMode.ControlUnit && device.SupportProfile(ProfileTypeEnum.ControlUnit))
									|| (viewMode == DeviceListViewMode.CurrentNode && device.Address.Address==currentNode)))
									devicesList.Add(item);
								break;
						}
					}
				}
				return devicesList;
			}
		}

		public byte[] NodeList { get { return nodeList; } }

		public void ClearNetwork()
		{
			GetApplicationData.Network.Clear();
		}

		protected override bool ExecuteLoad()
		{
			// Copied before being cleared, so a failed load does not keep forcing complete
			// searches.
			bool forceSearch = forceCompleteSearch;
			forceCompleteSearch = false;

			ApplicationData parentdata = GetApplicationData;
			// After a new connection attempt the proxies are dropped, so they are rebuilt over the
			// current device manager.
			if (!ApplicationData.GetInstance().IsConnected)
			{
				parentdata.MainController.WaitMessage = Resources.CONNECTION_CONNECTING;
				GetApplicationData.InitDeviceManager();
				
				controlUnitProxy = null;
				radioProxy = null;
			}
			// Checked again because the initialisation above may have connected.
			if(ApplicationData.GetInstance().IsConnected)
			{
				parentdata.MainController.WaitMessage = string.Empty;

				if(controlUnitProxy==null)
					controlUnitProxy = new ControlUnitDeviceProxy(GetApplicationData.DeviceManager);
				if(radioProxy==null)
					radioProxy = new RadioDeviceProxy(GetApplicationData.DeviceManager);
				
				switch(viewMode)
				{
					// The combined mode loads nothing and ends with false.
					case DeviceListViewMode.Boot | DeviceListViewMode.ControlUnit:
						break;
					case DeviceListViewMode.Boot:
						T4Device[] devices = FindBootDevices();
						if(devices!=null && devices.Length>0)
						{
							PrideroMenuItem bootdeviceitem = new PrideroMenuItem();
							bootdeviceitem.Tag = null;
							// The placeholder takes its Id and description from the found device
							// but keeps a null Tag, so the change handler leaves it alone.
							bootdeviceitem.Id = devices[0].Address.Address+"_"+devices[0].Address.Endpoint;
							bootdeviceitem.Description = devices[0].Description+devices[0].HWVersion;
							bootdeviceitem.Image = GetApplicationData.LoadImage("BootMode.jpg");
							devicesList = new PrideroMenuItem();
							devicesList.Add(bootdeviceitem);
							return true;
						}
						break;
					case DeviceListViewMode.ControlUnit:
					case DeviceListViewMode.All:
					case DeviceListViewMode.CurrentNode:
						try
						{
							GetApplicationData.Network.RefreshNetwork(forceSearch);

							nodeList = GetApplicationData.Network.GetNodes();
							
							T4Device[] networkDevices = null;
							networkDevices = GetApplicationData.Network.Devices;
							PrideroMenuItem item, currentitem = new PrideroMenuItem();
							for(int i=0;i<networkDevices.Length;i++)
							{
								item = new PrideroMenuItem();
								((BaseClient)GetApplicationData.DeviceManager.DMPClient).Open(networkDevices[i]);
								SetMenuItemDeviceData(item, networkDevices[i]);
								currentitem.Add(item);
							}
							
							// The stored list is replaced only after every item is built; an
							// exception keeps the previous list.
							devicesList = currentitem;
							return true;
						}
						catch(Exception ex)
						{
							Pridero.Common.Log.OldLogger.Error(GetType().FullName, "ExecuteLoad", "Errore nella ricerca dei dispositivi presenti sul bus", ex);
                            GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, "Error", Resources.ERROR_search_devices);
						}
						break;
				}
			}
			else
			{
				Pridero.Common.Log.OldLogger.Warning(GetType().FullName, "ExecuteLoad", "Mancanza connessione al bus");
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Warning, "", Resources.ERROR_not_connected);
            }
			
			// Reached when the mode is combined, no boot device is found, the search throws or
			// there is no connection.
			return false;
		}
		
		
		private T4Device[] FindBootDevices()
		{
			DNPDeviceManager device = GetApplicationData.DeviceManager;
			DNPBootManager bootmng=null;
			T4Device[] tmplist = null;
			bool found = false;

			try
			{
				// The device manager is paused while the boot manager uses the bus connector, and
				// is resumed on success or in finally.
				device.Pause();
				bootmng = new DNPBootManager((BaseDNPBusConnectorManager)device.BusConnector, device.Address.GetClientAddress(), 
					GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().FirmwareUpdateDelayTimeout);

				// Only thrown attempts use up a retry, each followed by a 50 ms pause and DoEvents
				// to keep the UI pumping; after ten failures found turns false.
				int retries = 10;
				bootmng.Open(new DNPAddress(0xFF, 0xFF));
				// Set only after Open succeeds, so a failed Open leaves found false and shows the
				// warning in finally.
				found = true;
				T4Device tmpdevice = null;
				while(retries>0)
				{
					try
					{
						tmpdevice = bootmng.FindDevice();
						if(tmpdevice!=null)
						{
							break;
						}
					}
					catch(Exception)
					{
						retries--;
						Thread.Sleep(50);
						System.Windows.Forms.Application.DoEvents();
						if(retries==0)
							found = false;
					}
				}
				
				if(found)
				{
					tmplist = new T4Device[1];
					tmplist[0] = tmpdevice;
				}

				bootmng.Close();
				bootmng = null;
				device.Resume();
			}
			catch(Exception tex)
			{
				tmplist = null;
				Pridero.Common.Log.OldLogger.Error(GetType().FullName, "FindBootDevices", "Nessun dispositivo presente in fase di boot", tex);
            }
			finally
			{
				// Covers the exception path, where the close and resume above were skipped.
				if(bootmng!=null && bootmng.Opened)
					bootmng.Close();
				if(device.Opened && device.Paused)
					device.Resume();

				if(!found)
					GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Warning, System.Windows.Forms.MessageBoxButtons.OK, Resources.FIRMWARE_NoDeviceInBootMode);
			}

			return tmplist;
		}
	
		private void SetMenuItemDeviceData(PrideroMenuItem item, T4Device device)
		{
			item.Tag = device;
			// The Id joins address and endpoint, so address 12, endpoint 1 gives "12_1".
			item.Id = device.Address.Address+"_"+device.Address.Endpoint;
			item.Description = device.Description;

			// The image comes from the first profile the device supports, checked in order:
			// ControlUnit, Radio, Encoder, then the generic image.
			if(device.SupportProfile(ProfileTypeEnum.ControlUnit))
			{
				try
				{
					// The current device is set before the proxy type is read; an Unknown type or
					// any failure falls back to the Analog image.
					moduleController.CurrentDevice = device;
					ControlUnitTypeEnum type = controlUnitProxy.Type;
					if(type == ControlUnitTypeEnum.Unknown)
						type = ControlUnitTypeEnum.Analog;
					item.Image = ApplicationData.GetInstance().LoadControlUnitImage(type, ControlUnitStatusEnum.Stop);
				}
				catch(Exception exImg)
				{
					Pridero.Common.Log.OldLogger.Warning(GetType().FullName, "SetMenuItemDeviceData", "Errore nel determinare il tipo di ControlUnit", exImg);
                    item.Image = ApplicationData.GetInstance().LoadControlUnitImage(ControlUnitTypeEnum.Analog, ControlUnitStatusEnum.Stop);
                }
			}
			else if(device.SupportProfile(ProfileTypeEnum.Radio))
			{
				((T4RadioDevice)device).RadioType = radioProxy.Type;
				item.Image = ApplicationData.GetInstance().LoadDeviceImage(ProfileTypeEnum.Radio);
			}
			else if(device.SupportProfile(ProfileTypeEnum.Encoder))
				item.Image = ApplicationData.GetInstance().LoadDeviceImage(ProfileTypeEnum.Encoder);
			else
				item.Image = ApplicationData.GetInstance().LoadDeviceImage(ProfileTypeEnum.None);
		}

		public void SetSearchMode(DeviceListViewMode newViewMode, byte newNode)
		{
			// Only stores the mode and node; the list reflects them on the next load or the next
			// DevicesList read.
			ViewMode = newViewMode;
			currentNode = newNode;
		}

		public void Refresh()
		{
			ExecutePush();
		}

		public void ShowMain()
		{
			GetApplicationData.MainController.ShowMain();
		}
	}
}
