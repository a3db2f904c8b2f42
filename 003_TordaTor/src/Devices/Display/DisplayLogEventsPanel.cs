/*
 * Shows log events downloaded from a display device in a list, filtered by device address through
 * a combo box. LoadData clears the list, runs the controller's download on a thread-pool thread
 * and blocks the UI on a modal wait form. When the download ends, LoadCompleted runs on the UI
 * thread: it binds the device list, calls controller.Load and closes the wait form. Model changes
 * and filter changes also call controller.Load. ExecutePush rebuilds the list from the model for
 * the selected address, or for the broadcast address when nothing is selected.
 */
using Pridero.Common.Log;
using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace TordaTor.Devices.Display
{
	public partial class DisplayLogEventsPanel : BasePanel
	{
		#region Class constants

		private const string CLASS_NAME = "TordaTor.Devices.Display.DisplayLogEventsPanel";

		#endregion

		#region Instance members

		private DisplayLogEventsController controller;
		/// <summary>
		/// True only while LoadDevicesLogged rebinds the combo box, so the selection events raised
		/// by that rebinding do not each call controller.Load.
		/// </summary>
		private bool deviceLoading = false;

		#endregion

		private IContainer components;
		private ListView lsvLoggedEvents;
		private ColumnHeader colEvtTime;
		private ColumnHeader colEvtType;
		private ColumnHeader colEvtDevice;
		private Pridero.Windows.Controls.PrideroComboBox cmbDeviceFilter;
		private System.Windows.Forms.Label lblDeviceFilter;
        private PrideroButton btnReload;
        private SaveFileDialog saveFileDialog;
        private WaitForm wform = new WaitForm();



		/// <summary>
		/// This constructor creates no controller or container, so the loading, display and save
		/// methods need the other constructor.
		/// </summary>
		public DisplayLogEventsPanel()
		{
			InitializeComponent();
		}

		public DisplayLogEventsPanel(DMPMenuFunction logFunction)
		{
			InitializeComponent();
            // InitializeComponent does not assign components, so it is created here; Dispose then
            // disposes the wait form with it.
            components = new Container();
            components.Add(wform);
			controller = new DisplayLogEventsController(this, logFunction);
			controller.ModelChanged += new EventHandler(controller_ModelChanged);

			cmbDeviceFilter.SelectedValueChanged += new EventHandler(cmbDeviceFilter_SelectedValueChanged);
		}

		private void controller_ModelChanged(object sender, EventArgs e)
		{
			// Model changes reload the view only while the list holds fewer than 30 items; once it
			// has 30 or more, changes show only after a reload or a filter change.
			if (lsvLoggedEvents.Items.Count < 30)
            {
				controller.Load();
            }
		}

        public void LoadData()
        {
            #region Gestione nuova finestra di attesa

            // Clearing first also resets the item count that controller_ModelChanged checks during
            // the download.
            lsvLoggedEvents.Items.Clear();

            ThreadPool.QueueUserWorkItem(
                (state) =>
                {
                    try
                    {
                        // Exceptions are logged rather than rethrown, so LoadCompleted runs after
                        // success, failure or interruption alike and always closes the wait form.
                        controller.LoadLogEventsFromDisplay();
                    }
                    catch (ThreadAbortException)
                    {
                        Thread.ResetAbort();
                    }
                    catch (ThreadInterruptedException)
                    {
                        /* 
                          Thread blocked by the call of TrasparentACS at the moment of closing of the application. 
                          For this reason I put a "try/catch" to avoid error messages.
                        */
                    }
                    catch (Exception ex)
                    {
                        CommonLogger.Error(ex, CLASS_NAME, "LoadData", "Errore nel caricamento del log da O-View");
                    }

                    // The work item runs on a pool thread, so the binding and wait-form updates
                    // are marshalled to the UI thread.
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new LoadCompletedHandler(LoadCompleted));
                    }
                    else
                    {
                        LoadCompleted();
                    }
                }
           );
			// Blocks until LoadCompleted sets DialogResult to OK or the user cancels; on Cancel
			// the controller is told to stop, and the worker still ends by calling LoadCompleted.
			System.Windows.Forms.DialogResult res = wform.ShowDialog();
			if (res == DialogResult.Cancel){
				controller.StopLoading();
			}
			wform.Hide();

            #endregion
           
        }

		private delegate void LoadCompletedHandler();

		/// <summary>
		/// Visualizza gli eventi scaricati dal display.
		/// </summary>
		public override bool ExecutePush()
		{
			lsvLoggedEvents.SuspendLayout();
			try
			{
				lsvLoggedEvents.Items.Clear();

				// A null selection, as when the combo box has no bound devices, shows the events
				// stored under the broadcast address.
				if (cmbDeviceFilter.SelectedValue != null)
				{
					DeviceLogEvent[] events = controller.Model.GetLogEvents((DNPAddress)cmbDeviceFilter.SelectedValue);
					if (events != null && events.Length > 0)
					{
						for (int i = 0; i < events.Length; i++)
						{
							lsvLoggedEvents.Items.Add(BuildListItem(events[i]));
						}
					}
				}
				else
				{
					DeviceLogEvent[] events = controller.Model.GetLogEvents(
						new DNPAddress(DNPAddress.BROADCAST, DNPAddress.BROADCAST));
					if (events != null && events.Length > 0)
					{
						for (int i = 0; i < events.Length; i++)
						{
							lsvLoggedEvents.Items.Add(BuildListItem(events[i]));
						}
					}
				}

				return true;
			}
			catch (Exception ex)
			{
				CommonLogger.Error(ex, CLASS_NAME, "ExecutePush", "Errore visualizzazione log eventi");
				throw ex;
			}
			finally
			{
				lsvLoggedEvents.ResumeLayout();
			}
		}

		private ListViewItem BuildListItem(DeviceLogEvent evt)
		{
			// Cells follow the column order device, time, type; Tag keeps the event object for
			// later lookup.
			ListViewItem item = new ListViewItem();
			item.Text = evt.DeviceDescription;
			item.SubItems.Add(evt.TimeStampExtString);
			item.SubItems.Add(evt.DataString);
			item.Tag = evt;
			return item;
		}

		/// <summary>
		/// Inizializza la lista dei dispositivi presenti nel log.
		/// </summary>
		private void LoadDevicesLogged()
		{
			deviceLoading = true;
			try
			{
				cmbDeviceFilter.DisplayMember = "DeviceDescription";
				cmbDeviceFilter.ValueMember = "Address";
				// Binding sets a selection and raises SelectedValueChanged, which deviceLoading
				// suppresses.
				cmbDeviceFilter.DataSource = controller.Model.LoggedDevices;
			}
			catch (Exception ex)
			{
				CommonLogger.Error(ex, CLASS_NAME, "LoadDevicesLogged", "Errore nel caricamento lista dispositivi presenti nel log", ex);
			}
			finally
			{
				deviceLoading = false;
			}
		}

		/// <summary>
		/// Gestisce il filtraggio dei log per un dispositivo
		/// </summary>
		private void cmbDeviceFilter_SelectedValueChanged(object sender, EventArgs e)
		{
			// Ignores changes made during rebinding and changes that leave nothing selected.
			if (!deviceLoading && cmbDeviceFilter.SelectedValue != null)
			{
				controller.Load();
			}
		}

        private void btnReload_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadCompleted()
        {
            LoadDevicesLogged();
            controller.Load();
            // Setting DialogResult closes the modal wait form, so ShowDialog in LoadData returns
            // OK.
            wform.DialogResult = DialogResult.OK;
			wform.Hide();
        }

        public void OnSaveClick(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                DNPAddress dnpAddress;
                // Uses the same address rule as ExecutePush, so the saved file matches what the
                // list shows.
                if (cmbDeviceFilter.SelectedValue == null)
                {
                    dnpAddress = new DNPAddress(DNPAddress.BROADCAST, DNPAddress.BROADCAST);
                } else 
                {
                    dnpAddress = (DNPAddress)cmbDeviceFilter.SelectedValue;
                }
                controller.SaveToFile(dnpAddress, saveFileDialog.FileName);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
