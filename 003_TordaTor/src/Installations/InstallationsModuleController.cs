/*
 * Coordinates the installations screens: it opens the customer list and detail panels, keeps an
 * OViewInstallationController's current Installation in step with the row selected in
 * CustomersBindingSource, and loads, saves, files and shows device configurations. Edit, copy,
 * insert and save all read the binding source's Current row, so the binding source must be set and
 * a row selected before they run, and SaveInstallation relies on Insert or Copy having moved
 * Current to the new row. Reading a configuration first passes an installer password prompt
 * whenever the device or configuration carries a non-empty password. Most methods catch their own
 * errors, log them and show a message box; SaveDeviceConfig logs and rethrows instead.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using TordaTor.Common;
using TordaTor.Installations;
using Pridero.Systems.Configurations.Installations;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Forms;
using Pridero.Common.Log;

namespace TordaTor.Installations
{
	public class InstallationsModuleController
	{
		#region Class members

		/// <summary>
		/// Host control for the list and detail panels; ShowFileDeviceConfig and ShowDeviceConfig
		/// take their own parent control instead.
		/// </summary>
		private Control parentControl;
		private CustomerListPanel listPanel;
		/// <summary>
		/// At most one config panel is kept: LoadDeviceConfig closes the previous one, and
		/// configPanel_Disposed clears the field when the panel is disposed.
		/// </summary>
		private DeviceConfigPanel configPanel;
		/// <summary>
		/// Expected to wrap a DataTable of customers: SaveInstallation casts its DataSource to
		/// DataTable, and several methods cast Current to DataRowView.
		/// </summary>
		private BindingSource customersBindingSource;

        private OViewInstallationController installationController;
		#endregion

		#region Public properties

        public BindingSource CustomersBindingSource
		{
			set { customersBindingSource = value; }
			get { return customersBindingSource; }
		}

		#endregion
        #region Constructors

		public InstallationsModuleController(Control parentControl)
		{
			this.parentControl = parentControl;
            installationController = new OViewInstallationController();
		}

		#endregion
		#region Protected properties

		protected ApplicationData GetApplicationData
		{
			get { return ApplicationData.GetInstance(); }
		}

        public OViewInstallationController InstallationController
        {
            get { return installationController; }
        }
		
		#endregion

		#region Public methods


		public void ShowMain()
		{
			GetApplicationData.MainController.ShowMain();
		}

		public DataTable GetCustomersList(string fromName,string toName, string name, string city)
		{
			return GetApplicationData.DataAccessManager.GetCustomersList(fromName,toName,name, city);
		}		

		public void ShowInstallationsList()
		{
            try
            {
                // The wait indicator is hidden on both the success and the error path, so an
                // exception while building or loading the panel does not leave it shown.
                ApplicationData.ShowWait();

                listPanel = new CustomerListPanel();
                GetApplicationData.MainController.PushPanel(parentControl, listPanel);

                listPanel.LoadData(this);

                ApplicationData.HideWait();
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "ShowInstallationList", "Errore nella visualizzazione delle installazioni",ex);
                ApplicationData.HideWait();
            }
		}

        /// <summary>
        /// Shared by InsertInstallation, EditInstallation and CopyInstallation, which set
        /// installationController.Installation before calling it, since the detail panel loads its
        /// data right after being pushed.
        /// </summary>
        private void ShowInstallationDetail(DetailMode detailMode)
        {
            try
            {
                ApplicationData.ShowWait();

                CustomerDetailPanel detailPanel = new CustomerDetailPanel(detailMode);
                GetApplicationData.MainController.PushPanel(parentControl, detailPanel);
                detailPanel.LoadData(this);
                ApplicationData.HideWait();
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "ShowInstallationDetail", "Errore nella visualizzazione del dettaglio installazione", ex);
                ApplicationData.HideWait();
            }
        }
        /// <summary>
        /// Builds a Customer from the binding source's Current row, mapping the Postcode column to
        /// ZipCode. Because the casts are direct, a DBNull in any of these columns throws
        /// InvalidCastException.
        /// </summary>
        private Customer GetCustomer()
        {
            Customer customer = new Customer();
            customer.Id = (int)((DataRowView)customersBindingSource.Current)["Id"];
            customer.DeviceId = (string)((DataRowView)customersBindingSource.Current)["DeviceId"];
            customer.Name = (string)((DataRowView)customersBindingSource.Current)["Name"];
            customer.Address = (string)((DataRowView)customersBindingSource.Current)["Address"];
            customer.City = (string)((DataRowView)customersBindingSource.Current)["City"];
            customer.ZipCode = (string)((DataRowView)customersBindingSource.Current)["Postcode"];
            customer.Country = (string)((DataRowView)customersBindingSource.Current)["Country"];
            customer.State = (string)((DataRowView)customersBindingSource.Current)["State"];
            return customer;
        }

		/// <summary>
		/// No try/catch here, so an error before ShowInstallationDetail reaches the caller.
		/// </summary>
		public void InsertInstallation()
		{
            // The new row is made current, so the detail panel and a later SaveInstallation
            // work on this row rather than the one previously selected.
            DataRowView addedRow = (DataRowView)customersBindingSource.AddNew();
            customersBindingSource.Position = customersBindingSource.IndexOf(addedRow);
            addedRow["CreateDate"] = DateTime.Now;

            // The new installation gets no Id here; SaveInstallation fills its identity fields
            // from the saved row only when Installation.Id is -1.
            OViewInstallation installation = new OViewInstallation();
            installationController.Installation = installation;
            ShowInstallationDetail(DetailMode.Insert);
		}

		public void EditInstallation()
		{
            try
            {
                // Caricamento dati del cliente dalla dataGridView
                Customer customer = GetCustomer();
                // The installation is read by the customer's DeviceId and Id, then linked to the
                // Customer built from the same row.
                OViewInstallation installation = installationController.ReadOViewInstallation(customer.DeviceId, customer.Id);
                installation.Customer = customer;
                installationController.Installation = installation;
                ShowInstallationDetail(DetailMode.Edit);
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "EditInstallation", "Errore nel caricamento del dettaglio dell'installazione.", ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_loaddata);
            }
		}
		/// <summary>
		/// Builds an unsaved duplicate of the selected customer and its installation and opens it
		/// in Edit mode; nothing is written until SaveInstallation.
		/// </summary>
		public void CopyInstallation()
		{
			try
			{
                DataRow selectedRow = ((DataRowView)customersBindingSource.Current).Row;
                OViewInstallation installation = installationController.ReadOViewInstallation((string)selectedRow["DeviceId"], (int)selectedRow["Id"]);
                // Id -1 and DeviceId "-1" mark the installation as new, so SaveInstallation
                // replaces them with the saved row's values.
                installation.Id = -1;
                installation.DeviceId = "-1";
                installationController.Installation = installation;
                
                // Current moves to the new row, which is why selectedRow was captured first
                // and GetCustomer below reads the copy, not the source.
                DataRowView addedRow = (DataRowView)customersBindingSource.AddNew();
                customersBindingSource.Position = customersBindingSource.IndexOf(addedRow);
                // Every column except Id and DeviceId (compared case-insensitively) is copied, so
                // CreateDate comes from the source row rather than the current time, and the new
                // row keeps its own Id and DeviceId.
                foreach (DataColumn column in selectedRow.Table.Columns)
                {
                    if(!column.ColumnName.Equals("Id",StringComparison.OrdinalIgnoreCase) && !column.ColumnName.Equals("DeviceId",StringComparison.OrdinalIgnoreCase))
                        addedRow.Row[column.ColumnName] = selectedRow[column.ColumnName];                        
                }
                installation.Customer = GetCustomer();                
                ShowInstallationDetail(DetailMode.Edit);
			}
			catch(Exception ex)
			{
                OldLogger.Error(GetType().FullName, "CopyInstallation", "Errore nella copia dell'installazione",ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_function_menu);
			}
		}

		/// <summary>
		/// The installation object carries only the row's Id and DeviceId. It is deleted only when
		/// DeleteCustomer returns true, so a refused customer delete leaves the installation in
		/// place.
		/// </summary>
		public void DeleteInstallation(DataRow row)
        {
			try
			{
                OViewInstallation installation = new OViewInstallation();
                installation.Id = (int)row["Id"];
                installation.DeviceId = (string)row["DeviceId"];
                if (GetApplicationData.DataAccessManager.DeleteCustomer(row))
                {
                    installationController.Delete(installation);
                }
			}
			catch(Exception ex)
			{
                OldLogger.Error(GetType().FullName, "DeleteInstallation", "Errore nella cancellazione dell'installazione",ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_function_menu);
			}
        }

        /// <summary>
        /// Commits the Current row to its table and the database, copies the customer data into the
        /// current installation and saves that too; true is returned only when both saves succeed.
        /// Any exception is logged, shown and turned into false, and the finally block always hides
        /// the wait indicator.
        /// </summary>
        public bool SaveInstallation()
        {
            ApplicationData.ShowWait();
			try
			{                
				DataRow selectedRow = ((DataRowView) customersBindingSource.Current).Row;
				// EndEdit commits pending edits before RowState is checked; a row from AddNew that
				// is still Detached is added to the table here.
				selectedRow.EndEdit();
                if (selectedRow.RowState == DataRowState.Detached)
                {
                    ((DataTable)customersBindingSource.DataSource).Rows.Add(selectedRow);
                }
                // The list is sorted by name, so the row may have moved; it is made current again
                // for GetCustomer below.
                for (int i = 0; i < customersBindingSource.Count; i++)
                    if (((DataRowView)customersBindingSource[i]).Row == selectedRow)
                        customersBindingSource.Position = i;
				// GetCustomer runs only after UpdateCustomer, so it reads the row as it stands
				// once saved.
				if(GetApplicationData.DataAccessManager.UpdateCustomer(selectedRow))
                {            
					Customer customer = GetCustomer();                    
                    // Id -1 marks a copy not yet saved, for example a copy of installation 12:
                    // identity, creation date and customer are taken from the saved row.
                    // Description, address and location fields are refreshed on every save, new or
                    // existing.
                    if (installationController.Installation.Id == -1)
                    {
                        installationController.Installation.DeviceId = customer.DeviceId;
                        installationController.Installation.Id = customer.Id;
                        installationController.Installation.Date = (DateTime)selectedRow["CreateDate"];
                        installationController.Installation.Customer = customer;
                    }                    
                    installationController.Installation.Description = customer.Name;
                    installationController.Installation.Address = customer.Address;
                    installationController.Installation.City = customer.City;
                    installationController.Installation.ZipCode = customer.ZipCode;
                    installationController.Installation.Country = customer.Country;
                    installationController.Installation.State = customer.State;
                   
                    if (installationController.Save((OViewInstallation)installationController.Installation))
                        return true;                    
                    else
                        return false;
				}
				else
				{
					return false;
				}
			}
			catch(Exception ex)
			{
                OldLogger.Error(GetType().FullName, "SaveInstallation", "Errore nel salvataggio dell'installazione",ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_savedata);
			}
            finally
            {
                ApplicationData.HideWait();
            }
			return false;
        }

        #region Loading deviceConfig
        /// <summary>
        /// Reads the configuration from a live device once its installer password is accepted, adds
        /// it to the installation and saves the installation. A refused password leaves
        /// deviceConfig null, and the method only hides the wait indicator.
        /// </summary>
        public void AddDeviceConfig(OViewInstallation installation, Pridero.Systems.Protocols.DNP.T4Device device)
        {
            ApplicationData.ShowWait();            
            T4DeviceConfig deviceConfig = null;
            try
            {
                if (CheckInstallerPassword(device) != null)
                {
                    List<String> errors = new List<string>();
                    deviceConfig = installationController.LoadDeviceConfig(device, errors);
                    // Errors collected while reading are shown as one comma-separated warning, but
                    // the configuration that was returned is still added.
                    if (errors.Count > 0)
                    {
                        string errorMsg = String.Join(",", errors.ToArray());
                        GetApplicationData.MainController.ShowMessage(MessageTypeEnum.WARNING, MessageBoxButtons.OK, String.Format(Properties.Resources.WARN_error_load_device_config, errorMsg));
                    }
                }
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "AddDeviceConfig", String.Format("Errore nel recupero della configurazione del dispositivo [{0},{1}]", device.Address.Address.ToString(), device.Address.Endpoint.ToString()), ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_load_device_config);
            }

            if (deviceConfig != null)
            {
                try
                {
                    // A device with the same DeviceKey asks the user: Yes still calls AddDevice,
                    // and No returns early, hiding the wait indicator first because the final
                    // HideWait is skipped.
                    if (IsDeviceAlreadyPresent(installation, deviceConfig))
                    {
                        DialogResult result = GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.YesNo, Properties.Resources.INFO_device_config_already_present);
                        if (result == DialogResult.Yes)
                        {
                            installation.AddDevice(deviceConfig);
                        }
                        else
                        {
                            ApplicationData.HideWait();
                            return;
                        }                        
                    }
                    else
                    {
                        installation.AddDevice(deviceConfig);
                    }

                    installationController.Save(installation);
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "AddDeviceConfig", String.Format("Errore nell'aggiunta della configurazione del dispositivo [{0},{1}] alla network", device.Address.Address.ToString(), device.Address.Endpoint.ToString()), ex);
                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_save_device_config);
                }
            }

            ApplicationData.HideWait(); 
        }

        /// <summary>
        /// Matches only on DeviceKey through GetDeviceByKey; any non-null result counts as present.
        /// </summary>
        public bool IsDeviceAlreadyPresent(OViewInstallation installation,T4DeviceConfig deviceConfig)
        {
            if (installation.GetDeviceByKey(deviceConfig.DeviceKey) != null)
            {
                return true;
            }
            return false;
        }

		/// <summary>
		/// File variant of AddDeviceConfig: the password checked is the one stored in the
		/// configuration file, not on a device.
		/// </summary>
		public void AddDeviceConfig(OViewInstallation installation, string filepath)
		{
            ApplicationData.ShowWait();
            
            T4DeviceConfig deviceConfig = null;
            try
			{
                deviceConfig = installationController.ReadFileDeviceConfig(filepath);
                deviceConfig = CheckInstallerPassword(deviceConfig);
			}
			catch(Exception ex)
			{
                OldLogger.Error(GetType().FullName, "OpenDeviceConfig", String.Format("Errore nel recupero della configurazione dispositivo da file [{0}]",filepath), ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_load_device_config);
			}

            // This part is not inside a try block, so exceptions from AddDevice or Save reach the
            // caller.
            if(deviceConfig != null)
            {
                if (IsDeviceAlreadyPresent(installation, deviceConfig))
                {
                    DialogResult result = GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.YesNo, Properties.Resources.INFO_device_config_already_present);
                    if (result == DialogResult.Yes)
                    {
                        installation.AddDevice(deviceConfig);
                    }
                    else
                    {                        
                        ApplicationData.HideWait();
                        return;
                   }
                        
                }
                else
                {
                    installation.AddDevice(deviceConfig);                
                }
                installationController.Save(installation);                                
            }
            ApplicationData.HideWait();
		}

        /// <summary>
        /// Reads the configuration from the device after the password prompt and writes it to
        /// filepath. The wait indicator is hidden in the finally block before the file is written,
        /// and nothing is written when the password is refused or the read throws.
        /// </summary>
        public void SaveFileDeviceConfig(Pridero.Systems.Protocols.DNP.T4Device device, string filepath)
        {
            T4DeviceConfig deviceConfig = null;
            try
            {
                ApplicationData.ShowWait();

                if (CheckInstallerPassword(device) != null)
                {
                    List<String> errors = new List<string>();
                    deviceConfig = installationController.LoadDeviceConfig(device, errors);
                    if (errors.Count > 0)
                    {
                        string errorMsg = String.Join(",", errors.ToArray());
                        GetApplicationData.MainController.ShowMessage(MessageTypeEnum.WARNING, MessageBoxButtons.OK, String.Format(Properties.Resources.WARN_error_load_device_config, errorMsg));
                    }
                }
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "SaveFileDeviceConfig", String.Format("Errore nel recupero della configurazione del dispositivo [{0},{1}]", device.Address.Address.ToString(), device.Address.Endpoint.ToString()), ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_load_device_config);
            }
            finally
            {
                ApplicationData.HideWait(); 
            }

            if (deviceConfig != null)
            {
                try
                {
                    installationController.SaveFileDeviceConfig(deviceConfig, filepath);
                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.INFORMATION, MessageBoxButtons.OK, Properties.Resources.DEVICECONFIG_SAVED);
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "SaveFileDeviceConfig", String.Format("Errore nel salvataggio della configurazione del dispositivo [{0},{1}] su file [{2}]", device.Address.Address.ToString(), device.Address.Endpoint.ToString(),filepath), ex);
                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_save_device_config);
                }
            }
        }

        /// <summary>
        /// Reads a configuration file, checks its installer password and shows it in a config panel
        /// only when it suits the DeviceModuleController's current device; the device parameter is
        /// only passed on to the panel.
        /// </summary>
        public void ShowFileDeviceConfig(Control parentControl, Pridero.Systems.Protocols.DNP.T4Device device, string filepath)
        {
            T4DeviceConfig deviceConfig = null;
            try
            {
                deviceConfig = installationController.ReadFileDeviceConfig(filepath);
                deviceConfig = CheckInstallerPassword(deviceConfig);
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "OpenDeviceConfig", String.Format("Errore nel recupero della configurazione dispositivo da file [{0}]", filepath), ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_load_device_config);
            }

            if (deviceConfig != null)
            {
                try
                {
                    Pridero.Systems.Protocols.DNP.T4Device devicefromdatamanager = ApplicationData.GetInstance().MainController.DeviceModuleController.CurrentDevice;
                    // Compatibility is tested against the current device of
                    // DeviceModuleController, and with no current device the not-compatible
                    // message is shown. checkPassword is false because the file's password was
                    // already checked above.
                    if(devicefromdatamanager != null && deviceConfig.IsConfigCompatibleWithDevice(GetApplicationData.DeviceManager, devicefromdatamanager))
                        ShowDeviceConfig(parentControl, device, deviceConfig, false);                    
                    else
                        GetApplicationData.MainController.ShowMessage(MessageTypeEnum.INFORMATION, MessageBoxButtons.OK, Properties.Resources.ERROR_load_device_not_compatible);                    
                }
                catch (Exception ex)
                {
                    OldLogger.Error(GetType().FullName, "OpenDeviceConfig", "Errore nella visualizzazione della configurazione del dispositivo", ex);
                    GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_view_device_config);
                }
            }
        }
        private void configPanel_Disposed(object sender, EventArgs e)
        {
            configPanel = null;
        }
        #endregion

        #region Managing deviceConfig
        /// <summary>
        /// Se checkPassword è true controllo la password del dispositivo e,
        /// se è presente, apro la finestra d'acquisizione password.
        /// La finestra viene aperta in stato di modifica se la password è stata digitata correttamente
        /// </summary>
        public DeviceConfigPanel ShowDeviceConfig(Control parentControl, Pridero.Systems.Protocols.DNP.T4Device device, T4DeviceConfig deviceConfig, bool checkPassword)
        {
            // Returns the pushed panel, or null when the password is refused or opening fails;
            // failures are logged and shown here.
            try
            {
                if (checkPassword)
                {
                    if (CheckInstallerPassword(deviceConfig) != null)
                    {                        
                        return LoadDeviceConfig(parentControl, device, deviceConfig);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return LoadDeviceConfig(parentControl, device, deviceConfig);
                }
            }
            catch (Exception ex)
            {
                OldLogger.Error(GetType().FullName, "OpenDeviceConfig", "Errore nella visualizzazione della configurazione del dispositivo", ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.ERROR, MessageBoxButtons.OK, Properties.Resources.ERROR_view_device_config);
            }            
            return null;
        }

        /// <summary>
        /// Has no error handling of its own: exceptions go to the caller, which in ShowDeviceConfig
        /// logs them and shows a message.
        /// </summary>
        protected DeviceConfigPanel LoadDeviceConfig(Control parentControl, Pridero.Systems.Protocols.DNP.T4Device device, T4DeviceConfig deviceConfig)
        {
            ApplicationData.ShowWait();            
            // Closing the old panel first keeps one config panel at a time; if closing disposes
            // it, its Disposed handler sets configPanel to null just before the new instance is
            // assigned.
            if (configPanel != null)
            {
                configPanel.Close();
            }
            configPanel = new DeviceConfigPanel();
            GetApplicationData.MainController.PushPanel(parentControl, configPanel);
            configPanel.Disposed += new EventHandler(configPanel_Disposed);

            configPanel.LoadData(this, device, deviceConfig);
            ApplicationData.HideWait();            
            return configPanel;
        }

        public DeviceConfigPanel GetConfigPanel
        {
            get { return configPanel; }
        }

        #region helper opening device functions
        /// <summary>
        /// Password check handed to PasswordForm: the entered text is compared with the stored
        /// installer password using case-sensitive ordinal string equality, so a null entry never
        /// matches.
        /// </summary>
        private class LoginValidator : ILoginValidator
        {
            private string password;

            public LoginValidator(string password)
            {
                this.password = password;
            }

            public bool CheckPassword( string password)
            {
                return this.password.Equals(password);
            }
        }

        /// <summary>
        /// Gate used before reading from a device: returns the device when it has no installer
        /// password or the user passes PasswordForm, and null when the device is null or the dialog
        /// does not return OK.
        /// </summary>
        private Pridero.Systems.Protocols.DNP.T4Device CheckInstallerPassword(Pridero.Systems.Protocols.DNP.T4Device device)
        {
            if (device == null)
                return null;

            if (!string.IsNullOrEmpty(device.InstallerPassword))
            {
                bool ok = false;
                
                PasswordForm pwdForm = new PasswordForm(new LoginValidator(device.InstallerPassword));
                ok = (pwdForm.ShowDialog() == DialogResult.OK);

                if (ok)
                    return device;
                else
                    return null;
            }
            else
            {
                return device;
            }
        }

        /// <summary>
        /// Same gate for a configuration, using the password stored in it; callers treat null as
        /// refused or missing.
        /// </summary>
        private T4DeviceConfig CheckInstallerPassword(T4DeviceConfig deviceConfig)
        {
            if (deviceConfig == null)
                return null;

            if (!string.IsNullOrEmpty(deviceConfig.InstallerPassword))
            {
                bool ok = false;
               
                PasswordForm pwdForm = new PasswordForm(new LoginValidator(deviceConfig.InstallerPassword));
                ok = (pwdForm.ShowDialog() == DialogResult.OK);

                if (ok)
                    return deviceConfig;
                else
                    return null;                
            }
            else
            {
                return deviceConfig;
            }
        }	
        #endregion
        /// <summary>
        /// Writes configuration values for the given functions to the device through
        /// installationController and reports the result; a null device throws
        /// NotSupportedException.
        /// </summary>
        public void SaveDeviceConfig(Pridero.Systems.Protocols.DNP.T4Device device, T4DeviceConfig deviceConfig, List<DMPMenuFunction> functions)
        {
			try
			{		
                if (device == null)
                {
                    throw new NotSupportedException("Lookup device not supported");
                }
				
				List<string> errors = new List<string>();
                // Errors collected during the write are shown as one comma-separated warning; an
                // empty list gives the success message.
                installationController.SaveDeviceConfig(device, deviceConfig, functions, errors);                
					
					if(errors.Count == 0)	
					{
						GetApplicationData.MainController.ShowMessage(MessageTypeEnum.INFORMATION,MessageBoxButtons.OK, Properties.Resources.INFO_config_successfully_applied);
					}
					else
					{
						string errorMsg = string.Join(",",errors.ToArray());
						GetApplicationData.MainController.ShowMessage(MessageTypeEnum.WARNING, MessageBoxButtons.OK, string.Format(Properties.Resources.WARN_error_save_device_config, errorMsg));
					}				
			}
			catch(Exception ex)
			{
                OldLogger.Error(GetType().FullName, "SaveDeviceConfig", "Errore nel salvataggio dei valori delle funzioni sul dispositivo", ex);
				// After logging, the exception is rethrown, so unlike the other methods here the
				// caller must handle it.
				throw ex;				
			}         
        }

        #endregion
        #endregion
    }
}
