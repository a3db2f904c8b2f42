/*
 * Runs a small device-control window with two full-size panels stacked in one place: a selection
 * list filled by searching the shared device manager, and a detail view for one chosen device.
 * Clicking a list item opens the DMP and DEP clients for that device and starts a 500 ms timer. On
 * each tick the timer reads the control-unit proxy and redraws the status text, icon and
 * last-event time. prideroButton2 stops the timer and brings the list back. The device manager
 * comes from the ApplicationData singleton, and closing the window shuts that singleton down.
 */
namespace TordaTor
{
    using TordaTor.Common;
    using TordaTor.Properties;
    using Pridero.Systems.Protocols.DNP;
    using Pridero.Systems.Protocols.DNP.Profiles;
    using Pridero.Windows.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO.Ports;
    using System.Windows.Forms;

    /// <summary>
    /// The proxies built in the constructor both send their requests through the one device
    /// manager, so they act on whichever device was last opened on its clients.
    /// </summary>
    public class Form1 : Form
    {
        private PrideroButton btnChiude;
        private PrideroButton btnMenu;
        private PrideroButton btnOpen;
        private PrideroButton btnPartial;
        private PrideroButton btnSearch;
        private PrideroButton btnStop;
        private CheckBox cbOnlyCu;
        private IContainer components;
        private ControlUnitDeviceProxy cuProxy;
        /// <summary>
        /// Shared with the rest of the application through ApplicationData; this form opens clients
        /// on it but never creates or disposes it.
        /// </summary>
        private DNPDeviceManager deviceManager;
        private PrideroButtonMenuControl2 deviceList;
        private Panel DetailPanel;
        private Timer DEPTimer;
        /// <summary>
        /// Alternates 0, 1, 0, … on each timer tick, so the proxy is read only on even ticks. With
        /// the 500 ms interval that is once per second.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Flips on every tick while the unit is moving, so the icon alternates between orange and
        /// gray every 500 ms.
        /// </summary>
        private bool lightOn;
        private PrideroButton prideroButton1;
        private PrideroButton prideroButton2;
        private PrideroButton prideroButton3;
        private PrideroButton prideroButton4;
        private PrideroButton prideroButton5;
        private PrideroButton prideroButton6;
        private PrideroProgressBar prideroProgressBar1;
        private PrideroCheckbox prideroCheckbox1;
        /// <summary>
        /// The status from the previous tick. It is compared with the current one so the last-event
        /// time changes only on a transition.
        /// </summary>
        private ControlUnitStatusEnum oldStatus;
        private Panel panel3;
        private Panel panel4;
        private PictureBox pbIcon;
        private SerialPort serialPort;
        private Shape shape1;
        private Shape shape2;
        private StandardProfileProxy stdProxy;
        private Panel SelectPanel;
        /// <summary>
        /// The last status read from the control unit. It is kept between ticks because odd ticks
        /// reuse it instead of asking the device again.
        /// </summary>
        private ControlUnitStatusEnum status;
        private Label txtLastEvent;
        private Label txtName;
        private Label txtStatus;
        private Label label1;
        private Label label3;
        private Label label5;

        public Form1()
        {
            this.InitializeComponent();
            this.deviceManager = ApplicationData.GetInstance().DeviceManager;
            T4Device device = new T4Device();
            // The listener is opened with a device at address 0xff, 0xff before either proxy is
            // built from the manager.
            device.Address = new DNPAddress(0xff, 0xff);
            this.deviceManager.DEPListener.Open(device);
            this.stdProxy = new StandardProfileProxy(this.deviceManager);
            this.cuProxy = new ControlUnitDeviceProxy(this.deviceManager);
            // Starts on the selection panel with the timer off, the same state the back button
            // restores.
            this.prideroButton2_Click_1(null, null);
        }

        private void btnChiude_Click(object sender, EventArgs e)
        {
            this.cuProxy.Close();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            this.cuProxy.Open();
        }

        private void btnMenu_Click(object sender, EventArgs e)
        {
        }

