/*
 * Base for controllers that drive a BasePanel view through fixed step sequences. Load runs
 * ExecuteLoad and then pushes data into the view. Cancel runs ExecuteCancel and pushes again. Save
 * validates the view, pulls its data and then runs ExecuteSave. Subclasses override the
 * ExecuteLoad, ExecuteCancel and ExecuteSave hooks, while the push, pull, validate and close steps
 * are forwarded to the view, through Invoke when InvokeRequired is true. Each public operation
 * shows the wait indicator, logs and reports any exception as an error message and returns false;
 * once disposed, the view steps return false without touching the view.
 */
using System;
using TordaTor.Common;
using TordaTor.Properties;
using Pridero.Common.Log;
using Pridero.Windows.Forms;

namespace TordaTor.Common
{

    /// <summary>
    /// Rappresenta il controller di un oggetto Modello oppure
    /// implementa una funzionalità non di business
    /// </summary>
    public abstract class BaseController : IDisposable
    {
        /// <summary>
        /// Class name passed to every CommonLogger.Error call in this class, so the entries name
        /// the base class even when a subclass is running.
        /// </summary>
        private const string CLASS_NAME = "TordaTor.Common.BaseController";

        #region Delegates

        /// <summary>
        /// Typed delegates for the view's Close, ExecutePull, ExecutePush and ExecuteValidate,
        /// because Invoke takes a Delegate; the bool ones let the object returned by Invoke be cast
        /// back to bool.
        /// </summary>
        private delegate void ExecuteViewClose();
        private delegate bool ExecuteViewPull();
        private delegate bool ExecuteViewPush();
        private delegate bool ExecuteViewValidate();


        #endregion

        /// <summary>
        /// Vista associata a questo controller
        /// </summary>
        protected BasePanel view;

        /// <summary>
        /// Defaults to true; only Load reads it, and only to decide whether to call ShowWait, since
        /// HideWait runs in Load's finally either way.
        /// </summary>
        public bool ShowWaitOnLoad
        {
            get
            {
                return this.showWaitOnLoad;
            }
            set
            {
                this.showWaitOnLoad = value;
            }
        }
        private bool showWaitOnLoad = true;
        /// <summary>
        /// Subscribing to the view's Disposed event ties the controller's lifetime to the view:
        /// disposing the view disposes this controller through OnView_Disposed.
        /// </summary>
        public BaseController(BasePanel view)
        {
            this.view = view;
            //associa eventi vista a controller
            view.Disposed += new System.EventHandler(this.OnView_Disposed);
        }

        public BasePanel View
        {
            get
            {

                return view;
            }
        }


        /// <summary>
        /// Chiude in maniera pulita il controller
        /// </summary>
        public void Close()
        {
            //effettua chiamata solo se il cancel ha avuto successo
            if (this.ExecuteCancel() && !this.disposed)
            {
                // ExecuteCancel runs first, so a subclass can stop the close by returning false;
                // the disposed check matters because OnDispose sets view to null. Off the view's
                // thread, the close goes through Invoke with the typed delegate.
                if (this.view.InvokeRequired)
                {
                    ExecuteViewClose del = new ExecuteViewClose(this.view.Close);
                    this.view.Invoke(del);
                }
                else
                {
                    this.view.Close();
                }
            }
        }

        /// <summary>
        /// Rappresenta il contenitore principale di tutti gli oggetti 
        /// dell'applicazione e della tecnologia client server
        /// </summary>
        protected ApplicationData GetApplicationData
        {
            get
            {
                return ApplicationData.GetInstance();
            }
        }


        #region Chiamate API

        /// <summary>
        /// Inserisce una richiesta di caricamento dati nella
        /// coda di richieste
        /// </summary>
        public virtual bool Load()
        {
            // ShowWait is optional here, but HideWait in finally is always called.
            if (this.showWaitOnLoad)
            {
                ApplicationData.ShowWait();
            }
            bool result = false;
            try
            {
                // The push runs only when ExecuteLoad succeeds, so a false hook leaves the view
                // untouched and Load returns false; an exception is logged, shown with
                // ERROR_loaddata and also gives false.
                if (this.ExecuteLoad())
                {
                    result = this.ExecutePush();
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "Load", "Errore nella funzionalità di caricamento dati");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error,
                    "Error", Resources.ERROR_loaddata);
            }
            finally
            {
                ApplicationData.HideWait();
            }
            return result;
        }

