/*
 * Hosts one diagnostic sub-view at a time inside pnlCurrentDiagnostic, picked either from the
 * device function passed to LoadData or from a tab button, and marks the matching button with the
 * enabled colour. The refresh mode comes from the connector's DiagnosticRefreshInterval. Above 100
 * ms a timer reloads the current view's controller and picRefresh starts or pauses it. Otherwise
 * each click on picRefresh does a single reload. Each reload steps an eight-frame icon animation.
 * On a failed reload the DMP buffers are reset and the error is logged. If the timer was running,
 * it is also stopped, the user is told, and the main screen is shown. Switching views stops the
 * timer while the old panel is closed and the new one is pushed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Windows.Forms;
using Pridero.Common.Log;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Systems.Protocols.DNP;


namespace TordaTor.Devices.Diagnostic
{
    public partial class DiagnosticDetailPanel : BasePanel
	{
        /// <summary>
        /// Values 0 to 4 match the grid columns of the five tab buttons in the designer layout;
        /// column 5 holds picRefresh.
        /// </summary>
        private enum DiagnostiViewTypeEnum
        {
            Diagnostic1Input = 0,
            Diagnostic1Output = 1,
            Diagnostic2 = 2,
            DiagnosticBluebusInput = 3,
            DiagnosticBluebusOutput = 4,
            DiagnosticBluebusOthers = 5
        }
        
        #region construct & destruct

        /// <summary>
        /// components must exist before InitTimer, which adds the timer to it and needs picRefresh
        /// from InitializeComponent.
        /// </summary>
        public DiagnosticDetailPanel()
        {
            InitializeComponent();
            components = new System.ComponentModel.Container();
            InitTimer();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // OnDispose runs first so the timer is disabled before it is unhooked and disposed
            // below.
            if (disposing)
            {
                OnDispose();
            }
            if (disposing)
            {
                refreshTimer.Stop();
                refreshTimer.Tick -= new System.EventHandler(refreshTimer_Tick);
                refreshTimer.Dispose();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Codice

        /// <summary>
        /// Set as a button's ForeColor to mark the active view; disabledColor equals the buttons'
        /// designer DisabledColor.
        /// </summary>
        private System.Drawing.Color enabledColor = System.Drawing.Color.DimGray;
        private System.Drawing.Color disabledColor = System.Drawing.Color.FromArgb(64, 64, 64);

        private IDiagnosticDetailPanel diagnostic1Input = null;
        private IDiagnosticDetailPanel diagnostic1Output = null;
        private IDiagnosticDetailPanel diagnostic2 = null;
        private IDiagnosticDetailPanel diagnosticBluebusInput = null;
        private IDiagnosticDetailPanel diagnosticBluebusOutput = null;
        private IDiagnosticDetailPanel diagnosticBluebusOthers = null;

        /// <summary>
        /// Only meaningful while currentView is non-null; together they decide whether a request
        /// needs a new view.
        /// </summary>
        private DiagnostiViewTypeEnum currentViewType;

        private IDiagnosticDetailPanel view = null;
        private BasePanel currentView = null;
        /// <summary>
        /// The controller reloaded by UpdateCurrentView; it stays null until a view has been shown.
        /// </summary>
        private BaseController currentController = null;

        private DiagnosticModuleController moduleController;


        /// <summary>
        /// Index of the current animation frame in refreshImages, kept in 0..7 by the modulo in
        /// UpdateCurrentView.
        /// </summary>
        private int imageCount = 0;
        private System.Windows.Forms.Timer refreshTimer;
        private int refreshErrors = 0;
        /// <summary>
        /// Fixed at construction: true means timer-driven refresh, false means manual refresh on
        /// click.
        /// </summary>
        private bool refreshEnabled;

        private Image automaticRefreshImage;
        private Image[] refreshImages;


        /// <summary>
        /// All eight icons are disposed inside one try, so an exception on any of them skips the
        /// rest and is ignored.
        /// </summary>
        private void OnDispose()
        {
            this.refreshTimer.Enabled = false;

            try
            {
                this.refreshImages[0].Dispose();
                this.refreshImages[1].Dispose();
                this.refreshImages[2].Dispose();
                this.refreshImages[3].Dispose();
                this.refreshImages[4].Dispose();
                this.refreshImages[5].Dispose();
                this.refreshImages[6].Dispose();
                this.refreshImages[7].Dispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The module controller is stored first because ShowDiagnosticViewType hands it to the new
        /// view. Any function id other than the three listed falls through to the Diagnostic1Input
        /// view. Errors are logged and rethrown to the caller.
        /// </summary>
        public void LoadData(DiagnosticModuleController moduleController, DMPMenuFunction function)
        {
            try
            {
                this.moduleController = moduleController;

                switch ((ControlUnitFunctionEnum)function.Id)
                {
                    case ControlUnitFunctionEnum.INPUTS_GET:

                        this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.Diagnostic1Input);
                        break;

                    case ControlUnitFunctionEnum.DIAG2:

                        this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.Diagnostic2);
                        break;

                    case ControlUnitFunctionEnum.BLUEBUS_INPUTS_GET:

                        this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.DiagnosticBluebusInput);
                        break;
                    
                    default:
                        goto case ControlUnitFunctionEnum.INPUTS_GET;
                }
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "LoadData", "Errore nel caricamento dei dati", ex);
                throw ex;
            }
        }

        private void ShowDiagnosticViewType(DiagnostiViewTypeEnum viewType)
        {
            // Stopped so a tick cannot reload a controller while panels are swapped; the finally
            // below restores it only when a new view is built.
            this.refreshTimer.Enabled = false;

            // Rebuilds only when nothing is shown or a different type is requested, so a repeated
            // click on the active tab keeps the existing panel.
            if (currentView == null || currentViewType != viewType)
            {
                if(currentView != null)
                {
                    currentView.Close();
                    this.currentView = null;
                }
                
                // All tab buttons are dimmed first, then the case below re-colours the chosen one;
                // DiagnosticBluebusOthers has no button, so every tab stays dimmed.
                this.btnDia1Input.ForeColor = disabledColor;
                this.btnDia1Output.ForeColor = disabledColor;
                this.btnDia2.ForeColor = disabledColor;

                this.btnBluebusInput.ForeColor = disabledColor;
                this.btnBluebusOutput.ForeColor = disabledColor;

                try 
                {
                    switch (viewType)
                    {
                        case DiagnostiViewTypeEnum.Diagnostic1Input:

                            this.view = new Diagnostic.Diagnostic1.Diagnostic1InputsPanel();

                            this.btnDia1Input.ForeColor = enabledColor;

                            break;

                        case DiagnostiViewTypeEnum.Diagnostic1Output:

                            this.view = new Diagnostic.Diagnostic1.Diagnostic1OutputsPanel();

                            this.btnDia1Output.ForeColor = enabledColor;

                            break;

                        case DiagnostiViewTypeEnum.Diagnostic2:

                            this.view = new Diagnostic.Diagnostic2.Diagnostic2Panel();

                            this.btnDia2.ForeColor = enabledColor;

                            break;

                        case DiagnostiViewTypeEnum.DiagnosticBluebusInput:

                            this.view = new Diagnostic.BlueBus.DiagnosticBluebusInputsPanel();

                            this.btnBluebusInput.ForeColor = enabledColor;

                            break;

                        case DiagnostiViewTypeEnum.DiagnosticBluebusOutput:

                            this.view = new Diagnostic.BlueBus.DiagnosticBluebusOutputsPanel();

                            this.btnBluebusOutput.ForeColor = enabledColor;

                            break;

                        case DiagnostiViewTypeEnum.DiagnosticBluebusOthers:

                            this.view = new Diagnostic.BlueBus.DiagnosticBluebusOthersPanel();

                            break;

                        // A null view makes the PushPanel call throw, which the catch below logs.
                        default:

                            this.view = null;
                            break;
                    }

                    // The new panel is recorded only after PushPanel succeeds; the old one was
                    // already cleared, so after a failure currentView stays null and the next
                    // request rebuilds even for the same type.
                    ApplicationData.GetInstance().MainController.PushPanel(this.pnlCurrentDiagnostic, this.view.GetPanel);

                    this.currentView = this.view.GetPanel;
                    this.currentController = this.view.GetController;
                    this.currentViewType = viewType;

                    this.view.LoadData(this.moduleController);

                }
                catch (Exception ex)
                {
                    OldLogger.Error(this.GetType().FullName, "ShowDiagnosticViewType",
                        String.Format("Errore nella visualizzazione della diagnostica [{0}]", viewType.ToString()), ex);
                }
                finally
                {
                    // In automatic mode this restarts the timer after any view switch, even if the
                    // user had paused it with picRefresh.
                    this.refreshTimer.Enabled = this.refreshEnabled;
                }
            }
        }

        private void btnDia1Input_Click(object sender, EventArgs e)
        {
            this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.Diagnostic1Input);
        }

        private void btnDia1Output_Click(object sender, EventArgs e)
        {
            this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.Diagnostic1Output);
        }

        private void btnBluebusInput_Click(object sender, EventArgs e)
        {
            this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.DiagnosticBluebusInput);
        }

        private void btnBluebusOutput_Click(object sender, EventArgs e)
        {
            this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.DiagnosticBluebusOutput);
        }

        private void btnBluebusOthers_Click(object sender, EventArgs e)
        {
            this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.DiagnosticBluebusOthers);
        }

        private void btnDia2_Click(object sender, EventArgs e)
        {
            this.ShowDiagnosticViewType(DiagnostiViewTypeEnum.Diagnostic2);
        }

        /// <summary>
        /// In automatic mode a click toggles the timer; when stopping it, the static icon replaces
        /// whatever animation frame was showing. In manual mode a click runs one reload.
        /// </summary>
        private void picRefresh_Click(object sender, EventArgs e)
        {
            if (this.refreshEnabled)
            {
                if (this.refreshTimer.Enabled)
                {
                    this.picRefresh.Image = this.automaticRefreshImage;
                }
                this.refreshTimer.Enabled = !this.refreshTimer.Enabled;
            }
            else
            {
                UpdateCurrentView();
            }
        }

        /// <summary>
        /// The threshold is strict: an interval of 500 gives automatic mode, while 100 or 0 gives
        /// manual mode. The timer is created in both modes so Dispose can always stop it, but it
        /// stays disabled here and is first started by ShowDiagnosticViewType.
        /// </summary>
        private void InitTimer()
        {
            this.automaticRefreshImage = GetApplicationData.LoadImage("IconRefresh.gif");
            this.refreshTimer = new System.Windows.Forms.Timer();
            this.refreshTimer.Tick += new EventHandler(refreshTimer_Tick);

            this.refreshErrors = 0;

            int refreshInterval = GetApplicationData.Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().DiagnosticRefreshInterval;
            this.refreshEnabled = (refreshInterval > 100);

            if (this.refreshEnabled)
            {
                this.refreshImages = new Image[8];
                this.refreshImages[0] = GetApplicationData.LoadImage("IconRefresh0.gif");
                this.refreshImages[1] = GetApplicationData.LoadImage("IconRefresh1.gif");
                this.refreshImages[2] = GetApplicationData.LoadImage("IconRefresh2.gif");
                this.refreshImages[3] = GetApplicationData.LoadImage("IconRefresh3.gif");
                this.refreshImages[4] = GetApplicationData.LoadImage("IconRefresh4.gif");
                this.refreshImages[5] = GetApplicationData.LoadImage("IconRefresh5.gif");
                this.refreshImages[6] = GetApplicationData.LoadImage("IconRefresh6.gif");
                this.refreshImages[7] = GetApplicationData.LoadImage("IconRefresh7.gif");

                this.refreshTimer.Interval = refreshInterval;
                this.refreshTimer.Enabled = false;
                this.picRefresh.Image = this.automaticRefreshImage;
            }
            else
            {
                this.refreshImages = new Image[8];
                this.refreshImages[0] = GetApplicationData.LoadImage("IconRefreshM0.gif");
                this.refreshImages[1] = GetApplicationData.LoadImage("IconRefreshM1.gif");
                this.refreshImages[2] = GetApplicationData.LoadImage("IconRefreshM2.gif");
                this.refreshImages[3] = GetApplicationData.LoadImage("IconRefreshM3.gif");
                this.refreshImages[4] = GetApplicationData.LoadImage("IconRefreshM4.gif");
                this.refreshImages[5] = GetApplicationData.LoadImage("IconRefreshM5.gif");
                this.refreshImages[6] = GetApplicationData.LoadImage("IconRefreshM6.gif");
                this.refreshImages[7] = GetApplicationData.LoadImage("IconRefreshM7.gif");

                // Manual mode shows its first frame at once; automatic mode keeps the static icon
                // until the first tick.
                this.picRefresh.Image = this.refreshImages[0];
            }
            components.Add(this.refreshTimer);
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            UpdateCurrentView();
        }

        /// <summary>
        /// Advances the icon and pumps messages before the reload so the new frame is painted while
        /// Load blocks the UI thread.
        /// </summary>
        private void UpdateCurrentView()
        {
            long tick = Environment.TickCount;

            this.imageCount = (this.imageCount + 1) % 8;
            try
            {
                this.picRefresh.Image = this.refreshImages[this.imageCount];
                this.picRefresh.Invalidate();
                Application.DoEvents();
            }
            catch
            {
            }

            if (this.currentController != null)
            {
                try
                {
                    // A false return is turned into an exception so both failure forms share the
                    // error path below.
                    if (!this.currentController.Load())
                    {
                        throw new Exception("this.currentController.Load Error");
                    }
                }
                catch (Exception ex)
                {
                    this.refreshErrors++;
                    try
                    {
                        // A failure while resetting the buffers is ignored so the original error
                        // is still logged.
                        GetApplicationData.DeviceManager.ResetDMPBuffers();
                    }
                    catch
                    {
                    }
                    OldLogger.Error(this.GetType().FullName, "UpdateCurrentView", "Errore nell'aggiornamento dei dati", ex);
                    // Only a running timer triggers the message and the return to the main screen;
                    // a failed manual reload is just logged.
                    if (this.refreshErrors > 0 && this.refreshTimer.Enabled == true)
                    {
                        this.refreshTimer.Enabled = false;
                        picRefresh.Enabled = true;
                        GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error, MessageBoxButtons.OK, Resources.DIAGNOSTIC_AutoRefreshDisabledOnError);
                        //Se il refresh è automatico e si verifica un errore, ritorno in main
                        //in quanto il giro di invio dati è eseguito in continuazione e blocca l'interfaccia
                        GetApplicationData.MainController.ShowMain();
                    }
                }
            }

            // In manual mode the frame advances once more after the reload, so one click moves the
            // icon two frames, for example from 0 to 2.
            if (!this.refreshEnabled)
            {
                this.imageCount = (this.imageCount + 1) % 8;
                try
                {
                    this.picRefresh.Image = this.refreshImages[this.imageCount];
                    this.picRefresh.Invalidate();
                }
                catch
                {
                }
            }
            Application.DoEvents();

            // Environment.TickCount counts milliseconds, so tick holds the time spent in this
            // method; it is logged only when debug logging is on.
            tick = Environment.TickCount - tick;
            if (Pridero.Common.Log.OldLogger.IsDebugEnabled)
            {
                Pridero.Common.Log.OldLogger.Debug(this.GetType().FullName, "UpdateCurrentView", String.Format("Tempo impiegato {0} ms", tick.ToString("D2")));
            }
        }

        #endregion Codice
    }
}
