/*
 * Builds the main window: a header panel and an on-screen InputKeyboard whose key events are
 * passed straight to SendKeys. On load it initialises the device manager and processes pending
 * messages. It then closes the splash screen and asks the main controller to show the main view.
 * Closing the form hands shutdown to the controller's ExitApplication.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common.IO;
using Pridero.Common.Log;
using Pridero.Systems.Configurations;
using TordaTor.Properties;

namespace TordaTor
{
	public class MainForm : Pridero.Windows.Forms.STDForm
	{
		#region Constants
		private const string CLASS_NAME = "TordaTor.MainForm";
		#endregion

		#region Fields
		private System.ComponentModel.IContainer components;
		private Pridero.Windows.Controls.InputKeyboard inputKeyboard;
		private Panel Header;
		private PictureBox icoOpera;
		private Label MainTitleLbl;
		#endregion
        
		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.inputKeyboard = new Pridero.Windows.Controls.InputKeyboard();
			this.Header = new Panel();
			this.MainTitleLbl = new Label();
			this.icoOpera = new PictureBox();
			this.Header.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.icoOpera)).BeginInit();
			this.SuspendLayout();
			//
			// inputKeyboard
			//
			this.inputKeyboard.BackColor = Color.Black;
			this.inputKeyboard.ButtonsBorderColor = Color.Empty;
			this.inputKeyboard.ButtonsColor = Color.Empty;
			this.inputKeyboard.ButtonsUseStyle = true;
			resources.ApplyResources(this.inputKeyboard, "inputKeyboard");
			this.inputKeyboard.InputType = Pridero.Windows.Controls.InputKeyboard.InputTypeEnum.ALPHANUMERIC;
			this.inputKeyboard.Name = "inputKeyboard";
			this.inputKeyboard.ValidateOnConfirm = false;
			this.inputKeyboard.PostKeyboardMessage += new Pridero.Windows.Controls.InputKeyboard.PostKeyboardMessageHandler(this.inputKeyboard_PostKeyboardMessage);
			this.inputKeyboard.PostKeyboardEvent += new Pridero.Windows.Controls.InputKeyboard.PostKeyboardEventHandler(this.inputKeyboard_PostKeyboardEvent);
			//
			// Header
			//
			this.Header.BackColor = Color.DimGray;
			this.Header.Controls.Add(this.MainTitleLbl);
			this.Header.Controls.Add(this.icoOpera);
			resources.ApplyResources(this.Header, "Header");
			this.Header.Name = "Header";
			//
			// MainTitleLbl
			//
			resources.ApplyResources(this.MainTitleLbl, "MainTitleLbl");
			this.MainTitleLbl.ForeColor = Color.White;
			this.MainTitleLbl.Name = "MainTitleLbl";
			//
			// icoOpera
			//
			resources.ApplyResources(this.icoOpera, "icoOpera");
			this.icoOpera.Name = "icoOpera";
			this.icoOpera.TabStop = false;
			//
			// MainForm
			//
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.BackColor = Color.Black;
			this.Controls.Add(this.Header);
			this.Controls.Add(this.inputKeyboard);
			this.KeyPreview = true;
			this.Name = "MainForm";
			this.FormClosed += new FormClosedEventHandler(this.MainForm_FormClosed);
			this.GotFocus += new EventHandler(this.MainForm_GotFocus);
			this.Load += new EventHandler(this.MainForm_Load);
			this.Header.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.icoOpera)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Constructor
		public MainForm()
		{
            #region DEBUG
            if (CommonLogger.IsDebugEnabled)
            {
                // Logs the managed id of the thread creating the form, which is the UI thread.
                CommonLogger.Debug(CLASS_NAME, "Constructor", "********** Graphics thread: {0} **********",
                    System.Threading.Thread.CurrentThread.ManagedThreadId);
            }
            #endregion

			InitializeComponent();

			// The keyboard starts hidden and appears only when something asks for it.
			inputKeyboard.HideInputKeyboard();

			// Inizializzazione del MessageWindow
			MsgForm.BackColor = Color.Black;
			MsgForm.TextColor = Color.White;
			MsgForm.UseIcon = true;

			Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			this.Text = String.Format("Pridero O-View v. {0}.{1}.{2}", version.Major, version.Minor, version.Build);
		}
		#endregion
		
		#region InputKeyboard and its events
		private void inputKeyboard_PostKeyboardEvent(byte key)
		{
			Pridero.Common.IO.SendKeys.PostKeyboardEvent(key);
		}

		private void inputKeyboard_PostKeyboardMessage(int key)
		{
			Pridero.Common.IO.SendKeys.PostKeyboardMessage(key);
		}

		public Pridero.Windows.Controls.InputKeyboard InputKeyboard
		{
			get
			{
				return inputKeyboard;
			}
		}
		#endregion

		#region Event handlers
        private void MainForm_GotFocus(object sender, EventArgs e)
        {
		    // Passa il focus al primo controllo contenuto nel form
		    if (Controls.Count > 0) Controls[0].Focus();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
        	// Runs before the splash closes, so device setup happens while the splash is still
        	// visible.
        	ApplicationData.GetInstance().InitDeviceManager();
        	
			// Processes pending window messages so the form can finish painting before the splash
			// is removed.
			Application.DoEvents();
			
			Program.CloseSplash();

		    ApplicationData.GetInstance().MainController.ShowMain();
		}
		#endregion

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
            ApplicationData.GetInstance().MainController.ExitApplication();
		}
	}
}
