/*
 * Holds the single application-wide instance that sets up data access, settings, UI culture and
 * Bluetooth for the program, filling in the hooks of BaseApplicationData. At startup a visible
 * "data_new.mdb" or "config_new.xml" is applied once and then hidden, so later starts ignore it.
 * The culture is read from the current settings profile and applied to the calling thread. The
 * Bluetooth Manager is created on first use and disposed by CloseBTManager. A direct Bluetooth
 * connector first tries the saved settings, then falls back to a device selection dialog whose
 * choice is written back into the settings object.
 */
using System;
using System.Diagnostics;
using Pridero.Common;
using Pridero.Common.Utils;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using System.Windows.Forms;
using Pridero.Systems.ControlUnits;
using Pridero.Common.Log;
using System.Globalization;
using System.Threading;
using System.IO;
using TordaTor.Data;
using Pridero.Systems;
using Franson.BlueTools;
using TordaTor.Bluetooth;

namespace TordaTor.Common
{
	/// <summary>
	/// Classe di gestione dei dati applicativi
	/// </summary>
	public class ApplicationData : BaseApplicationData
	{
		/// <summary>
		/// Class label passed to every CommonLogger call in this class.
		/// </summary>
		private const string CLASS_NAME = "TordaTor.Common.ApplicationData";
		
		/// <summary>
		/// Variabile di istanza
		/// </summary>
		protected static ApplicationData applicationData;
		
		/// <summary>
		/// static initializer
		/// </summary>
		static ApplicationData()
		{
			// Runs once, before the first access to the class, so GetInstance always returns this
			// same object.
			applicationData = new ApplicationData();
		}

		public static ApplicationData GetInstance()
		{
			return applicationData;
		}

		protected ApplicationData()
		{
			// Starting value only: InitCultureSettings replaces it once the settings are loaded.
			this.currentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture;
		}
		
		private CultureInfo currentCulture;
		public CultureInfo CurrentCulture
		{
			get
			{
				return currentCulture;
			}
		}
		
		#region DataAccessManager
		protected override void InitDataAccessManager()
		{
			try {
				// se esiste il file "data_new.mdb" lo copio sul path dati
				// e lo rinomino in "data.mdb"
				string applicationDataPath = Path.Combine(FileUtils.getApplicationPath(), "Data");
				string path_db = Path.Combine(applicationDataPath,"data.mdb");
				string path_db_new = Path.Combine(applicationDataPath,"data_new.mdb");

				// The Hidden attribute marks the file as already processed. For example, on the
				// first start a visible data_new.mdb is handled and hidden, and on the next start
				// this test fails.
				if (File.Exists(path_db_new) && ((File.GetAttributes(path_db_new)&FileAttributes.Hidden)!=FileAttributes.Hidden))
				{
					// Copio il file solo se non esiste il file "data.mdb"
					// in tal caso verrà usato quest'ultimo
					if (!File.Exists(path_db)) File.Copy(path_db_new, path_db, true);
					// per evitare di tener traccia di un file inutilizzato e facilmente
					// manipolabile gli attribut dle file data_new.mdb vengono impostati
					// a "Hidden"
					File.SetAttributes(path_db_new, FileAttributes.Hidden);
				}
				
			} catch (Exception e) {
				// Logged and not rethrown, so the data access manager below is still created
				// against whatever files exist.
				CommonLogger.Error(e,CLASS_NAME,"InitDataAccessManager","Errore nella connessione al database");
			}
			
			OViewDataset dataset = new OViewDataset();
			dataAccessManager = new MDBDataAccessManager(dataset);
		}
		
		#endregion
		
		#region Wait
		
		/// <summary>
		/// Visualizza "Wait"
		/// </summary>
		public static void ShowWait()
		{
			try {
				// The cursor changes only when called on the thread that owns the main form; other
				// threads do nothing. Any exception, including a main controller that is not yet
				// set, is swallowed.
				if(!applicationData.mainController.MainForm.InvokeRequired){
					waitVisible = true;
					applicationData.mainController.MainForm.Cursor = Cursors.WaitCursor;
				}
			} catch {}
		}
		
