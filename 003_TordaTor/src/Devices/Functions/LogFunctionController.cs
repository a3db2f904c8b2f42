using System;

using Pridero.Systems;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Systems.ControlUnits;
using TordaTor.Common;
using Pridero.Common.Log;

namespace TordaTor.Devices.Functions
{
	/// <summary>
	/// Classe di controller per la gestione della funzione di log del dispositivo
	/// </summary>
	public class LogFunctionController : FunctionController
	{
		private DEPLogEvent[] logEventArray;
		
		/// <summary>
		/// Oggetto di ascolto degli eventi generati dal log del dispositivo corrente
		/// </summary>
		private LogEventObserver eventListener;
		
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="moduleController">Controller padre, dal quale recuperare, se necessario, l'istanza
		///     del dispositivo connesso</param>
		/// <param name="view">Vista collegata al controller</param>
		/// <param name="function">Funzione del menù dispositivo associati al controller</param>
		public LogFunctionController(DeviceModuleController moduleController, LogFunctionPanel view, DMPMenuFunction function)
			: base(moduleController, view, function)
		{
			// collego all'evento di log per aggiornare la visualizzazione con i nuovi parametri
			this.eventListener = new LogEventObserver(GetApplicationData.MainController.DeviceModuleController.CurrentDevice, this);
			// Attached here and detached only in OnDispose. Until then every matching packet
			// reloads this controller.
			GetApplicationData.Dispatcher.Attach(eventListener);
		}

		/// <summary>
		/// Dispose delle risorse occupate dal controller
		/// </summary>
		protected override void OnDispose()
		{
			// Null after a previous dispose, so a second OnDispose does not detach twice.
			if (this.eventListener != null)
			{
				GetApplicationData.Dispatcher.Detach(this.eventListener);
			}
			this.eventListener = null;
			base.OnDispose();
		}
				
		/// <summary>
		/// Implementazione eventi di caricamento della view collegata al controller
		/// </summary>
		protected override bool ExecuteLoad()
		{
			var sucess = true;
			
			try
			{
				// Only the tail of the device log is read. On failure false is returned and
				// logEventArray keeps its previous contents.
				logEventArray = GetApplicationData.Network.DeviceLogger.GetTailDeviceLog(GetApplicationData.MainController.DeviceModuleController.CurrentDevice);
			}
			catch (Exception e)
			{
				OldLogger.Error(this.GetType().FullName, "ExecuteLoad", "Errore nel reperimento della coda di eventi", e);
				sucess = false;
			}
			
			return sucess;
		}
		
		/// <summary>
		/// Restituisce l'array degli eventi del log del device corrente
		/// </summary>
		public DEPLogEvent[] LogEvent
		{
			get
			{
				return this.logEventArray;
			}
		}
		
		/// <summary>
		/// Salvataggio dell'array attuale degli eventi di log del device corrente nel <paramref name="fileName"/>
		/// </summary>
		/// <param name="fileName">Nome del file in cui salvare gli eventi di log</param>
		public void SaveToFile(string fileName)
		{
			// Written by the device logger for the current device, not taken from logEventArray.
			GetApplicationData.Network.DeviceLogger.SaveToFile(GetApplicationData.MainController.DeviceModuleController.CurrentDevice, fileName);
		}
		
		/// <summary>
		/// Classe di ascolto eventi generati dal log del dispositivo corrente
		/// </summary>
		private class LogEventObserver : IDEPEventObserver
		{
			DEPEventFilter eventFilter;
			private LogFunctionController controller;
			
			public LogEventObserver(T4Device deviceToListen, LogFunctionController controller)
			{
				this.eventFilter = new DEPEventFilter();
				this.eventFilter.Profile = ProfileTypeEnum.UNKNOWN;
				// The filter is bound to the address of the device current at construction, so a
				// later device change is not followed.
				this.eventFilter.SrcAddress = deviceToListen.Address;
				
				this.controller = controller;
			}
			
			#region IEventObserver Members

			public void Process(DEPPacket evt)
			{
				// Every matching packet triggers a full reload rather than appending the single
				// event.
				this.controller.Load();
			}

			public DEPEventFilter EventFilter
			{
				get { return eventFilter; }
			}

			#endregion
		}
	}
}
