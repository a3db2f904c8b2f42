/*
 * Lists a radio device's stored codes in a read-only grid and lets the user choose how codes are
 * written. The constructor binds a two-entry key/description list to the combo box. The change
 * handler casts the selected key straight to RadioCodesWriteBehaviourEnum and stores it in the
 * config, so the keys must equal the enum's numeric values. CellFormatting shows the zero-based
 * Address column as one-based.
 */
namespace TordaTor.Installations
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    using TordaTor.Common;
    using TordaTor.Properties;
    using Pridero.Systems.Protocols.DNP;

    public partial class RadioCodesValueControl : ConfigValueControl
    {
        private KeyDescrPair[] writeBehaviour;

        /// <summary>
        /// Builds only the layout; no data is bound here.
        /// </summary>
        public RadioCodesValueControl()
        {
            this.InitializeComponent();
        }

        public RadioCodesValueControl(DMPMenuFunction function, T4DeviceConfig deviceConfig)
            : base(function, deviceConfig)
        {
            this.InitializeComponent();
 
            // Without this, the grid would add a column for every public property of the codes;
            // this way only the five designer columns appear, bound through DataPropertyName.
            this.dgMemory.AutoGenerateColumns = false;

            RadioDeviceConfig.RadioCodesWriteBehaviourEnum storedBehaviour = ((RadioDeviceConfig)deviceConfig).RadioCodeBehaviour;
            this.writeBehaviour = new KeyDescrPair[2];
            this.writeBehaviour[0] = new KeyDescrPair(0, Resources.RADIOCODESBEHAVIOUR_REWRITE);
            this.writeBehaviour[1] = new KeyDescrPair(1, Resources.RADIOCODESBEHAVIOUR_APPEND);
            this.cmbWriteBehaviour.ValueMember = "Key";
            this.cmbWriteBehaviour.DisplayMember = "Description";
            this.cmbWriteBehaviour.DataSource = this.writeBehaviour;
            // Assigning DataSource can select the first entry and fire the change handler, which
            // overwrites the config; the behaviour read earlier is reapplied here.
            this.cmbWriteBehaviour.SelectedValue = (Int32)storedBehaviour;
            this.cmbWriteBehaviour.Refresh();

            // The control expects a RadioDeviceConfig; any other config already throws on the
            // cast of the stored behaviour above.
            RadioDeviceConfig rdc = deviceConfig as RadioDeviceConfig;

            this.dgMemory.DataSource = rdc.RadioCodes;
            this.dgMemory.Invalidate();
        }

        private void dgMemory_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Display only: a stored Address of 0 shows as 1, and the bound value is unchanged.
            if (e.ColumnIndex == this.Position.Index)
                e.Value = (Int32)e.Value + 1;
        }

        private void cmbWriteBehaviour_SelectedValueChanged(Object sender, EventArgs e)
        {
            // When nothing is selected, the config falls back to RewriteCodes.
            if (this.cmbWriteBehaviour.SelectedValue == null)
            {
                ((RadioDeviceConfig)this.deviceConfig).RadioCodeBehaviour = RadioDeviceConfig.RadioCodesWriteBehaviourEnum.RewriteCodes;
            }
            else
            {
                ((RadioDeviceConfig)this.deviceConfig).RadioCodeBehaviour = (RadioDeviceConfig.RadioCodesWriteBehaviourEnum)this.cmbWriteBehaviour.SelectedValue;
            }
        }
    }
}
