/*
 * A Windows Forms value editor that lists a function's allowed values in a drop-down and converts
 * the chosen entry to and from bytes. The constructor that takes a function leaves the control
 * disabled. The first assignment to Value loads the allowed key/description pairs through
 * DMPValuesConvert, binds them to the combo box and enables the control. It then selects the pair
 * whose key equals the decoded integer. Selection changes are reported through OnValueChanged.
 */
using System;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

using Pridero.Common.Log;
using Pridero.Systems.Protocols.DNP;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Functions
{
    public class ListValueControl : ValueControl
    {
        /// <summary>
        /// Pairs bound to the combo box; stays null until the first Value assignment loads them.
        /// </summary>
        KeyDescrPair[] values = null;

	    bool initilized = false;

        private IContainer components = null;
        private PrideroComboBox cmbValue;
	
        public ListValueControl()
        {
            InitializeComponent();
        }
        public ListValueControl(int valueIndex, DMPMenuFunction function)
            : base(valueIndex, function)
        {
            InitializeComponent();
            // Stays disabled until Value is first set, which loads the list and enables it.
            this.Enabled = false;
        }

        void Initialize()
        {
            this.LoadValues(this.function);
            this.Enabled = true;
            this.initilized = true;
        }

        private void LoadValues(DMPMenuFunction function)
        {
            try
            {
                this.values = DMPValuesConvert.GetValues(function);
                this.cmbValue.ValueMember = "Key";
                this.cmbValue.DisplayMember = "Description";
                (this.cmbValue).DataSource = this.values;
                this.cmbValue.Refresh();
            }
            catch (Exception ex)
            {
                OldLogger.Error(this.GetType().FullName, "LoadValues", "errore nel recupero dei valori ammessi dalla funzione", ex);
                throw ex;
            }
        }
        
        #region ValueControl Member
        public override byte[] Value
        {
            get
            {
                // Encodes the selected pair's key in the byte format of the function.
                return DMPValuesConvert.ToByteArray(this.function, ((KeyDescrPair)this.cmbValue.SelectedItem).Key);
            }
            set
            {
                if(!this.initilized)
                {
                    Initialize();
                }
                int valore = DMPValuesConvert.ToInt(this.function, value);
                // Linear search by key; if no pair matches, the current selection is left as it
                // was.
                for (int i = 0; i < this.values.Length; i++)
                {
                    if (this.values[i].Key == valore)
                    {
                        (this.cmbValue).SelectedItem = this.values[i];
                        return;
                    }
                }
            }
        }

        #endregion

        #region EventHandler 

        private void cmbValue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires for selections made by the Value setter or data binding as well as by the
            // user.
            this.OnValueChanged();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListValueControl));
            this.cmbValue = new PrideroComboBox();
            this.SuspendLayout();
            // 
            // cmbValue
            // 
            resources.ApplyResources(this.cmbValue, "cmbValue");
            this.cmbValue.BackColor = Color.DimGray;
            this.cmbValue.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbValue.ForeColor = Color.White;
            this.cmbValue.Name = "cmbValue";
            this.cmbValue.SelectedIndexChanged += new EventHandler(this.cmbValue_SelectedIndexChanged);
            // 
            // ListValueControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cmbValue);
            this.Name = "ListValueControl";
            this.Controls.SetChildIndex(this.cmbValue, 0);
            this.ResumeLayout(false);
        }
    }
}
