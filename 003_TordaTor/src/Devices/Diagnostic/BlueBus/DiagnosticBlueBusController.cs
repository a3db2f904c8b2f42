/*
 * Loads BlueBus diagnostic data. ExecuteLoad asks the application's standard device proxy for the
 * value of the function set through Function, then passes the returned bytes to the model, which
 * callers read through BluebusModel. Function should be set before loading, since the request uses
 * whatever value it holds. Any exception is logged and reported as false.
 */
using System;

using Pridero.Common.Log;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;


namespace TordaTor.Devices.Diagnostic.BlueBus
{

	#region Controller

	public class DiagnosticBlueBusController : BaseController
	{

		#region Private properties

		private DiagnosticBlueBusModel model;
		private DMPMenuFunction function;

		#endregion
		#region Constructor

		/// <summary>
		/// Inizializza i campi per il pannello.
		/// </summary>
		public DiagnosticBlueBusController(BasePanel view) : base(view)
		{
			model = new DiagnosticBlueBusModel();
			ShowWaitOnLoad = false;
		}

		#endregion
		#region Public properties

		public DiagnosticBlueBusModel BluebusModel
		{
			get { return model; }
		}

		public DMPMenuFunction Function
		{
			set { function = value; }
		}

		#endregion Public properties


		#region Overrides

		protected override bool ExecuteLoad()
		{
			try
			{
				// If the proxy is not a BaseProfileProxy, the cast throws InvalidCastException,
				// which is caught below.
				byte[] arrBuffer = ((BaseProfileProxy)ApplicationData.GetInstance().StandardDeviceProxy).GetFunctionValue(function, null, false);
				model.LoadData(arrBuffer);

				return true;
			}
			catch (Exception ex)
			{
				OldLogger.Error(this.GetType().FullName, "ExecuteLoad", "Errore nel caricamento dei dati", ex);
				return false;
			}
		}
		#endregion Overrides
	}
	#endregion Controller
}
