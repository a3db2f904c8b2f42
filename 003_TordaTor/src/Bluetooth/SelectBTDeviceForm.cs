/*
 * Lets the user pick a Bluetooth device found by discovery on the manager's first network. The
 * device whose address matches the saved settings is preselected, and the PIN box is filled from
 * those settings. The constructor takes the network. The Shown handler and the refresh button both
 * run RefreshList, which waits for DiscoverDevices and fills the list box with the devices it
 * returns. After the dialog closes, callers read SelectedDevice, PIN and SerialService.
 * SerialService bonds the selected device with the typed PIN if it is not bonded yet, then caches
 * the first serial port service found.
 */
using TordaTor.Common;
using Pridero.Windows.Forms;
using Pridero.Windows.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Franson.BlueTools;
using Pridero.Common.Log;

namespace TordaTor.Bluetooth
{
    /// <summary>
    /// Consente la selezione di un dispositivo Bluetooth. 
    /// Aprire il dialog con {@link ShowDialog}.
    /// </summary>
    public class SelectBTDeviceForm : STDForm
    {
        /// <summary>
        /// Il Manager Bluetooth, per la ricerca dei dispositivi.
        /// </summary>
        Manager manager;
        /// <summary>
        /// La Network Bluetooth preferita.
        /// </summary>
        private Franson.BlueTools.Network m_network;
        /// <summary>
        /// Il servizio seriale del dispositivo.
        /// </summary>
        private Franson.BlueTools.Service serialService;

        /// <summary>
        /// Saved connector settings: its Address picks the preselected list entry and its PIN fills
        /// the PIN box when the form is shown.
        /// </summary>
        private BluetoothConnectorSettings config;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox lbDevices;
        private PrideroButton btnOK;
        private PrideroButton btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.ImageList imageList1;
        private PrideroButton btnRefresh;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPassKey;

        /// <summary>
        /// Indica se il bluetooth è supportato dall'hardware
        /// </summary>
        public bool IsSupported
        {
            get
            {
                // Also false when the constructor could not read the first network and left it
                // null.
                return m_network != null && m_network.IsHardwareAvailable;
            }
        }

        /// <summary>
        /// Il dispositivo selezionato, oppure {@code null} se non è stato
        /// selezionato nulla.
        /// </summary>
        public Franson.BlueTools.RemoteDevice SelectedDevice
        {
            get
            {
                // The list box holds the Device objects added by RefreshList, so the selected item
                // is cast straight to RemoteDevice.
                if (lbDevices.SelectedItem != null)
                {
                    return (Franson.BlueTools.RemoteDevice)lbDevices.SelectedItem;
                }
                return null;
            }
        }

        /// <summary>
        /// Il PIN del dispositivo.
        /// </summary>
        public string PIN
        {
            get
            {
                // Leading and trailing spaces are dropped, so " 1234 " reaches Bond as "1234".
                return this.txtPassKey.Text.Trim();
            }
        }

