/*
 * Drives a radio device panel by polling the device and sending queued commands. Every third call
 * to OnTimerTick reads the output bits and two timers through RadioDeviceProxy and pushes them to
 * the view on the view's thread. Every call also sends the command last queued by the button
 * methods in currentButton and currentChannel. CurrentDevice must be set before ticks or
 * LastLoggedEvent are used, because setting it loads the device keys into the proxy and attaches a
 * RadioEventObserver whose log events reload the panel. Configuration changes for the same address
 * and endpoint replace the device.
 */
using System;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;

namespace TordaTor.Devices.Radio
{
	public class RadioController : BaseController
	{
		private RadioEventObserver radioObs;

		private DNPDeviceManager deviceManager;

		private RadioDeviceProxy rdProxy;
		
		private T4RadioDevice currentDevice;

		private RadioTypeEnum currentRadioType;

		private DeviceChangedEventHandler deviceChangedHandler;

		/// <summary>
		/// Cycles 0, 1, 2; device status is read only when it is 0.
		/// </summary>
		private int loopCount = 0;

		/// <summary>
		/// Output bits from the last status read: bit 0 goes to out1, bit 1 to out2, bit 2 to out3
		/// and bit 3 to out4.
		/// </summary>
		private bool out1, out2, out3, out4;
		
		private int timer1, timer2;

		/// <summary>
		/// Set by the command methods and consumed by the next OnTimerTick, so only the last
		/// command queued before a tick is sent.
		/// </summary>
		private bool requestToSend;

		private int currentButton;

		private int currentChannel;
		
		/// <summary>
		/// Guards working, which stops a tick from running while another is still in progress.
		/// </summary>
		private object sync = new object();

		private bool working;

		#region Properti

		public bool Out1 { get { return out1; }}

		public bool Out2 { get { return out2; }}

		public bool Out3 { get { return out3; }}

		public bool Out4 { get { return out4; }}

		public int Timer1 { get { return timer1; }}

		public string Timer1AsString
		{
			get
			{		
				int totSecond;
				int totHour;
				int residuoSecond;
				int residuoHour;

				string timerAsString;

				// Splits seconds into hours, minutes and seconds: 3725 leaves 5 seconds and 62
				// minutes, then 2 minutes and 1 hour, giving "01.02.05"; hours are not capped.
				totSecond = Timer1;
				residuoSecond = totSecond % 60;
				totSecond = totSecond / 60;

				residuoHour = totSecond % 60;
				totSecond = totSecond / 60;
				totHour = totSecond;

				timerAsString = totHour.ToString().PadLeft(2, '0') + "." + residuoHour.ToString().PadLeft(2, '0') + "." + residuoSecond.ToString().PadLeft(2, '0');

				return timerAsString;
			}
		}

		public int Timer2 { get { return timer2; }}

		public string Timer2AsString
		{
			get
			{		
				int totSecond;
				int totHour;
				int residuoSecond;
				int residuoHour;

				string timerAsString;

				totSecond = Timer2;
				residuoSecond = totSecond % 60;
				totSecond = totSecond / 60;

				residuoHour = totSecond % 60;
				totSecond = totSecond / 60;
				totHour = totSecond;

				timerAsString = totHour.ToString().PadLeft(2, '0') + "." + residuoHour.ToString().PadLeft(2, '0') + "." + residuoSecond.ToString().PadLeft(2, '0');

				return timerAsString;
			}
		}

		public string Motor1Status
		{
			get
			{
				// Out1 alone means opening, out2 alone means closing, neither means stopped, and
				// both give "?".
				if (out1 && !out2)
				{
					return Resources.OX4TXT_InApertura;
				}
				else if (!out1 && out2)
				{
					return Resources.OX4TXT_InChiusura;
				}
				else if (!out1 && !out2)
				{
					return Resources.OX4TXT_Fermo;
				}
				else
				{
					return "?";
				}
			}
		}

		public string Motor2Status
		{
			get
			{
				// Uses the same mapping as Motor1Status, applied to out3 and out4.
				if (out3 && !out4)
				{
					return Resources.OX4TXT_InApertura;
				}
				else if (!out3 && out4)
				{
					return Resources.OX4TXT_InChiusura;
				}
				else if (!out3 && !out3)
				{
					return Resources.OX4TXT_Fermo;
				}
				else
				{
					return "?";
				}
			}
		}

		#endregion ProprietÓ