		/// <summary>
		/// Nasconde "Wait"
		/// </summary>
		public static void HideWait()
		{
			try {
				if(!applicationData.mainController.MainForm.InvokeRequired){
					waitVisible = false;
					applicationData.mainController.MainForm.Cursor = Cursors.Default;
				}
			} catch {}
		}
		#endregion

		#region Settings
		
		protected override void InitSettings()
		{
			string path = FileUtils.getApplicationPath();
			
			string config_file = Path.Combine(path, "config.xml");
			string config_file_new = Path.Combine(FileUtils.getApplicationPath(), "config_new.xml");

			// The manager stays bound to config.xml, so Save writes there even when the values
			// came from config_new.xml.
			settings = new ApplicationSettingsManager(config_file);
			try {
				
				// Same one-shot pattern as the database: the new file's values are loaded, the
				// file is hidden, and the values are persisted into config.xml.
				if (File.Exists(config_file_new) && ((File.GetAttributes(config_file_new)&FileAttributes.Hidden)!=FileAttributes.Hidden))
				{
					settings.LoadFile(config_file_new);
					File.SetAttributes(config_file_new, FileAttributes.Hidden);
					settings.Save();
				}
				else settings.Load();
				
				// If loading throws, this step is skipped and currentCulture keeps the thread
				// culture captured in the constructor.
				InitCultureSettings();

			} catch (Exception e) {
				CommonLogger.Error(e,CLASS_NAME,"InitSettings","Errore nel caricamento delle impostazioni iniziali");
			}
		}
		
		public void InitCultureSettings()
		{
			try
			{
				string culture = settings.GetApplicationSettings().GetCurrentProfile().Culture;
				// A null, empty or whitespace-only culture falls back to the system code, which is
				// stored in the profile so a later Save persists it.
				if (culture == null || culture.Trim().Length == 0)
				{
					culture = GlobalizationManager.GetCurrentCultureCode();
					settings.GetApplicationSettings().GetCurrentProfile().Culture = culture;
				}
				
				// An unknown culture name throws here; the catch leaves the previous culture in
				// place.
				currentCulture = new CultureInfo(culture);
				// Only the calling thread is updated; other threads must call ApplyCurrentCulture
				// themselves.
				ApplyCurrentCulture(Thread.CurrentThread);
				
				CommonLogger.Info(CLASS_NAME, "InitCulture", "Impostata culture [{0}]", culture);

			} catch (Exception e) {
				CommonLogger.Error(e,CLASS_NAME,"InitCulture","Errore nell'impostazione della culture");
			}
		}

		#endregion
		
		public virtual string BTLicenceKey
		{
			get
			{
				return "YOUR_BLUETOOLS_LICENSE_KEY";
			}
		}
		
		/// <summary>
		/// Created lazily, with the license key set before GetManager. On failure it returns null,
		/// and since the field stays null the next access tries again.
		/// </summary>
		public Manager BluetoothManager
		{
			get
			{
				if (manager == null) {
					try {
						License license = new License();
						license.LicenseKey = BTLicenceKey;
						manager = Manager.GetManager();
						manager.Parent = this.MainController.MainForm;
					} catch (Exception) {
						manager = null;
					}					 
				}
				return manager;
			}
		}
		
		/// <summary>
		/// Checks run in order and stop at the first failure with a localized MessageException.
		/// Only the first network's hardware is tested, and the method never returns false.
		/// </summary>
		public bool CheckBluetoothManager()
		{
			if (BluetoothManager == null) {
				throw new MessageException(Properties.Resources.ERROR_bt_not_found);
			} else if (BluetoothManager.Networks.Length == 0) {
				throw new MessageException(Properties.Resources.ERROR_bt_network_not_found);
			} else if (!BluetoothManager.Networks[0].IsHardwareAvailable) {
				throw new MessageException(Properties.Resources.ERROR_bt_hw_not_found);
			}
			return true;
		}
		
