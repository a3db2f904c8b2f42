using System;
using System.Windows.Forms;

using Pridero.Systems.Protocols.DNP;

namespace TordaTor.Devices.Functions
{
    /// <summary>
    /// Base editor of one value (array element or block) of a device menu function. The value is
    /// kept as a number in functionValue and converted from and to the function's bytes.
    /// </summary>
    public partial class ValueControl : UserControl
    {
        #region Protected Fields

        protected DMPMenuFunction function;
        protected int valueIndex;
        protected long functionValue;
        protected int decimalDigits;
        protected bool signedValue;

        #endregion Protected Fields

        private string toolTipText;

        public event EventHandler ValueChanged;

        #region Constructors

        public ValueControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Signed values are those of the Int data format. A divided range shows as many decimals
        /// as its scale has zeros: scale 10 gives one, scale 100 two.
        /// </summary>
        public ValueControl(int valueIndex, DMPMenuFunction function)
        {
            InitializeComponent();

            this.valueIndex = valueIndex;
            this.function = function;
            this.lblIndex.Text = (valueIndex + 1).ToString();

            this.signedValue = (function.Info.DataFormat.Value == DataFormat.Int);
            if (function.Info.Divide && function.Info.RangeValues.Scale > 1)
            {
                this.decimalDigits = (int)Math.Ceiling(Math.Log10(function.Info.RangeValues.Scale));
            }
        }

        #endregion Constructors

        #region Public Properties

        public virtual byte[] Value
        {
            get
            {
                return DMPValuesConvert.ToByteArray(function, functionValue, signedValue);
            }
            set
            {
                functionValue = DMPValuesConvert.ToLong(function, value, signedValue);
            }
        }

        public int ValueIndex
        {
            get { return valueIndex; }
        }

        /// <summary>
        /// The number of the value (from 1) is shown on the left only when the function has more
        /// than one value.
        /// </summary>
        public bool ShowIndex
        {
            get { return lblIndex.Visible; }
            set { lblIndex.Visible = value; }
        }

        public bool IsValidated
        {
            get { return OnValidating(); }
        }

        public string ToolTipText
        {
            get { return toolTipText; }
            set { toolTipText = value; }
        }

        /// <summary>
        /// The control that shows the tooltip; subclasses return their editing field.
        /// </summary>
        public virtual Control ToolTipControl
        {
            get { return this; }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Checks the edited value before it is pulled; the base accepts any value.
        /// </summary>
        protected virtual bool OnValidating()
        {
            return true;
        }

        protected void OnValueChanged()
        {
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        #endregion Protected Methods
    }
}
