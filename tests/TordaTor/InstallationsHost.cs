using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Pridero.Common.Net.Proxy;
using Pridero.Common.Utils;
using Pridero.Windows.Forms;
using Tests.Windows;
using TordaTor.Common;
using TordaTor.Installations;

namespace Tests.TordaTor
{
    /// <summary>
    /// Runs the program's code on one thread with a message loop (its windows, timers and modal
    /// boxes need it), and prepares the customer database and the device stand-in.
    /// </summary>
    internal static class InstallationsHost
    {
        private static Control invoker;
        private static int stubPort;

        public static void Run(Action body)
        {
            lock (typeof(InstallationsHost))
            {
                if (invoker == null)
                {
                    ManualResetEvent ready = new ManualResetEvent(false);
                    Thread thread = new Thread(delegate()
                    {
                        invoker = new Control();
                        invoker.CreateControl();
                        ready.Set();
                        Application.Run();
                    });
                    thread.IsBackground = true;
                    thread.SetApartmentState(ApartmentState.STA);
                    thread.Start();
                    ready.WaitOne();
                }
            }
            Exception error = null;
            invoker.Invoke((MethodInvoker)delegate
            {
                try
                {
                    body();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// A new empty database (the shipped Data/data_new.mdb) in a temporary folder.
        /// </summary>
        public static void UseNewDatabase()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tordator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "Data"));
            File.Copy(FileUtils.getFilePath("Data/data_new.mdb"), Path.Combine(folder, "Data/data.mdb"));
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
            Directory.CreateDirectory(FileUtils.getFilePath(OViewInstallationController.INST_ROOT_PATH));
        }

        /// <summary>
        /// The program connected with TcpIp, without proxy, to the device stand-in.
        /// </summary>
        public static ApplicationData Connect()
        {
            if (stubPort == 0)
            {
                stubPort = StartStandIn();
            }
            return Connect(stubPort);
        }

        /// <summary>
        /// The program connected with TcpIp, without proxy, to the stand-in at this port.
        /// </summary>
        public static ApplicationData Connect(int stubPort)
        {
            ApplicationData app = ApplicationData.GetInstance();
            ApplicationProfile profile = app.Settings.GetCurrentProfile();
            profile.Connectors.Current = ConnectionsSettings.TCPIP;
            profile.Connectors.TcpIp.Address = "127.0.0.1";
            profile.Connectors.TcpIp.Port = stubPort;
            profile.ProxySettings.ProxyType = ProxySettings.ProxyTypeEnum.None;
            app.InitDeviceManager();
            return app;
        }

        /// <summary>
        /// A new device stand-in with its own devices, listening on a free port; returns the port.
        /// </summary>
        public static int StartStandIn()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Thread stub = new Thread(delegate() { DeviceStub.Program.Main(new string[] { "--port", port.ToString() }); });
            stub.IsBackground = true;
            stub.Start();
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return port;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            return port;
        }

        /// <summary>
        /// A shown window holding the panel, as the main window holds it.
        /// </summary>
        public static T Show<T>(T panel) where T : Control
        {
            Form form = new Form();
            form.ClientSize = new System.Drawing.Size(640, 480);
            panel.Dock = DockStyle.Fill;
            form.Controls.Add(panel);
            form.Show();
            return panel;
        }
    }

    /// <summary>
    /// Answers every message box the program opens while in scope, and keeps their texts.
    /// </summary>
    internal sealed class MessageAnswer : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public MessageAnswer(DialogResult answer)
        {
            this.timer.Interval = 200;
            this.timer.Tick += delegate
            {
                Form[] forms = new Form[Application.OpenForms.Count];
                ((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
                foreach (Form form in forms)
                {
                    if (form is STDMessageForm && form.Visible)
                    {
                        this.Texts.Add(UI.Find<Label>(form, "lblMessage").Text);
                        form.DialogResult = answer;
                    }
                }
            };
            this.timer.Start();
        }

        public void Dispose()
        {
            this.timer.Dispose();
        }
    }
}