        /// <summary>
        /// The default hook succeeds without loading anything, so a plain Load only pushes the
        /// current data into the view.
        /// </summary>
        protected virtual bool ExecuteLoad()
        {
            return true;
        }

        /// <summary>
        /// Inserisce una richiesta di annullamento della modifica dei dati
        /// </summary>
        public virtual bool Cancel()
        {
            // Unlike Load, Cancel always shows the wait indicator.
            ApplicationData.ShowWait();

            bool result = false;
            try
            {
                // After a successful cancel hook the view is pushed again, so it shows the data
                // the hook left in place.
                if (this.ExecuteCancel())
                {
                    result = this.ExecutePush();
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "Cancel", "Errore nella funzionalità di annulla modifiche");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error,
                    "Error", Resources.ERROR_canceldata);
            }
            finally
            {
                ApplicationData.HideWait();
            }
            return result;
        }

        /// <summary>
        /// Default allows the cancel; Close also calls this hook and closes the view only when it
        /// returns true.
        /// </summary>
        protected virtual bool ExecuteCancel()
        {
            return true;
        }

        /// <summary>
        /// Inserisce una richiesta di salvataggio dei dati passati
        /// in input
        /// </summary>
        public virtual bool Save()
        {
            bool result = false;
            try
            {
                ApplicationData.ShowWait();
                // The && short-circuits: the pull runs only after the view validates, and
                // ExecuteSave only after the pull succeeds; e.g. validate false means neither pull
                // nor save runs and result stays false.
                if (this.ExecuteValidate() && this.ExecutePull())
                {
                    result = this.ExecuteSave();
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "Save", "Errore nella funzionalità di salvataggio dati");
                GetApplicationData.MainController.ShowMessage(MessageTypeEnum.Error,
                    "Error", Resources.ERROR_savedata);
            }
            finally
            {
                ApplicationData.HideWait();
            }
            return result;
        }

        protected bool ExecutePush()
        {
            // After Dispose the view reference is null, so this check returns false before the
            // view is touched; ExecutePull and ExecuteValidate guard the same way.
            if (this.disposed)
            {
                return false;
            }
            if (this.view.InvokeRequired)
            {
                ExecuteViewPush del = new ExecuteViewPush(this.view.ExecutePush);
                // Invoke returns the delegate's result as object, which is unboxed back to bool.
                return (bool)this.view.Invoke(del);
            }
            else
            {
                return this.view.ExecutePush();
            }
        }

        protected bool ExecutePull()
        {
            if (this.disposed)
            {
                return false;
            }
            if (this.view.InvokeRequired)
            {
                ExecuteViewPull del = new ExecuteViewPull(this.view.ExecutePull);
                return (bool)this.view.Invoke(del);
            }
            else
            {
                return this.view.ExecutePull();
            }
        }

        protected bool ExecuteValidate()
        {
            if (this.disposed)
            {
                return false;
            }
            if (this.view.InvokeRequired)
            {
                ExecuteViewValidate del = new ExecuteViewValidate(this.view.ExecuteValidate);
                return (bool)this.view.Invoke(del);
            }
            else
            {
                return this.view.ExecuteValidate();
            }
        }

        /// <summary>
        /// The default save stores nothing and reports success.
        /// </summary>
        protected virtual bool ExecuteSave()
        {
            return true;
        }

        #endregion


        #region Gestione eventi View

        /// <summary>
        /// Disposing the view therefore disposes this controller as well.
        /// </summary>
        private void OnView_Disposed(object sender, EventArgs e)
        {
            this.Dispose();
        }

        #endregion

        #region IDisposable

        private bool disposed = false;
        public void Dispose()
        {
            try
            {
                // The disposed flag lets OnDispose run at most once; an exception from it is
                // logged and not rethrown, and the flag is still set afterwards.
                if (!this.disposed)
                {
                    this.OnDispose();
                }
            }
            catch(Exception ex)
            {
                CommonLogger.Error(ex, CLASS_NAME, "Dispose", "Errore nel dispose dell'oggetto");
            }
            this.disposed = true;
        }

        protected virtual void OnDispose()
        {
            // Clearing view is the reason every view step checks disposed first.
            this.view = null;            
        }

        ~BaseController()
        {
            // A later call after an explicit Dispose does nothing because of the flag.
            this.Dispose();
        }

        #endregion

    }
}
