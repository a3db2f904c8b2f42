namespace TordaTor.Devices.Display.FirmwareFile
{
	using System;
	using TordaTor.Common;
	using TordaTor.Properties;
	using Pridero.Common;
	using Pridero.Systems.Protocols.DNP;
	using Pridero.Systems.Protocols.DNP.Profiles;
	using Pridero.Common.Utils;
	using System.Timers;
	using System.Windows.Forms;
	using System.Threading;

	/// <summary>
	/// The controller of FirmwareFileLoaderPanel.  
	/// This class was automatically generated. Do not edit the logic of the class, otherwise erased
	/// at the next automatic generation
	/// </summary>
	public class FirmwareFileLoaderController : BaseController
	{
		//{{OView:MainDevice:Controller:Level:DisplayDevice:StandardAssembly:FirmwareFileLoaderPanel:Controller
		#region Methods
		
		private int defaultRetry = 3;
		private int waitTime = 50;
		
		public FirmwareFileLoaderController(BasePanel view) : base(view)
		{
		}
		
		#region Event Delegates...
		public delegate void UpgradeProgressHandler(int max, int value);
		#endregion
		
		#region Event Members...
		public event UpgradeProgressHandler UpgradeProgress;
		#endregion

		private bool isLoading = false;
		public bool IsLoading { get { return isLoading; } }

		private bool flagCancel = false;
		public bool FlagCancel { get { return flagCancel; } set { flagCancel = value; } }

		public bool LoadFirmwareFile(string filePath)
		{
            ApplicationData.ShowWait();
			isLoading = true;
			flagCancel = false;
			PrideroHexFile hex = null;
			try
			{
				DisplayDeviceProxy display = new DisplayDeviceProxy(GetApplicationData.DeviceManager);
				
				DMPMenuFunction startfunction = display.GetFirmwareFileStartFunction();
				DMPMenuFunction endfunction = display.GetFirmwareFileStopFunction();
				DMPMenuFunction hardfunction = display.GetFirmwareFileHardwareFunction();
				DMPMenuFunction datafunction = display.GetFirmwareFileDataFunction();

				hex = new PrideroHexFile(filePath);
				
				int max = (int)(hex.FileSize/2);

				if(UpgradeProgress!=null)
					UpgradeProgress(max, 0);

				display.StartFirmwareFile(startfunction);

				display.SetFirmwareChecksum(hex.CheckSum);

				string[] hwvn = hex.HardwareVersion;
				byte i = 0;
				for(; i < hwvn.Length; i++)
					display.SetFirmwareFileHardware(hardfunction, i, hwvn[i]);
				for(; i < hardfunction.Info.ArraySize; i++)
					display.SetFirmwareFileHardware(hardfunction, i, "");

				byte[] dataline = null;
				int index = 0;
				int progress = 0;
				while(!flagCancel && (dataline = hex.ReadLine())!=null)
				{
					int retry = defaultRetry;
					while(!flagCancel && retry>0)
					{
						try
						{
							display.SetFirmwareFileData(datafunction, index, dataline);
							break;
						}
						catch(Exception tex)
						{
							retry--;
							Thread.Sleep(waitTime);
							if(retry==0)
								throw tex;
						}
					}
					index++;
					progress+=dataline.Length;
					if(index%100==0 && UpgradeProgress!=null)
						UpgradeProgress(max, progress);
					Application.DoEvents();
				}
				
				if(!flagCancel)
				{
					display.StopFirmwareFile(endfunction, hex.FirmwareVersion);
					if(UpgradeProgress!=null)
						UpgradeProgress(max, max);
				}
				return !flagCancel;
			}
			catch(Exception ex)
			{
				Pridero.Common.Log.OldLogger.Error(GetType().FullName, "LoadFirmwareFile", string.Format("Errore nel trasfetimento del file con firmware [{0}]", filePath), ex);
				GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, MessageBoxButtons.OK, Resources.FIRMWAREFILE_error);
			}
			finally
			{
				if(hex!=null)
					hex.Close();
				isLoading = false;
                ApplicationData.HideWait();
			}
			return false;
		}
		#endregion
		//}}OView:MainDevice:Controller:Level:DisplayDevice:StandardAssembly:FirmwareFileLoaderPanel:Controller
	}
	
	//{{OView:MainDevice:ControllerEnd:Level:DisplayDevice:StandardAssembly:FirmwareFileLoaderPanel:ControllerEnd:BeginUsingNamespace

	//}}OView:MainDevice:ControllerEnd:Level:DisplayDevice:StandardAssembly:FirmwareFileLoaderPanel:ControllerEnd:BeginUsingNamespace
}
//{{OView:MainDevice:ControllerEnd:Level:DisplayDevice:StandardAssembly:FirmwareFileLoaderPanel:ControllerEnd:BeginUsingNamespace

//}}OView:MainDevice:ControllerEnd:Level:DisplayDevice:StandardAssembly:FirmwareFileLoaderPanel:ControllerEnd:BeginUsingNamespace
