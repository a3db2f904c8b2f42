namespace TordaTor.Devices.Diagnostic.Diagnostic2
{
	//{{OView:FunctionDevice:Controller:Diagnostic2:BeginUsingNamespace
	using Pridero.Common;
	using TordaTor.Common;
	using TordaTor.Devices.Diagnostic.Diagnostic2;
	using Pridero.Systems;
	using Pridero.Systems.Protocols.DNP;
	using Pridero.Systems.Protocols.DNP.Profiles;
	//}}OView:FunctionDevice:Controller:Diagnostic2:BeginUsingNamespace

	public class Diagnostic2Controller : BaseController
	{
		//{{OView:FunctionDevice:Controller:Diagnostic2:Class
		/// --- ATTRIBUTI ---
		Diagnostic2Model model;
		/// <summary>
		/// Assigned only through the Function setter; ExecuteLoad uses it as is, so the setter must
		/// run before the first load.
		/// </summary>
		DMPMenuFunction function = null;
		DiagnosticModuleController modulecontroller;

		/// --- COSTRUTTORE ---
		public Diagnostic2Controller(BasePanel view) : base(view)
		{
			// The model lives as long as the controller, so D2Model always returns the same
			// instance that LoadInfo and LoadData fill.
			model = new Diagnostic2Model();
			ShowWaitOnLoad = false;
		}

		/// --- RECUPERO DEL MODELLO DELLA FINESTRA ---
		public Diagnostic2Model D2Model { get { return model; } }
		public DiagnosticModuleController ModuleController
		{
			get
			{
				return modulecontroller;
			}
			set
			{
				modulecontroller = value;
				// Encoder limits are cached here, once per assignment; GetPositionPercentage
				// throws until ModuleController has been set.
				maxApertureDepth = modulecontroller.EncoderHelper.MaximumApertureDepth;
				maxClosureDepth = modulecontroller.EncoderHelper.MaximumClosureDepth;
			}
		}
		/// --- ASSEGNAZIONE DELLA FUNZIONE DIAGNOSTICA E CARICAMENTO INFORMAZIONI PER VISUALIZZAZIONE ---
		public DMPMenuFunction Function
		{
			set
			{
				/// Imposto la funzione
				function = value;
				/// Aggiungo due pseudo parametri per il contapezzi + stati encoders
				byte[] infodata = new byte[28];
				// Bytes 26 and 27 hold the info of the extra piece-counter and encoder-state
				// parameters; the copy below must not reach them, so the function's own info has
				// to fit in 26 bytes.
				infodata[26] = (byte)0x00;
				infodata[27] = (byte)0x80;
				/// Copio tutte le info corrette delle funzioni dei parametri
				System.Array.Copy(function.Info.Data, 5, infodata, 0, function.Info.ListValues.Length*function.Info.PhysicalSize);
				/// Preparo le info dei parametri per la visualizzazione
				model.LoadInfo(infodata);
			}
		}

		/// --- CARICAMENTO DEI DATI DELLA FUNZIONE ---
		protected override bool ExecuteLoad()
		{
			try
			{
				/// Leggo il valore di tutti i parametri
				byte[] data = ((BaseProfileProxy)ApplicationData.GetInstance().StandardDeviceProxy).GetFunctionValue(function, null, false);
				/// Preparo i dati dei parametri per la visualizzazione
				byte[] loadData = new byte[28];
				// The read value is copied into a fixed 28-byte buffer; a reply longer than 28
				// bytes throws and the load returns false.
				System.Array.Copy(data, 0, loadData, 0, data.Length);
				model.LoadData(loadData);
				/// Restituisco true
				return true;
			}
			catch(System.Exception ex)
			{
                Pridero.Common.Log.OldLogger.Error(GetType().FullName, "ExecuteLoad", "Errore nel caricamento dei dati", ex);
                return false;
			}
		}

		private long[] maxApertureDepth;
		private long[] maxClosureDepth;
		public double GetPositionPercentage(int index, double value)
		{
			// Maps a raw position onto 0..100 between closure and aperture depth, e.g. closure
			// 200, aperture 1200, value 700 gives 50. Equal limits divide by zero.
			return ((double)(value - maxClosureDepth[index])/(maxApertureDepth[index]-maxClosureDepth[index]))*100;
		}



		//}}OView:FunctionDevice:Controller:Diagnostic2:Class
	}
}
