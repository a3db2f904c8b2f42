/*
 * A panel for viewing, creating and editing one customer record and its installation's device
 * configurations and remote-connection settings. After construction, LoadData must be called with
 * the module controller: it fills the connection-type list, binds the text boxes to the current
 * customer row and the connection combo to the installation controller, then sets up the screen
 * for the mode given to the constructor. Save validates the fields and saves through the
 * controller. A device list panel reports clicks back to this panel, which tracks the selected
 * device and an optional device detail panel that replaces the normal button state while it is
 * open. Choosing a connection type shows either the JalsaVan or the TCP/IP settings panel and
 * rebinds its fields.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Windows;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;

using TordaTor;
using TordaTor.Common;
using TordaTor.Properties;


namespace TordaTor.Installations
{
    /// <summary>
    /// The detail view for a customer, built on BasePanel. Its header, footer and main panel come
    /// from the base class and are filled in InitializeComponent.
    /// </summary>
    public class CustomerDetailPanel : BasePanel
    {
        #region Variables
        /// <summary>
        /// The device last clicked in the devices list. It stays null until a click, and is reset
        /// after a delete or when the device detail panel is closed. Both the show and remove
        /// actions act on it.
        /// </summary>
        private T4DeviceConfig selectedDevice = null;
        /// <summary>
        /// Set only by LoadData. Nearly every other method reads it, so they fail with a null
        /// reference if LoadData has not been called.
        /// </summary>
        private InstallationsModuleController moduleController = null;
        /// <summary>
        /// Chosen by the constructor. Save moves it from New to Edit once the record has been
        /// stored, so ConfigureButtons treats the record as existing.
        /// </summary>
        private DetailMode mode = DetailMode.View;

        /// <summary>
        /// The device configuration panel hosted in pnlDevices while it is open, or null when it is
        /// closed. The Home button, SetBottomButtons and Dispose all check it to know which state
        /// the panel is in.
        /// </summary>
        private BasePanel detailPanel = null;
        #endregion

        #region Events
        /// <summary>
        /// Raised through OnCustomerUpdated for subscribers that need to refresh after the customer
        /// changes.
        /// </summary>
        public event EventHandler CustomerUpdated;
        /// <summary>
        /// Copies nothing and raises with EventArgs.Empty. The null check skips raising when there
        /// are no subscribers.
        /// </summary>
        public void OnCustomerUpdated()
        {
            if (CustomerUpdated != null)
                this.CustomerUpdated(this, EventArgs.Empty);
        }
        #endregion

        /// <summary>
        /// Only stores the mode. Data loading is deferred to LoadData because the controller is not
        /// known yet.
        /// </summary>
        public CustomerDetailPanel(DetailMode detailMode)
        {
            InitializeComponent();

            this.mode = detailMode;

            // This must come after InitializeComponent, which sets devicesList.CustomerPanel to
            // null. It gives the list a reference back to this panel and its OnDevicesList
            // methods.
            this.devicesList.CustomerPanel = this;
        }

        /// <summary>
        /// Any open device detail panel is closed and disposed first, whatever the value of
        /// disposing, so it does not outlive this panel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (detailPanel != null)
            {
                detailPanel.Close();
                detailPanel.Dispose();
                detailPanel = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Storing the controller must come first, because LoadConnectionTypes reads
        /// InstallationController. Loading the connection types before UpdateControls lets the
        /// combo have its items and value member before its SelectedValue is bound to
        /// RemoteConnetionType.
        /// </summary>
        public void LoadData(InstallationsModuleController installationsModuleController)
        {
            this.moduleController = installationsModuleController;

            this.LoadConnectionTypes();

            // Any mode value other than these three does nothing here.
            switch (this.mode)
            {
                case DetailMode.View:
                    this.View();
                    break;
                case DetailMode.Edit:
                    this.Edit();
                    break;
                case DetailMode.New:
                    this.New();
                    break;
            }
        }
        /// <summary>
        /// Each control's bindings are cleared before being added again, because WinForms rejects a
        /// second binding to the same property. Text fields push every keystroke into the current
        /// customer row (OnPropertyChanged). The connection combo is bound to the installation
        /// controller instead of the customer row.
        /// </summary>
        private void UpdateControls()
        {
            this.txtName.DataBindings.Clear();
            this.txtName.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);

            this.txtAddress.DataBindings.Clear();
            this.txtAddress.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "Address", true, DataSourceUpdateMode.OnPropertyChanged);

            this.txtCity.DataBindings.Clear();
            this.txtCity.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "City", true, DataSourceUpdateMode.OnPropertyChanged);

            this.txtZIPCode.DataBindings.Clear();
            this.txtZIPCode.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "Postcode", true, DataSourceUpdateMode.OnPropertyChanged);

            this.txtCountry.DataBindings.Clear();
            this.txtCountry.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "Country", true, DataSourceUpdateMode.OnPropertyChanged);

            this.txtState.DataBindings.Clear();
            this.txtState.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "State", true, DataSourceUpdateMode.OnPropertyChanged);

            this.txtPhone.DataBindings.Clear();
            this.txtPhone.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "Phone", true, DataSourceUpdateMode.OnPropertyChanged);

            this.txtFax.DataBindings.Clear();
            this.txtFax.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "Fax", true, DataSourceUpdateMode.OnPropertyChanged);

            this.txtEmail.DataBindings.Clear();
            this.txtEmail.DataBindings.Add("Text", this.moduleController.CustomersBindingSource, "EMail", true, DataSourceUpdateMode.OnPropertyChanged);

            this.cmbConnectionType.DataBindings.Clear();
            this.cmbConnectionType.DataBindings.Add("SelectedValue", this.moduleController.InstallationController, "RemoteConnetionType", true, DataSourceUpdateMode.OnPropertyChanged);
        }
        /// <summary>
        /// Visits only the direct children of this panel and toggles ReadOnly on those that are
        /// TextBoxes. Controls nested inside child panels are not visited by this loop.
        /// </summary>
        private void SetControlsState(bool enabled)
        {
            foreach (Control ctrl in this.Controls)
                if (ctrl is TextBox)
                    ((TextBox)ctrl).ReadOnly = !enabled;
        }
        /// <summary>
        /// Remote access is enabled only for an existing record (Edit or View) whose stored
        /// connection type is JalsaVan or TcpIp. The main controller must also allow remote access,
        /// and the session must not already be remote. For example, Edit with "TcpIp", remote
        /// access allowed and a local session gives Enabled = true. New mode, or an empty type,
        /// gives false.
        /// </summary>
        private void ConfigureButtons()
        {
            switch (this.mode)
            {
                case DetailMode.Edit:
                case DetailMode.View:
                    switch (this.moduleController.InstallationController.RemoteConnetionType)
                    {
                        case "JalsaVan":
                        case "TcpIp":
                            this.btnRemoteAccess.Enabled = GetApplicationData.MainController.RemoteAccessEnabled &&
                                            !GetApplicationData.IsRemoteConnection;
                            break;
                        default:
                            this.btnRemoteAccess.Enabled = false;
                            break;
                    }
                    break;
                default:
                    this.btnRemoteAccess.Enabled = false;
                    break;
            }
        }
        private void InitBindings()
        {
        }
        /// <summary>
        /// BeginEdit on the current row lets CancelEdit roll back the typed values if the user
        /// leaves with Home. A new customer has no devices yet, so the list is emptied instead of
        /// loaded.
        /// </summary>
        private void New()
        {
            this.UpdateControls();
            
            DataRow dr = ((DataRowView)this.moduleController.CustomersBindingSource.Current).Row;
            dr.BeginEdit();

            SetControlsState(true);
            InitBindings();
            ConfigureButtons();

            this.devicesList.EmptyDevicesList();
        }
        /// <summary>
        /// Follows the same steps as New, but fills the device list from the controller's current
        /// installation.
        /// </summary>
        private void Edit()
        {
            this.UpdateControls();

            DataRow dr = ((DataRowView)this.moduleController.CustomersBindingSource.Current).Row;
            dr.BeginEdit();

            SetControlsState(true);
            InitBindings();
            ConfigureButtons();

            this.devicesList.LoadDevicesList((OViewInstallation)this.moduleController.InstallationController.Installation);
        }
        private void View()
        {
        }
        /// <summary>
        /// Rolls back the pending edit on the current customer row, if there is one. btnHome_Click
        /// relies on this to discard unsaved changes.
        /// </summary>
        private void CancelEdit()
        {
            if ((DataRowView)this.moduleController.CustomersBindingSource.Current != null)
                ((DataRowView)this.moduleController.CustomersBindingSource.Current).CancelEdit();
        }

        /// <summary>
        /// Nothing is saved when validation fails. The mode changes only when SaveInstallation
        /// returns true. Any exception, including the one ValidateControls throws for an unknown
        /// connection type, is logged and shown to the user instead of escaping the click handler.
        /// </summary>
        private void Save()
        {
            try
            {
                if (this.ValidateControls())
                {
                    if (this.moduleController.SaveInstallation())
                    {
                        this.mode = DetailMode.Edit;
                        this.ConfigureButtons();
                    }
                }
            }
            catch (Exception ex)
            {
                Pridero.Common.Log.OldLogger.Error(this.GetType().FullName, "Save", "Errore nella scrittura dei dati", ex);
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
            }
        }
        /// <summary>
        /// Stops at the first failing field and marks it with the error provider. Earlier marks are
        /// cleared first. A name of only spaces fails because it is trimmed. The connection fields
        /// use IsNullOrEmpty, so " " passes for them. An empty type needs no further fields. A null
        /// SelectedValue does not match "", so it reaches default and throws.
        /// </summary>
        private bool ValidateControls()
        {
            this.errorProvider.Clear();

            if ((this.txtName.Text == null) || (this.txtName.Text.Trim().Length == 0))
            {
                this.errorProvider.SetError(this.txtName, TordaTor.Properties.Resources.ERROR_value_required);
                return false;
            }

            // Validazione connessione
            switch (this.cmbConnectionType.SelectedValue as string)
            {
                case "":
                    break;
                case "JalsaVan":
                    if (String.IsNullOrEmpty(this.txtJalsaVanUsername.Text))
                    {
                        this.errorProvider.SetError(this.txtJalsaVanUsername, TordaTor.Properties.Resources.ERROR_value_required);
                        return false;
                    }
                    if (String.IsNullOrEmpty(this.txtJalsaVanTelephone.Text))
                    {
                        this.errorProvider.SetError(this.txtJalsaVanTelephone, TordaTor.Properties.Resources.ERROR_value_required);
                        return false;
                    }
                    break;
                case "TcpIp":
                    if (String.IsNullOrEmpty(this.txtRemoteServerAddress.Text))
                    {
                        this.errorProvider.SetError(this.txtRemoteServerAddress, TordaTor.Properties.Resources.ERROR_value_required);
                        return false;
                    }
                    if (String.IsNullOrEmpty(this.txtRemoteServerPort.Text))
                    {
                        this.errorProvider.SetError(this.txtRemoteServerPort, TordaTor.Properties.Resources.ERROR_value_required);
                        return false;
                    }
                    break;
                default:
                    throw new NotImplementedException("Remote connection type not implemented");
            }
            return true;
        }
        /// <summary>
        /// The dialog allows several files. Each file is added to the current installation in turn,
        /// and the list is reloaded once at the end. An exception stops the loop at that file,
        /// skips the reload and is shown as a message.
        /// </summary>
        private void ImportFromFile()
        {
            try
            {
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (string filename in this.openFileDialog.FileNames)
                        this.moduleController.AddDeviceConfig((OViewInstallation)this.moduleController.InstallationController.Installation, filename);

                    this.devicesList.LoadDevicesList((OViewInstallation)this.moduleController.InstallationController.Installation);
                }
            }
            catch (Exception ex)
            {
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, ex.Message);
            }
        }
        /// <summary>
        /// Makes the edited installation the current one, then asks the controller to return to the
        /// main view.
        /// </summary>
        private void SetAsCurrent()
        {
            this.moduleController.InstallationController.SetCurrentInstallation(
                (OViewInstallation)this.moduleController.InstallationController.Installation);

            this.moduleController.ShowMain();
        }

        #region Event Handlers
        /// <summary>
        /// Home has two roles. With no device detail open, it discards the row edit and closes the
        /// panel. With a detail open, it closes only that detail and restores the bottom buttons,
        /// staying on the customer.
        /// </summary>
        private void btnHome_Click(object sender, EventArgs e)
        {
            if (this.detailPanel == null)
            {
                CancelEdit();
                Close();
            }
            else
            {
                this.selectedDevice = null;
                this.detailPanel.Close();
                this.detailPanel.Dispose();
                this.detailPanel = null;
                this.SetBottomButtons(true);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnLoadFromFile_Click(object sender, EventArgs e)
        {
            this.ImportFromFile();
        }

        private void btnSetCurrent_Click(object sender, EventArgs e)
        {
            this.SetAsCurrent();
        }

        private void btnShowDeviceConfig_Click(object sender, EventArgs e)
        {
            this.ShowDeviceConfig();
        }

        private void btnRemoveDeviceConfig_Click(object sender, EventArgs e)
        {
            this.OnDeleteDeviceClicked();
        }
        /// <summary>
        /// The returned panel is stored before SetBottomButtons runs, so that method sees a
        /// non-null detailPanel and disables loading from file.
        /// </summary>
        private void ShowDeviceConfig()
        {
            this.detailPanel = this.moduleController.ShowDeviceConfig(this.pnlDevices, null, this.selectedDevice, true);
            this.SetBottomButtons(false);
        }
        /// <summary>
        /// The enabled flag drives only the remove and show buttons. Load-from-file depends only on
        /// whether a device detail panel is open. For example, after a delete (false, no detail),
        /// remove and show are disabled but load stays enabled.
        /// </summary>
        private void SetBottomButtons(bool enabled)
        {
            this.btnRemoveDeviceConfig.Enabled = enabled;
            this.btnShowDeviceConfig.Enabled = enabled;
            this.btnLoadFromFile.Enabled = (this.detailPanel == null);
        }
        private void SetBottomButtonsBySelecedDevice()
        {
            bool enabled = (this.selectedDevice != null);
            SetBottomButtons(enabled);
        }
        #endregion

        #region Devices List
        /// <summary>
        /// Called by the devices list. Buttons are refreshed only when the reference differs from
        /// the current selection, so clicking the same device again does nothing.
        /// </summary>
        public void OnDevicesListClick(T4DeviceConfig deviceConfig)
        {
            if (this.selectedDevice != deviceConfig)
            {
                this.selectedDevice = deviceConfig;
                this.SetBottomButtons(true);
            }
        }
        /// <summary>
        /// Called by the devices list on double-click. It opens the detail for whatever is in
        /// selectedDevice.
        /// </summary>
        public void OnDevicesListDoubleClick()
        {
            ShowDeviceConfig();
        }
        /// <summary>
        /// Because of short-circuit evaluation, the confirmation is asked only when a device is
        /// selected. On Yes, the device is removed and the installation is saved at once,
        /// independent of the Save button. The selection is then cleared and the list rebuilt.
        /// </summary>
        public void OnDeleteDeviceClicked()
        {
            if ((this.selectedDevice != null) && (GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.YesNo, TordaTor.Properties.Resources.QUESTION_installation_remove_device) == DialogResult.Yes))
            {
                OViewInstallation installation = (OViewInstallation)this.moduleController.InstallationController.Installation;

                installation.RemoveDevice(this.selectedDevice);
                this.selectedDevice = null;

                this.moduleController.InstallationController.Save(installation);

                this.SetBottomButtons(false);
                this.devicesList.LoadDevicesList((OViewInstallation)this.moduleController.InstallationController.Installation);
            }
        }
        #endregion

        #region Remote access
        /// <summary>
        /// ValueMember is set before DataSource, so SelectedValue returns each item's Type string
        /// that ValidateControls and InitBindingsRemoteAccess switch on. Setting SelectedValue to
        /// "" raises SelectedValueChanged, which hides both settings panels.
        /// </summary>
        private void LoadConnectionTypes()
        {
            this.cmbConnectionType.SuspendLayout();
            this.cmbConnectionType.ValueMember = "Type";
            this.cmbConnectionType.DataSource = this.moduleController.InstallationController.RemoteConnectionTypeList;
            this.cmbConnectionType.DisplayMember = "Description";
            this.cmbConnectionType.ResumeLayout();

            this.cmbConnectionType.SelectedValue = "";
        }
        /// <summary>
        /// A newly chosen type has not been saved, so remote access is switched off until Save runs
        /// ConfigureButtons again.
        /// </summary>
        private void cmbConnectionType_SelectedValueChanged(object sender, EventArgs e)
        {
            InitBindingsRemoteAccess();
            this.btnRemoteAccess.Enabled = false;
        }
        /// <summary>
        /// The settings text boxes of both connection types are unbound first, so switching type
        /// never leaves a field bound to the other configuration or bound twice. Then only the
        /// matching panel is shown, brought to the front and bound to the controller's config
        /// object. Unknown values leave the panels as they were.
        /// </summary>
        private void InitBindingsRemoteAccess()
        {
            // Azzero binding connessione
            this.txtJalsaVanUsername.DataBindings.Clear();
            this.txtJalsaVanPassword.DataBindings.Clear();
            this.txtJalsaVanTelephone.DataBindings.Clear();

            this.txtRemoteServerAddress.DataBindings.Clear();
            this.txtRemoteServerPort.DataBindings.Clear();

            switch (this.cmbConnectionType.SelectedValue as string)
            {
                case "":
                    this.pnlJalsaVanConfig.SendToBack();
                    this.pnlJalsaVanConfig.Visible = false;
                    this.pnlTcpIpConfig.SendToBack();
                    this.pnlTcpIpConfig.Visible = false;
                    break;
                case "JalsaVan":
                    this.pnlTcpIpConfig.SendToBack();
                    this.pnlTcpIpConfig.Visible = false;
                    this.pnlJalsaVanConfig.Visible = true;
                    this.pnlJalsaVanConfig.BringToFront();
                    this.txtJalsaVanUsername.DataBindings.Add("Text", this.moduleController.InstallationController.JalsaVanConfig, "Username", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.txtJalsaVanPassword.DataBindings.Add("Text", this.moduleController.InstallationController.JalsaVanConfig, "Password", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.txtJalsaVanTelephone.DataBindings.Add("Text", this.moduleController.InstallationController.JalsaVanConfig, "Telephone", true, DataSourceUpdateMode.OnPropertyChanged);
                    break;
                case "TcpIp":
                    this.pnlJalsaVanConfig.SendToBack();
                    this.pnlJalsaVanConfig.Visible = false;
                    this.pnlTcpIpConfig.Visible = true;
                    this.pnlTcpIpConfig.BringToFront();
                    this.txtRemoteServerAddress.DataBindings.Add("Text", this.moduleController.InstallationController.RemoteServerConfig, "ServerAddress", true, DataSourceUpdateMode.OnPropertyChanged);
                    this.txtRemoteServerPort.DataBindings.Add("Text", this.moduleController.InstallationController.RemoteServerConfig, "ServerPort", true, DataSourceUpdateMode.OnPropertyChanged);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// After confirmation, the installation is made current before remote access starts, and
        /// its RemoteAccessConfig is passed to the main controller.
        /// </summary>
        private void btnRemoteAccess_Click(object sender, EventArgs e)
        {
            if (GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Question, MessageBoxButtons.YesNo, Resources.INSTALLATION_remoteconnect) == DialogResult.Yes)
            {
                OViewInstallation installation = (OViewInstallation)this.moduleController.InstallationController.Installation;
                this.moduleController.InstallationController.SetCurrentInstallation(installation);
                GetApplicationData.MainController.ShowRemoteAccess(installation.RemoteAccessConfig, false);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Holds components such as the error provider, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Pridero.Windows.Controls.PrideroButton btnHome;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtFax;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtZIPCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtState;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtCountry;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private Pridero.Windows.Controls.PrideroButton btnSave;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private Pridero.Windows.Controls.PrideroButton btnLoadFromFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private Pridero.Windows.Controls.PrideroButton btnSetCurrent;
        private System.Windows.Forms.Panel pnlDevices;
        private DevicesListPanel devicesList;
        private Pridero.Windows.Controls.PrideroButton btnRemoveDeviceConfig;
        private Pridero.Windows.Controls.PrideroButton btnShowDeviceConfig;
        public System.Windows.Forms.Label lblRemoteAccess;
        private System.Windows.Forms.Label label10;
        public Pridero.Windows.Controls.PrideroComboBox cmbConnectionType;
        private System.Windows.Forms.Panel pnlJalsaVanConfig;
        private System.Windows.Forms.TextBox txtJalsaVanUsername;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtJalsaVanTelephone;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtJalsaVanPassword;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel pnlTcpIpConfig;
        private System.Windows.Forms.TextBox txtRemoteServerPort;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtRemoteServerAddress;
        private System.Windows.Forms.Label label16;
        private Pridero.Windows.Controls.PrideroButton btnRemoteAccess;

        /// <summary>
        /// Creates and lays out the controls, mostly from localized resources. It wires each
        /// button's Click, and the combo's SelectedValueChanged, to the handlers above. The
        /// open-file dialog has Multiselect enabled, which ImportFromFile relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomerDetailPanel));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRemoteAccess = new Pridero.Windows.Controls.PrideroButton();
            this.btnRemoveDeviceConfig = new Pridero.Windows.Controls.PrideroButton();
            this.btnShowDeviceConfig = new Pridero.Windows.Controls.PrideroButton();
            this.btnSetCurrent = new Pridero.Windows.Controls.PrideroButton();
            this.btnLoadFromFile = new Pridero.Windows.Controls.PrideroButton();
            this.btnSave = new Pridero.Windows.Controls.PrideroButton();
            this.btnHome = new Pridero.Windows.Controls.PrideroButton();
            this.label9 = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFax = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtZIPCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtState = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtCountry = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlDevices = new System.Windows.Forms.Panel();
            this.devicesList = new DevicesListPanel();
            this.lblRemoteAccess = new System.Windows.Forms.Label();
            this.cmbConnectionType = new Pridero.Windows.Controls.PrideroComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlJalsaVanConfig = new System.Windows.Forms.Panel();
            this.txtJalsaVanTelephone = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtJalsaVanPassword = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtJalsaVanUsername = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.pnlTcpIpConfig = new System.Windows.Forms.Panel();
            this.txtRemoteServerPort = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtRemoteServerAddress = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.pnlDevices.SuspendLayout();
            this.pnlJalsaVanConfig.SuspendLayout();
            this.pnlTcpIpConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.FooterPanel, "FooterPanel");
            // 
            // Separator
            // 
            resources.ApplyResources(this.Separator, "Separator");
            // 
            // TitleLbl
            // 
            resources.ApplyResources(this.TitleLbl, "TitleLbl");
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.label10);
            this.MainPanel.Controls.Add(this.cmbConnectionType);
            this.MainPanel.Controls.Add(this.lblRemoteAccess);
            this.MainPanel.Controls.Add(this.pnlDevices);
            this.MainPanel.Controls.Add(this.label9);
            this.MainPanel.Controls.Add(this.txtEmail);
            this.MainPanel.Controls.Add(this.label8);
            this.MainPanel.Controls.Add(this.txtFax);
            this.MainPanel.Controls.Add(this.label7);
            this.MainPanel.Controls.Add(this.txtPhone);
            this.MainPanel.Controls.Add(this.label6);
            this.MainPanel.Controls.Add(this.txtZIPCode);
            this.MainPanel.Controls.Add(this.label5);
            this.MainPanel.Controls.Add(this.txtState);
            this.MainPanel.Controls.Add(this.label4);
            this.MainPanel.Controls.Add(this.txtCountry);
            this.MainPanel.Controls.Add(this.label3);
            this.MainPanel.Controls.Add(this.txtCity);
            this.MainPanel.Controls.Add(this.txtAddress);
            this.MainPanel.Controls.Add(this.label2);
            this.MainPanel.Controls.Add(this.label1);
            this.MainPanel.Controls.Add(this.txtName);
            this.MainPanel.Controls.Add(this.pnlJalsaVanConfig);
            this.MainPanel.Controls.Add(this.pnlTcpIpConfig);
            resources.ApplyResources(this.MainPanel, "MainPanel");
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.btnRemoteAccess, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnRemoveDeviceConfig, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnShowDeviceConfig, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSetCurrent, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnLoadFromFile, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnHome, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // btnRemoteAccess
            // 
            this.btnRemoteAccess.BackColor = System.Drawing.Color.Black;
            this.btnRemoteAccess.BorderColor = System.Drawing.Color.Black;
            this.btnRemoteAccess.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemoteAccess.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnRemoteAccess, "btnRemoteAccess");
            this.btnRemoteAccess.ExtraData = null;
            this.btnRemoteAccess.Focusable = true;
            this.btnRemoteAccess.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnRemoteAccess.ForeColor = System.Drawing.Color.Gray;
            this.btnRemoteAccess.GlassEffect = true;
            this.btnRemoteAccess.ImageIndex = 0;
            this.btnRemoteAccess.ImageList = null;
            this.btnRemoteAccess.IsDefault = false;
            this.btnRemoteAccess.IsTabButton = false;
            this.btnRemoteAccess.KeyCode = System.Windows.Forms.Keys.None;
            this.btnRemoteAccess.Name = "btnRemoteAccess";
            this.btnRemoteAccess.RoundFactor = 0;
            this.btnRemoteAccess.ShadowColor = System.Drawing.Color.Black;
            this.btnRemoteAccess.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnRemoteAccess.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnRemoteAccess.TextColor = System.Drawing.Color.White;
            this.btnRemoteAccess.ToggleButton = false;
            this.btnRemoteAccess.UseDisabledImage = false;
            this.btnRemoteAccess.UseStyle = true;
            this.btnRemoteAccess.Click += new System.EventHandler(this.btnRemoteAccess_Click);
            // 
            // btnRemoveDeviceConfig
            // 
            this.btnRemoveDeviceConfig.BackColor = System.Drawing.Color.Black;
            this.btnRemoveDeviceConfig.BorderColor = System.Drawing.Color.Black;
            this.btnRemoveDeviceConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRemoveDeviceConfig.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnRemoveDeviceConfig, "btnRemoveDeviceConfig");
            this.btnRemoveDeviceConfig.ExtraData = null;
            this.btnRemoveDeviceConfig.Focusable = true;
            this.btnRemoveDeviceConfig.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnRemoveDeviceConfig.ForeColor = System.Drawing.Color.Gray;
            this.btnRemoveDeviceConfig.GlassEffect = true;
            this.btnRemoveDeviceConfig.ImageIndex = 0;
            this.btnRemoveDeviceConfig.ImageList = null;
            this.btnRemoveDeviceConfig.IsDefault = false;
            this.btnRemoveDeviceConfig.IsTabButton = false;
            this.btnRemoveDeviceConfig.KeyCode = System.Windows.Forms.Keys.None;
            this.btnRemoveDeviceConfig.Name = "btnRemoveDeviceConfig";
            this.btnRemoveDeviceConfig.RoundFactor = 0;
            this.btnRemoveDeviceConfig.ShadowColor = System.Drawing.Color.Black;
            this.btnRemoveDeviceConfig.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnRemoveDeviceConfig.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnRemoveDeviceConfig.TextColor = System.Drawing.Color.White;
            this.btnRemoveDeviceConfig.ToggleButton = false;
            this.btnRemoveDeviceConfig.UseDisabledImage = false;
            this.btnRemoveDeviceConfig.UseStyle = true;
            this.btnRemoveDeviceConfig.Click += new System.EventHandler(this.btnRemoveDeviceConfig_Click);
            // 
            // btnShowDeviceConfig
            // 
            this.btnShowDeviceConfig.BackColor = System.Drawing.Color.Black;
            this.btnShowDeviceConfig.BorderColor = System.Drawing.Color.Black;
            this.btnShowDeviceConfig.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnShowDeviceConfig.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnShowDeviceConfig, "btnShowDeviceConfig");
            this.btnShowDeviceConfig.ExtraData = null;
            this.btnShowDeviceConfig.Focusable = true;
            this.btnShowDeviceConfig.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnShowDeviceConfig.ForeColor = System.Drawing.Color.Gray;
            this.btnShowDeviceConfig.GlassEffect = true;
            this.btnShowDeviceConfig.ImageIndex = 0;
            this.btnShowDeviceConfig.ImageList = null;
            this.btnShowDeviceConfig.IsDefault = false;
            this.btnShowDeviceConfig.IsTabButton = false;
            this.btnShowDeviceConfig.KeyCode = System.Windows.Forms.Keys.None;
            this.btnShowDeviceConfig.Name = "btnShowDeviceConfig";
            this.btnShowDeviceConfig.RoundFactor = 0;
            this.btnShowDeviceConfig.ShadowColor = System.Drawing.Color.Black;
            this.btnShowDeviceConfig.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnShowDeviceConfig.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnShowDeviceConfig.TextColor = System.Drawing.Color.White;
            this.btnShowDeviceConfig.ToggleButton = false;
            this.btnShowDeviceConfig.UseDisabledImage = false;
            this.btnShowDeviceConfig.UseStyle = true;
            this.btnShowDeviceConfig.Click += new System.EventHandler(this.btnShowDeviceConfig_Click);
            // 
            // btnSetCurrent
            // 
            this.btnSetCurrent.BackColor = System.Drawing.Color.Black;
            this.btnSetCurrent.BorderColor = System.Drawing.Color.Black;
            this.btnSetCurrent.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSetCurrent.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnSetCurrent, "btnSetCurrent");
            this.btnSetCurrent.ExtraData = null;
            this.btnSetCurrent.Focusable = true;
            this.btnSetCurrent.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSetCurrent.ForeColor = System.Drawing.Color.Gray;
            this.btnSetCurrent.GlassEffect = true;
            this.btnSetCurrent.ImageIndex = 0;
            this.btnSetCurrent.ImageList = null;
            this.btnSetCurrent.IsDefault = false;
            this.btnSetCurrent.IsTabButton = false;
            this.btnSetCurrent.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSetCurrent.Name = "btnSetCurrent";
            this.btnSetCurrent.RoundFactor = 0;
            this.btnSetCurrent.ShadowColor = System.Drawing.Color.Black;
            this.btnSetCurrent.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnSetCurrent.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSetCurrent.TextColor = System.Drawing.Color.White;
            this.btnSetCurrent.ToggleButton = false;
            this.btnSetCurrent.UseDisabledImage = false;
            this.btnSetCurrent.UseStyle = true;
            this.btnSetCurrent.Click += new System.EventHandler(this.btnSetCurrent_Click);
            // 
            // btnLoadFromFile
            // 
            this.btnLoadFromFile.BackColor = System.Drawing.Color.Black;
            this.btnLoadFromFile.BorderColor = System.Drawing.Color.Black;
            this.btnLoadFromFile.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnLoadFromFile.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnLoadFromFile, "btnLoadFromFile");
            this.btnLoadFromFile.ExtraData = null;
            this.btnLoadFromFile.Focusable = true;
            this.btnLoadFromFile.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnLoadFromFile.ForeColor = System.Drawing.Color.Gray;
            this.btnLoadFromFile.GlassEffect = true;
            this.btnLoadFromFile.ImageIndex = 0;
            this.btnLoadFromFile.ImageList = null;
            this.btnLoadFromFile.IsDefault = false;
            this.btnLoadFromFile.IsTabButton = false;
            this.btnLoadFromFile.KeyCode = System.Windows.Forms.Keys.None;
            this.btnLoadFromFile.Name = "btnLoadFromFile";
            this.btnLoadFromFile.RoundFactor = 0;
            this.btnLoadFromFile.ShadowColor = System.Drawing.Color.Black;
            this.btnLoadFromFile.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnLoadFromFile.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnLoadFromFile.TextColor = System.Drawing.Color.White;
            this.btnLoadFromFile.ToggleButton = false;
            this.btnLoadFromFile.UseDisabledImage = false;
            this.btnLoadFromFile.UseStyle = true;
            this.btnLoadFromFile.Click += new System.EventHandler(this.btnLoadFromFile_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Black;
            this.btnSave.BorderColor = System.Drawing.Color.Black;
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSave.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.ExtraData = null;
            this.btnSave.Focusable = true;
            this.btnSave.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSave.ForeColor = System.Drawing.Color.Gray;
            this.btnSave.GlassEffect = true;
            this.btnSave.ImageIndex = 0;
            this.btnSave.ImageList = null;
            this.btnSave.IsDefault = true;
            this.btnSave.IsTabButton = false;
            this.btnSave.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSave.Name = "btnSave";
            this.btnSave.RoundFactor = 0;
            this.btnSave.ShadowColor = System.Drawing.Color.Black;
            this.btnSave.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnSave.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSave.TextColor = System.Drawing.Color.White;
            this.btnSave.ToggleButton = false;
            this.btnSave.UseDisabledImage = false;
            this.btnSave.UseStyle = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnHome
            // 
            this.btnHome.BackColor = System.Drawing.Color.Black;
            this.btnHome.BorderColor = System.Drawing.Color.Black;
            this.btnHome.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnHome.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            resources.ApplyResources(this.btnHome, "btnHome");
            this.btnHome.ExtraData = null;
            this.btnHome.Focusable = true;
            this.btnHome.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnHome.ForeColor = System.Drawing.Color.Gray;
            this.btnHome.GlassEffect = true;
            this.btnHome.ImageIndex = 0;
            this.btnHome.ImageList = null;
            this.btnHome.IsDefault = false;
            this.btnHome.IsTabButton = false;
            this.btnHome.KeyCode = System.Windows.Forms.Keys.None;
            this.btnHome.Name = "btnHome";
            this.btnHome.RoundFactor = 0;
            this.btnHome.ShadowColor = System.Drawing.Color.Black;
            this.btnHome.ShapeStyle = default(Pridero.Windows.Controls.ObviVanButtonShapeStyle);
            this.btnHome.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnHome.TextColor = System.Drawing.Color.White;
            this.btnHome.ToggleButton = false;
            this.btnHome.UseDisabledImage = false;
            this.btnHome.UseStyle = true;
            this.btnHome.Click += new System.EventHandler(this.btnHome_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // txtEmail
            // 
            this.txtEmail.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtEmail, "txtEmail");
            this.txtEmail.Name = "txtEmail";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // txtFax
            // 
            this.txtFax.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtFax, "txtFax");
            this.txtFax.Name = "txtFax";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // txtPhone
            // 
            this.txtPhone.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtPhone, "txtPhone");
            this.txtPhone.Name = "txtPhone";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // txtZIPCode
            // 
            resources.ApplyResources(this.txtZIPCode, "txtZIPCode");
            this.txtZIPCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtZIPCode.Name = "txtZIPCode";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // txtState
            // 
            this.txtState.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtState, "txtState");
            this.txtState.Name = "txtState";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // txtCountry
            // 
            this.txtCountry.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtCountry, "txtCountry");
            this.txtCountry.Name = "txtCountry";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // txtCity
            // 
            this.txtCity.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtCity, "txtCity");
            this.txtCity.Name = "txtCity";
            // 
            // txtAddress
            // 
            this.txtAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtAddress, "txtAddress");
            this.txtAddress.Name = "txtAddress";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtName.Name = "txtName";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "oxi";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.Multiselect = true;
            // 
            // pnlDevices
            // 
            resources.ApplyResources(this.pnlDevices, "pnlDevices");
            this.pnlDevices.Controls.Add(this.devicesList);
            this.pnlDevices.Name = "pnlDevices";
            // 
            // devicesList
            // 
            this.devicesList.BackColor = System.Drawing.Color.Black;
            this.devicesList.CustomerPanel = null;
            resources.ApplyResources(this.devicesList, "devicesList");
            this.devicesList.Name = "devicesList";
            // 
            // lblRemoteAccess
            // 
            this.lblRemoteAccess.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.lblRemoteAccess, "lblRemoteAccess");
            this.lblRemoteAccess.ForeColor = System.Drawing.Color.White;
            this.lblRemoteAccess.Name = "lblRemoteAccess";
            // 
            // cmbConnectionType
            // 
            this.cmbConnectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbConnectionType, "cmbConnectionType");
            this.cmbConnectionType.Name = "cmbConnectionType";
            this.cmbConnectionType.SelectedValueChanged += new System.EventHandler(this.cmbConnectionType_SelectedValueChanged);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Name = "label10";
            // 
            // pnlJalsaVanConfig
            // 
            this.pnlJalsaVanConfig.Controls.Add(this.txtJalsaVanTelephone);
            this.pnlJalsaVanConfig.Controls.Add(this.label13);
            this.pnlJalsaVanConfig.Controls.Add(this.txtJalsaVanPassword);
            this.pnlJalsaVanConfig.Controls.Add(this.label12);
            this.pnlJalsaVanConfig.Controls.Add(this.txtJalsaVanUsername);
            this.pnlJalsaVanConfig.Controls.Add(this.label11);
            resources.ApplyResources(this.pnlJalsaVanConfig, "pnlJalsaVanConfig");
            this.pnlJalsaVanConfig.Name = "pnlJalsaVanConfig";
            // 
            // txtJalsaVanTelephone
            // 
            this.txtJalsaVanTelephone.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtJalsaVanTelephone, "txtJalsaVanTelephone");
            this.txtJalsaVanTelephone.Name = "txtJalsaVanTelephone";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // txtJalsaVanPassword
            // 
            this.txtJalsaVanPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtJalsaVanPassword, "txtJalsaVanPassword");
            this.txtJalsaVanPassword.Name = "txtJalsaVanPassword";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // txtJalsaVanUsername
            // 
            this.txtJalsaVanUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtJalsaVanUsername, "txtJalsaVanUsername");
            this.txtJalsaVanUsername.Name = "txtJalsaVanUsername";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // pnlTcpIpConfig
            // 
            this.pnlTcpIpConfig.Controls.Add(this.txtRemoteServerPort);
            this.pnlTcpIpConfig.Controls.Add(this.label15);
            this.pnlTcpIpConfig.Controls.Add(this.txtRemoteServerAddress);
            this.pnlTcpIpConfig.Controls.Add(this.label16);
            resources.ApplyResources(this.pnlTcpIpConfig, "pnlTcpIpConfig");
            this.pnlTcpIpConfig.Name = "pnlTcpIpConfig";
            // 
            // txtRemoteServerPort
            // 
            this.txtRemoteServerPort.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtRemoteServerPort, "txtRemoteServerPort");
            this.txtRemoteServerPort.Name = "txtRemoteServerPort";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // txtRemoteServerAddress
            // 
            this.txtRemoteServerAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.txtRemoteServerAddress, "txtRemoteServerAddress");
            this.txtRemoteServerAddress.Name = "txtRemoteServerAddress";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            // 
            // CustomerDetailPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "CustomerDetailPanel";
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.Header.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.pnlDevices.ResumeLayout(false);
            this.pnlJalsaVanConfig.ResumeLayout(false);
            this.pnlJalsaVanConfig.PerformLayout();
            this.pnlTcpIpConfig.ResumeLayout(false);
            this.pnlTcpIpConfig.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