		protected Manager manager;

		/// <summary>
		/// Clearing the field lets a later BluetoothManager access create a fresh Manager.
		/// </summary>
		protected override void CloseBTManager()
		{
			try {
				CommonLogger.Debug(CLASS_NAME, "CloseBTManager", "Inizio dispose");
				if (manager != null) {
					manager.Dispose();
					manager = null;
				}
				CommonLogger.Debug(CLASS_NAME, "CloseBTManager", "Dispose completato correttamente");
			} catch (Exception e) {
				CommonLogger.Error(e,CLASS_NAME,"CloseBTManager","Errore nel dispose");
			}
		}
		
		
		/// <summary>
		/// Throws before any connection attempt if no usable adapter is present.
		/// </summary>
		protected override IDNPBusConnectorManager GetDirectBluetoothConnector(BluetoothConnectorSettings config)
		{
			// istanzio un connettore bluetooth nel caso di connessione diretta
			// come primo tentativo provo con i dati salvati nelle impostazioni
			// nel caso l'apertura del channel sia fallita viene visualizzato
			// il form di scelta device BT
			CheckBluetoothManager();
			BluetoolsConnectorManager connectorManager = null;
			
			try {
				// The same config.Timeout is passed for both timeout arguments.
				connectorManager = new BluetoolsConnectorManager(config.OpenDelay, BluetoothManager, config.Address , config.Channel, config.Description, config.PIN, config.Timeout, config.Timeout);
				if (connectorManager != null) {
					connectorManager.Open();
				}
			} catch (Exception ex) {
				CommonLogger.Error(ex,CLASS_NAME,"GetDirectBluetoothConnector","Problema creazione connector di tipo bluetools");
				connectorManager = null;
			}
			
			if (connectorManager == null) {
				// The splash is closed so the modal selection dialog is not hidden behind it.
				Program.CloseSplash();
				// visualizzazione form selezione device	
				SelectBTDeviceForm selectBTDeviceForm = new SelectBTDeviceForm(BluetoothManager, config);
				selectBTDeviceForm.BringToFront();
				// If the dialog is cancelled, the method returns null.
				if (selectBTDeviceForm.ShowDialog() == DialogResult.OK){
					try {
						// creazione connector Bluetooth
						connectorManager = new BluetoolsConnectorManager(config.OpenDelay, BluetoothManager, selectBTDeviceForm.SerialService.Address.HostAddress.ToString() , selectBTDeviceForm.SerialService.Address.ServiceChannelNumber, selectBTDeviceForm.SelectedDevice.Name, selectBTDeviceForm.PIN, config.Timeout, config.Timeout);
						if (connectorManager == null) throw new MessageException("Errore connessione bluetooth. Controllare le impostazioni...");
						// apertura del channel
						if (connectorManager != null) connectorManager.Open();
						// The config is updated only after Open succeeds, so the saved values
						// always describe a channel that opened; Mode is forced to "Direct".
						config.Address = selectBTDeviceForm.SerialService.Address.HostAddress.ToString();
						config.Channel = selectBTDeviceForm.SerialService.Address.ServiceChannelNumber;
						config.Description = selectBTDeviceForm.SelectedDevice.Name;
						config.PIN = selectBTDeviceForm.PIN;
						config.Mode = "Direct";
					} catch (Exception ex) {
						CommonLogger.Error(ex,CLASS_NAME,"GetDirectBluetoothConnector","Problema creazione connector di tipo bluetools");
						// The real cause goes only to the log; the caller receives a generic
						// message.
						throw new MessageException("Errore connessione bluetooth. Controllare le impostazioni...");
					}
				} 
			}
			
			return connectorManager;
		}
		
		public override void ApplyCurrentCulture(Thread thread)
		{
			try
			{
				// Failures are ignored, and the thread keeps its current UI culture.
				thread.CurrentUICulture = this.currentCulture;
			}
			catch{}
		}
		
	}
}