        /// <summary>
        /// Restituisce il servizio seriale del dispositivo remoto.
        /// Se il dispositivo non è bonded, viene effettuato il bonding.
        /// </summary>
        /// <returns> il servizio seriale del dispositivo remoto </returns>
        public Franson.BlueTools.Service SerialService
        {
            get
            {
                // Bonding and service discovery run only while the cache is null. A found service
                // is returned on later reads without querying the device again. A failed lookup
                // leaves null, so the next read tries again.
                if (serialService == null)
                {
                    try
                    {
                        if (!SelectedDevice.Bonded)
                        {
                            SelectedDevice.Bond(PIN);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A bonding failure is only logged as a warning, and service discovery
                        // still runs afterwards.
                        OldLogger.Warning(GetType().FullName, "Bond", ex.Message);
                    }
                    Service[] services = SelectedDevice.DiscoverServices(ServiceType.SerialPort);
                    // Se l'array non è vuoto, restituisci il primo servizio seriale
                    if (services != null && services.Length > 0)
                    {
                        this.serialService =  services[0];
                    }
                    else
                    {
                        this.serialService = null;
                    }
                }
                return serialService;
            }
        }

        /// <summary>
        /// Crea un nuovo SelectBTDeviceForm.
        /// </summary>
        /// <param name="manager">Il Manager Bluetooth.</param>
        /// <param name="config">
        /// Le impostazioni del connettore Bluetooth (indirizzo e PIN preferiti)
        /// </param>
        public SelectBTDeviceForm(Manager manager, BluetoothConnectorSettings config)
        {
            InitializeComponent();

            try
            {
                this.manager = manager;
                this.config = config;
                // Throws if the manager has no networks. The catch then leaves m_network null,
                // which makes IsSupported false and stops the Shown handler from searching.
                this.m_network = manager.Networks[0];
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
                this.btnRefresh.Enabled = false;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshList();
        }

        /// <summary>
        /// Repopola la listbox con l'elenco dei dispositivi trovati.
        /// </summary>
        private void RefreshList()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                btnRefresh.Enabled = false;
                this.lbStatus.Text = "Ricerca in corso...";
                // The status label is repainted at once because DiscoverDevices below holds the UI
                // thread until it returns.
                this.lbStatus.Refresh();
                this.lbDevices.Items.Clear();

                Device[] devices = m_network.DiscoverDevices();
                // OK and the list are re-enabled here because an earlier failed search may have
                // disabled them.
                this.btnOK.Enabled = true;
                this.lbDevices.Enabled = true;

                int i = 0;
                int index = 0;
                foreach (Device dev in devices)
                {
                    this.lbDevices.Items.Add(dev);
                    // index keeps the position of the last device whose address equals the saved
                    // one, or 0 if none matches. For devices A, B, C with B matching, index ends
                    // at 1 and B is selected.
                    if (dev.Address.HostAddress.Equals(config.Address))
                    {
                        index = i;
                    }
                    i++;
                }
                try
                {
                    // Any error while stopping discovery is ignored, so the devices already found
                    // are still listed.
                    m_network.CancelDeviceDiscovery();
                }
                catch (Exception)
                {
                }
                // Setting SelectedIndex on an empty list would throw, so an empty result leaves
                // nothing selected and SelectedDevice returns null.
                if (this.lbDevices.Items.Count > 0)
                {
                    this.lbDevices.SelectedIndex = index;
                }
                BringToFront();
                this.Refresh();
                Application.DoEvents();
            }
            catch (BlueToolsException ex)
            {
                this.btnOK.Enabled = false;
                this.lbDevices.Enabled = false;
                // OK and the list stay disabled until a later search succeeds, while the finally block still restores
                // the cursor, the status text and Refresh.
                throw new MessageException(ex.Message);
            }
            finally
            {
                // Runs after success and after the rethrow alike, so the refresh button is enabled
                // again in both cases.
                this.Cursor = Cursors.Default;
                this.lbStatus.Text = "Ricerca terminata.";
                this.lbStatus.Refresh();
                btnRefresh.Enabled = true;
            }
        }

        private void SelectBTDeviceForm_Shown(object sender, EventArgs e)
        {
            this.txtPassKey.Text = config.PIN;
            Refresh();
            Application.DoEvents();
            // No search runs when the constructor could not get a network.
            if (m_network != null)
            {
                RefreshList();
            }
        }

        private void lbDevices_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so a double click accepts the
            // clicked device just like OK.
            this.DialogResult = DialogResult.OK;
        }

