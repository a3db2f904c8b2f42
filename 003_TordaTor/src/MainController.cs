/*
 * Creates the main form and acts as the hub that puts full-size panels on it. Each Show* method
 * raises the wait overlay, stacks a panel through PushPanel (ShowMain first clears the form with
 * PopAll), loads the panel's data and then lowers the overlay. The two module controllers are
 * built lazily on first read and share the same form. Device changes reach subscribers through
 * OnDeviceChanged, and a handler can ask for an info box through the args. ShowMain, ShowWait and
 * HideWait switch to the form's thread with Invoke when they are called from another thread.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

using Pridero.Common.Log;
using Pridero.Windows.Controls;
using Pridero.Windows.Forms;
using TordaTor.Common;
using TordaTor.Devices;
using TordaTor.Installations;




namespace TordaTor
{
	//---------------------------------------------------------------------------
	/// <summary>
	/// Controller delle funzionalità a livello dell'applicazione
	/// </summary>
	public class MainController
	{
        //---------------------------------------------------------------------------
        private const String CLASS_NAME = "TordaTor.MainController";
        //---------------------------------------------------------------------------
        private MainForm mainForm = null;
		// controller dei gruppi di funzionalità
		private DeviceModuleController   deviceModuleController   = null;
		/// <summary>
		/// Built on the first read of InstallationsModuleController, not in the constructor. Both
		/// module controllers receive the same mainForm.
		/// </summary>
		private InstallationsModuleController installationsModuleController = null;

		// delegate per assorbire gli eventi per i dispositivi modificati
        public event DeviceChangedEventHandler OnDeviceChanged;
		//---------------------------------------------------------------------------

		//--------------------------------------------------------------------------
	    /// <summary>
	    /// C'è stato il primo boot di OView
	    /// </summary>
	    private bool firstBoot = true;

        /// <summary>
        /// Pannello di attesa
        /// </summary>
        private WaitPanel wait = new WaitPanel();

        /// <summary>
        /// Never reassigned in this class, so RemoteAccessEnabled always reports true.
        /// </summary>
        private bool remoteAccessEnabled = true;

        //--------------------------------------------------------------------------
        /// <summary>
        /// Costructor
        /// </summary>
        public MainController()
        {
            // The form exists from construction until ExitApplication sets mainForm to null. Every
            // getter and Show* method relies on it in between.
            this.mainForm = new MainForm();
        }

		//-------------------------------------
        /// <summary>
        /// MainFrom
        /// </summary>
        public MainForm MainForm
        {
            get { return this.mainForm; }
        }

		// controller di gruppi di funzionalità
		//-------------------------------------
        public DeviceModuleController DeviceModuleController
        {
            get
            {
                // The first read builds the controller and every later read returns that same
                // instance.
                if (this.deviceModuleController == null)
                {
                    this.deviceModuleController = new DeviceModuleController(this.mainForm);
                }
                return this.deviceModuleController; 
            }
        }

		//-------------------------------------
        public InstallationsModuleController InstallationsModuleController
        {
            get
            {
				if (this.installationsModuleController == null)
				{
					this.installationsModuleController = new InstallationsModuleController(this.mainForm);
				}
                return this.installationsModuleController; 
            }
        }

		//-------------------------------------
		// fa scattare l'evento OnDEviceChanged
		public void NotifyDeviceChanged( Pridero.Systems.Protocols.DNP.DNPAddress originAddress, Pridero.Systems.Protocols.DNP.T4Device device, bool changeNodeAddress )
		{
			try
			{
				// One args object goes to every subscriber in turn, so any handler may set
				// ShowMessage. The value left after the last handler returns is the one shown.
				DeviceConfigChangedEventArgs arg = new DeviceConfigChangedEventArgs( originAddress, device, changeNodeAddress );

                if (this.OnDeviceChanged != null)
                {
                    this.OnDeviceChanged(arg);
                }

				// A null or empty text means no handler asked for a message. Otherwise an OK
				// information box follows once all handlers have run.
				if ( !String.IsNullOrEmpty( arg.ShowMessage ) )
				{
					this.ShowMessage( MessageTypeEnum.Information, MessageBoxButtons.OK, arg.ShowMessage );
				}
			}
			catch (System.Exception ex)
			{
				// Exceptions from handlers or from the dialog are logged and not rethrown, so the
				// caller never sees them.
				CommonLogger.Error( ex, CLASS_NAME, "NotifyDeviceChanged", "Errore nel sollevare evento di notifica parametri dispositivo modificati");
			}
		}

		//-------------------------------------
		/// <summary>
		/// Fa scattare l'evento OnDEviceChanged
    	/// </summary>
		public void NotifyDevicePositionChanged()
		{
			try
			{
                if (this.OnDeviceChanged != null)
                {
                    // Position changes carry no data, so the args are created only when someone is
                    // subscribed. No message text is checked afterwards.
                    DeviceChangedEventArgs args = new Devices.DevicePositionChangedEventArgs();
                    this.OnDeviceChanged(args);
                }
			}
			catch (System.Exception ex)
			{
				CommonLogger.Error( ex, CLASS_NAME, "NotifyDevicePositionChanged", "Errore nel sollevare evento di notifica posizioni dispositivo modificati");
			}
		}

        //-------------------------------------
        private bool messageVisible = false;
        //-------------------------------------
        public Boolean MessageVisible
        {
            get { return this.messageVisible; }
        }
        //-------------------------------------
        public DialogResult ShowMessage( MessageTypeEnum type, String title, String msg )
        {
            // Set before the dialog and cleared in finally, so MessageVisible stays true for the
            // whole modal call, even if showing the dialog throws.
            this.messageVisible = true;
            try
            {
                // The wait state is read before the overlay is hidden for the dialog. If it was
                // up, as in ShowOViewSettings, it is put back after the user closes the box. If it
                // was down, it stays down.
                bool waitVisible = BaseApplicationData.WaitVisible;
                ApplicationData.HideWait();
                DialogResult ret = this.mainForm.ShowMessage( type, title, msg );
                if ( waitVisible )
                {
                    ApplicationData.ShowWait();
                }
                // Pumps pending window messages so the form repaints under the closed dialog
                // before the caller continues.
                Application.DoEvents();

                return ret;
            }
            finally
            {
                this.messageVisible = false;
            }
        }

        //-------------------------------------
        public DialogResult ShowMessage( MessageTypeEnum type, MessageBoxButtons buttons, String msg )
        {
            // Same steps as the title overload, but the caller chooses the buttons and the form's
            // default title is used.
            this.messageVisible = true;
            try
            {
                bool waitVisible = BaseApplicationData.WaitVisible;
                ApplicationData.HideWait();
                DialogResult ret = this.mainForm.ShowMessage( type, buttons, msg );
                if ( waitVisible )
                {
                    ApplicationData.ShowWait();
                }
                Application.DoEvents();

                return ret;
            }
            finally
            {
                this.messageVisible = false;
            }
        }

        //-------------------------------------
        public DialogResult ShowMessage( MessageTypeEnum type, MessageBoxButtons buttons, String title, String msg )
        {
            this.messageVisible = true;
            try
            {
                bool waitVisible = BaseApplicationData.WaitVisible;
                ApplicationData.HideWait();
                DialogResult ret = this.mainForm.ShowMessage( type, buttons, title, msg );

                // Restores the overlay like the other overloads, but no DoEvents follows the
                // dialog here.
                if ( waitVisible )
                {
                    ApplicationData.ShowWait();
                }

                return ret;
            }
            finally
            {
                this.messageVisible = false;
            }
        }

        //-------------------------------------
        public void PushPanel( Control parent, BasePanel panel )
        {
            // Layout is suspended while the panel is added and docked, so the parent is not laid
            // out around a half-configured control.
            parent.SuspendLayout();
            parent.Controls.Add( panel );
            // Index 0 is the top of the z-order, so the newest Fill-docked panel covers earlier
            // ones. Those stay in Controls until PopAll disposes them.
            parent.Controls.SetChildIndex( panel, 0 );
            panel.Dock = DockStyle.Fill;
            parent.ResumeLayout();
            // Mono lays out a control only when its size changes, not when its handle is made;
            // a panel as large as its designer size would keep its docked children unplaced.
            PerformLayout( panel );

            panel.BringToFront();
            Application.DoEvents();
        }

        //-------------------------------------
        private static void PerformLayout( Control control )
        {
            // Depth-first: lays out the control, then each child with all its descendants, so
            // nested docked controls get placed at every level.
            control.PerformLayout();
            foreach ( Control child in control.Controls )
            {
                PerformLayout( child );
            }
        }

        //-------------------------------------
        public void PopAll( Control parent )
        {
            // Cleared because the menu panel, when it sits on this parent, is disposed below.
            // RefreshMainMenu then does nothing until ShowMain builds a new menu.
            mainMenu = null;
            parent.SuspendLayout();
            int numControls = parent.Controls.Count;
            // Walks from the last index down because disposing a control takes it out of
            // parent.Controls. With three children, indexes 2, 1 and 0 are each visited once,
            // while a forward walk would skip the control that shifts into a freed slot.
            for ( int i = numControls - 1; i >= 0; i-- )
            {
                Control c = parent.Controls[i];
                // Only BasePanel children are disposed. Any other control on the parent is left in
                // place.
                if ( c is BasePanel )
                {
                    try
                    {
                        // A failing Dispose is logged and the loop goes on to the next panel.
                        c.Dispose();
                    }
                    catch ( System.Exception ex )
                    {
                        CommonLogger.Error( ex, MainController.CLASS_NAME, "PopAll", "Errore nel dispose di un pannello" );
                    }
                }
            }

            parent.ResumeLayout();
            Application.DoEvents();
        }

        //-------------------------------------
        public void ShowInputKeyboard( InputKeyboard.InputTypeEnum inputType )
        {
            // The input type is set before showing, so the keyboard opens in the requested mode.
            this.mainForm.InputKeyboard.InputType = inputType;
            this.mainForm.InputKeyboard.ShowInputKeyboard();
        }

        //---------------------------------------------------------------------------
	    public void ShowOViewSettings()
        {
            try
            {
                ApplicationData.ShowWait();
                // ShowMessage hides the overlay while the box is open and restores it, because it
                // was visible. The next call then hides it for good.
                this.ShowMessage( MessageTypeEnum.Information, "Info", "Under construction" );
                ApplicationData.HideWait();
            }
            catch ( System.Exception ex )
            {
                CommonLogger.Error( ex, CLASS_NAME, "ShowOViewSettings", "Errore nella visualizzazione delle impostazione OView" );
            }
        }

        //---------------------------------------------------------------------------
        private MainMenuPanel mainMenu = null;
        //---------------------------------------------------------------------------
	    public void ShowMain()
        {
            try
            {
                // Invoke runs ExecuteShowMain on the form's thread and blocks until it finishes,
                // so background threads may call ShowMain.
                if ( this.mainForm.InvokeRequired )
                    this.mainForm.Invoke( new MethodInvokerDelegate( this.ExecuteShowMain ) );
                else
                    this.ExecuteShowMain();
            }
            catch ( System.Exception ex )
            {
                CommonLogger.Error( ex, CLASS_NAME, "ShowMain", "Errore nella visualizzazione del menu principale" );
                // Clears both the wait panel and the application wait state if ExecuteShowMain
                // failed after raising the overlay.
                this.HideWait();
            }
        }

        //---------------------------------------------------------------------------
	    private void ExecuteShowMain()
        {
            ApplicationData.ShowWait();
            // Every earlier panel is disposed first, so after the push the new menu is the only
            // BasePanel on the form.
            this.PopAll( mainForm );
            mainMenu = new MainMenuPanel();
            this.PushPanel( mainForm, mainMenu );
			ApplicationData.HideWait();
		    // Only the first display runs LoadData. Every later ShowMain builds a fresh panel but
		    // only calls RefreshMenu on it. Both run after the overlay is hidden.
		    if ( firstBoot )
		    {
			    mainMenu.LoadData();
			    firstBoot = false;
		    }
		    else
		    {
			    mainMenu.RefreshMenu();
		    }
        }

		//---------------------------------------------------------------------------
		public void ShowSettings(bool reservedFunctionEnabled)
		{
            try
            {
                ApplicationData.ShowWait();
                // Pushed over the current panels without PopAll, so the main menu stays
                // underneath.
                SettingsPanel syncPanel = new SettingsPanel();
                syncPanel.ReservedFunctionEnabled = reservedFunctionEnabled;
                this.PushPanel( mainForm, syncPanel );
                // Data is loaded after PushPanel, when the panel already has its parent and its
                // final docked size.
                syncPanel.LoadData();
                ApplicationData.HideWait();
            }
            catch ( Exception ex )
            {
                CommonLogger.Error( ex, CLASS_NAME, "ShowSettings", "Errore nel caricamento della funzionalità", ex );
                // If loading fails, the overlay is hidden here so ShowMessage does not restore it.
                ApplicationData.HideWait();
                ShowMessage( MessageTypeEnum.Error, MessageBoxButtons.OK, "errore" );
            }
		}

		//---------------------------------------------------------------------------
		public void ExitApplication()
		{
            // Panels go before the form. After the form is disposed and nulled, MainForm returns
            // null.
            this.PopAll( this.mainForm );
            this.mainForm.Dispose();
			this.mainForm = null;

            // Shutdown of the application data runs last, after every control is gone.
            ApplicationData.GetInstance().ShutDown();
		}
		//---------------------------------------------------------------------------
		public void ShowRemoteAccess(bool reservedFunctionEnabled)
		{
            // A null configuration is passed straight on to the panel's LoadData.
            ShowRemoteAccess( null, reservedFunctionEnabled );
		}
		//---------------------------------------------------------------------------
        public void ShowRemoteAccess( RemoteConnectionConfig installationRemoteConfig, bool reservedFunctionEnabled )
		{
			try
			{
                ApplicationData.ShowWait();
                TordaTor.RemoteAccess.RemoteAccessPanel rePanel = new TordaTor.RemoteAccess.RemoteAccessPanel();
                this.PushPanel( mainForm, rePanel );
                rePanel.LoadData( installationRemoteConfig, reservedFunctionEnabled );
                ApplicationData.HideWait();
 			}
            catch ( Exception ex )
			{
                CommonLogger.Error( ex, CLASS_NAME, "ShowRemoteAccess", "Errore nel caricamento della funzionalità" );
                // Hidden before the error box so ShowMessage does not restore the overlay
                // afterwards.
                ApplicationData.HideWait();
                ShowMessage( MessageTypeEnum.Error, MessageBoxButtons.OK, "errore" );
			}
        }

		//---------------------------------------------------------------------------
		public void RefreshMainMenu()
		{
            try
            {
                // mainMenu is null before the first ShowMain and after any PopAll, and in that
                // case nothing happens.
                if ( mainMenu != null )
                {
                    mainMenu.RefreshMenu();
                }
            }
            catch ( Exception ex )
            {
                CommonLogger.Error( ex, CLASS_NAME, "RefreshMainMenu", "Errore nel refresh del pannello con menu principale" );
            }
		}

        //---------------------------------------------------------------------------
        // Metodi relativi al pannello di attesa
        //---------------------------------------------------------------------------
		public string WaitMessage
		{
			// Only changes the text. The overlay is neither shown nor hidden.
			set { this.wait.Message = value; }
		}

        //---------------------------------------------------------------------------
        public void ShowWait( String message )
        {
            // Any failure, whether in Invoke or while adding the panel, is swallowed, and the
            // caller gets no sign of it.
            try
            {
                // The message is stored before the panel is shown, so it appears already carrying
                // the text.
                this.wait.Message = message;
                if ( this.mainForm.InvokeRequired )
                    this.mainForm.Invoke( new MethodInvokerDelegate( this.ExecuteShowWait ) );
                else
                    this.ExecuteShowWait();
            }
            catch
            {
            }
        }

        //---------------------------------------------------------------------------
        private void ExecuteShowWait()
        {
            // Sets the application-level wait state as well as adding the local panel.
            // ExecuteHideWait clears both.
            ApplicationData.ShowWait();

            this.mainForm.SuspendLayout();
            this.mainForm.Controls.Add( this.wait );
            // Index 0 plus BringToFront place the overlay above every panel pushed so far.
            this.mainForm.Controls.SetChildIndex( this.wait, 0 );
            this.wait.Dock = DockStyle.Fill;
            this.mainForm.ResumeLayout();
            this.wait.BringToFront();
            this.wait.Enabled = true;

            Application.DoEvents();
        }

        //---------------------------------------------------------------------------
        public void HideWait()
        {
            try
            {
                if ( this.mainForm.InvokeRequired )
                    this.mainForm.Invoke( new MethodInvokerDelegate( this.ExecuteHideWait ) );
                else
                    this.ExecuteHideWait();
            }
            catch
            {
            }
        }

        //---------------------------------------------------------------------------
        private void ExecuteHideWait()
        {
            // Disabled and emptied before removal, so the panel keeps no stale text between uses.
            this.wait.Enabled = false;
            this.wait.Message = null;
            this.mainForm.SuspendLayout();
            // The single WaitPanel is removed but not disposed, so each ShowWait reuses the same
            // instance.
            this.mainForm.Controls.Remove( this.wait );
            this.mainForm.ResumeLayout();
            ApplicationData.HideWait();
            Application.DoEvents();
        }



        public bool RemoteAccessEnabled
        {
            get { return remoteAccessEnabled; }
        }

        /// <summary>
        /// Resolves the local host name and reports a network when the first address returned is
        /// not the loopback 127.0.0.1. A DNS error or an empty address list throws inside the try,
        /// and the method returns false.
        /// </summary>
        private bool IsNetworkAvailable()
        {
            bool available = false;

            try
            {
                String strHostName = Dns.GetHostName();
                IPHostEntry ipHostInfo = Dns.GetHostEntry( strHostName );
                String strIPAddress = ipHostInfo.AddressList[0].ToString();
                available = !strIPAddress.Equals( IPAddress.Parse( "127.0.0.1" ).ToString() );
            }
            catch
            {
                return false;
            }

            return available;
        }
	}
}
