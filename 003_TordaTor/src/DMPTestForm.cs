/*
 * A test form for a device bus: it builds, sends and receives DMP packets, sends DEP packets and
 * manual lock commands, and runs a step-by-step firmware update from a hex file. The constructor
 * opens the destination device on both the DMP and DEP clients, binds two newest-first packet logs
 * to the grids, and attaches the form to the DEP event dispatcher, which then calls Process; the
 * attachment is undone when the form closes. The firmware steps share bootManager, hex and
 * flagCancel, so Boot must run before Find Device, Start, Data, EOF or End Boot. End Boot closes
 * the boot manager and resumes the device manager that Boot paused.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using System.Threading;
using Pridero.Systems.Protocols.DNP.Profiles;
using Pridero.Common.Utils;
using TordaTor.Common;
using TordaTor.Devices.Diagnostic.BlueBus;
using Pridero.Systems.Protocols.DNP.T4SpecificProfile;

namespace TordaTor
{
    public partial class DMPTestForm : Form, IDEPEventObserver
    {
        /// <summary>
        /// Rebuilt from the four address text boxes by UpdateDevice; destAddress is what every
        /// device opened by this form is pointed at.
        /// </summary>
        private DNPAddress srcAddress;
        private DNPAddress destAddress;

        /// <summary>
        /// Newest-first lists bound to gvDmpLog and gvDepLog in InitBindings; inserting at index 0
        /// puts each new packet at the top of its grid.
        /// </summary>
        private BindingList<DMPPacket> dmpLog;
        private BindingList<DEPPacket> depLog;

        /// <summary>
        /// Supplied by the caller. Its DMP and DEP clients carry all traffic, and Boot pauses it
        /// while the boot manager uses its bus connector.
        /// </summary>
        private DNPDeviceManager deviceManager;

        private DEPEventDispatcher dispatcher;
        private DEPEventFilter depFilter;

        /// <summary>
        /// Both proxies are built once over deviceManager: stdProxy starts boot mode, and cuProxy
        /// sends the repeated manual lock commands.
        /// </summary>
        StandardProfileProxy stdProxy;
        ControlUnitDeviceProxy cuProxy;

        /// <summary>
        /// Recreated on each press of the manual open or close buttons. It repeats depCmd every
        /// depInterval milliseconds until mouse-up disables it.
        /// </summary>
        private System.Timers.Timer timer;

        public static byte[] TEST_BUFFER = new byte[] { 0x0D, 0x01, 0x02, 0x01, 0x04, 0x08, 0x06, 0x08, 0x00, 0x0B, 0x99, 0x00, 0x00, 0x92, 0x0D };

        /// <summary>
        /// The order must match comboBox1's three items, because comboBox1_SelectedIndexChanged
        /// uses the selected index directly into this array.
        /// </summary>
        DMPPacket[] TEST_PACKETS = new DMPPacket[]
        {
        new DMPPacket(ProfileTypeEnum.Standard, 
                    (byte)StandardClientCommandEnum.GetFirmwareVersion,
                    DMPFlagsEnum.DNP_DMP_NO_MORE | DMPFlagsEnum.DNP_DMP_NOT_BCAST | DMPFlagsEnum.DNP_DMP_NO_ACK | DMPFlagsEnum.DNP_DMP_REQUEST ,
                    0x00, new byte[0]),
        new DMPPacket(ProfileTypeEnum.T4Visonik, 
                    (byte)T4VisionikClientCommandEnum.EnableRadio,
                    DMPFlagsEnum.DNP_DMP_ACK | DMPFlagsEnum.DNP_DMP_MORE | DMPFlagsEnum.DNP_DMP_NOT_BCAST | DMPFlagsEnum.DNP_DMP_NO_ACK | DMPFlagsEnum.DNP_DMP_REQUEST ,
                    0x00, new byte[] {0xFF}),
        new DMPPacket(ProfileTypeEnum.T4Visonik, 
                    (byte)T4VisionikClientCommandEnum.GetCode,
                    DMPFlagsEnum.DNP_DMP_NO_MORE | DMPFlagsEnum.DNP_DMP_NOT_BCAST | DMPFlagsEnum.DNP_DMP_NO_ACK | DMPFlagsEnum.DNP_DMP_REQUEST ,
                    0x00, new byte[] {0,1}),
        };

        public DMPTestForm(DNPDeviceManager deviceManager, DEPEventDispatcher dispatcher)
        {
            // Must come first: every later step touches controls (panels, grids, text boxes) that
            // are only created here.
            InitializeComponent();

            this.deviceManager = deviceManager;

            this.dispatcher = dispatcher;
            // The filter values are read through the EventFilter property, which the dispatcher
            // can query once Attach has registered this form.
            depFilter.SrcAddress = new DNPAddress(0xFF, 0xFF);
            depFilter.Profile = ProfileTypeEnum.Unknown;
            dispatcher.Attach(this);

            this.stdProxy = new StandardProfileProxy(deviceManager);
            this.cuProxy = new ControlUnitDeviceProxy(deviceManager);
            
            // Binds the grids before any packet is logged; AddToDMPLog and Process both insert
            // into the lists created here.
            InitBindings();

            // Preloads the request panel with the same GetFirmwareVersion request as
            // TEST_PACKETS[0], so Send Cmd has a valid packet before any combo choice.
            DMPPacket dmp = new DMPPacket(ProfileTypeEnum.Standard,
                        (byte)StandardClientCommandEnum.GetFirmwareVersion,
                        DMPFlagsEnum.DNP_DMP_NO_MORE | DMPFlagsEnum.DNP_DMP_NOT_BCAST | DMPFlagsEnum.DNP_DMP_NO_ACK | DMPFlagsEnum.DNP_DMP_REQUEST,
                        0x00, new byte[0]);
            this.UpdateRequestPanel(dmp);

            // Setting Text in code does not raise Validated, so the device is opened once, by the
            // explicit UpdateDevice call below.
            this.txtSrc.Text = "1";
            this.txtSrcInterface.Text = "4";
            this.txtDest.Text = "0";
            this.txtDestInterface.Text = "3";

            // Called outside any try, so a parse or open failure here propagates out of the
            // constructor instead of being written to textBox1.
            UpdateDevice();
        }

        private void InitBindings()
        {
            this.depLog = new BindingList<DEPPacket>();
            this.depLog.AllowEdit = false;

            this.dmpLog = new BindingList<DMPPacket>();
            this.dmpLog.AllowEdit = false;

            this.gvDepLog.AutoGenerateColumns = false;
            this.gvDepLog.DataSource = depLog;

            this.gvDmpLog.AutoGenerateColumns = false;
            this.gvDmpLog.DataSource = dmpLog;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the current panel fields, so any edits made in the request panel are sent
                // exactly as shown.
                DMPPacket req = new DMPPacket(this.requestPanel.Profile, this.requestPanel.Command,
                    this.requestPanel.Flags, this.requestPanel.Sequence, this.requestPanel.Data);

                DMPPacket res = this.SendDMPCommand(req);

                this.UpdateResponsePanel(res);
            }
            catch (Exception ex)
            {
                // Any failure in building, writing or reading is appended to textBox1 and the
                // response panel keeps its old values.
                textBox1.Text += ex.Message + Console.Out.NewLine;
            }
        }

        private void UpdateResponsePanel(DMPPacket result)
        {
            // A null result, such as a failed read in DMPTimer_Tick, resets the panel to an empty
            // Standard packet with all fields zero.
            if (result != null)
            {
                this.responsePanel.Profile = result.Profile;
                this.responsePanel.Command = result.Command;
                this.responsePanel.Flags= result.Flags;
                this.responsePanel.Sequence = result.Sequence;
                this.responsePanel.Data = result.Data;
            }
            else
            {
                this.responsePanel.Profile = ProfileTypeEnum.Standard;
                this.responsePanel.Command = 0x00;
                this.responsePanel.Flags = 0x00;
                this.responsePanel.Sequence = 0x00;
                this.responsePanel.Data = new byte[]{};
            }
        }

        private void UpdateRequestPanel(DMPPacket request)
        {
            if (request != null)
            {
                this.requestPanel.Profile = request.Profile;
                this.requestPanel.Command = request.Command;
                this.requestPanel.Flags = request.Flags;
                this.requestPanel.Sequence = request.Sequence;
                this.requestPanel.Data = request.Data;
            }
            else
            {
                this.requestPanel.Profile = ProfileTypeEnum.Standard;
                this.requestPanel.Command = 0x00;
                this.requestPanel.Flags = 0x00;
                this.requestPanel.Sequence = 0x00;
                this.requestPanel.Data = new byte[] { };
            }
        }

        private void UpdateDevice()
        {
            // byte.Parse throws for text that is not a number from 0 to 255; for example "256"
            // gives an OverflowException, which txtSrc_Validated shows in textBox1.
            this.srcAddress = new DNPAddress(byte.Parse(txtSrc.Text), byte.Parse(txtSrcInterface.Text));
            this.destAddress = new DNPAddress(byte.Parse(txtDest.Text), byte.Parse(txtDestInterface.Text));
            // A new device object carrying only the destination address is opened on both clients,
            // so later writes on either client go to that address.
            T4Device device = new T4Device();
            device.Address = this.destAddress;
            deviceManager.DMPClient.Open(device);
            deviceManager.DEPClient.Open(device);
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching stops the dispatcher from calling Process on a form that has closed.
            dispatcher.Detach(this);
        }

        /// <summary>
        /// Logs the request, writes it, then blocks on Read for the reply and logs that too. The
        /// reply is returned even if it is null, and AddToDMPLog skips null.
        /// </summary>
        private DMPPacket SendDMPCommand(DMPPacket dmp)
        {
            AddToDMPLog(dmp);

            deviceManager.DMPClient.Write(dmp);
            
            dmp = deviceManager.DMPClient.Read();

            AddToDMPLog(dmp);

            return dmp;
        }

        private void AddToDMPLog(DMPPacket dmp)
        {
            if (dmp != null)
            {
                dmpLog.Insert(0, dmp);
                // Clears the selection after the insert, so the new top row is not shown as
                // selected.
                gvDmpLog.ClearSelection();
            }
        }

        /// <summary>
        /// Does one blocking read, shows the result in the response panel and logs it. A read that
        /// throws is handled by the caller.
        /// </summary>
        private DMPPacket ReceiveDMPCommand()
        {
            DMPPacket dmp = deviceManager.DMPClient.Read();

            this.UpdateResponsePanel(dmp);

            AddToDMPLog(dmp);
            
            return dmp;
        }

        private void txtSrc_Validated(object sender, EventArgs e)
        {
            try
            {
                UpdateDevice();
            }
            catch (Exception ex)
            {
                textBox1.Text += ex.Message + Console.Out.NewLine;
            }
        }

        private void prideroButton3_Click(object sender, EventArgs e)
        {
        }

        private void btnStopDEP_Click(object sender, EventArgs e)
        {
        }

        private void DEPTimer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The number of failed reads still allowed for the Receive Cmd poll. btnReceive_Click sets
        /// it, and DMPTimer_Tick counts it down.
        /// </summary>
        int retry;

        private void btnReceive_Click(object sender, EventArgs e)
        {
            // Ten failed reads of at most 800 ms each end polling. Because successful reads do not
            // use up retries, polling runs until ten reads have failed.
            this.retry = 10;
            this.deviceManager.DMPClient.ReadTimeout = 800;
            this.DMPTimer.Enabled = true;
            // Disabled while polling so a second click cannot restart the count; DMPTimer_Tick
            // enables it again when retry reaches zero.
            this.btnReceive.Enabled = false;
        }

        /// <summary>
        /// Runs on the UI thread at the Forms timer interval, which the designer leaves at its
        /// default. Each tick does one read while retries remain.
        /// </summary>
        private void DMPTimer_Tick(object sender, EventArgs e)
        {
            //read dmp
            if (retry>0)
            {
                try
                {
                    this.ReceiveDMPCommand();
                    // Forces an immediate repaint so a received packet appears before the next
                    // blocking read.
                    this.Refresh();
                }
                catch (Exception ex)
                {
                    // A failed read clears the response panel and uses up one retry. After the
                    // tenth failure, the next tick takes the else branch.
                    this.UpdateResponsePanel(null);
                    this.retry--;
                }
            }
            else
            {
                this.DMPTimer.Enabled = false;
                this.btnReceive.Enabled = true;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies one of the three canned packets into the request panel; sending it still
            // needs Send Cmd.
            this.UpdateRequestPanel(TEST_PACKETS[this.comboBox1.SelectedIndex]);
        }

        private void gvDepLog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 0 is the Timestamp column in both grids, because it is the first column added
            // in the designer.
            if (e.ColumnIndex == 0)
            {
                DateFormat(e);
            }
            else if (e.Value is byte[])
            {
                // Byte-array values, such as the checksum or data, are shown as the string from
                // StringUtils.getArrayAsString rather than the grid's default text.
                e.Value = StringUtils.getArrayAsString((byte[])e.Value);
                e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Expects the cell value to be a boxed long in DateTime.ToBinary form. The hh pattern is a
        /// 12-hour clock, so 14:05:09.250 on 3 March 2021 shows as "20210303 02:05:09:250".
        /// </summary>
        private static void DateFormat(DataGridViewCellFormattingEventArgs formatting)
        {
            if (formatting.Value != null)
            {
                try
                {
                    DateTime time = DateTime.FromBinary((long)formatting.Value);
                    string text = time.ToString("yyyyMMdd hh:mm:ss:fff");
                    formatting.Value = text;
                    formatting.FormattingApplied = true;
                }
                catch (FormatException)
                {
                    // With FormattingApplied false, the grid falls back to its own formatting
                    // using the column's "g" style.
                    formatting.FormattingApplied = false;
                }
            }
        }

        private void gvDmpLog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                DateFormat(e);
            }
            else if (e.Value is byte[])
            {
                e.Value = StringUtils.getArrayAsString((byte[])e.Value);
                e.FormattingApplied = true;
            }
        }

        private void Clear_Click(object sender, EventArgs e)
        {
            dmpLog.Clear();
        }

        private void Clera_Click(object sender, EventArgs e)
        {
            depLog.Clear();
        }

        private void prideroButton4_Click(object sender, EventArgs e)
        {
            // A fresh proxy is used here rather than stdProxy; its identification properties are
            // printed after each found device is opened on the DMP client.
            StandardProfileProxy proxy = new StandardProfileProxy(deviceManager);
            try
            {
                T4Device[] tDev = proxy.FindDevice();
                // A null or empty result prints nothing, so textBox1 only changes when at least
                // one device is found or an exception occurs.
                if (tDev != null && tDev.Length > 0)
                {
                    for (int i = 0; i < tDev.Length; i++)
                    {
                        deviceManager.DMPClient.Open(tDev[i]);
                        this.textBox1.Text += "Found device..." + Console.Out.NewLine;
                        this.textBox1.Text += "Profiles  = " + tDev[i].Profiles + Console.Out.NewLine;
                        this.textBox1.Text += "Address  = " + proxy.Address + Console.Out.NewLine;
                        this.textBox1.Text += "EndPoint = " + proxy.Endpoint + Console.Out.NewLine;
                        this.textBox1.Text += "Producer = " + proxy.Producer + Console.Out.NewLine;
                        this.textBox1.Text += "Product  = " + proxy.ProductInfo + Console.Out.NewLine;
                        this.textBox1.Text += "Firmware = " + proxy.FirmwareVersion + Console.Out.NewLine;
                        this.textBox1.Text += "Hardware = " + proxy.HardwareVersion + Console.Out.NewLine;
                    }
                }
            }
            catch (Exception ex)
            {
                this.textBox1.Text += ex.Message + Console.Out.NewLine;
            }
        }

        private void prideroButton5_Click(object sender, EventArgs e)
        {
            // A Standard-profile request with command byte 0x04, no data and no acknowledgement
            // requested. The replies go only to the console, not to the DMP log.
            DMPPacket req = new DMPPacket(ProfileTypeEnum.Standard,
                        0x04,
                        DMPFlagsEnum.DNP_DMP_NO_MORE | DMPFlagsEnum.DNP_DMP_NOT_BCAST | DMPFlagsEnum.DNP_DMP_NO_ACK | DMPFlagsEnum.DNP_DMP_REQUEST,
                        0x00, new byte[0]);

            T4Device device = new T4Device();
            device.Address = this.destAddress;
            deviceManager.DMPClient.Open(device);
            deviceManager.DMPClient.Write(req);
            // A short pause before the first read gives the device time to start replying.
            Thread.Sleep(50);
            // Keeps reading until Read returns null or throws; either ends the loop, and an
            // exception's message is also appended to textBox1.
            while (true)
            {
                DMPPacket res = null;
                try
                {
                    res = deviceManager.DMPClient.Read();
                }
                catch (Exception ex)
                {
                    this.textBox1.Text += ex.Message + Console.Out.NewLine; 
                    res = null;
                }
                if (res == null)
                {
                    break;
                }
                Console.WriteLine(res);
            }
        }

        private void txtDestInterface_TextChanged(object sender, EventArgs e)
        {

        }

        private void prideroButton6_Click(object sender, EventArgs e)
        {
            try
            {
                // The three DEP buttons (Open, Close, Stop) send the same profile value 2 and
                // command 130. They differ only in the first data byte: 3, 4 or 2.
                int prof = 2;
                int cmd = 130;

                DEPPacket dep = new DEPPacket((ProfileTypeEnum)prof, (byte)cmd, new byte[] { 0x03, 100 });
                // The write comes first, so a packet that fails to write goes to the error line
                // and is not added to either log.
                this.deviceManager.DEPClient.Write(dep);
                if (dep != null)
                {
                    this.txtDEPLog.Text = dep + Console.Out.NewLine + this.txtDEPLog.Text;
                    this.depLog.Insert(0, dep);
                    // When the 501st entry is inserted, the whole list is cleared rather than
                    // trimmed; the same rule holds in the other DEP handlers and in Process.
                    if (this.depLog.Count > 500)
                    {
                        this.depLog.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                // New text is put in front of the existing log text, so txtDEPLog shows the newest
                // line first, like the grid.
                this.txtDEPLog.Text = "Error writing: "+ ex.Message + Console.Out.NewLine + this.txtDEPLog.Text;
            }
        }

        private void prideroButton7_Click(object sender, EventArgs e)
        {
            try
            {
                int prof = 2;
                int cmd = 130;

                DEPPacket dep = new DEPPacket((ProfileTypeEnum)prof, (byte)cmd, new byte[] { 0x04, 100 });
                this.deviceManager.DEPClient.Write(dep);
                if (dep != null)
                {
                    this.txtDEPLog.Text = dep + Console.Out.NewLine + this.txtDEPLog.Text;
                    this.depLog.Insert(0, dep);
                    if (this.depLog.Count > 500)
                    {
                        this.depLog.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                this.txtDEPLog.Text = "Error writing: " + ex.Message + Console.Out.NewLine + this.txtDEPLog.Text;
            }
        }

        private void prideroButton8_Click(object sender, EventArgs e)
        {
            try
            {
                int prof = 2;
                int cmd = 130;

                DEPPacket dep = new DEPPacket((ProfileTypeEnum)prof, (byte)cmd, new byte[] { 0x02, 100 });
                this.deviceManager.DEPClient.Write(dep);
                if (dep != null)
                {
                    this.txtDEPLog.Text = dep + Console.Out.NewLine + this.txtDEPLog.Text;
                    this.depLog.Insert(0, dep);
                    if (this.depLog.Count > 500)
                    {
                        this.depLog.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                this.txtDEPLog.Text = "Error writing: " + ex.Message + Console.Out.NewLine + this.txtDEPLog.Text;
            }
        }

        private void btnUpdateFw_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only fills txtFile with the chosen path; the file is opened later by btnData_Click.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.Filter = "HEX File|*.hex";
            of.DefaultExt = "*.hex";
            if (of.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.txtFile.Text = of.FileName;
        }

        /// <summary>
        /// Boot session state shared by the firmware buttons: Boot creates bootManager, Data opens
        /// and closes hex, and Cancel sets flagCancel, which the retry and data loops check.
        /// </summary>
        DNPBootManager bootManager;
        HexFile hex;
        private bool flagCancel;
        /// <summary>
        /// The number of attempts for each boot step. A step that fails ten times in a row is
        /// rethrown and shown in a message box.
        /// </summary>
        private int defaultRetry = 10;

        private void btnBoot_Click(object sender, EventArgs e)
        {
            try
            {
                // Ends any previous session first. Errors are ignored, including when no hex file
                // or boot manager exists yet.
                hex.Close();
            }
            catch { }

            try
            {
                this.bootManager.Close();
            }
            catch {}

            // The device manager is resumed so the BootDevice request below can go out through the
            // normal DMP client.
            if (this.deviceManager.Paused)
            {
                this.deviceManager.Resume();
            }

            try
            {
                T4Device tDevice = new T4Device();
                tDevice.Address = this.destAddress;
                ApplicationData.GetInstance().DeviceManager.DMPClient.Open(tDevice);
                this.stdProxy.BootDevice();
                // Must follow BootDevice. From here the boot manager drives the bus connector
                // until prideroButton12_Click resumes the device manager.
                this.deviceManager.Pause();
                // The boot manager works directly on the device manager's bus connector and client
                // address. It waits for the firmware-update delay timeout from the current
                // profile's connector settings.
                this.bootManager = new DNPBootManager(this.deviceManager.BusConnector, this.deviceManager.Address.GetClientAddress(), ApplicationData.GetInstance().Settings.GetCurrentProfile().Connectors.GetCurrentConnectorSettings().FirmwareUpdateDelayTimeout);
                // Routes all boot manager messages to LogEvent, which writes them to txtBootLog.
                this.bootManager.Log = LogEvent;
                this.bootManager.Open(tDevice.Address);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Normal messages are written only when Enable Log is checked; errors are always written
        /// and then pump the message queue.
        /// </summary>
        private void LogEvent(string s, bool error)
        {
            if (this.cbLog.Checked || error)
            {
                // The log is cleared once it has more than 500 lines, so it never grows past about
                // 500 lines.
                if (this.txtBootLog.Lines.Length > 500)
                {
                    this.txtBootLog.Clear();
                }
                this.txtBootLog.AppendText(s + "\n\r");
                this.txtBootLog.ScrollToCaret();
                // A forced repaint every 20 lines keeps the view current during long runs without
                // redrawing on every line.
                if (this.txtBootLog.Lines.Length % 20 == 0)
                {
                    this.txtBootLog.Refresh();
                }
            }
            if (error)
            {
                // Processing pending messages here lets the window repaint and the Cancel button
                // be clicked while retry loops are running.
                Application.DoEvents();
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                flagCancel = false;
                int retry = defaultRetry;
                // Each failure uses one attempt and waits 50 ms. With defaultRetry 10, nine
                // failures are logged as errors and the tenth is rethrown to the outer catch.
                while (!flagCancel && retry > 0)
                {
                    try
                    {
                        this.bootManager.Start();
                        break;
                    }
                    catch (Exception ex)
                    {
                        retry--;
                        Thread.Sleep(50);
                        if (retry == 0)
                        {
                            throw ex;
                        }
                        LogEvent("ERROR (retry = " + retry + "): " + ex.Message, true);
                    }                    
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnData_Click(object sender, EventArgs e)
        {
            T4Device dev = new T4Device();
            dev.Address = this.destAddress;
            try
            {
                this.hex = new HexFile(this.txtFile.Text);
                // The progress maximum is half the file size, counting decoded bytes against hex
                // text. For example, a 1000-byte file gives a maximum of 500, and each line adds
                // its data length.
                long len = hex.FileSize / 2;
                long millisecs = DateTime.Now.Ticks;
                this.progressBar1.Maximum = (int)len;
                this.progressBar1.Value = 0;
                byte[] data=null;
                int cnt = 0;
                flagCancel = false;
                // Sends the file one decoded line at a time until ReadLine returns null or Cancel
                // is pressed. Each line is retried up to defaultRetry times.
                while (!flagCancel && (data = hex.ReadLine()) != null)
                {
                    Console.WriteLine(cnt++);
                    int retry = defaultRetry;
                    while (!flagCancel && retry > 0)
                    {
                        try
                        {
                            this.bootManager.Data(data);
                            break;
                        }
                        catch (Exception ex)
                        {
                            retry--;
                            Thread.Sleep(50);
                            if (retry == 0)
                            {
                                // Once one line has failed ten times, the transfer stops, a
                                // message box shows the error, and the finally block still closes
                                // the file.
                                throw ex;
                            }
                            LogEvent("ERROR (retry = " + retry + "): " + ex.Message, true);
                        }
                    }
                    this.progressBar1.Value += data.Length;

                    if (cnt % 100 == 0)
                    {
                        // The elapsed ticks are shown as a time of day every 100 lines. For
                        // example, 90 seconds since the start displays as 00:01:30 in the long
                        // time format.
                        this.lblTime.Text = new DateTime(DateTime.Now.Ticks - millisecs).ToLongTimeString();
                    }

                    // Pumping messages after every line keeps the UI responsive and is the only
                    // way a Cancel click can set flagCancel during this loop.
                    Application.DoEvents();
                }
                // Runs after a cancel as well as after a full transfer, so a full bar does not by
                // itself mean every line was sent.
                progressBar1.Value = progressBar1.Maximum;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                try
                {
                    this.hex.Close();
                }
                catch{}
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only read by the loops in Start, Data and Find Device, which see it through their
            // DoEvents calls; it does not undo lines already sent.
            flagCancel = true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.txtBootLog.Clear();
        }

        private void btnEof_Click(object sender, EventArgs e)
        {
            try
            {
                // Sends a fixed five-byte record through the same Data call used for file lines,
                // as a separate manual step after the transfer.
                this.bootManager.Data(new byte[] { 0x00, 0x00, 0x00, 0x01, 0xFF});
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Closes the boot session, ignoring errors, and gives the bus back to the device manager,
        /// reversing the Pause done in btnBoot_Click.
        /// </summary>
        private void prideroButton12_Click(object sender, EventArgs e)
        {
            try
            {
                this.bootManager.Close();
            }
            catch { }

            if (this.deviceManager.Paused)
            {
                this.deviceManager.Resume();
            }
        }

        private void prideroButton11_Click(object sender, EventArgs e)
        {
            try
            {
                flagCancel = false;
                int retry = defaultRetry;
                while (!flagCancel && retry > 0)
                {
                    try
                    {
                        // A thrown exception uses one of the ten attempts. A null result leaves
                        // retry unchanged and the search runs again until a device is found or
                        // Cancel is pressed.
                        T4Device dev = this.bootManager.FindDevice();
                        if (dev != null)
                        {
                            LogEvent("Found at " + dev.Address, false);
                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        retry--;
                        Thread.Sleep(50);
                        if (retry == 0)
                        {
                            throw ex;
                        }
                        LogEvent("ERROR (retry = " + retry + "): " + ex.Message, true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Pressing and holding Open Manual or Close Manual repeats the lock command; releasing
        /// either button runs prideroButton9_MouseUp.
        /// </summary>
        private void prideroButton9_MouseDown(object sender, MouseEventArgs e)
        {
            this.StartTimer(ManualCommandsEnum.OpenLock);
        }

        private void prideroButton10_MouseDown(object sender, MouseEventArgs e)
        {
            this.StartTimer(ManualCommandsEnum.CloseLock);
        }

        /// <summary>
        /// The interval comes from depInterval, 250 ms by default. depCmd is set before the timer
        /// starts, so the first Elapsed call sends the right command.
        /// </summary>
        private void StartTimer(ManualCommandsEnum cmd)
        {
            this.depCmd = cmd;
            this.timer = new System.Timers.Timer(this.depInterval.IntValue);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.Enabled = true;
        }

        ManualCommandsEnum depCmd;

        /// <summary>
        /// With no SynchronizingObject set, System.Timers.Timer raises Elapsed on a thread-pool
        /// thread, and each tick sends depCmd through cuProxy again.
        /// </summary>
        void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.cuProxy.SendManualCommand(depCmd);
            Application.DoEvents();
        }

        /// <summary>
        /// Stops the repeat, then sends the None command, so the last command sent after release is
        /// always None.
        /// </summary>
        private void prideroButton9_MouseUp(object sender, MouseEventArgs e)
        {
            this.timer.Enabled = false;
            this.cuProxy.SendManualCommand(ManualCommandsEnum.None);
        }

        private void prideroButton9_MouseLeave(object sender, EventArgs e)
        {
            this.timer.Enabled = false;
            this.cuProxy.SendManualCommand(ManualCommandsEnum.None);
        }

        private void btnStartDEP_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Called by the dispatcher for DEP events after Attach. It records each event at the top
        /// of txtDEPLog and depLog, with the same 500-entry clear as the DEP buttons.
        /// </summary>
        public void Process(DEPPacket evt)
        {
            this.txtDEPLog.Text = evt + Console.Out.NewLine + this.txtDEPLog.Text;
            this.depLog.Insert(0, evt);
            if (this.depLog.Count > 500)
            {
                this.depLog.Clear();
            }
        }

        /// <summary>
        /// Gives the dispatcher the filter set in the constructor: source address 0xFF, 0xFF and
        /// profile Unknown.
        /// </summary>
        public DEPEventFilter EventFilter
        {
            get { return this.depFilter; }
        }
    }
}
