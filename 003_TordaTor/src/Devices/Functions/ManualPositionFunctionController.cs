/*
 * Drives a manual positioning screen: each refresh can resend a held manual command to the control
 * unit, then reads the current encoder values and pushes them to the panel. StartSendCommand and
 * StopSendCommand set the command and a flag that OnTimerTick reads, so a started command is
 * resent on every tick until stopped. Load and Save start the panel's timer only when the
 * configured interval exceeds 100, and Save stops it while saving. Save and OnTimerTick take the
 * same lock, and a failed refresh closes the function.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Forms;

namespace TordaTor.Devices.Functions
{
	public class ManualPositionFunctionController : StandardFunctionController
	{

		/// <summary>
		/// Shared by Save and OnTimerTick so that a save and a refresh never run at the same time
		/// on different threads.
		/// </summary>
		private object sync = new object();
		/// <summary>
		/// Filled by ExecuteLoadEncoderValue and indexed by GetEncoderValue; it stays null until
		/// the first successful read.
		/// </summary>
		private long[] currentEncoderValues;
		
		private ManualCommandsEnum currentCommand;
		private bool sendCommand;
		private ControlUnitDeviceProxy cuProxy;
		
		private int chkPositionErrors;
		/// <summary>
		/// Refresh interval from the current connector settings; a value of 100 or less means Load
		/// and Save never start the timer.
		/// </summary>
		private int checkInterval;

		public ManualPositionFunctionController(DeviceModuleController moduleController, ManualPositionFunctionPanel view, DMPMenuFunction function) 
            : base(moduleController, view, function)
        {
            LoadEncoderValues(function.Info.DataFormat.Value == 10);			
			cuProxy = new ControlUnitDeviceProxy(GetApplicationData.DeviceManager);			
			chkPositionErrors = 0;
			checkInterval = GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().PositionsRefreshInterval;
		}

		protected override void OnDispose()
		{
			((ManualPositionFunctionPanel)view).StopTimer();			
			base.OnDispose();
		}
		
		public bool ExecuteLoadEncoderValue()
		{
			try
			{   
					currentEncoderValues = moduleController.EncoderHelper.EncoderValue;
				return currentEncoderValues != null;
			}	
			catch (Exception ex)
			{
                OldLogger.Error(GetType().FullName, "ExecuteLoadEncoderValue", "Errore caricamento funzione", ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, "errore caricamento");
			}
			return false;
		}		

		public long GetEncoderValue(int valueIndex)
		{
			// No bounds or null check: a call before a successful load, or with an index outside
			// the array, throws.
			return currentEncoderValues[valueIndex];
		}			
		
		public override bool Load()
		{
			bool ok = base.Load();           

			// One refresh runs at once, even when base.Load failed, so positions are read before
			// the first timer tick.
			OnTimerTick();

			if(ok && checkInterval > 100)
			{
				((ManualPositionFunctionPanel)view).StartTimer(checkInterval);
			}

			return ok;
		}	
		
		public override bool Save()
		{
			lock(sync)
			{
				((ManualPositionFunctionPanel)view).StopTimer();			
				bool ok = base.Save();      
                //Aggiorno la posizione nell'applicazione (es: per stampe masterlist)
			    GetApplicationData.MainController.NotifyDevicePositionChanged();
				if(checkInterval > 100)
				{
					((ManualPositionFunctionPanel)view).StartTimer(checkInterval);
				}
				return ok;
			}
		}			

		private void SendCommand()
		{
			cuProxy.SendManualCommand(currentCommand);
		}

		public void StartSendCommand(ManualCommandsEnum command)
		{
			if(OldLogger.IsDebugEnabled) OldLogger.Debug(GetType().FullName, "StartCommand", string.Format("Invio comando [{0}]",command.ToString()));
			currentCommand = command;
			sendCommand = true;
			SendCommand();
		}

		public void StopSendCommand(ManualCommandsEnum command)
		{
			if(OldLogger.IsDebugEnabled) OldLogger.Debug(GetType().FullName, "StopCommand", string.Format("Ferma comando [{0}]",currentCommand.ToString()));
			currentCommand = command;
			sendCommand = false;
			// A last send with the new command; later ticks stop resending because sendCommand is
			// now false.
			SendCommand();
		}

		public void OnTimerTick()
		{
			lock(sync)
			{
				try
				{
					if(sendCommand)
					{
						SendCommand();
                        // Waits 50 ms after the resent command before reading the encoders, on the
                        // same thread and while holding the lock.
                        System.Threading.Thread.Sleep(50);
					}

					// ExecuteLoadEncoderValue already shows its own error box on an exception; its
					// false result is turned into an exception here so the catch below closes the
					// function.
					if(ExecuteLoadEncoderValue())
					{
						((ManualPositionFunctionPanel)view).ExecutePushEncoderValues();
					}
					else
					{
						throw new Exception("Errore aggiornamento posizione");
					}
				}
				catch(Exception e)
				{
					chkPositionErrors++;
					try
					{
						// Errors from Close are swallowed so the failure is still logged and the
						// view redrawn.
						Close();
					}
					catch
					{}

					Pridero.Common.Log.OldLogger.Error(GetType().FullName, "CheckPositionTimer_Tick", Properties.Resources.FUNCTION_MANUALPOSITION_ErrorOnAutoUpdatePosition + "." + e.Message);
                    //forzo ridisegno intera finestra, altrimenti nel caso di schermi touchscreen non si rinfrescavano i valori e diventava poco reattivo
					GetApplicationData.DeviceManager.Invalidate();
				} 

			}
		}    		
    }
}
