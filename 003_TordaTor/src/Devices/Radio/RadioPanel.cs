/*
 * Shows one radio device and lets the user command it. LoadData binds the panel to the module
 * controller's current device, loads a RadioController, starts a polling timer and subscribes to
 * task status changes. The timer drives the controller's polling, and ExecutePush copies the
 * controller's state into the labels, checkboxes and timer buttons. For devices the controller
 * reports as OX4 or greater, a commands area switches between an outputs view and a two-motor
 * view, and its buttons forward presses to the controller. Polling stops while a device task runs
 * and again on disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common.Log;
using System.Threading;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Radio
{
	public partial class RadioPanel : BasePanel, IDeviceDetailPanel
	{
		private const string CLASS_NAME = "TordaTor.Devices.Radio.RadioPanel";
		private const int TIMER_DUETIME = 1 * 1000;		// 1 sec
		private const int TIMER_PERIOD = 300;			// 0,3 sec
		/// <summary>
		/// Set by LoadData and cleared by OnDispose, so a non-null value also means the task status
		/// handler is still subscribed.
		/// </summary>
		private DeviceModuleController moduleController;
		private RadioController controller;
		/// <summary>
		/// Null whenever polling is off; StartTimer only creates a timer when this is null, and
		/// StopTimer nulls it so polling can be restarted later.
		/// </summary>
		private System.Threading.Timer timer;

		#region Current Object Management
		public RadioPanel()
		{
			InitializeComponent();

			this.controller = new RadioController(this);

			// Hidden until LoadData knows whether the device supports the extended commands.
			this.CommandsPanel.Visible= false;

			// Each mode combo gets two items from resources; index 0 selects the tubular motor
			// commands in the motor handlers, and any other index selects the venetian blind
			// commands.
			this.cbMode1.SelectedIndex = 0;
			this.cbMode2.SelectedIndex = 0;
		}

		protected override void Dispose(bool disposing)
		{
			// OnDispose runs only on explicit disposal, since it touches the timer and another
			// object's event, which must not happen from a finalizer.
			if (disposing)
			{
				// Dispose sul timer è fatto nell'OnDispose()
				OnDispose();
			}

			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region IDeviceDetailPanel Members

		public BasePanel GetPanel
		{
			get
			{
				return this;
			}
		}

		public void LoadData(DeviceModuleController moduleController)
		{
			this.moduleController = moduleController;
			// The cast throws InvalidCastException if the module controller's current device is
			// not a T4RadioDevice.
			this.controller.CurrentDevice = (T4RadioDevice)this.moduleController.CurrentDevice;

			// Showing the commands area also selects the outputs view, so the outputs view comes
			// first on every load.
			if (this.controller.ISOX4OrGreater())
			{
				this.CommandsPanel.Visible= true;
				this.ShowOutputPanel();
			}
			else
				this.CommandsPanel.Visible= false;

			this.colSeparator.Visible= this.CommandsPanel.Visible;

			// inizializzo le variabili del controller e del panel
			this.controller.Load();

			// In 1.3 attivo i Timer dopo la prima ExecutePush altrimenti può interferire con il thread di inizializzazione
			this.StartTimer();

			// Subscribed after the timer starts, so the task start and stop notifications can stop
			// and restart polling from then on.
			this.moduleController.DeviceTaskStatusChange +=
							new DeviceTaskStatusChangedEventHandler(this.OnDeviceTaskStatusChange);
		}

		#endregion

		#region OnTask Methods
		/// <summary>
		/// Always returns true. Which block runs depends on the view shown: the outputs view
		/// refreshes checkboxes and timer buttons, and the motor view refreshes status and timer
		/// labels.
		/// </summary>
		public override bool ExecutePush()
		{
			txtName.Text = this.controller.CurrentDevice.Description;
			txtLastEvent.Text = this.controller.LastLoggedEvent;
			this.txtAddress.Text = String.Format("[{0},{1}]",
													 this.controller.CurrentDevice.Address.Address.ToString(),
													 this.controller.CurrentDevice.Address.Endpoint.ToString());

			// The checkboxes are read-only in the designer, so they only mirror the controller's
			// output state.
			if (this.OuputsPanel.Visible)
			{
				// Output Panel
				this.chkOnOff1.Checked = this.controller.Out1;
				this.chkOnOff2.Checked = this.controller.Out2;
				this.chkOnOff3.Checked = this.controller.Out3;
				this.chkOnOff4.Checked = this.controller.Out4;
				if (this.controller.Timer1 > 0)
				{
					// While a timer is running, each push flips the clock image between the two
					// image list entries, 0 to 1 and back to 0, so the icon blinks at the refresh
					// rate.
					btnTimer1.ImageIndex = (btnTimer1.ImageIndex + 1) % 2;
					btnTimer1.Text = this.controller.Timer1AsString;
				}
				else
				{
					// A stopped timer puts the image back to 0 and shows the start text in place
					// of the countdown.
					if (btnTimer1.ImageIndex != 0)
						btnTimer1.ImageIndex = 0;
					btnTimer1.Text = Resources.OX4TXT_AvviaTimer;
				}
				if (this.controller.Timer2 > 0)
				{
					btnTimer2.ImageIndex = (btnTimer2.ImageIndex + 1) % 2;
					btnTimer2.Text = this.controller.Timer2AsString;
				}
				else
				{
					if (btnTimer2.ImageIndex != 0)
						btnTimer2.ImageIndex = 0;
					btnTimer2.Text = Resources.OX4TXT_AvviaTimer;
				}
			}
			else
			{
				// Motor Panel
				this.lblMotor1Status.Text = this.controller.Motor1Status;
				// The colour is chosen by comparing the displayed text with the resource string
				// for a stopped motor: white for that text, orange for anything else.
				if (this.lblMotor1Status.Text == Resources.OX4TXT_Fermo)
					this.lblMotor1Status.ForeColor = Color.White;
				else
					this.lblMotor1Status.ForeColor = Color.Orange;
				this.lblMotor2Status.Text = this.controller.Motor2Status;
				if (this.lblMotor2Status.Text == Resources.OX4TXT_Fermo)
					this.lblMotor2Status.ForeColor = Color.White;
				else
					this.lblMotor2Status.ForeColor = Color.Orange;

				// A timer value of zero or less clears the label, so no countdown is left on
				// screen.
				if (this.controller.Timer1 > 0)
					this.lblTimer1.Text = this.controller.Timer1AsString;

				else
					this.lblTimer1.Text = "";

				if (this.controller.Timer2 > 0)
					this.lblTimer2.Text = this.controller.Timer2AsString;

				else
					this.lblTimer2.Text = "";
			}

			return true;
		}

		#endregion

		#region Control Events Handler

		private void pbIcon_Click(object sender, EventArgs e)
		{
			// Clicking the icon reloads the controller's data; the controls change on the next
			// ExecutePush.
			this.controller.Load();
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
		}
		#endregion

		#region Change of state (buttons)
		private void btnOutput1_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void btnOutput1_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void btnOnOff1_Click(object sender, EventArgs e)
		{
			this.controller.Toggle(1);
		}

		private void btnOnOff2_Click(object sender, EventArgs e)
		{
			this.controller.Toggle(2);
		}

		private void btnOnOff3_Click(object sender, EventArgs e)
		{
			this.controller.Toggle(3);
		}

		private void btnOnOff4_Click(object sender, EventArgs e)
		{
			this.controller.Toggle(4);
		}

		private void MainPanel_Paint(object sender, PaintEventArgs e)
		{

		}

		/// <summary>
		/// Switches to whichever view is hidden, so each click alternates between outputs and
		/// motors.
		/// </summary>
		private void lblExtCmds_Click(object sender, EventArgs e)
		{
			if (this.OuputsPanel.Visible)
				this.ShowMotorPanel();
			else
				this.ShowOutputPanel();
		}

		/// <summary>
		/// The two show methods keep exactly one view visible and on top, which ExecutePush relies
		/// on when picking what to refresh.
		/// </summary>
		private void ShowOutputPanel()
		{
			this.MotorsPanel.Visible = false;
			this.MotorsPanel.SendToBack();
			this.OuputsPanel.Visible = true;
			this.OuputsPanel.BringToFront();
		}

		private void ShowMotorPanel()
		{
			this.OuputsPanel.Visible = false;
			this.OuputsPanel.SendToBack();
			this.MotorsPanel.Visible = true;
			this.MotorsPanel.BringToFront();
		}

		/// <summary>
		/// The motor buttons send their command on mouse down, and the matching mouse up calls
		/// ReleaseButton with the same channel number, 1 or 2.
		/// </summary>
		private void btnTubMotor1Open_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.cbMode1.SelectedIndex == 0)
				this.controller.OpenTubolarMotor(1);
			else
				this.controller.OpenVenetianBlind(1);
		}

		private void btnTubMotor1Open_MouseUp(object sender, MouseEventArgs e)
		{
			this.controller.ReleaseButton(1);
		}

		private void btnTubMotor1Stop_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.cbMode1.SelectedIndex == 0)
				this.controller.StopTubolarMotor(1);
			else
				this.controller.StopVenetianBlind(1);
		}

		private void btnTubMotor1Stop_MouseUp(object sender, MouseEventArgs e)
		{
			this.controller.ReleaseButton(1);
		}

		private void btnTubMotor1Close_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.cbMode1.SelectedIndex == 0)
				this.controller.CloseTubolarMotor(1);
			else
				this.controller.CloseVenetianBlind(1);
		}

		private void btnTubMotor1Close_MouseUp(object sender, MouseEventArgs e)
		{
			this.controller.ReleaseButton(1);
		}

		private void btnTubMotor2Open_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.cbMode2.SelectedIndex == 0)
				this.controller.OpenTubolarMotor(2);
			else
				this.controller.OpenVenetianBlind(2);
		}

		private void btnTubMotor2Open_MouseUp(object sender, MouseEventArgs e)
		{
			this.controller.ReleaseButton(2);
		}

		private void btnTubMotor2Stop_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.cbMode2.SelectedIndex == 0)
				this.controller.StopTubolarMotor(2);
			else
				this.controller.StopVenetianBlind(2);
		}

		private void btnTubMotor2Stop_MouseUp(object sender, MouseEventArgs e)
		{
			this.controller.ReleaseButton(2);
		}

		private void btnTubMotor2Close_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.cbMode2.SelectedIndex == 0)
				this.controller.CloseTubolarMotor(2);
			else
				this.controller.CloseVenetianBlind(2);
		}

		private void btnTubMotor2Close_MouseUp(object sender, MouseEventArgs e)
		{
			this.controller.ReleaseButton(2);
		}

		/// <summary>
		/// The timer buttons work the same way, starting the timer on press and releasing the
		/// channel on mouse up.
		/// </summary>
		private void btnTimer1_MouseDown(object sender, MouseEventArgs e)
		{
			this.controller.StartTimer(1);
		}

		private void btnTimer1_MouseUp(object sender, MouseEventArgs e)
		{
			this.controller.ReleaseButton(1);
		}

		private void btnTimer2_MouseDown(object sender, MouseEventArgs e)
		{
			this.controller.StartTimer(2);
		}

		private void btnTimer2_MouseUp(object sender, MouseEventArgs e)
		{
			this.controller.ReleaseButton(2);
		}
		#endregion

		#region AutoRefresh (timer) Methods
		private void StartTimer()
		{
			// Polling is only set up for OX4 or greater devices, and never twice, because an
			// existing timer is kept.
			if (this.controller.ISOX4OrGreater())
				if (this.timer == null)
				{
					// Remote connections double both intervals: the first tick comes after 2000 ms
					// and then one every 600 ms, against 1000 ms and 300 ms locally.
					if (GetApplicationData.IsRemoteConnection)
						this.timer = new System.Threading.Timer(
											new TimerCallback(OnTimerTick),
											null,
											RadioPanel.TIMER_DUETIME*2,		// ritardo più grande per remoto
											RadioPanel.TIMER_PERIOD*2);
					else
						this.timer = new System.Threading.Timer(
											new TimerCallback(OnTimerTick),
											null,
											RadioPanel.TIMER_DUETIME,
											RadioPanel.TIMER_PERIOD);
				}
		}

		private void StopTimer()
		{
			// Timer disposed alla distruzione del controllo
			if (this.timer != null)
			{
				// Errors from disposing the timer are swallowed so that the field is still
				// cleared.
				try
				{
					this.timer.Dispose();
				}
				catch
				{
				}
				this.timer = null;
			}
		}

		/// <summary>
		/// A System.Threading.Timer invokes this on a thread pool thread, not on the UI thread.
		/// </summary>
		private void OnTimerTick(Object stateInfo)
		{
			CommonLogger.Debug(RadioPanel.CLASS_NAME, "OnTimerTick", "timer elapsed");
			//Iterazione di polling
			this.controller.OnTimerTick();
		}

		private void OnDeviceTaskStatusChange(DeviceTaskStatus status)
		{
			switch (status)
			{
				// Polling is paused for as long as a device task runs and resumed when it stops.
				case DeviceTaskStatus.Start:
					// Stop Processing when control leaves page
					this.StopTimer();
					CommonLogger.Debug(RadioPanel.CLASS_NAME, "OnDeviceTaskStatusChange", "task start");
					break;
				case DeviceTaskStatus.Stop:
					this.StartTimer();
					break;
				// Any other status is logged as a warning and then raises NotSupportedException.
				default:
					CommonLogger.Warn(RadioPanel.CLASS_NAME,
										  "OnDeviceTaskStatusChange",
										  "Stato del task non supportato [{0}]",
										  status);
					throw new NotSupportedException(String.Format("Stato del task non supportato [{0}]", status));
			}
		}

		private void OnDispose()
		{
			this.StopTimer();
			if (this.moduleController != null)
			{
				// Removing a new delegate with the same target and method detaches the one added
				// in LoadData; nulling the field afterwards prevents a second removal.
				this.moduleController.DeviceTaskStatusChange -=
								new DeviceTaskStatusChangedEventHandler(this.OnDeviceTaskStatusChange);
				this.moduleController = null;
			}
		}
		#endregion


		#region Output Commands
		private void btnOutput1_Click(object sender, EventArgs e)
		{
			// Tag is parsed as an int, so every button wired here needs a numeric Tag and must be
			// a PrideroButton. The designer gives outputs 1 to 4 the values 1, 2, 4 and 8, one bit
			// per output.
			this.controller.SendOutputCommand((int.Parse((sender as PrideroButton).Tag.ToString())));
		}
		#endregion
	}
}
