/*
 * Holds the device log events read from a display and serves them by device filter.
 * DisplayLogEventsController reads entries one index at a time through DisplayDeviceProxy and
 * wraps each one with a device description. It hands the resulting array to DisplayLogEventsModel,
 * which keeps the events and rebuilds a deduplicated list of logging devices headed by an "all"
 * entry. During a long read the model is refreshed in batches and ModelChanged is raised, and at
 * the end the whole list is sorted and loaded. StopLoading can end the read early, and SaveToFile
 * writes the filtered events as semicolon-separated rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Windows.Forms;

namespace TordaTor.Devices.Display
{
	/// <summary>
	/// Fornisce la lista dei soli log presenti su O-View(ricevuti dai dispositivi)
	/// </summary>
	public class DisplayLogEventsModel
	{
		#region Fields

		/// <summary>
		/// One entry per address and endpoint pair found in the events, preceded by the all-devices
		/// filter entry; null until LoadLogEvents runs and again after ClearLogEvents.
		/// </summary>
		private DeviceLogged[] loggedDevices;

		private DeviceLogEvent[] devicesLogEvents;

		#endregion Fields

		#region Properties

		public DeviceLogged[] LoggedDevices { get { return loggedDevices; } }

		#endregion Properties

		#region Class Members.

		public class DeviceLogged
		{
			#region Fields

			private DNPAddress address;

			private string deviceDescription;

			#endregion Fields

			#region Constructor.

			/// <summary>
			/// The description always ends with the bracketed address, so address 7, endpoint 2 and
			/// description "Hall" give "Hall [7,2]", while a null or empty description gives just
			/// "[7,2]".
			/// </summary>
			public DeviceLogged(DNPAddress address, string deviceDescription)
			{
				this.address = address;
				
				if(String.IsNullOrEmpty(deviceDescription))
				{
					this.deviceDescription = String.Format("[{0},{1}]", address.Address.ToString(), address.Endpoint.ToString());
				}
				else
				{
					this.deviceDescription = deviceDescription + " " + String.Format("[{0},{1}]", address.Address.ToString(), address.Endpoint.ToString());
				}
			}

			#endregion Constructor.

			#region Properties

			public DNPAddress Address { get { return address; } }

			public string DeviceDescription { get { return deviceDescription; } }

			#endregion Properties
		}

		#endregion Class Member.

		#region Public Methods.

		public void ClearLogEvents()
		{
			loggedDevices = null;
			devicesLogEvents = null;
		}

		/// <summary>
		/// Aggiorna la lista dei log caricati su display, con quella su O-View
		/// </summary>
		/// <param name="devicesLogEvents">lista eventi dispositivi su O-View</param>
		public void LoadLogEvents(DeviceLogEvent[] devicesLogEvents)
		{
			this.devicesLogEvents = devicesLogEvents;
			
			OperaNetwork network = ApplicationData.GetInstance().Network;
			T4Device d;
			// Holds the keys from GetKey already seen, so each address and endpoint pair is listed
			// once, in the order of its first event.
			Hashtable alreadyAdded = new Hashtable();
			List<DeviceLogged> loggedDevice = new List<DeviceLogged>();

			/* Il primo elemento nella lista Ŕ il filtro "Tutti" da porre nella casella di riepilogo. */
			loggedDevice.Add(new DeviceLogged(new DNPAddress(255, 255), Resources.FILTER_ALL));

			//Lista di eventi su O-View
			string key;
			for(int i=0; i<devicesLogEvents.Length; i++)
			{
				key = GetKey(devicesLogEvents[i].Address);
				if(!alreadyAdded.ContainsKey(key))
				{
					alreadyAdded.Add(key, key);
					// Devices not found in the network configuration still get an entry, labelled
					// only with their bracketed address.
					d= network.GetDevice(devicesLogEvents[i].Address);
					if(d==null)
					{
						loggedDevice.Add(new DeviceLogged(devicesLogEvents[i].Address, ""));
					}
					else
					{
						loggedDevice.Add(new DeviceLogged(devicesLogEvents[i].Address, d.Description));
					}
				}
			}

			// Replaces the previous device list entirely rather than merging with it.
			this.loggedDevices = loggedDevice.ToArray();
		}

		/// <summary>
		/// Recupero Log Eventi per un dispositivo (filtrati)
		/// </summary>
		/// <param name="filterAddress">Indirizzo (con ether i jolly)</param>
		public DeviceLogEvent[] GetLogEvents(DNPAddress filterAddress)
		{
			try
			{
				List<DeviceLogEvent> filteredLogs = new List<DeviceLogEvent>();

				// Needs LoadLogEvents to have run since the last ClearLogEvents; with a null array
				// this loop throws, and the catch logs and rethrows.
				for(int i=0; i<devicesLogEvents.Length; i++)
				{
					// An event is kept when its address matches filterAddress by
					// DNPAddress.IsForMe; input order is preserved.
					if(devicesLogEvents[i].Address.IsForMe(filterAddress))
					{
						filteredLogs.Add(devicesLogEvents[i]);
					}
				}

				return filteredLogs.ToArray();
			}
			catch(System.Exception e)
			{
				Pridero.Common.Log.OldLogger.Error(GetType().FullName, "GetLogEvents", String.Format("Errore nel recupero log eventi per il dispositivo [{0},{1}]", filterAddress.Address.ToString(), filterAddress.Endpoint.ToString()), e);
				throw e;
			}
		}

		#endregion Public Methods.

		#region Private Methods.

		private string GetKey(DNPAddress address)
		{
			byte b = address.Address;
			// Pads both parts to three digits, so address 7, endpoint 12 gives "007012" and
			// address 71, endpoint 2 gives "071002", keeping the two pairs distinct.
			string k = b.ToString().PadLeft(3, '0') + address.Endpoint.ToString().PadLeft(3, '0');
			return k;
		}

		#endregion Private Methods.
	}

	public class DisplayLogEventsController : BaseController
	{
		#region Costants

		private const string CLASS_NAME = "TordaTor.Devices.Display.DisplayLogEventsController";

		/// <summary>
		/// The countdown runs from this value down to zero before firing, so an intermediate
		/// refresh happens every 16 events read.
		/// </summary>
		public const int MODELCHANGED_COUNT = 15;

		#endregion Costants

		#region Event Handler

		public event EventHandler ModelChanged;

		#endregion Event Handler

		#region Field

		private DMPMenuFunction logFunction;

		private DisplayLogEventsModel model;

		/// <summary>
		/// Set to true at the start of every load and checked before each read; StopLoading clears
		/// it.
		/// </summary>
		private bool continueLoading;

		#endregion Field

		#region Property List

		public DisplayLogEventsModel Model { get { return model; } }

		#endregion Property List

		#region Constructor

		public DisplayLogEventsController(BasePanel view, DMPMenuFunction logFunction) : base(view)
		{
			this.logFunction = logFunction;
			model = new DisplayLogEventsModel();
		}

		#endregion Constructor

		#region Overrides

		protected override void OnDispose()
		{		
			base.OnDispose();
		}

		/// <summary>
		/// Does no loading of its own and reports success; events are read by
		/// LoadLogEventsFromDisplay.
		/// </summary>
		protected override bool ExecuteLoad()
		{
			try
			{

			}
			catch(Exception e)
			{
				CommonLogger.Error(e, CLASS_NAME, "ExecuteLoad", "Errore nel caricamento dati");
				return false;
			}

			return true;
		}


		#endregion Overrides
		
		#region Public Methods

		/// <summary>
		/// Carica dal display tutti gli eventi attualemente memorizzati
		/// </summary>
		public void LoadLogEventsFromDisplay()
		{
			continueLoading = true;
			
			List<DeviceLogEvent> eventsToAdd = new List<DeviceLogEvent>();

			try
			{
				OperaNetwork network = ApplicationData.GetInstance().Network;

				// Reading needs the log function to describe an array; otherwise a warning is
				// logged and an empty list is loaded.
				if(this.logFunction != null && this.logFunction.Info != null && this.logFunction.Info.IsArray==true)
				{
					DisplayDeviceProxy displayProxy = new DisplayDeviceProxy(ApplicationData.GetInstance().DeviceManager);
					int modelChangedCountdown = MODELCHANGED_COUNT;
					// Reading stops at ArraySize, at the first null entry, or after StopLoading; a
					// read already in progress still finishes.
					for(int i=0; i<this.logFunction.Info.ArraySize && continueLoading; i++)
					{
						long ticksInizio = Environment.TickCount;
						DisplayLogEvent logReaded = displayProxy.GetLogEvent(i, this.logFunction.Info);
						long ticksFine = Environment.TickCount - ticksInizio;

						if (Pridero.Common.Log.CommonLogger.IsDebugEnabled)
							Pridero.Common.Log.CommonLogger.Debug(CLASS_NAME, "LoadLogEventsFromDisplay", "Tempo impiegato = {0} ms", ticksFine);

						if(logReaded == null)
						{
							/* Ho finito. */
							break;
						}
						else
						{
							T4Device d = network.GetDevice(logReaded.Address);
							
							string descr;
							if (d == null)
							{
								descr = String.Format("[{0},{1}]", logReaded.Address.Address, logReaded.Address.Endpoint);
							}
							else
							{
								descr = d.Description;
							}
							
							DeviceLogEvent deviceLog = new DeviceLogEvent(logReaded, descr);
							eventsToAdd.Add(deviceLog);

							// Intermediate refreshes load the unsorted events read so far, and
							// only when ModelChanged has a subscriber; the countdown is reset
							// either way. Counting from 15, event 16 finds zero, fires, and the
							// count restarts at 15.
							if (modelChangedCountdown == 0)
							{
								if (this.ModelChanged != null)
								{
									model.LoadLogEvents(eventsToAdd.ToArray());
									ModelChanged(this, EventArgs.Empty);
								}
								modelChangedCountdown = MODELCHANGED_COUNT;
							}
							else
							{
								modelChangedCountdown--;
							}
						}
					}
				}
				else
				{
					CommonLogger.Warn(CLASS_NAME, "LoadLogEventsFromDisplay", "Funzione profilo DISPLAY F01_LOG_ITEM non impostata o info errate");
				}
				
				/* Ordino gli elementi per data ascendente. */
				eventsToAdd.Sort(new Comparison<DeviceLogEvent>(CompareDeviceLogEvent));

				// This sort and load also runs after an early stop, so the model ends up holding
				// the sorted events that were read.
				model.LoadLogEvents(eventsToAdd.ToArray());
			}
			catch(Exception e)
			{
				// On failure the events read before the error are still sorted and loaded, so the
				// view keeps a partial list; the exception is then logged and rethrown.
				eventsToAdd.Sort(new Comparison<DeviceLogEvent>(CompareDeviceLogEvent));
				model.LoadLogEvents(eventsToAdd.ToArray());

				CommonLogger.Error(e, CLASS_NAME, "LoadLogEventsFromDisplay", "Errore nel caricamento del log presente su O-View", e);
				throw e;
			}
		}

		private static int CompareDeviceLogEvent(DeviceLogEvent x, DeviceLogEvent y)
		{
			DateTime xData = new DateTime(x.Timestamp);
			DateTime yData = new DateTime(y.Timestamp);

			// Compares y with x, so an event with a later timestamp sorts before an earlier one.
			return yData.CompareTo(xData);
		}

		/// <summary>
		/// Interrompe il caricamento via thread
		/// </summary>
		public void StopLoading()
		{
			continueLoading = false;
		}

		public void SaveToFile(DNPAddress filter, string fileName)
		{
			try
			{
				// Exports only the events from the last loaded list that match filter.
				DeviceLogEvent[] eventi = model.GetLogEvents(filter);
				
				string rigaLoggata="";
				string delimitatore = ";";

				using(System.IO.StreamWriter w = new System.IO.StreamWriter(fileName))
				{
					w.WriteLine(Resources.LOG_DEVICE + delimitatore + Resources.LOG_DATA + delimitatore + Resources.LOG_EVENT);
					foreach(DeviceLogEvent de in eventi)
					{
						rigaLoggata = de.DeviceDescription;
						// When a source address is present, it is appended to the description in
						// brackets, for example "Hall [7,2]".
						if(de.SrcAddress!=null)
						{
							rigaLoggata += String.Format(" [{0},{1}]", de.SrcAddress.Address, de.SrcAddress.Endpoint);
						}
						rigaLoggata += delimitatore;
						rigaLoggata += de.TimeStampExtString + delimitatore;
						rigaLoggata += de.DataString;
						
						w.WriteLine(rigaLoggata);
					}
					w.Flush();
					w.Close();
				}
			}
			catch(Exception e)
			{
				// Errors are logged and reported through MainController.ShowMessage instead of
				// being rethrown, so callers get no exception.
				CommonLogger.Error(e, CLASS_NAME, "SaveToFile", "Errore nel salvataggio del log su file [filter=({0},{1})]", filter.Address, filter.Endpoint);

				GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, "Error", Resources.ERROR_savedata);
			}
		}

		#endregion Public Methods
	}
}
