using System;
using Pridero.Systems.Protocols.DNP;
using Pridero.Systems.Protocols.DNP.Profiles;
using TordaTor.Common;
using TordaTor.Properties;

namespace TordaTor.Devices.Display.ScheduledCommands
{
    /// <summary>
    /// Edits one command of the display's scheduler: enabled, command, time and week days. Save
    /// writes it to the display, raises DataChanghed and closes the panel.
    /// </summary>
    public partial class DisplayScheduledCommandsDetailPanel : BasePanel
    {
        public delegate void DataChanghedHandler();

        /// <summary>
        /// Raised after the command has been written to the display and added to the model.
        /// </summary>
        public event DataChanghedHandler DataChanghed;

        private DisplayScheduledCommandsDetailController controller;

        public DisplayScheduledCommandsDetailPanel()
        {
            InitializeComponent();

            this.chkMonday.Text = Resources.DAYS_MONDAY;
            this.chkTuesday.Text = Resources.DAYS_TUESDAY;
            this.chkWednesday.Text = Resources.DAYS_WEDNESDAY;
            this.chkThursday.Text = Resources.DAYS_THURSDAY;
            this.chkFriday.Text = Resources.DAYS_FRIDAY;
            this.chkSaturday.Text = Resources.DAYS_SATURDAY;
            this.chkSunday.Text = Resources.DAYS_SUNDAY;

            this.controller = new DisplayScheduledCommandsDetailController(this);
        }

        /// <summary>
        /// May be called again on the same panel for another command.
        /// </summary>
        public void LoadData(DMPMenuFunction scheduledCmdFunction, DisplayScheduledCommandsModel model, T4Device referenceDevice, DisplaySchedulerCommand command)
        {
            this.controller.InitController(scheduledCmdFunction, model, referenceDevice, command);
            this.controller.Load();
        }

        /// <summary>
        /// The command list holds the descriptions of SupportedCommands in the same order; a code
        /// that is not in the list leaves no command selected.
        /// </summary>
        public override bool ExecutePush()
        {
            DisplaySchedulerCommand command = this.controller.SchedulerCommand;

            this.chkEnabled.Checked = command.Enabled;

            this.cmbCommand.Items.Clear();
            if (this.controller.SupportedCommands != null)
            {
                foreach (KeyDescrPair pair in this.controller.SupportedCommands)
                {
                    this.cmbCommand.Items.Add(pair.Description);
                    if (pair.Key == command.Command)
                    {
                        this.cmbCommand.SelectedIndex = this.cmbCommand.Items.Count - 1;
                    }
                }
            }

            this.dtpTime.Value = new DateTime(2000, 1, 1, command.Hour, command.Minute, 0);

            this.chkMonday.Checked = command.Monday;
            this.chkTuesday.Checked = command.Tuesday;
            this.chkWednesday.Checked = command.Wednesday;
            this.chkThursday.Checked = command.Thursday;
            this.chkFriday.Checked = command.Friday;
            this.chkSaturday.Checked = command.Saturday;
            this.chkSunday.Checked = command.Sunday;
            return true;
        }

        public override bool ExecutePull()
        {
            DisplaySchedulerCommand command = this.controller.SchedulerCommand;

            command.Enabled = this.chkEnabled.Checked;
            if (this.cmbCommand.SelectedIndex >= 0)
            {
                command.Command = (byte)this.controller.SupportedCommands[this.cmbCommand.SelectedIndex].Key;
            }
            command.Hour = this.dtpTime.Value.Hour;
            command.Minute = this.dtpTime.Value.Minute;

            command.Monday = this.chkMonday.Checked;
            command.Tuesday = this.chkTuesday.Checked;
            command.Wednesday = this.chkWednesday.Checked;
            command.Thursday = this.chkThursday.Checked;
            command.Friday = this.chkFriday.Checked;
            command.Saturday = this.chkSaturday.Checked;
            command.Sunday = this.chkSunday.Checked;
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.controller.Save())
            {
                if (DataChanghed != null)
                {
                    DataChanghed();
                }
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
