using System;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions
{
    /// <summary>
    /// Shows the tail of the current device's event log; it is refreshed on every event of the
    /// device, and the log can be saved to a file.
    /// </summary>
    public partial class LogFunctionPanel : FunctionPanel
    {
        private LogFunctionController logController;

        public LogFunctionPanel()
        {
            InitializeComponent();
        }

        public LogFunctionPanel(DeviceModuleController moduleController, DMPMenuFunction function)
            : base(function)
        {
            InitializeComponent();
            this.logController = new LogFunctionController(moduleController, this, function);
            this.controller = this.logController;
        }

        /// <summary>
        /// Rebuilds the list from the controller's last read, newest event last.
        /// </summary>
        public override bool ExecutePush()
        {
            this.lsvLogEvents.BeginUpdate();
            try
            {
                this.lsvLogEvents.Items.Clear();
                if (this.logController.LogEvent != null)
                {
                    foreach (DEPLogEvent evt in this.logController.LogEvent)
                    {
                        ListViewItem item = new ListViewItem(evt.TimeStampExtString);
                        item.SubItems.Add(DMPStringUtils.GetString(evt.ProfileType));
                        item.SubItems.Add(evt.EventString);
                        item.SubItems.Add(evt.DataString);
                        this.lsvLogEvents.Items.Add(item);
                    }
                }
            }
            finally
            {
                this.lsvLogEvents.EndUpdate();
            }
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.logController.SaveToFile(this.saveFileDialog.FileName);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.logController.Close();
        }
    }
}
