/*
 * Starts the application as a single instance: a named mutex taken without waiting decides whether
 * this process runs the main form or instead brings another running process with the given name to
 * the foreground. The first instance starts logging, hooks handlers for unhandled exceptions,
 * shows a splash form while the main controller is built, and closes the splash once the main
 * form's message loop ends. The splash field is shared by Main, ShowSplash and CloseSplash, and
 * CloseSplash leaves it null on every path.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;

using TordaTor.Common;
using TordaTor;
using Pridero.Common.Log;

namespace TordaTor
{
	/// <summary>
	/// Punto di ingresso dell'applicazione.
	/// </summary>
	static class Program
	{
		private const string CLASS_NAME="TordaTor.Program";
        const int SW_SHOWNORMAL = 1;
        const int SW_SHOW = 5;

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Splash form shown at startup; null when none is shown or its creation failed.
		/// </summary>
		private static SplashScreenForm splash;

		/// <summary>
		/// Application.Run blocks the calling thread until the splash form closes; a failure leaves
		/// splash null, so CloseSplash then does nothing.
		/// </summary>
		public static void ShowSplash()
		{
			try
			{
				splash = new SplashScreenForm(300);
				Application.Run(splash);
			}
			catch
			{
				splash = null;
			}
		}

		public static void CloseSplash()
		{
			try
			{
				if(splash!=null)
				{
					// Invoke runs KillMe on the thread that owns the splash form, which may not be
					// the caller's thread.
					splash.Invoke(new EventHandler(splash.KillMe));
					splash.Dispose();
					splash = null;
				}
			}
			catch (Exception ex)
			{
                CommonLogger.Error(ex, CLASS_NAME, "CloseSplash", "Errore nella chiusura dello splash screen");
			}
			finally
			{
				// Clearing again here keeps the field null even when Invoke or Dispose throws.
				splash = null;
			}
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            Mutex mutex = null;

            try
            {
                mutex = new Mutex(false, "OVIEW_SINGLE_INSTANCE_MUTEX");
                // A zero timeout returns at once: true means this process now owns the mutex and
                // is the first instance.
                if (mutex.WaitOne(0, false))
                {
                    Logger.Startup();

                    CommonLogger.Info(CLASS_NAME, "Main", "******************** START ********************");

                    //Gestione degli errori non gestiti
                    Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                    AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    try
                    {
                        // A failure creating or showing the splash is swallowed, and startup
                        // continues without it.
                        splash = new SplashScreenForm(500);
                        splash.Show();
                        Application.DoEvents();
                    }
                    catch
                    {
                        splash = null;
                    }

                    MainController main = ApplicationData.GetInstance().MainController;
                    // Blocks until the main form closes; only then is the splash closed.
                    Application.Run(main.MainForm);

                    CloseSplash();
                }
                else
                {
                    // process is already running - leave
                    try
                    {
                        // get running process
                        Process current = null;
                        int currentId = Process.GetCurrentProcess().Id;
                        // Skips the current process, so only another running instance is
                        // activated.
                        foreach (Process process in Process.GetProcessesByName("DraraNex"))
                        {
                            if (process.Id != currentId)
                            {
                                current = process;
                                break;
                            }
                        }
                        // Switch to current process
                        if (current != null)
                            HandleRunningInstance(current);
                    }
                    catch
                    {
                    }

                    // Nulling the mutex here keeps the finally block from releasing a mutex this
                    // process never acquired.
                    mutex.Close();
                    mutex = null;
                }
            }
            finally
            {
                try
                {
                    if (mutex != null)
                        mutex.ReleaseMutex();
                }
                catch
                {
                }
            }

            Logger.Shutdown();
        }

        /// <summary>
        /// Logs exceptions raised on the UI thread; once this handler is attached, Windows Forms
        /// keeps running after such an exception.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            CommonLogger.Error(e.Exception, CLASS_NAME, "Application_ThreadException", "Errore non gestito");
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // IsTerminating picks the level: fatal when the runtime is about to end the process,
            // error otherwise.
            if (e.IsTerminating)
                CommonLogger.Fatal(e.ExceptionObject as Exception, CLASS_NAME, "CurrentDomain_UnhandledException", "Grave errore non gestito");
            else
                CommonLogger.Error(e.ExceptionObject as Exception, CLASS_NAME, "CurrentDomain_UnhandledException", "Grave errore non gestito");
        }

        /// <summary>
        /// Handles switching user to current application instance.
        /// </summary>
        /// <param name="instance">Instance process</param>
        public static void HandleRunningInstance(Process instance)
        {
            // Restores the window first in case it is minimized, then shows it, before bringing it
            // to the foreground.
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOW);
            SetForegroundWindow(instance.MainWindowHandle);
        }
    }
}