        private void btnPartial_Click(object sender, EventArgs e)
        {
            this.cuProxy.OpenPartial();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Clears the list and repaints it before the search runs, so results from an earlier
            // search never mix with new ones.
            this.deviceList.Root.Clear();
            this.deviceList.Refresh();
            T4Device[] deviceArray = this.stdProxy.FindDevice();
            if ((deviceArray != null) && (deviceArray.Length > 0))
            {
                for (int i = 0; i < deviceArray.Length; i++)
                {
                    // With the checkbox ticked, only devices supporting ProfileRow pass; unticked,
                    // every found device passes.
                    if ((cbOnlyCu.Checked && deviceArray[i].SupportProfile(ProfileTypeEnum.ProfileRow)) || !cbOnlyCu.Checked)
                    {
                        // The DMP client is opened on this device before the standard-profile
                        // properties below are read. Those reads take no device argument, so this
                        // Open is what comes before them for this device.
                        this.deviceManager.DMPClient.Open(deviceArray[i]);
                        PrideroMenuItem item = new PrideroMenuItem();
                        item.Tag = deviceArray[i];
                        // The item Id is the address and endpoint joined by an underscore; for
                        // example, address 5 and endpoint 1 give "5_1".
                        string id = deviceArray[i].Address.Address + "_" + deviceArray[i].Address.Endpoint;
                        item.Id = id;

                        try
                        {
                            deviceArray[i].Product = this.stdProxy.ProductInfo;
                            deviceArray[i].FWVersion = this.stdProxy.FirmwareVersion;
                            deviceArray[i].Description = this.stdProxy.Description;
                            // An empty description is built from product and firmware instead; for
                            // example, "X" and "1.0" become "X - 1.0".
                            if (deviceArray[i].Description.Length == 0)
                                deviceArray[i].Description = deviceArray[i].Product + " - " + deviceArray[i].FWVersion;

                            if (deviceArray[i].Description.StartsWith("RUN"))
                            {
                                deviceArray[i].Description = "Cancello Ovest";
                                item.Image = ApplicationData.GetInstance().LoadImage(@"blue\Sliding.jpg");
                            }
                            // This check comes after the RUN check, so a receiver's image replaces
                            // the sliding one. Only this branch also sets the selected image.
                            if (deviceArray[i].SupportProfile(ProfileTypeEnum.Receiver))
                            {
                                item.Image = ApplicationData.GetInstance().LoadImage(@"blue\Receiver.jpg");
                                item.ImageSelected = item.Image;
                            }
                            item.Description = deviceArray[i].Description;
                        }
                        catch (Exception)
                        {
                            // If any property read throws, the item is still added, labelled with
                            // its Id.
                            item.Description = item.Id;
                        }
                        this.deviceList.Root.Add(item);
                        this.deviceList.Refresh();

                    }
                }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.cuProxy.Stop();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            ApplicationData.GetInstance().ShutDown();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private void inputKeyboard1_PostKeyboardEvent(byte key)
        {
            // Sends the key's decimal digits as text; for example, key 65 sends the two characters
            // "65".
            SendKeys.Send("" + key);
        }

        private void inputKeyboard1_PostKeyboardMessage(int key)
        {
            SendKeys.Send("" + key);
        }

        /// <summary>
        /// Walks the function tree depth-first, printing each node indented by its Indentation. A
        /// failed info request is written to the console and the walk still goes on into that
        /// node's children.
        /// </summary>
        private void LoadFunctionInfo(DMPMenuFunction root)
        {
            Console.Write("".PadLeft((int)root.Indentation));
            Console.WriteLine(root.Id + "-" + root.Description);
            try
            {
                DMPFunctionInfo info = this.stdProxy.GetFunctionInfo(root);
                root.Info = info;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Errore Info " + ex.ToString());
            }
            foreach (DMPMenuFunction function2 in root.Childrens)
            {
                this.LoadFunctionInfo(function2);
            }
        }

        private void LogEvent()
        {
            // Shows the current time as short date plus long time in the current culture's format.
            this.txtLastEvent.Text = string.Format("{0:d} {0:T}", DateTime.Now);
        }

        private void prideroButton2_Click(object sender, EventArgs e)
        {
        }

        private void prideroButton2_Click_1(object sender, EventArgs e)
        {
            this.DEPTimer.Enabled = false;
            // Both panels are docked Fill in the same parent, so z-order alone decides which one
            // is visible.
            this.DetailPanel.SendToBack();
            this.SelectPanel.BringToFront();
        }

        private bool prideroMenuControl3_ClickItem(PrideroMenuItem item)
        {
            // Designer-made items have a null Tag, so the cast gives null and SelectDevice does
            // nothing for them.
            T4Device tag = (T4Device)item.Tag;
            this.SelectDevice(tag);
            return true;
        }

        private void OpenAll()
        {
            // Handles every found ProfileRow device in turn. The message box blocks, so each
            // device's Open command waits until its box is dismissed.
            T4Device[] deviceArray = this.stdProxy.FindDevice();
            if ((deviceArray != null) && (deviceArray.Length > 0))
            {
                for (int i = 0; i < deviceArray.Length; i++)
                {
                    if (deviceArray[i].SupportProfile(ProfileTypeEnum.ProfileRow))
                    {

                        this.deviceManager.DMPClient.Open(deviceArray[i]);
                        this.deviceManager.DEPClient.Open(deviceArray[i]);
                        string productInfo = this.stdProxy.ProductInfo;
                        MessageBox.Show("Apertura " + productInfo);
                        this.cuProxy.Open();
                    }
                }
            }
        }

        private void SelectDevice(T4Device device)
        {
            if (device != null)
            {
                this.SelectPanel.SendToBack();
                // Both clients are opened before the timer starts, so the first tick already talks
                // to this device.
                this.deviceManager.DMPClient.Open(device);
                this.deviceManager.DEPClient.Open(device);
                this.txtName.Text = device.Description;
                DEPTimer.Enabled = true;
                
                this.DetailPanel.BringToFront();
            }
        }

        private void prideroButton1_Click(object sender, EventArgs e)
        {

            this.deviceList.ScrollPageUp();
        }

        private void prideroButton1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void prideroButton3_Click(object sender, EventArgs e)
        {
            this.deviceList.ScrollPageDown();
        }

        private void prideroButton3_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void prideroButton6_Click(object sender, EventArgs e)
        {
            // Each click flips Enabled and moves the bar 20 in the matching direction, so two
            // clicks bring it back to where it started.
            this.prideroCheckbox1.Enabled = !this.prideroCheckbox1.Enabled;
            if (prideroCheckbox1.Enabled)
                prideroProgressBar1.Value += 20;
            else
            {
                prideroProgressBar1.Value -= 20;
            }

        }

        private void prideroButton4_Click(object sender, EventArgs e)
        {
            var test = (T4Device)deviceList.Items[0].Tag;
        }

        private void prideroButton4_MouseUp(object sender, MouseEventArgs e)
        {
            this.deviceList.NavigateBackward();
        }

        private void prideroButton5_Click(object sender, EventArgs e)
        {
            DMPTestForm form = new DMPTestForm(this.deviceManager, ApplicationData.GetInstance().Dispatcher);
            form.ShowDialog();
        }

        private void prideroButton6_MouseUp(object sender, MouseEventArgs e)
        {
            this.deviceList.ClickSelectedItem();
        }

        private void DEPTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // On odd ticks the cached status is redrawn without a device request, which halves
                // the polling rate.
                if (count == 0)
                    this.status = this.cuProxy.Status;
                switch (status)
                {
                    case ControlUnitStatusEnum.Stop:
                        this.pbIcon.Image = ApplicationData.GetInstance().LoadImage(@"red\Sliding.jpg");
                        this.txtStatus.Text = "Fermo";
                        this.txtStatus.ForeColor = Color.Red;
                        break;
                    case ControlUnitStatusEnum.StopOpening:
                        this.pbIcon.Image = ApplicationData.GetInstance().LoadImage(@"green\Sliding.jpg");
                        this.txtStatus.Text = "Aperto";
                        this.txtStatus.ForeColor = Color.Green;
                        break;
                    case ControlUnitStatusEnum.StopClosing:
                        this.pbIcon.Image = ApplicationData.GetInstance().LoadImage(@"blue\Sliding.jpg");
                        this.txtStatus.Text = "Chiuso";
                        this.txtStatus.ForeColor = Color.White;
                        break;
                    // Every status not handled above lands here. Only Opening and Closing change
                    // the text, but all of them blink the icon.
                    default:
                        if (this.status == ControlUnitStatusEnum.Opening)
                            this.txtStatus.Text = "In Apertura";
                        else if (this.status == ControlUnitStatusEnum.Closing)
                            this.txtStatus.Text = "In Chiusura";

                        if (lightOn)
                        {
                            this.pbIcon.Image = ApplicationData.GetInstance().LoadImage(@"orange\Sliding.jpg");
                        }
                        else
                        {
                            this.pbIcon.Image = ApplicationData.GetInstance().LoadImage(@"gray\Sliding.jpg");
                            this.txtStatus.ForeColor = Color.Orange;
                        }
                        lightOn = !lightOn;
                        break;
                }
                // Because odd ticks reuse the cached status, a change can only show up on a
                // polling tick.
                if (this.status != this.oldStatus)
                {
                    this.LogEvent();
                }
                this.oldStatus = this.status;
                this.Refresh();
            }
            catch (Exception)
            {

            }
            // Runs after the try/catch, so a failed read still advances the tick parity.
            count = (count + 1) % 2;
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DEPTimer to 500 ms and docks SelectPanel and DetailPanel to fill the same client
        /// area. The code-behind relies on both of these settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem8 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem1 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem10 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem11 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem12 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem13 = new Pridero.Windows.Controls.PrideroMenuItem();
            Pridero.Windows.Controls.PrideroMenuItem prideroMenuItem9 = new Pridero.Windows.Controls.PrideroMenuItem();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtLastEvent = new System.Windows.Forms.Label();
            this.DEPTimer = new System.Windows.Forms.Timer(this.components);
            this.DetailPanel = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pbIcon = new System.Windows.Forms.PictureBox();
            this.SelectPanel = new System.Windows.Forms.Panel();
            this.cbOnlyCu = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.prideroProgressBar1 = new Pridero.Windows.Controls.PrideroProgressBar();
            this.prideroCheckbox1 = new Pridero.Windows.Controls.PrideroCheckbox();
            this.btnOpen = new Pridero.Windows.Controls.PrideroButton();
            this.shape2 = new Pridero.Windows.Controls.Shape();
            this.prideroButton6 = new Pridero.Windows.Controls.PrideroButton();
            this.btnMenu = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton2 = new Pridero.Windows.Controls.PrideroButton();
            this.btnStop = new Pridero.Windows.Controls.PrideroButton();
            this.btnChiude = new Pridero.Windows.Controls.PrideroButton();
            this.shape1 = new Pridero.Windows.Controls.Shape();
            this.btnPartial = new Pridero.Windows.Controls.PrideroButton();
            this.deviceList = new Pridero.Windows.Controls.PrideroButtonMenuControl2();
            this.prideroButton4 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton3 = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton1 = new Pridero.Windows.Controls.PrideroButton();
            this.btnSearch = new Pridero.Windows.Controls.PrideroButton();
            this.prideroButton5 = new Pridero.Windows.Controls.PrideroButton();
            this.DetailPanel.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).BeginInit();
            this.SelectPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 19200;
            this.serialPort.PortName = "COM22";
            this.serialPort.ReadTimeout = 5000;
            this.serialPort.WriteTimeout = 5000;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(58, 86);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Nome";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtName.ForeColor = System.Drawing.Color.White;
            this.txtName.Location = new System.Drawing.Point(-6, 100);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(99, 20);
            this.txtName.TabIndex = 14;
            this.txtName.Text = "Cancello Ovest";
            this.txtName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.LightGray;
            this.label3.Location = new System.Drawing.Point(61, 125);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Stato";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtStatus
            // 
            this.txtStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatus.ForeColor = System.Drawing.Color.White;
            this.txtStatus.Location = new System.Drawing.Point(2, 138);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(91, 13);
            this.txtStatus.TabIndex = 16;
            this.txtStatus.Text = "Chiuso";
            this.txtStatus.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.LightGray;
            this.label5.Location = new System.Drawing.Point(20, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Ultimo Evento";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtLastEvent
            // 
            this.txtLastEvent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLastEvent.ForeColor = System.Drawing.Color.White;
            this.txtLastEvent.Location = new System.Drawing.Point(-6, 178);
            this.txtLastEvent.Name = "txtLastEvent";
            this.txtLastEvent.Size = new System.Drawing.Size(99, 31);
            this.txtLastEvent.TabIndex = 18;
            this.txtLastEvent.Text = "15/02/2007 15.32";
            this.txtLastEvent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // DEPTimer
            // 
            this.DEPTimer.Interval = 500;
            this.DEPTimer.Tick += new System.EventHandler(this.DEPTimer_Tick);
            // 
            // DetailPanel
            // 
            this.DetailPanel.Controls.Add(this.prideroProgressBar1);
            this.DetailPanel.Controls.Add(this.prideroCheckbox1);
            this.DetailPanel.Controls.Add(this.btnOpen);
            this.DetailPanel.Controls.Add(this.shape2);
            this.DetailPanel.Controls.Add(this.panel4);
            this.DetailPanel.Controls.Add(this.pbIcon);
            this.DetailPanel.Controls.Add(this.label5);
            this.DetailPanel.Controls.Add(this.txtLastEvent);
            this.DetailPanel.Controls.Add(this.label3);
            this.DetailPanel.Controls.Add(this.txtName);
            this.DetailPanel.Controls.Add(this.txtStatus);
            this.DetailPanel.Controls.Add(this.label1);
            this.DetailPanel.Controls.Add(this.btnStop);
            this.DetailPanel.Controls.Add(this.btnChiude);
            this.DetailPanel.Controls.Add(this.shape1);
            this.DetailPanel.Controls.Add(this.btnPartial);
            this.DetailPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DetailPanel.Location = new System.Drawing.Point(0, 0);
            this.DetailPanel.Name = "DetailPanel";
            this.DetailPanel.Size = new System.Drawing.Size(240, 320);
            this.DetailPanel.TabIndex = 19;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.prideroButton6);
            this.panel4.Controls.Add(this.btnMenu);
            this.panel4.Controls.Add(this.prideroButton2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 278);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(240, 42);
            this.panel4.TabIndex = 19;
            // 
            // pbIcon
            // 
            this.pbIcon.Location = new System.Drawing.Point(9, 9);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(75, 75);
            this.pbIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbIcon.TabIndex = 11;
            this.pbIcon.TabStop = false;
            // 
            // SelectPanel
            // 
            this.SelectPanel.Controls.Add(this.cbOnlyCu);
            this.SelectPanel.Controls.Add(this.deviceList);
            this.SelectPanel.Controls.Add(this.panel3);
            this.SelectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectPanel.Location = new System.Drawing.Point(0, 0);
            this.SelectPanel.Name = "SelectPanel";
            this.SelectPanel.Size = new System.Drawing.Size(240, 320);
            this.SelectPanel.TabIndex = 20;
            // 
            // cbOnlyCu
            // 
            this.cbOnlyCu.AutoSize = true;
            this.cbOnlyCu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbOnlyCu.ForeColor = System.Drawing.Color.White;
            this.cbOnlyCu.Location = new System.Drawing.Point(3, 227);
            this.cbOnlyCu.Name = "cbOnlyCu";
            this.cbOnlyCu.Size = new System.Drawing.Size(85, 17);
            this.cbOnlyCu.TabIndex = 11;
            this.cbOnlyCu.Text = "Solo Centrali";
            this.cbOnlyCu.UseVisualStyleBackColor = true;
            this.cbOnlyCu.Visible = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.prideroButton4);
            this.panel3.Controls.Add(this.prideroButton3);
            this.panel3.Controls.Add(this.prideroButton1);
            this.panel3.Controls.Add(this.btnSearch);
            this.panel3.Controls.Add(this.prideroButton5);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 278);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(240, 42);
            this.panel3.TabIndex = 8;
            // 
            // prideroProgressBar1
            // 
            this.prideroProgressBar1.BackColor = System.Drawing.Color.Black;
            this.prideroProgressBar1.BorderColor = System.Drawing.Color.Gray;
            this.prideroProgressBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prideroProgressBar1.ForeColor = System.Drawing.Color.White;
            this.prideroProgressBar1.Location = new System.Drawing.Point(99, 232);
            this.prideroProgressBar1.Maximum = 100F;
            this.prideroProgressBar1.Minimum = 0F;
            this.prideroProgressBar1.Name = "prideroProgressBar1";
            this.prideroProgressBar1.ProgressBarColor = System.Drawing.Color.Black;
            this.prideroProgressBar1.ProgressBarColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(165)))), ((int)(((byte)(20)))));
            this.prideroProgressBar1.ProgressBarColor3 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(206)))), ((int)(((byte)(6)))));
            this.prideroProgressBar1.ProgressBarColor4 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.prideroProgressBar1.ShowPercent = true;
            this.prideroProgressBar1.ShowText = false;
            this.prideroProgressBar1.ShowValue = true;
            this.prideroProgressBar1.ShowVerticalBars = true;
            this.prideroProgressBar1.Size = new System.Drawing.Size(136, 27);
            this.prideroProgressBar1.TabIndex = 24;
            this.prideroProgressBar1.Text = "valore";
            this.prideroProgressBar1.Value = 90F;
            // 
            // prideroCheckbox1
            // 
            this.prideroCheckbox1.Checked = false;
            this.prideroCheckbox1.CheckedImage = global::TordaTor.Properties.Resources.on;
            this.prideroCheckbox1.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.prideroCheckbox1.DisabledCheckImage = global::TordaTor.Properties.Resources.disabled;
            this.prideroCheckbox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prideroCheckbox1.ForeColor = System.Drawing.Color.White;
            this.prideroCheckbox1.Location = new System.Drawing.Point(99, 194);
            this.prideroCheckbox1.Name = "prideroCheckbox1";
            this.prideroCheckbox1.ReadOnly = false;
            this.prideroCheckbox1.Size = new System.Drawing.Size(90, 32);
            this.prideroCheckbox1.TabIndex = 21;
            this.prideroCheckbox1.Text = "Pridero Check!!! ";
            this.prideroCheckbox1.UncheckedImage = global::TordaTor.Properties.Resources.off;
            this.prideroCheckbox1.UseVisualStyleBackColor = true;
            // 
            // btnOpen
            // 
            this.btnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpen.BackColor = System.Drawing.Color.Black;
            this.btnOpen.BorderColor = System.Drawing.Color.Black;
            this.btnOpen.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOpen.DisabledColor = System.Drawing.Color.LightGray;
            this.btnOpen.ExtraData = null;
            this.btnOpen.Focusable = true;
            this.btnOpen.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnOpen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpen.ForeColor = System.Drawing.Color.Gray;
            this.btnOpen.GlassEffect = true;
            this.btnOpen.ImageIndex = 0;
            this.btnOpen.ImageList = null;
            this.btnOpen.IsDefault = false;
            this.btnOpen.IsTabButton = false;
            this.btnOpen.KeyCode = System.Windows.Forms.Keys.None;
            this.btnOpen.Location = new System.Drawing.Point(99, 6);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.RoundFactor = 0;
            this.btnOpen.ShadowColor = System.Drawing.Color.Black;
            this.btnOpen.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnOpen.Size = new System.Drawing.Size(136, 38);
            this.btnOpen.TabIndex = 7;
            this.btnOpen.Text = "Apre";
            this.btnOpen.TextAlignment = System.Drawing.StringAlignment.Near;
            this.btnOpen.TextColor = System.Drawing.Color.White;
            this.btnOpen.ToggleButton = false;
            this.btnOpen.UseStyle = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // shape2
            // 
            this.shape2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.shape2.FillColor = System.Drawing.SystemColors.Control;
            this.shape2.ForeColor = System.Drawing.Color.DimGray;
            this.shape2.LineWidth = 1;
            this.shape2.Location = new System.Drawing.Point(0, 277);
            this.shape2.Name = "shape2";
            this.shape2.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.Line;
            this.shape2.Size = new System.Drawing.Size(240, 1);
            this.shape2.TabIndex = 20;
            this.shape2.Text = "shape2";
            this.shape2.TextColor = System.Drawing.Color.Empty;
            // 
            // prideroButton6
            // 
            this.prideroButton6.BackColor = System.Drawing.Color.Black;
            this.prideroButton6.BorderColor = System.Drawing.Color.Black;
            this.prideroButton6.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton6.DisabledColor = System.Drawing.Color.LightGray;
            this.prideroButton6.ExtraData = null;
            this.prideroButton6.Focusable = true;
            this.prideroButton6.FocusedBorderColor = System.Drawing.Color.Orange;
            this.prideroButton6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prideroButton6.ForeColor = System.Drawing.Color.DimGray;
            this.prideroButton6.GlassEffect = true;
            this.prideroButton6.ImageIndex = 0;
            this.prideroButton6.ImageList = null;
            this.prideroButton6.IsDefault = false;
            this.prideroButton6.IsTabButton = false;
            this.prideroButton6.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton6.Location = new System.Drawing.Point(89, 4);
            this.prideroButton6.Name = "prideroButton6";
            this.prideroButton6.RoundFactor = 0;
            this.prideroButton6.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton6.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Parallelogram3;
            this.prideroButton6.Size = new System.Drawing.Size(62, 34);
            this.prideroButton6.TabIndex = 9;
            this.prideroButton6.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton6.TextColor = System.Drawing.Color.White;
            this.prideroButton6.ToggleButton = false;
            this.prideroButton6.UseStyle = false;
            this.prideroButton6.Click += new System.EventHandler(this.prideroButton6_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMenu.BackColor = System.Drawing.Color.Black;
            this.btnMenu.BorderColor = System.Drawing.Color.Black;
            this.btnMenu.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnMenu.DisabledColor = System.Drawing.Color.LightGray;
            this.btnMenu.ExtraData = null;
            this.btnMenu.Focusable = true;
            this.btnMenu.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnMenu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMenu.ForeColor = System.Drawing.Color.DimGray;
            this.btnMenu.GlassEffect = true;
            this.btnMenu.ImageIndex = 0;
            this.btnMenu.ImageList = null;
            this.btnMenu.IsDefault = false;
            this.btnMenu.IsTabButton = false;
            this.btnMenu.KeyCode = System.Windows.Forms.Keys.None;
            this.btnMenu.Location = new System.Drawing.Point(173, 4);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.RoundFactor = 0;
            this.btnMenu.ShadowColor = System.Drawing.Color.Black;
            this.btnMenu.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnMenu.Size = new System.Drawing.Size(62, 34);
            this.btnMenu.TabIndex = 8;
            this.btnMenu.Text = "Menu";
            this.btnMenu.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnMenu.TextColor = System.Drawing.Color.White;
            this.btnMenu.ToggleButton = false;
            this.btnMenu.UseStyle = false;
            this.btnMenu.Click += new System.EventHandler(this.btnMenu_Click);
            // 
            // prideroButton2
            // 
            this.prideroButton2.BackColor = System.Drawing.Color.Black;
            this.prideroButton2.BorderColor = System.Drawing.Color.Black;
            this.prideroButton2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton2.DisabledColor = System.Drawing.Color.LightGray;
            this.prideroButton2.ExtraData = null;
            this.prideroButton2.Focusable = true;
            this.prideroButton2.FocusedBorderColor = System.Drawing.Color.Orange;
            this.prideroButton2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prideroButton2.ForeColor = System.Drawing.Color.DimGray;
            this.prideroButton2.GlassEffect = true;
            this.prideroButton2.ImageIndex = 0;
            this.prideroButton2.ImageList = null;
            this.prideroButton2.IsDefault = false;
            this.prideroButton2.IsTabButton = false;
            this.prideroButton2.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton2.Location = new System.Drawing.Point(3, 4);
            this.prideroButton2.Name = "prideroButton2";
            this.prideroButton2.RoundFactor = 0;
            this.prideroButton2.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton2.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Parallelogram3;
            this.prideroButton2.Size = new System.Drawing.Size(62, 34);
            this.prideroButton2.TabIndex = 7;
            this.prideroButton2.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton2.TextColor = System.Drawing.Color.White;
            this.prideroButton2.ToggleButton = false;
            this.prideroButton2.UseStyle = false;
            this.prideroButton2.Click += new System.EventHandler(this.prideroButton2_Click_1);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.BackColor = System.Drawing.Color.Black;
            this.btnStop.BorderColor = System.Drawing.Color.Black;
            this.btnStop.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnStop.DisabledColor = System.Drawing.Color.LightGray;
            this.btnStop.ExtraData = null;
            this.btnStop.Focusable = true;
            this.btnStop.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnStop.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.ForeColor = System.Drawing.Color.Gray;
            this.btnStop.GlassEffect = true;
            this.btnStop.ImageIndex = 0;
            this.btnStop.ImageList = null;
            this.btnStop.IsDefault = false;
            this.btnStop.IsTabButton = false;
            this.btnStop.KeyCode = System.Windows.Forms.Keys.None;
            this.btnStop.Location = new System.Drawing.Point(99, 54);
            this.btnStop.Name = "btnStop";
            this.btnStop.RoundFactor = 0;
            this.btnStop.ShadowColor = System.Drawing.Color.Black;
            this.btnStop.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnStop.Size = new System.Drawing.Size(136, 38);
            this.btnStop.TabIndex = 8;
            this.btnStop.Text = "Stop";
            this.btnStop.TextAlignment = System.Drawing.StringAlignment.Near;
            this.btnStop.TextColor = System.Drawing.Color.White;
            this.btnStop.ToggleButton = false;
            this.btnStop.UseStyle = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnChiude
            // 
            this.btnChiude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChiude.BackColor = System.Drawing.Color.Black;
            this.btnChiude.BorderColor = System.Drawing.Color.Black;
            this.btnChiude.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnChiude.DisabledColor = System.Drawing.Color.LightGray;
            this.btnChiude.ExtraData = null;
            this.btnChiude.Focusable = true;
            this.btnChiude.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnChiude.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnChiude.ForeColor = System.Drawing.Color.Gray;
            this.btnChiude.GlassEffect = true;
            this.btnChiude.ImageIndex = 0;
            this.btnChiude.ImageList = null;
            this.btnChiude.IsDefault = false;
            this.btnChiude.IsTabButton = false;
            this.btnChiude.KeyCode = System.Windows.Forms.Keys.None;
            this.btnChiude.Location = new System.Drawing.Point(99, 102);
            this.btnChiude.Name = "btnChiude";
            this.btnChiude.RoundFactor = 0;
            this.btnChiude.ShadowColor = System.Drawing.Color.Black;
            this.btnChiude.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnChiude.Size = new System.Drawing.Size(136, 38);
            this.btnChiude.TabIndex = 9;
            this.btnChiude.Text = "Chiude";
            this.btnChiude.TextAlignment = System.Drawing.StringAlignment.Near;
            this.btnChiude.TextColor = System.Drawing.Color.White;
            this.btnChiude.ToggleButton = false;
            this.btnChiude.UseStyle = false;
            this.btnChiude.Click += new System.EventHandler(this.btnChiude_Click);
            // 
            // shape1
            // 
            this.shape1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.shape1.FillColor = System.Drawing.SystemColors.Control;
            this.shape1.ForeColor = System.Drawing.Color.DimGray;
            this.shape1.LineWidth = 1;
            this.shape1.Location = new System.Drawing.Point(94, 9);
            this.shape1.Name = "shape1";
            this.shape1.ShapeType = Pridero.Windows.Controls.ShapeTypeEnum.Line;
            this.shape1.Size = new System.Drawing.Size(1, 264);
            this.shape1.TabIndex = 12;
            this.shape1.Text = "shape1";
            this.shape1.TextColor = System.Drawing.Color.Empty;
            // 
            // btnPartial
            // 
            this.btnPartial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPartial.BackColor = System.Drawing.Color.Black;
            this.btnPartial.BorderColor = System.Drawing.Color.Black;
            this.btnPartial.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnPartial.DisabledColor = System.Drawing.Color.LightGray;
            this.btnPartial.ExtraData = null;
            this.btnPartial.Focusable = true;
            this.btnPartial.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnPartial.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPartial.ForeColor = System.Drawing.Color.Gray;
            this.btnPartial.GlassEffect = true;
            this.btnPartial.ImageIndex = 0;
            this.btnPartial.ImageList = null;
            this.btnPartial.IsDefault = false;
            this.btnPartial.IsTabButton = false;
            this.btnPartial.KeyCode = System.Windows.Forms.Keys.None;
            this.btnPartial.Location = new System.Drawing.Point(99, 150);
            this.btnPartial.Name = "btnPartial";
            this.btnPartial.RoundFactor = 0;
            this.btnPartial.ShadowColor = System.Drawing.Color.Black;
            this.btnPartial.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnPartial.Size = new System.Drawing.Size(136, 38);
            this.btnPartial.TabIndex = 10;
            this.btnPartial.Text = "Apre Parziale";
            this.btnPartial.TextAlignment = System.Drawing.StringAlignment.Near;
            this.btnPartial.TextColor = System.Drawing.Color.White;
            this.btnPartial.ToggleButton = false;
            this.btnPartial.UseStyle = false;
            this.btnPartial.Click += new System.EventHandler(this.btnPartial_Click);
            // 
            // deviceList
            // 
            this.deviceList.BackButton = null;
            this.deviceList.BorderColor = System.Drawing.Color.Empty;
            this.deviceList.ChangeColorOnFocus = false;
            this.deviceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.deviceList.DownButton = null;
            this.deviceList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deviceList.ForeColor = System.Drawing.Color.LightGray;
            this.deviceList.GlassEffect = false;
            this.deviceList.HandleFocus = true;
            this.deviceList.HeaderBackgroundColor = System.Drawing.Color.Empty;
            this.deviceList.HeaderBorderColor = System.Drawing.Color.Empty;
            this.deviceList.HeaderHeight = 16;
            this.deviceList.ImageHeight = 75;
            this.deviceList.ImageWidth = 75;
            this.deviceList.ItemHeight = 110;
            prideroMenuItem8.Data = null;
            prideroMenuItem8.Description = "Cancello Ovest";
            prideroMenuItem8.Enabled = true;
            prideroMenuItem8.Id = "ovest";
            prideroMenuItem8.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem8.Image")));
            prideroMenuItem8.ImageIndex = 0;
            prideroMenuItem8.ImageList = null;
            prideroMenuItem8.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem8.ImageSelected")));
            prideroMenuItem8.ImageSelectedIndex = 0;
            prideroMenuItem8.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem1.Data = null;
            prideroMenuItem1.Description = "";
            prideroMenuItem1.Enabled = true;
            prideroMenuItem1.Id = "";
            prideroMenuItem1.Image = null;
            prideroMenuItem1.ImageIndex = -1;
            prideroMenuItem1.ImageList = null;
            prideroMenuItem1.ImageSelected = null;
            prideroMenuItem1.ImageSelectedIndex = 0;
            prideroMenuItem10.Data = null;
            prideroMenuItem10.Description = "Principale";
            prideroMenuItem10.Enabled = true;
            prideroMenuItem10.Id = "princ";
            prideroMenuItem10.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem10.Image")));
            prideroMenuItem10.ImageIndex = 1;
            prideroMenuItem10.ImageList = null;
            prideroMenuItem10.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem10.ImageSelected")));
            prideroMenuItem10.ImageSelectedIndex = 1;
            prideroMenuItem10.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem10.Parent = prideroMenuItem1;
            prideroMenuItem10.Tag = null;
            prideroMenuItem11.Data = null;
            prideroMenuItem11.Description = "Est";
            prideroMenuItem11.Enabled = true;
            prideroMenuItem11.Id = "Est";
            prideroMenuItem11.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem11.Image")));
            prideroMenuItem11.ImageIndex = 2;
            prideroMenuItem11.ImageList = null;
            prideroMenuItem11.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem11.ImageSelected")));
            prideroMenuItem11.ImageSelectedIndex = 2;
            prideroMenuItem11.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem11.Parent = prideroMenuItem1;
            prideroMenuItem11.Tag = null;
            prideroMenuItem12.Data = null;
            prideroMenuItem12.Description = "Casa Verdi";
            prideroMenuItem12.Enabled = true;
            prideroMenuItem12.Id = "casa";
            prideroMenuItem12.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem12.Image")));
            prideroMenuItem12.ImageIndex = 0;
            prideroMenuItem12.ImageList = null;
            prideroMenuItem12.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem12.ImageSelected")));
            prideroMenuItem12.ImageSelectedIndex = 0;
            prideroMenuItem12.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem12.Parent = prideroMenuItem1;
            prideroMenuItem12.Tag = null;
            prideroMenuItem13.Data = null;
            prideroMenuItem13.Description = "Back Door";
            prideroMenuItem13.Enabled = true;
            prideroMenuItem13.Id = "back";
            prideroMenuItem13.Image = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem13.Image")));
            prideroMenuItem13.ImageIndex = 1;
            prideroMenuItem13.ImageList = null;
            prideroMenuItem13.ImageSelected = ((System.Drawing.Image)(resources.GetObject("prideroMenuItem13.ImageSelected")));
            prideroMenuItem13.ImageSelectedIndex = 1;
            prideroMenuItem13.Items = new Pridero.Windows.Controls.PrideroMenuItem[0];
            prideroMenuItem13.Parent = prideroMenuItem1;
            prideroMenuItem13.Tag = null;
            prideroMenuItem1.Items = new Pridero.Windows.Controls.PrideroMenuItem[] {
        prideroMenuItem8,
        prideroMenuItem10,
        prideroMenuItem11,
        prideroMenuItem12,
        prideroMenuItem13};
            prideroMenuItem1.Parent = null;
            prideroMenuItem1.Tag = null;
            prideroMenuItem8.Parent = prideroMenuItem1;
            prideroMenuItem8.Tag = null;
            this.deviceList.Items = new Pridero.Windows.Controls.PrideroMenuItem[] {
        prideroMenuItem8,
        prideroMenuItem10,
        prideroMenuItem11,
        prideroMenuItem12,
        prideroMenuItem13};
            this.deviceList.ItemWidth = 100;
            this.deviceList.Location = new System.Drawing.Point(0, 0);
            this.deviceList.Name = "deviceList";
            this.deviceList.NavigateAfterClick = false;
            this.deviceList.OKButton = null;
            prideroMenuItem9.Data = null;
            prideroMenuItem9.Description = "";
            prideroMenuItem9.Enabled = true;
            prideroMenuItem9.Id = "";
            prideroMenuItem9.Image = null;
            prideroMenuItem9.ImageIndex = -1;
            prideroMenuItem9.ImageList = null;
            prideroMenuItem9.ImageSelected = null;
            prideroMenuItem9.ImageSelectedIndex = 0;
            prideroMenuItem9.Items = new Pridero.Windows.Controls.PrideroMenuItem[] {
        prideroMenuItem8,
        prideroMenuItem10,
        prideroMenuItem11,
        prideroMenuItem12,
        prideroMenuItem13};
            prideroMenuItem9.Parent = null;
            prideroMenuItem9.Tag = null;
            this.deviceList.Root = prideroMenuItem9;
            this.deviceList.SelectedIndex = 0;
            this.deviceList.SelectedItemBorderColor = System.Drawing.Color.Empty;
            this.deviceList.SelectedItemColor = System.Drawing.Color.Empty;
            this.deviceList.SelectedItemFadeFill = false;
            this.deviceList.SelectedItemTextColor = System.Drawing.Color.White;
            this.deviceList.ShowHeader = true;
            this.deviceList.Size = new System.Drawing.Size(240, 278);
            this.deviceList.TabIndex = 15;
            this.deviceList.TabStop = false;
            this.deviceList.TextAlignment = System.Drawing.StringAlignment.Center;
            this.deviceList.UpButton = null;
            this.deviceList.UseStyle = false;
            this.deviceList.ClickItem += new Pridero.Windows.Controls.PrideroMenuBaseControl.ClickItemHandler(this.prideroMenuControl3_ClickItem);
            // 
            // prideroButton4
            // 
            this.prideroButton4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prideroButton4.BackColor = System.Drawing.Color.Black;
            this.prideroButton4.BorderColor = System.Drawing.Color.Black;
            this.prideroButton4.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton4.DisabledColor = System.Drawing.Color.LightGray;
            this.prideroButton4.ExtraData = null;
            this.prideroButton4.Focusable = true;
            this.prideroButton4.FocusedBorderColor = System.Drawing.Color.Orange;
            this.prideroButton4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prideroButton4.ForeColor = System.Drawing.Color.DimGray;
            this.prideroButton4.GlassEffect = true;
            this.prideroButton4.ImageIndex = 0;
            this.prideroButton4.ImageList = null;
            this.prideroButton4.IsDefault = false;
            this.prideroButton4.IsTabButton = false;
            this.prideroButton4.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton4.Location = new System.Drawing.Point(141, 6);
            this.prideroButton4.Name = "prideroButton4";
            this.prideroButton4.RoundFactor = 0;
            this.prideroButton4.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton4.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.prideroButton4.Size = new System.Drawing.Size(39, 32);
            this.prideroButton4.TabIndex = 13;
            this.prideroButton4.Text = "Descr";
            this.prideroButton4.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton4.TextColor = System.Drawing.Color.White;
            this.prideroButton4.ToggleButton = false;
            this.prideroButton4.UseStyle = false;
            this.prideroButton4.Click += new System.EventHandler(this.prideroButton4_Click);
            // 
            // prideroButton3
            // 
            this.prideroButton3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prideroButton3.BackColor = System.Drawing.Color.Black;
            this.prideroButton3.BorderColor = System.Drawing.Color.Black;
            this.prideroButton3.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton3.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton3.ExtraData = null;
            this.prideroButton3.Focusable = true;
            this.prideroButton3.FocusedBorderColor = System.Drawing.Color.Orange;
            this.prideroButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.prideroButton3.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton3.GlassEffect = true;
            this.prideroButton3.ImageIndex = 0;
            this.prideroButton3.ImageList = null;
            this.prideroButton3.IsDefault = false;
            this.prideroButton3.IsTabButton = false;
            this.prideroButton3.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton3.Location = new System.Drawing.Point(102, 6);
            this.prideroButton3.Name = "prideroButton3";
            this.prideroButton3.RoundFactor = 0;
            this.prideroButton3.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton3.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Parallelogram2;
            this.prideroButton3.Size = new System.Drawing.Size(33, 33);
            this.prideroButton3.TabIndex = 12;
            this.prideroButton3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton3.TextColor = System.Drawing.Color.White;
            this.prideroButton3.ToggleButton = false;
            this.prideroButton3.UseStyle = false;
            this.prideroButton3.Click += new System.EventHandler(this.prideroButton3_Click);
            this.prideroButton3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.prideroButton3_MouseDown);
            // 
            // prideroButton1
            // 
            this.prideroButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prideroButton1.BackColor = System.Drawing.Color.Black;
            this.prideroButton1.BorderColor = System.Drawing.Color.Black;
            this.prideroButton1.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton1.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.prideroButton1.ExtraData = null;
            this.prideroButton1.Focusable = true;
            this.prideroButton1.FocusedBorderColor = System.Drawing.Color.Orange;
            this.prideroButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.prideroButton1.ForeColor = System.Drawing.Color.Gray;
            this.prideroButton1.GlassEffect = true;
            this.prideroButton1.ImageIndex = 0;
            this.prideroButton1.ImageList = null;
            this.prideroButton1.IsDefault = false;
            this.prideroButton1.IsTabButton = false;
            this.prideroButton1.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton1.Location = new System.Drawing.Point(63, 5);
            this.prideroButton1.Name = "prideroButton1";
            this.prideroButton1.RoundFactor = 0;
            this.prideroButton1.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton1.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Parallelogram1;
            this.prideroButton1.Size = new System.Drawing.Size(33, 33);
            this.prideroButton1.TabIndex = 11;
            this.prideroButton1.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton1.TextColor = System.Drawing.Color.White;
            this.prideroButton1.ToggleButton = false;
            this.prideroButton1.UseStyle = false;
            this.prideroButton1.Click += new System.EventHandler(this.prideroButton1_Click);
            this.prideroButton1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.prideroButton1_MouseDown);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Black;
            this.btnSearch.BorderColor = System.Drawing.Color.Black;
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSearch.DisabledColor = System.Drawing.Color.LightGray;
            this.btnSearch.ExtraData = null;
            this.btnSearch.Focusable = true;
            this.btnSearch.FocusedBorderColor = System.Drawing.Color.Orange;
            this.btnSearch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.ForeColor = System.Drawing.Color.DimGray;
            this.btnSearch.GlassEffect = true;
            this.btnSearch.ImageIndex = 0;
            this.btnSearch.ImageList = null;
            this.btnSearch.IsDefault = false;
            this.btnSearch.IsTabButton = false;
            this.btnSearch.KeyCode = System.Windows.Forms.Keys.None;
            this.btnSearch.Location = new System.Drawing.Point(3, 4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.RoundFactor = 0;
            this.btnSearch.ShadowColor = System.Drawing.Color.Black;
            this.btnSearch.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.btnSearch.Size = new System.Drawing.Size(48, 34);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Cerca";
            this.btnSearch.TextAlignment = System.Drawing.StringAlignment.Center;
            this.btnSearch.TextColor = System.Drawing.Color.White;
            this.btnSearch.ToggleButton = false;
            this.btnSearch.UseStyle = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // prideroButton5
            // 
            this.prideroButton5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prideroButton5.BackColor = System.Drawing.Color.Black;
            this.prideroButton5.BorderColor = System.Drawing.Color.Black;
            this.prideroButton5.DialogResult = System.Windows.Forms.DialogResult.None;
            this.prideroButton5.DisabledColor = System.Drawing.Color.LightGray;
            this.prideroButton5.ExtraData = null;
            this.prideroButton5.Focusable = true;
            this.prideroButton5.FocusedBorderColor = System.Drawing.Color.Orange;
            this.prideroButton5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prideroButton5.ForeColor = System.Drawing.Color.DimGray;
            this.prideroButton5.GlassEffect = true;
            this.prideroButton5.ImageIndex = 0;
            this.prideroButton5.ImageList = null;
            this.prideroButton5.IsDefault = false;
            this.prideroButton5.IsTabButton = false;
            this.prideroButton5.KeyCode = System.Windows.Forms.Keys.None;
            this.prideroButton5.Location = new System.Drawing.Point(186, 6);
            this.prideroButton5.Name = "prideroButton5";
            this.prideroButton5.RoundFactor = 0;
            this.prideroButton5.ShadowColor = System.Drawing.Color.Black;
            this.prideroButton5.ShapeStyle = Pridero.Windows.Controls.ObviVanButtonShapeStyle.Rectangle;
            this.prideroButton5.Size = new System.Drawing.Size(51, 32);
            this.prideroButton5.TabIndex = 6;
            this.prideroButton5.Text = "DMP Test";
            this.prideroButton5.TextAlignment = System.Drawing.StringAlignment.Center;
            this.prideroButton5.TextColor = System.Drawing.Color.White;
            this.prideroButton5.ToggleButton = false;
            this.prideroButton5.UseStyle = false;
            this.prideroButton5.Click += new System.EventHandler(this.prideroButton5_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(240, 320);
            this.Controls.Add(this.SelectPanel);
            this.Controls.Add(this.DetailPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(40, 320);
            this.Name = "Form1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "OView Test Form";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.DetailPanel.ResumeLayout(false);
            this.DetailPanel.PerformLayout();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbIcon)).EndInit();
            this.SelectPanel.ResumeLayout(false);
            this.SelectPanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
