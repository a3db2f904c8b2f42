namespace TordaTor.Devices.Functions
{
	//{{OView:FunctionDevice:Controller:ClearFunction:BeginUsingNamespace
	using System;

	using Pridero.Common;
	using TordaTor.Properties;
	using Pridero.Systems;
	using Pridero.Systems.Protocols.DNP;
	using System.Windows.Forms;
	//}}OView:FunctionDevice:Controller:ClearFunction:BeginUsingNamespace
	
	/// <summary>
	/// The controller of ClearFunctionPanel.  
	/// This class was automatically generated. Do not edit the logic of the class, otherwise erased
	/// at the next automatic generation
	/// </summary>
	public class ClearFunctionController : FunctionController
	{
		#region Methods
		private ClearStatusEnum currentStatus;
		private ControlUnitClearTypeEnum currentClear;
		private ControlUnitClearTypeErrorsEnum currentError;

		public ClearStatusEnum CurrentStatus { get { return currentStatus; } }
		public ControlUnitClearTypeEnum CurrentClear { get{ return currentClear; } }
		public ControlUnitClearTypeErrorsEnum CurrentError { get{ return currentError; } }

		public ClearFunctionController(DeviceModuleController moduleController, ClearFunctionPanel view, DMPMenuFunction function) : base(moduleController, view, function)
		{
			currentClear = ControlUnitClearTypeEnum.None;
			currentError = ControlUnitClearTypeErrorsEnum.None;
			currentStatus = ClearFunctionController.ClearStatusEnum.Stopped;
		}

		private int refreshCount = 0;
		private const int REFRESHSTATUS_COUNT = 6;
		protected override bool ExecuteLoad()
		{
			bool result = false;

			if(refreshCount==0)
			{
				if(base.ExecuteLoad())
				{
					try
					{
						UpdateCurrentStatus();
						result = true;
					}
					catch(Exception ex)
					{
						currentClear = ControlUnitClearTypeEnum.None;
						currentError = ControlUnitClearTypeErrorsEnum.GenericError;
						currentStatus = ClearFunctionController.ClearStatusEnum.Error;
                        Pridero.Common.Log.OldLogger.Error(GetType().FullName, "ExecuteLoad", string.Format("Errore nel caricamento del valore della funzione di cancellazione [PROF={0}, FUN={1}]", deviceFunction.Profile.ToString(), deviceFunction.Id.ToString()), ex);
                        GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, "", Resources.ERROR_loaddata);
						view.ExecutePush();
                        result = false;
					}
				}
				else
				{
					currentClear = ControlUnitClearTypeEnum.None;
					currentError = ControlUnitClearTypeErrorsEnum.GenericError;
					result = true;
				}
			}
			else
			{
				LoadingMessage = false;
				if(base.ExecuteLoad())
				{
					refreshCount = 0;

					try
					{
						UpdateCurrentStatus();
						result = true;
					}
					catch(Exception ex)
					{
						currentClear = ControlUnitClearTypeEnum.None;
						currentError = ControlUnitClearTypeErrorsEnum.GenericError;
						currentStatus = ClearFunctionController.ClearStatusEnum.Error;
                        Pridero.Common.Log.OldLogger.Error(GetType().FullName, "ExecuteLoad", string.Format("Errore nel caricamento del valore della funzione di cancellazione [PROF={0}, FUN={1}]", deviceFunction.Profile.ToString(), deviceFunction.Id.ToString()), ex);
                        GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Error, "", Resources.ERROR_loaddata);
                        view.ExecutePush();
                        result = false;
					}
				}
				else
				{
					refreshCount--;
					currentStatus = ClearFunctionController.ClearStatusEnum.Executing;
					result = true;
				}
			}

			return result;
		}

		private void UpdateCurrentStatus()
		{
			byte val = GetValue(0)[0];

			currentClear = (ControlUnitClearTypeEnum)(val & (byte)0x7F);
			if(val>=(byte)0x80)
				currentError = (ControlUnitClearTypeErrorsEnum)val;
			else
				currentError = ControlUnitClearTypeErrorsEnum.None;
			if(currentError!=ControlUnitClearTypeErrorsEnum.None)
				currentStatus = ClearFunctionController.ClearStatusEnum.Error;
			else if(CurrentClear==ControlUnitClearTypeEnum.None)
			{
				if(currentStatus==ClearFunctionController.ClearStatusEnum.Executing)
					currentStatus = ClearFunctionController.ClearStatusEnum.Completed;
				else
					currentStatus = ClearFunctionController.ClearStatusEnum.Stopped;
			}
			else
				currentStatus = ClearFunctionController.ClearStatusEnum.Executing;
		}

		public bool StartClear()
		{
			try
			{
				Save();
				UpdateCurrentStatus();
				// I wait REFRESHSTATUS_COUNT for refresh status have to check the terminator
				view.ExecutePush();
				refreshCount = REFRESHSTATUS_COUNT;
				return true;
			}
			catch(Exception ex)
			{
                Pridero.Common.Log.OldLogger.Error(GetType().FullName, "StartSearch", string.Format("Errore inizializzazione cancellazione [PROF={0}, FUN={1}]", deviceFunction.Profile.ToString(), deviceFunction.Id.ToString()), ex);
                return false;
			}
		}

		public bool WarnResetEncoder()
		{
			this.ExecutePull();

			byte val = GetValue(0)[0];

			currentClear = (ControlUnitClearTypeEnum)(val & (byte)0x7F);
			if(currentClear==ControlUnitClearTypeEnum.ResetEncoder)
			{
				if(GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.Warning, MessageBoxButtons.OKCancel, Resources.WARN_reset_encoder)==DialogResult.Cancel)
					return false;
			}
			return true;
		}

		#endregion

		#region public enum ClearStatusEnum
		public enum ClearStatusEnum
		{
			Error = 0,
			Stopped = 1,
			Executing = 2,
			Completed = 3,
		}
		#endregion		
	}
}
