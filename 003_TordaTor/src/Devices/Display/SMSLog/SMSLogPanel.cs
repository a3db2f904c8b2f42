/*
 * Shows a device's SMS log as text and lets the user close the panel, copy the text to the
 * clipboard, or hand it to the default mail client. The constructor builds the controls, binds a
 * controller to this panel and fixes how many array elements to read. ExecutePush runs the base
 * push first, then reads each element's bytes from the controller and shows them as one string
 * between '$' signs. The mail button percent-encodes the subject and body with a nested encoder
 * and launches a mailto URI.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pridero.Common.Utils;
using Pridero.Common.Log;
using TordaTor.Devices.Functions;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Display.SMSLog
{
    public class SMSLogPanel : FunctionPanel
    {
        private SMSLogController functionController;
        /// <summary>
        /// Count of indices ExecutePush reads from the controller, set once in the constructor.
        /// </summary>
        private int arraySize;
        private IContainer components;
        private TableLayoutPanel buttonsPnl;
        private PrideroButton mailtoBtn;
        private PrideroButton cancelBtn;
        private TextBox smsBodyCtrl;
        private PrideroButton copyToClipboardBtn;

        public SMSLogPanel(DeviceModuleController moduleController, DMPMenuFunction function) : base(function)
        {
            this.InitializeComponent();
            // InitializeComponent sets TitleLbl to a fixed text; this replaces it with the text of
            // lblFunction, which stays hidden.
            this.TitleLbl.Text = this.lblFunction.Text;
            this.functionController = new SMSLogController(moduleController, this, function);
            // The base Controller property gets the same object, so ExecutePush and the button
            // handlers, which go through this.Controller, reach this controller.
            this.Controller = this.functionController;
            if (function.Info.IsArray)
            {
                this.arraySize = function.Info.ArraySize;
            }
            else
            {
                // A non-array function is read as the single element at index 0.
                this.arraySize = 1;
            }
        }

        /// <summary>
        /// Retrieve the values to display
        /// </summary>
        public override bool ExecutePush()
        {
            bool result = base.ExecutePush();
            if (!result)
            {
                // When the base push fails, the text box keeps its previous content.
                return false;
            }
            try
            {
                // Bytes are appended in index order; for example, an arraySize of 3 joins
                // GetValue(0), GetValue(1) and GetValue(2) into one array before conversion.
                System.Collections.Generic.List<byte> datagroups = new System.Collections.Generic.List<byte>();
                for (int index = 0; index < this.arraySize; index++)
                {
                    datagroups.AddRange(this.Controller.GetValue(index));
                }
                smsBodyCtrl.Text = "$" + StringUtils.GetZeroString(datagroups.ToArray()) + "$";
            }
            catch
            {
                // Any exception from a read or the conversion replaces the whole text with ERROR,
                // yet the method still returns true.
                smsBodyCtrl.Text = "ERROR";
            }
            return true;
        }

        private void cancelBtn_Click(object sender, EventArgs e)
        {
            this.Controller.Close();
        }

        private void mailtoBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // The subject carries the local time of the click; subject and body are both
                // encoded so that spaces, '&' and '=' in the log can't break the query string.
                string subject = string.Format("ACME OVIEW: sms log at {0}", DateTime.Now.ToString());
                string body = this.smsBodyCtrl.Text;
                subject = HttpUtility.UrlEncode(subject);
                body = HttpUtility.UrlEncode(body);
                string mailto = String.Format("mailto:?subject={0}&body={1}", subject, body);
                // The URI goes to whichever handler the shell has registered for mailto; a failure
                // is caught below, logged and shown to the user.
                System.Diagnostics.Process.Start(mailto);
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "mailtoBtn_Click", "Error on sending sms log by email with default email client", ex);
                GetApplicationData.MainController.ShowMessage(Pridero.Windows.Forms.MessageTypeEnum.ERROR, "Error", "Error sending SMS Log by E-Mail");
            }
        }

        private void copyToClipboardBtn_Click(object sender, EventArgs e)
        {
            // An empty box clears the clipboard instead, since Clipboard.SetText throws on an
            // empty or null string.
            if (string.IsNullOrEmpty(this.smsBodyCtrl.Text))
            {
                Clipboard.Clear();
                return;
            }
            Clipboard.SetText(this.smsBodyCtrl.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.buttonsPnl = new TableLayoutPanel();
            this.copyToClipboardBtn = new PrideroButton();
            this.mailtoBtn = new PrideroButton();
            this.cancelBtn = new PrideroButton();
            this.smsBodyCtrl = new TextBox();
            this.FooterPanel.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.Header.SuspendLayout();
            this.buttonsPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFunction
            // 
            this.lblFunction.Size = new Size(400, 0);
            this.lblFunction.Visible = false;
            // 
            // FooterPanel
            // 
            this.FooterPanel.Controls.Add(this.buttonsPnl);
            this.FooterPanel.Location = new Point(0, 256);
            this.FooterPanel.Size = new Size(400, 44);
            // 
            // Separator
            // 
            this.Separator.Size = new Size(400, 1);
            // 
            // TitleLbl
            // 
            this.TitleLbl.Size = new Size(400, 16);
            this.TitleLbl.Text = "Log SMS";
            // 
            // MainPanel
            // 
            this.MainPanel.Controls.Add(this.smsBodyCtrl);
            this.MainPanel.Location = new Point(0, 17);
            this.MainPanel.Size = new Size(400, 239);
            // 
            // Header
            // 
            this.Header.Size = new Size(400, 17);
            // 
            // buttonsPnl
            // 
            this.buttonsPnl.ColumnCount = 4;
            this.buttonsPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.buttonsPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.buttonsPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.buttonsPnl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.buttonsPnl.Controls.Add(this.copyToClipboardBtn, 2, 0);
            this.buttonsPnl.Controls.Add(this.mailtoBtn, 3, 0);
            this.buttonsPnl.Controls.Add(this.cancelBtn, 0, 0);
            this.buttonsPnl.Dock = DockStyle.Fill;
            this.buttonsPnl.Location = new Point(0, 0);
            this.buttonsPnl.Name = "buttonsPnl";
            this.buttonsPnl.RowCount = 1;
            this.buttonsPnl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.buttonsPnl.RowStyles.Add(new RowStyle(SizeType.Absolute, 44F));
            this.buttonsPnl.Size = new Size(400, 44);
            this.buttonsPnl.TabIndex = 1;
            // 
            // copyToClipboardBtn
            // 
            this.copyToClipboardBtn.BackColor = Color.Black;
            this.copyToClipboardBtn.BorderColor = Color.Black;
            this.copyToClipboardBtn.DialogResult = DialogResult.None;
            this.copyToClipboardBtn.DisabledColor = Color.FromArgb(64, 64, 64);
            this.copyToClipboardBtn.Dock = DockStyle.Fill;
            this.copyToClipboardBtn.ExtraData = null;
            this.copyToClipboardBtn.Focusable = true;
            this.copyToClipboardBtn.FocusedBorderColor = Color.Orange;
            this.copyToClipboardBtn.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.copyToClipboardBtn.ForeColor = Color.Gray;
            this.copyToClipboardBtn.GlassEffect = true;
            this.copyToClipboardBtn.ImageIndex = 0;
            this.copyToClipboardBtn.ImageList = null;
            this.copyToClipboardBtn.IsDefault = false;
            this.copyToClipboardBtn.IsTabButton = false;
            this.copyToClipboardBtn.KeyCode = Keys.None;
            this.copyToClipboardBtn.Location = new Point(203, 3);
            this.copyToClipboardBtn.Name = "copyToClipboardBtn";
            this.copyToClipboardBtn.RoundFactor = 0;
            this.copyToClipboardBtn.ShadowColor = Color.Black;
            this.copyToClipboardBtn.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.copyToClipboardBtn.Size = new Size(94, 38);
            this.copyToClipboardBtn.TabIndex = 7;
            this.copyToClipboardBtn.Text = "Copy to Clipboard";
            this.copyToClipboardBtn.TextAlignment = StringAlignment.Center;
            this.copyToClipboardBtn.TextColor = Color.White;
            this.copyToClipboardBtn.ToggleButton = false;
            this.copyToClipboardBtn.UseDisabledImage = false;
            this.copyToClipboardBtn.UseStyle = true;
            this.copyToClipboardBtn.Click += new EventHandler(this.copyToClipboardBtn_Click);
            // 
            // mailtoBtn
            // 
            this.mailtoBtn.BackColor = Color.Black;
            this.mailtoBtn.BorderColor = Color.Black;
            this.mailtoBtn.DialogResult = DialogResult.None;
            this.mailtoBtn.DisabledColor = Color.FromArgb(64, 64, 64);
            this.mailtoBtn.Dock = DockStyle.Fill;
            this.mailtoBtn.ExtraData = null;
            this.mailtoBtn.Focusable = true;
            this.mailtoBtn.FocusedBorderColor = Color.Orange;
            this.mailtoBtn.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.mailtoBtn.ForeColor = Color.Gray;
            this.mailtoBtn.GlassEffect = true;
            this.mailtoBtn.ImageIndex = 0;
            this.mailtoBtn.ImageList = null;
            this.mailtoBtn.IsDefault = false;
            this.mailtoBtn.IsTabButton = false;
            this.mailtoBtn.KeyCode = Keys.None;
            this.mailtoBtn.Location = new Point(303, 3);
            this.mailtoBtn.Name = "mailtoBtn";
            this.mailtoBtn.RoundFactor = 0;
            this.mailtoBtn.ShadowColor = Color.Black;
            this.mailtoBtn.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.mailtoBtn.Size = new Size(94, 38);
            this.mailtoBtn.TabIndex = 6;
            this.mailtoBtn.Text = "Send by E-Mail";
            this.mailtoBtn.TextAlignment = StringAlignment.Center;
            this.mailtoBtn.TextColor = Color.White;
            this.mailtoBtn.ToggleButton = false;
            this.mailtoBtn.UseDisabledImage = false;
            this.mailtoBtn.UseStyle = true;
            this.mailtoBtn.Click += new EventHandler(this.mailtoBtn_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.BackColor = Color.Black;
            this.cancelBtn.BorderColor = Color.Black;
            this.cancelBtn.DialogResult = DialogResult.None;
            this.cancelBtn.DisabledColor = Color.FromArgb(64, 64, 64);
            this.cancelBtn.Dock = DockStyle.Fill;
            this.cancelBtn.ExtraData = null;
            this.cancelBtn.Focusable = true;
            this.cancelBtn.FocusedBorderColor = Color.Orange;
            this.cancelBtn.Font = new Font("Arial", 9F, FontStyle.Bold);
            this.cancelBtn.ForeColor = Color.Gray;
            this.cancelBtn.GlassEffect = true;
            this.cancelBtn.ImageIndex = 0;
            this.cancelBtn.ImageList = null;
            this.cancelBtn.IsDefault = false;
            this.cancelBtn.IsTabButton = false;
            this.cancelBtn.KeyCode = Keys.None;
            this.cancelBtn.Location = new Point(3, 3);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.RoundFactor = 0;
            this.cancelBtn.ShadowColor = Color.Black;
            this.cancelBtn.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
            this.cancelBtn.Size = new Size(94, 38);
            this.cancelBtn.TabIndex = 5;
            this.cancelBtn.Text = "Close";
            this.cancelBtn.TextAlignment = StringAlignment.Center;
            this.cancelBtn.TextColor = Color.White;
            this.cancelBtn.ToggleButton = false;
            this.cancelBtn.UseDisabledImage = false;
            this.cancelBtn.UseStyle = true;
            this.cancelBtn.Click += new EventHandler(this.cancelBtn_Click);
            // 
            // smsBodyCtrl
            // 
            this.smsBodyCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.smsBodyCtrl.BackColor = Color.DimGray;
            this.smsBodyCtrl.Font = new Font("Tahoma", 18F);
            this.smsBodyCtrl.ForeColor = Color.White;
            this.smsBodyCtrl.Location = new Point(10, 10);
            this.smsBodyCtrl.Multiline = true;
            this.smsBodyCtrl.Name = "smsBodyCtrl";
            this.smsBodyCtrl.ScrollBars = ScrollBars.Vertical;
            this.smsBodyCtrl.Size = new Size(380, 219);
            this.smsBodyCtrl.TabIndex = 2;
            // 
            // SMSLogPanel
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.Name = "SMSLogPanel";
            this.Size = new Size(400, 300);
            this.FooterPanel.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.MainPanel.PerformLayout();
            this.Header.ResumeLayout(false);
            this.buttonsPnl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Percent-encoder that converts a string to UTF-8 bytes and keeps letters, digits and ! '
        /// ( ) * - . _ as they are. It writes every other byte as '%' plus two lowercase hex
        /// digits, so a space becomes %20, not '+'.
        /// </summary>
        private class HttpUtility
        {
            public static string UrlEncode(string str)
            {
                if (str == null)
                {
                    return null;
                }
                return UrlEncode(str, System.Text.Encoding.UTF8);
            }
            private static string UrlEncode(string str, System.Text.Encoding e)
            {
                if (str == null)
                {
                    return null;
                }
                // ASCII decoding loses nothing here, because the encoded bytes are all ASCII.
                return System.Text.Encoding.ASCII.GetString(UrlEncodeToBytes(str, e));
            }
            private static byte[] UrlEncodeToBytes(string str, System.Text.Encoding e)
            {
                if (str == null)
                {
                    return null;
                }
                byte[] bytes = e.GetBytes(str);
                return UrlEncodeBytesToBytesInternal(bytes, 0, bytes.Length, false);
            }
            private static byte[] UrlEncodeBytesToBytesInternal(byte[] bytes, int offset, int count, bool alwaysCreateReturnValue)
            {
                // The first pass counts the bytes to escape so the output can be sized exactly,
                // since each of them grows by two bytes; "a b" has one such byte, giving a 5-byte
                // result "a%20b".
                int unsafeCount = 0;
                for (int i = 0; i < count; i++)
                {
                    // Bytes of 0x80 and above fall outside every safe range, so each byte of a
                    // multi-byte character is escaped; 'é' becomes "%c3%a9".
                    char ch = (char)bytes[offset + i];
                    if (!IsSafe(ch))
                    {
                        unsafeCount++;
                    }
                }
                if (!alwaysCreateReturnValue && (unsafeCount == 0))
                {
                    // With nothing to escape, the input array itself is returned.
                    return bytes;
                }
                byte[] buffer = new byte[count + (unsafeCount * 2)];
                int position = 0;
                for (int j = 0; j < count; j++)
                {
                    byte value = bytes[offset + j];
                    char ch2 = (char)value;
                    if (IsSafe(ch2))
                    {
                        buffer[position++] = value;
                    }
                    else
                    {
                        buffer[position++] = 0x25;
                        buffer[position++] = (byte)IntToHex((value >> 4) & 15);
                        buffer[position++] = (byte)IntToHex(value & 15);
                    }
                }
                return buffer;
            }
            /// <summary>
            /// Maps 0 to 15 onto one hex digit: 0 to 9 give '0' to '9', and 10 to 15 give 'a' to
            /// 'f', so 12 gives 'c'.
            /// </summary>
            private static char IntToHex(int n)
            {
                if (n <= 9)
                {
                    return (char)(n + 0x30);
                }
                return (char)((n - 10) + 0x61);
            }

            private static bool IsSafe(char ch)
            {
                if (((ch >= 'a') && (ch <= 'z')) || ((ch >= 'A') && (ch <= 'Z')) || ((ch >= '0') && (ch <= '9')))
                {
                    return true;
                }
                switch (ch)
                {
                    case '!':
                    case '\'':
                    case '(':
                    case ')':
                    case '*':
                    case '-':
                    case '.':
                    case '_':
                        return true;
                }
                return false;
            }
        }
    }
}