		public RadioController(BasePanel view) : base(view)
		{		
			deviceManager = ApplicationData.GetInstance().DeviceManager;

			rdProxy = new RadioDeviceProxy(deviceManager);

			deviceChangedHandler = new DeviceChangedEventHandler(OnDeviceChanged);
			ApplicationData.GetInstance().MainController.OnDeviceChanged += deviceChangedHandler;
		}

		public bool ISOX4OrGreater()
		{
			// Needs CurrentDevice to have been set.
			return currentDevice.ISOX4OrGreater();
		}

		protected override void OnDispose()
		{
			// Unsubscribe and detach errors are swallowed so disposal always reaches
			// base.OnDispose.
			try
			{
				ApplicationData.GetInstance().MainController.OnDeviceChanged -= deviceChangedHandler;

				if (ApplicationData.GetInstance().Dispatcher != null)
				{
					ApplicationData.GetInstance().Dispatcher.Detach(radioObs);
				}
			}
			catch {}

			currentDevice = null;
			rdProxy = null;

			base.OnDispose();
		}

		public string LastLoggedEvent
		{
			get
			{
				// Needs CurrentDevice to be set, since radioObs is created there; a missing or
				// empty date falls back to the not-found text.
				if (!String.IsNullOrEmpty(radioObs.LastLogDateAsString))
				{
					return radioObs.LastLogDateAsString;
				}
				else
				{
					return Resources.DeviceLastLogEventNotFound;
				}
			}
		}

		public T4RadioDevice CurrentDevice
		{
			get { return currentDevice;} 
			set 
			{ 
				currentDevice = value;
				// The proxy keys are loaded for the new device, then the old observer is detached
				// before a new one is attached, so only one observer is registered.
				rdProxy.LoadOperaKeys(currentDevice);

				if (radioObs != null)
				{
					ApplicationData.GetInstance().Dispatcher.Detach(radioObs);
				}

				radioObs = new RadioEventObserver(currentDevice, new LogEventHandler(LogEventArrived));
				ApplicationData.GetInstance().Dispatcher.Attach(radioObs);
			}
		}		

		private void OnDeviceChanged(DeviceChangedEventArgs evt)
		{
			try
			{
				// Only configuration changes for the current device's address and endpoint are
				// applied; reassigning CurrentDevice rebuilds the keys and the observer before the
				// view refresh. Errors, including having no current device, are logged.
				if (evt.EventType == DeviceChangedEventArgs.EventTypeEnum.ConfigChanged)
				{
					DeviceConfigChangedEventArgs e = (DeviceConfigChangedEventArgs)evt;
					if ((currentDevice.Address.Address == e.Device.Address.Address) &&
						(currentDevice.Address.Endpoint == e.Device.Address.Endpoint))
					{
						this.CurrentDevice = (T4RadioDevice)e.Device;

						view.ExecutePush();
						view.Refresh();
					}
				}
			}
			catch (Exception ex)
			{
				Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "OnDeviceChanged", "Errore nell'aggiornamento informazioni dispositivo", ex);
			}
		}

		private void LogEventArrived(DEPLogEvent evt)
		{
			// Any radio event from the watched device reloads the controller through the base
			// Load.
			Load();
		}
		
