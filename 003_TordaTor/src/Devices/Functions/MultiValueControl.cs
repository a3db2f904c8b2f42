/*
 * Shows a function's allowed values as the labels of a multi-state button and maps the chosen
 * entry to and from the function's byte encoding. The control starts disabled and loads its entry
 * list on the first Value assignment, which then enables it. Setting Value selects the entry whose
 * key equals the integer form of the bytes; reading Value turns the selected entry's key back into
 * bytes. A button click reports a change through OnValueChanged.
 */
using System;
using System.Windows.Forms;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common.Log;

namespace TordaTor.Devices.Functions
{
    public partial class MultiValueControl : ValueControl
    {
        public MultiValueControl(int valueIndex, DMPMenuFunction function)
            : base(valueIndex, function)
        {
            InitializeComponent();
            // Stays disabled until the first Value assignment runs Initialize.
            this.Enabled = false;
        }


        private void Initialize()
        {
            LoadValues(function);

            // No entry is shown selected until the Value setter finds a matching key.
            btnMultiValue.SelectedIndex = -1;
            this.Enabled = true;
            initialized = true;
        }
        private KeyDescrPair[] values;
        private bool initialized = false;

        private void LoadValues(DMPMenuFunction function)
        {
            try
            {
                // Labels are filled in the same order as values, so a button index is also an
                // index into values.
                values = DMPValuesConvert.GetValues(function);
                this.btnMultiValue.Labels = new string[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    this.btnMultiValue.Labels[i] = values[i].Description;
                }
                this.btnMultiValue.Refresh();
            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, so Initialize and the Value setter fail and
                // initialized stays false; the next assignment tries again.
                OldLogger.Error(GetType().FullName, "LoadValues", "errore nel recupero dei valori ammessi dalla funzione", ex);
                throw ex;
            }
        }

        public override byte[] Value
        {
            get
            {
                // The chosen entry's key is turned back into the function's byte encoding; with no
                // entry selected the device's own value goes back unchanged.
                if (btnMultiValue.SelectedIndex < 0)
                {
                    return base.Value;
                }
                return  DMPValuesConvert.ToByteArray(function, values[btnMultiValue.SelectedIndex].Key);
            }
            set
            {
                if (!initialized)
                {
                    Initialize();
                }
                base.Value = value;
                // If the bytes convert to 3 and the entry with key 3 sits at index 1, index 1 is
                // selected; with no matching key the selection stays as it was.
                int idxExtValue = DMPValuesConvert.ToInt(function, value);
                for (int i = 0; i < values.Length; i++)
                {
                    if (values[i].Key == idxExtValue)
                    {
                        this.btnMultiValue.SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        private void btnMultiValue_Click(object sender, EventArgs e)
        {
            // Each click is reported as a value change.
            OnValueChanged();
        }


    }
}