        private void lbDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectBTDeviceForm));
            this.lbDevices = new System.Windows.Forms.ListBox();
            this.btnOK = new PrideroButton();
            this.btnCancel = new PrideroButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btnRefresh = new PrideroButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPassKey = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lbDevices
            // 
            resources.ApplyResources(this.lbDevices, "lbDevices");
            this.lbDevices.BackColor = System.Drawing.Color.DimGray;
            this.lbDevices.ForeColor = System.Drawing.Color.White;
            this.lbDevices.FormattingEnabled = true;
            this.lbDevices.Name = "lbDevices";
            this.lbDevices.DoubleClick += new System.EventHandler(this.lbDevices_DoubleClick);
            this.lbDevices.SelectedIndexChanged += new System.EventHandler(this.lbDevices_SelectedIndexChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.Black;
            this.btnOK.BorderColor = System.Drawing.Color.Black;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnOK.ExtraData = null;
            this.btnOK.Focusable = true;
            this.btnOK.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOK.ForeColor = System.Drawing.Color.Gray;
            this.btnOK.GlassEffect = true;
            this.btnOK.ImageIndex = 0;
            this.btnOK.ImageList = null;
            this.btnOK.IsDefault = false;
            this.btnOK.IsTabButton = false;
            this.btnOK.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOK.Name = "btnOK";
            this.btnOK.RoundFactor = 0;
            this.btnOK.ShadowColor = System.Drawing.Color.Black;
            this.btnOK.ShapeStyle = default(ObviVanButtonShapeStyle);
            this.btnOK.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnOK.TextColor = System.Drawing.Color.White;
            this.btnOK.ToggleButton = false;
            this.btnOK.UseDisabledImage = false;
            this.btnOK.UseStyle = true;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.Black;
            this.btnCancel.BorderColor = System.Drawing.Color.Black;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnCancel.ExtraData = null;
            this.btnCancel.Focusable = true;
            this.btnCancel.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnCancel.ForeColor = System.Drawing.Color.Gray;
            this.btnCancel.GlassEffect = true;
            this.btnCancel.ImageIndex = 0;
            this.btnCancel.ImageList = null;
            this.btnCancel.IsDefault = false;
            this.btnCancel.IsTabButton = false;
            this.btnCancel.KeyCode = System.Windows.Forms.Keys.None;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RoundFactor = 0;
            this.btnCancel.ShadowColor = System.Drawing.Color.Black;
            this.btnCancel.ShapeStyle = default(ObviVanButtonShapeStyle);
            this.btnCancel.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnCancel.TextColor = System.Drawing.Color.White;
            this.btnCancel.ToggleButton = false;
            this.btnCancel.UseDisabledImage = false;
            this.btnCancel.UseStyle = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Name = "label1";
            // 
            // lbStatus
            // 
            resources.ApplyResources(this.lbStatus, "lbStatus");
            this.lbStatus.ForeColor = System.Drawing.Color.White;
            this.lbStatus.Name = "lbStatus";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "IconRefreshM0.gif");
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Black;
            this.btnRefresh.BorderColor = System.Drawing.Color.Black;
            this.btnRefresh.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRefresh.DisabledColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.btnRefresh.ExtraData = null;
            this.btnRefresh.Focusable = true;
            this.btnRefresh.FocusedBorderColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.ForeColor = System.Drawing.Color.Gray;
            this.btnRefresh.GlassEffect = true;
            this.btnRefresh.ImageIndex = 0;
            this.btnRefresh.ImageList = this.imageList1;
            this.btnRefresh.IsDefault = false;
            this.btnRefresh.IsTabButton = false;
            this.btnRefresh.KeyCode = System.Windows.Forms.Keys.None;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.RoundFactor = 0;
            this.btnRefresh.ShadowColor = System.Drawing.Color.Black;
            this.btnRefresh.ShapeStyle = default(ObviVanButtonShapeStyle);
            this.btnRefresh.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnRefresh.TextColor = System.Drawing.Color.White;
            this.btnRefresh.ToggleButton = false;
            this.btnRefresh.UseDisabledImage = false;
            this.btnRefresh.UseStyle = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Name = "label2";
            // 
            // txtPassKey
            // 
            resources.ApplyResources(this.txtPassKey, "txtPassKey");
            this.txtPassKey.Name = "txtPassKey";
            // 
            // SelectBTDeviceForm
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.txtPassKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbDevices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectBTDeviceForm";
            this.Shown += new System.EventHandler(this.SelectBTDeviceForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