		public void OnTimerTick()
		{
			lock(sync)
			{
				// Returns at once while a previous tick is still running, so ticks never overlap.
				if (working)
				{
					return;
				}
				working = true;
			}

			try
			{
				byte outputStatus;

				if (loopCount == 0)
				{
					// Timers are halved with integer division, so a raw 7 becomes 3.
					rdProxy.GetOutputStatus(out outputStatus, out timer1, out timer2);
					timer1 = timer1 / 2;
					timer2 = timer2 / 2;
					// For example, status 5 sets out1 and out3 and clears out2 and out4.
					out1 = ((outputStatus & 1) != 0 ? true : false);
					out2 = ((outputStatus & 2) != 0 ? true : false);
					out3 = ((outputStatus & 4) != 0 ? true : false);
					out4 = ((outputStatus & 8) != 0 ? true : false);

					if (view != null)
					{
						if (view.InvokeRequired)
						{
							view.Invoke(new ExecuteCommand(this.ExecuteTimerTickPush));
						}
						else
						{
							ExecuteTimerTickPush();
						}
					}
				}

				if (requestToSend)
				{
					SendCommand();
				}
				// The request is cleared only after a send attempt that does not throw; if reading
				// or sending throws, these lines are skipped and the command is retried on the
				// next tick.
				currentButton = 0;
				requestToSend = false;
			}
			catch (Exception e)
			{
				Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "OnTimerTick", "Errore", e);
			}
			finally
			{
				// Advances even after an error, so polling keeps its three-tick rhythm.
				loopCount = (loopCount + 1) % 3;
			}
			lock(sync)
			{
				working = false;
			}
		}

		private void ExecuteTimerTickPush()
		{
			try
			{
				view.ExecutePush();
			}
			catch(Exception e)
			{
				Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "ExecuteTimerTick", "Errore", e);
			}
		}

		private void SendCommand()
		{
			SendOutputCommand(currentButton, currentChannel);
		}

		private void SendOutputCommand(int button, int command)
		{
			rdProxy.SendOutputCommand(button, command);
		}

		public void SendOutputCommand(int button)
		{
			// Queues a press of button on channel 0, which is sent on the next tick.
			currentButton = button;
			currentChannel = 0;
			requestToSend = true;
		}
		
		internal void StartTimer(int timer)
		{
			currentButton = 1;
			currentChannel = 0;
			// Timer 1 uses channel 11 and any other value uses 12, both with button 1.
			if (timer == 1)
			{
				currentChannel = 11;
			}
			else
			{
				currentChannel = 12;
			}
			requestToSend = true;
		}

		internal void Toggle(int channel)
		{
			currentButton = 0;
			// Channel 1 maps to 5, channel 2 to 6, and so on, always with button 0.
			currentChannel = 5 + (channel - 1);
			requestToSend = true;
		}

		internal void OpenTubolarMotor(int motor)
		{
			currentButton = 1;
			// Motor 1 is channel 9 and motor 2 is channel 10; open, stop and close differ only in
			// using buttons 1, 2 and 4.
			currentChannel = 9 + (motor - 1);
			requestToSend = true;
		}
		internal void StopTubolarMotor(int motor)
		{
			currentButton = 2;
			currentChannel = 9 + (motor - 1);
			requestToSend = true;
		}
		internal void CloseTubolarMotor(int motor)
		{
			currentButton = 4;
			currentChannel = 9 + (motor - 1);
			requestToSend = true;
		}

		internal void OpenVenetianBlind(int motor)
		{
			currentButton = 1;
			// Blinds start at channel 13 and use the same buttons 1, 2 and 4 as the tubular
			// motors.
			currentChannel = 13 + (motor - 1);
			requestToSend = true;
		}
		internal void StopVenetianBlind(int motor)
		{
			currentButton = 2;
			currentChannel = 13 + (motor - 1);
			requestToSend = true;
		}
		internal void CloseVenetianBlind(int motor)
		{
			currentButton = 4;
			currentChannel = 13 + (motor - 1);
			requestToSend = true;
		}

		internal void ReleaseButton(int motor)
		{
			// Cancels a queued command that has not been sent yet; a command already sent is not
			// affected.
			requestToSend = false;
		}

		public delegate void LogEventHandler(DEPLogEvent evt);

		private delegate void ExecuteCommand();

		private class RadioEventObserver : IDEPEventObserver
		{
			private LogEventHandler eventHandler;

			private DEPEventFilter eventFilter;

			private DEPLogEvent lastLog;

			public RadioEventObserver(T4Device deviceToListen, LogEventHandler eventHandler)
			{
				// Accepts only radio-profile packets whose source is the watched device.
				eventFilter = new DEPEventFilter();
				eventFilter.Profile = ProfileTypeEnum.DEP_PROFILE_RADIO;
				eventFilter.SrcAddress = deviceToListen.Address;

				// Seeds lastLog from the network's device logger, so a date is available before
				// any new packet arrives.
				if (ApplicationData.GetInstance().Network.DeviceLogger.GetLastEvent(deviceToListen) != null)
				{
					lastLog = ApplicationData.GetInstance().Network.DeviceLogger.GetLastEvent(deviceToListen);
				}
				this.eventHandler = eventHandler;
			}

			public DNPAddress AddressToListen
			{
				get { return eventFilter.SrcAddress; }
				set { eventFilter.SrcAddress = value; }
			}
			
			public void Process(DEPPacket evt)
			{
				// Each packet replaces lastLog and is forwarded to the controller's handler.
				lastLog = new DEPLogEvent(evt);
				if (eventHandler != null)
				{
					eventHandler(lastLog);
				}
			}

			public DEPEventFilter EventFilter 
			{
				get	{ return eventFilter; }
			}

			public string LastLogDateAsString 
			{
				get
				{
					if (lastLog != null)
					{
						return lastLog.TimeStampString;
					}
					else
					{
						return null;
					}
				}
			}
		}
	}
}
