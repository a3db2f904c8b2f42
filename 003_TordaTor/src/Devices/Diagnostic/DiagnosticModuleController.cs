/*
 * Opens the diagnostic detail panel for a device. ShowDiagnosticDetail first rebuilds three
 * diagnostic menu function descriptors using the standard profile proxy. It then pushes a new
 * panel onto the main controller under the parent control and tracks it as the current panel until
 * it is disposed. Finally it passes the panel this controller and the chosen function. Setting
 * CurrentDevice also replaces the encoder helper, so EncoderHelper is null until a device is
 * assigned.
 */
using System;
using System.Windows.Forms;

using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

using TordaTor.Common;

using TordaTor.Devices.ControlUnit;
using TordaTor.Properties;

namespace TordaTor.Devices.Diagnostic
{
	public class DiagnosticModuleController
	{
		private Control					parentControl	= null;
		private BasePanel				currentPanel	= null;

		private T4Device				currentDevice	= null;

		private ControlUnitEncoderHelper encoderHelper	= null;

		private DMPMenuFunction 		diagnostic1Function			=	null;
		private DMPMenuFunction 		diagnostic2Function			=	null;
		private DMPMenuFunction 		diagnosticBluebusFunction	=	null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parentControl"></param>
		public DiagnosticModuleController(Control parentControl)
		{
			this.parentControl		= parentControl;
		}

		public Control ParentControl
		{
			set
			{
				parentControl = value;
			}
			get
			{
				return parentControl;
			}
		}

		public T4Device CurrentDevice
		{
			set
			{
				currentDevice = value;
				// Every assignment creates a new helper instance, even when the same device is
				// assigned again.
				encoderHelper = new TordaTor.Devices.ControlUnit.ControlUnitEncoderHelper();
			}
			get
			{
				return currentDevice;
			}
		}

		public BasePanel CurrentPanel
		{
			get	{ return currentPanel;	}
		}

		protected ApplicationData GetApplicationData
		{
			get {return ApplicationData.GetInstance();}
		}

		public ControlUnitEncoderHelper EncoderHelper
		{ 
			get { return encoderHelper; }
		}

		public DMPMenuFunction Diagnostic1Function
		{
			get { return diagnostic1Function; }
		}

		public DMPMenuFunction Diagnostic2Function
		{
			get { return diagnostic2Function; }
		}

		public DMPMenuFunction DiagnosticBluebusFunction
		{
			get { return diagnosticBluebusFunction; }
		}

		public void ShowDiagnosticDetail(DMPMenuFunction function)
		{

			try
			{
				// Runs before the panel is created, so the three function properties are filled in
				// when LoadData receives this controller. If it fails, no panel is pushed and only
				// the error message is shown.
				LoadDiagnosticFunctions();

				DiagnosticDetailPanel panel = new DiagnosticDetailPanel();

				GetApplicationData.MainController.PushPanel(parentControl, panel);
				// Assigned only after PushPanel succeeds, so if pushing throws, currentPanel keeps
				// its previous value.
				currentPanel = panel;

				// Clearing currentPanel on dispose stops CurrentPanel from returning a disposed
				// panel.
				panel.Disposed += new EventHandler(panel_Disposed);

				panel.LoadData(this, function);
			}
			catch (Exception ex)
			{
				Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "ShowDiagnosticDetail", "Errore nella visualizzazione della diagnostica per il device [" + currentDevice.Description + "]", ex);
				GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.OK, "", Resources.ERROR_function_menu);
			}																	 
		}

		private void panel_Disposed(object sender, EventArgs e)
		{
			// Runs for any panel this controller pushed, so an older panel disposed after a newer
			// one was pushed also clears the field.
			currentPanel	= null;
		}

		private void LoadDiagnosticFunctions()
		{
			// Updated before each step so the logged error names the function being loaded when
			// the exception occurred.
			string functionName		=	"";

			try
			{
				StandardProfileProxy functionProxy =	ApplicationData.GetInstance().StandardDeviceProxy;

				functionName								=	"diagnostica 1";
			
				diagnostic1Function							=	new DMPMenuFunction(); 
				diagnostic1Function.Profile					=	ProfileTypeEnum.CONTROL_UNIT;
				diagnostic1Function.Id						=	0xd1;
            	// Info is fetched from the proxy for both numbered diagnostic functions, while the
            	// bluebus one below is left with null Info.
            	diagnostic1Function.Info					=	functionProxy.GetFunctionInfo(diagnostic1Function);

				functionName								=	"diagnostica 2";
			
				diagnostic2Function							=	new DMPMenuFunction(); 
				diagnostic2Function.Profile					=	ProfileTypeEnum.CONTROL_UNIT;
				diagnostic2Function.Id						=	0xd2;
            	diagnostic2Function.Info					=	functionProxy.GetFunctionInfo(diagnostic2Function);	
					
				functionName								=	"bluebus";
			
				diagnosticBluebusFunction					=	new DMPMenuFunction();
				diagnosticBluebusFunction.Profile			=	ProfileTypeEnum.CONTROL_UNIT;
				diagnosticBluebusFunction.Id				=	0xd0;
				diagnosticBluebusFunction.Info				=	null;
			}
			catch(Exception ex)
			{
				Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "LoadDiagnosticFunctions", string.Format("Errore nel caricamento delle info per le funzioni di diagnostica [{0}]", functionName), ex);
				// Rethrown so that ShowDiagnosticDetail's handler reports the error and skips
				// creating the panel.
				throw ex;
			}
		}
	}
}
