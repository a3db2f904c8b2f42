/*
 * Tracks whether a device function is running by using the first element of currentValues as a run
 * flag. StartSeach writes 1 and saves it, and each load reads the flag back: nonzero means
 * Executing, and zero after Executing means Completed, which notifies the main controller that the
 * device position changed. ExecuteCancel clears the flag and saves only while Executing. StopSeach
 * sets Stopped and pushes the view.
 */
using System.Threading;
using Pridero.Common.Log;
using TordaTor.Devices;
using TordaTor.Devices.Functions;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Forms;
using TordaTor.Properties;

namespace TordaTor.Devices.Functions
{
	public class ExecuteFunctionController : FunctionController
	{
		/// <summary>
		/// The state starts as Stopped and returns to Stopped after StopSeach. Error is set only
		/// when loading throws.
		/// </summary>
		public enum ExecuteStatusEnum
		{
			Error,
			Stopped,
			Executing,
			Completed
		}

		// -------------------------------------------------------------------
		// Member declarations
		// -------------------------------------------------------------------
		ExecuteStatusEnum executeStatus;

		// -------------------------------------------------------------------
		// Contruction
		// -------------------------------------------------------------------
		public ExecuteFunctionController(DeviceModuleController moduleController, Functions.ExecuteFunctionPanel view, DMPMenuFunction function) : base(moduleController, view, function)
		{
			executeStatus = ExecuteStatusEnum.Stopped;
		}

		// -------------------------------------------------------------------
		// Properties declarations
		// -------------------------------------------------------------------
		public ExecuteStatusEnum ExecuteStatus
		{
			get { return executeStatus; }
		}


		// -------------------------------------------------------------------
		// Methods declaration
		// -------------------------------------------------------------------
		protected override bool ExecuteLoad()
		{
			#region Trace
			GetType().TraceFunction("ExecuteLoad");
			#endregion

			// If the base load fails, false is returned and the status is left unchanged.
			if (!base.ExecuteLoad()) return false;

			try
			{
				if (currentValues[0][0] == 0)
				{
					// Checking for Executing means a zero flag counts as Completed only once, on
					// leaving the running state. A zero read while Stopped or Completed changes
					// nothing.
					if (executeStatus == ExecuteStatusEnum.Executing)
					{
						executeStatus = ExecuteStatusEnum.Completed;
						// Only for function 11 of the UTILITY profile, a 500 ms pause comes before
						// the notification.
						if (deviceFunction.Profile == ProfileTypeEnum.UTILITY && deviceFunction.Id == 11) Thread.Sleep(500);
						GetApplicationData.MainController.NotifyDevicePositionChanged();
					}
				}
				else executeStatus = ExecuteStatusEnum.Executing;

				return true;
			}
			catch (System.Exception exc)
			{
				executeStatus = ExecuteStatusEnum.Error;
				OldLogger.Error(GetType().FullName, "ExecuteLoad", string.Format("Errore nel caricamento del valore della funzione di ricerca [PROF={0}, FUN={1}]", deviceFunction.Profile.ToString(), deviceFunction.Id.ToString()), exc);
				GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "", Resources.ERROR_loaddata);
				view.ExecutePush();
				return false;
			}
		}

		protected override bool ExecuteCancel()
		{
			#region Trace
			GetType().TraceFunction("ExecuteCancel");
			#endregion

			try
			{
				if (executeStatus == ExecuteStatusEnum.Executing)
				{
					// The state stays Executing here. It changes only when a later load reads the
					// zero or StopSeach sets Stopped.
					currentValues[0][0] = 0;
					return ExecuteSave();
				}
				else return true;
			}
			catch (System.Exception exc)
			{
				OldLogger.Error(GetType().FullName, "ExecuteCancel", string.Format("Errore nel fermare la ricerca [PROF={0}, FUN={1}]", deviceFunction.Profile.ToString(), deviceFunction.Id.ToString()), exc);
				GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "", Resources.ERROR_cancel_operation);
				return false;
			}
		}

		#region Common methods
		public void StartSeach()
		{
			#region Trace
			GetType().TraceFunction("StartSeach");
			#endregion

			try
			{
				currentValues[0][0] = 1;
				// The state is not changed here. It becomes Executing on the next load that reads
				// back the nonzero flag.
				ExecuteSave();
			}
			catch (System.Exception exc)
			{
				OldLogger.Error(GetType().FullName, "StartSeach", string.Format("Errore inizializzazione ricerca [PROF={0}, FUN={1}]", deviceFunction.Profile.ToString(), deviceFunction.Id.ToString()), exc);
			}
		}

		public void StopSeach()
		{
			#region Trace
			GetType().TraceFunction("StopSeach");
			#endregion

			Cancel();
			// Stopped is set whatever Cancel returns.
			executeStatus = ExecuteStatusEnum.Stopped;
			view.ExecutePush();
		}
		#endregion
    }
}
