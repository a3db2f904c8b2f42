namespace TordaTor.Installations
{
    using System;
    using System.Windows.Forms;

    using Pridero.Systems.Protocols.DNP;
    using TordaTor.Common;

    /// <summary>
    /// Shows, read-only, the description and the stored values of the parameter chosen in a
    /// device configuration; the radio transmitter list gets its own control.
    /// </summary>
    public partial class FunctionDetailPanel : BasePanel
    {
        private FunctionDetailController controller;
        private T4DeviceConfig deviceConfig;
        private ConfigValueControl valueControl;

        public FunctionDetailPanel()
        {
            this.InitializeComponent();
            this.controller = new FunctionDetailController(this);
        }

        /// <summary>
        /// A null parameter clears the panel.
        /// </summary>
        public void LoadData(DMPMenuFunction parameter, T4DeviceConfig deviceConfig)
        {
            this.deviceConfig = deviceConfig;
            this.controller.LoadData(parameter, deviceConfig);
        }

        public override bool ExecutePush()
        {
            if (this.valueControl != null)
            {
                this.MainPanel.Controls.Remove(this.valueControl);
                this.valueControl.Dispose();
                this.valueControl = null;
            }
            this.txtValues.Visible = true;
            this.txtValues.Text = "";

            DMPMenuFunction parameter = this.controller.Parameter;
            if (parameter == null)
            {
                this.TitleLbl.Text = "";
                return true;
            }
            this.TitleLbl.Text = parameter.Description;

            if (parameter.Profile == ProfileTypeEnum.PROFILE_RADIO && parameter.Info.FunctionType == FunctionTypeEnum.Commissioning_Radio_Transmiters)
            {
                // The code list is kept by the radio configuration, not in the function values
                this.valueControl = new RadioCodesValueControl(parameter, this.deviceConfig);
                this.valueControl.Dock = DockStyle.Fill;
                this.txtValues.Visible = false;
                this.MainPanel.Controls.Add(this.valueControl);
            }
            else if (parameter.Values != null)
            {
                // One line per stored value (array functions have one per element)
                string[] lines = new string[parameter.Values.Length];
                for (int i = 0; i < lines.Length; i++)
                {
                    lines[i] = GetValueText(parameter, this.controller.GetValue(i));
                }
                this.txtValues.Lines = lines;
            }
            return true;
        }

        /// <summary>
        /// Text of a value as the function's info describes it: the entry of a list, the string of
        /// a text or hex value, otherwise the number with its unit.
        /// </summary>
        private static string GetValueText(DMPMenuFunction parameter, byte[] value)
        {
            DataFormat format = parameter.Info.DataFormat;
            if (parameter.Info.IsList)
            {
                int key = DMPValuesConvert.ToInt(parameter, value);
                foreach (KeyDescrPair pair in DMPValuesConvert.GetValues(parameter))
                {
                    if (pair.Key == key)
                        return pair.Description;
                }
            }
            switch (format.Value)
            {
                case DataFormat.Hex:
                case DataFormat.Char:
                case DataFormat.String:
                    return DMPValuesConvert.ToString(parameter, value);
                case DataFormat.OnOff:
                    return DMPStringUtils.GetValueString(parameter.Profile, format, DMPValuesConvert.ToInt(parameter, value));
            }
            if (format.Value >= DataFormat.PROFILE_RANGE_MIN)
                return DMPStringUtils.GetValueString(parameter.Profile, format, DMPValuesConvert.ToInt(parameter, value));
            return (DMPValuesConvert.ToInt(parameter, value) + " " + DMPStringUtils.GetMeasureUnitString(parameter.Profile, format)).Trim();
        }
    }
}
