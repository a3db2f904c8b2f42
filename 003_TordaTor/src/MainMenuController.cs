/*
 * Turns a main-menu function ID into a call on the main controller, reached through the
 * application data: the installations list, the user console, the device list, the OView or
 * remote-access screens, settings, or exit. Console and device choices are stored in the first
 * settings profile, so ShowLastFunction can replay them through the same ExecuteFunction path. Any
 * exception from a menu action is logged and reported to the user as an error message instead of
 * propagating.
 */
using System;
using System.Windows.Forms;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using Franson.BlueTools;
using TordaTor.Properties;

namespace TordaTor
{
	/// <summary>
	/// Controller della form del menù principale
	/// </summary>
	public class MainMenuController : BaseController
	{
		#region Consts
		/// <summary>
		/// Class name recorded with each log entry written here.
		/// </summary>
		private const string CLASS_NAME 			= "TordaTor.MainMenuController";
		#endregion


		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="view">Vista da associare al controller</param>
		public MainMenuController(Common.BasePanel view) : base(view) {}

		#region Methods

        /// <summary>
        /// Gestisce l'esecuzione delle funzioni associata al menù.
        /// </summary>
        /// <param name="functionId">Funzione da eseguire.</param>
		public void ExecuteFunction (string functionId, bool reservedFunctionEnabled)
		{
			try
			{
                // This check is case-sensitive, while the switch below lowercases the ID, so
                // "Consolle" opens the console but is not stored. A null ID throws here and is
                // handled by the catch.
                if (functionId.Equals("consolle") || functionId.Equals("devices"))
                {
                    Common.ApplicationData.GetInstance().Settings.Profiles[0].LastFunction = functionId;
                }

                // IDs that match no case do nothing.
                switch (functionId.ToLower())
                {
                    case "installations":

                        this.GetApplicationData.MainController.InstallationsModuleController.ShowInstallationsList();
                        break;

                    case "consolle":

                        this.GetApplicationData.MainController.DeviceModuleController.ShowUserConsolle();
                        break;

                    case "devices":
                        this.GetApplicationData.MainController.DeviceModuleController.ShowDevicesList(true, true);
                        break;

                    case "oview":

                        this.GetApplicationData.MainController.ShowOViewSettings();
                        break;

                    case "remote":

                        this.GetApplicationData.MainController.ShowRemoteAccess(reservedFunctionEnabled);
                        break;

                    case "settings":
                        this.GetApplicationData.MainController.ShowSettings(reservedFunctionEnabled);
                        break;

                    case "exit":

                        this.GetApplicationData.MainController.ExitApplication();
                        break;
                }
			}
			catch(Exception ex)
			{
				CommonLogger.Error(ex, CLASS_NAME, "ExecuteFunction", "Errore nell'esecuzione dell'operazione [functionId={0}]", functionId);
				this.GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, "Error", Resources.ERROR_function_menu);
			}
		}

        public void ShowLastFunction()
        {
            // Unlike ExecuteFunction, this has no try block, so a failure reading the profile
            // reaches the caller.
            ApplicationProfile profile = Common.ApplicationData.GetInstance().Settings.Profiles[0];

            // Replays only when a function was stored and AutoLoadConsolleFile is set. Reserved
            // functions are passed as disabled, which matters only for the remote and settings
            // screens.
            if (profile.LastFunction != null && profile.LastFunction.Length > 0 && profile.AutoLoadConsolleFile)
            {
                //Visualizza l'ultima videata utilizzata
                this.ExecuteFunction(profile.LastFunction, false);
            }
        }
		#endregion
	}
}
