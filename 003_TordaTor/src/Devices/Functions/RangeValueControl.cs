/*
 * Edits a numeric function value that the base keeps as the long functionValue, through a text box
 * and up/down buttons. The first assignment to Value runs Initialize once; Initialize calls the
 * virtual InitRange to set the text box limits and tooltip. The bytes are reversed for functions
 * that are not big-endian. Push clamps, snaps to Step, stores and displays the value. Validating
 * converts typed text back to raw units and pushes again.
 */
using System;
using System.ComponentModel;

using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using static Pridero.Windows.Controls.InputKeyboard;

namespace TordaTor.Devices.Functions {
    public partial class RangeValueControl : ValueControl {

        private RangeValues range;
        private bool isPercentage;
        private bool isMultiply;
        private bool isDivide;
        private bool initialized;

        public RangeValueControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Stays disabled until the first Value assignment runs Initialize.
        /// </summary>
        public RangeValueControl(int valueIndex, DMPMenuFunction function) : base(valueIndex, function) {
            InitializeComponent();
            Enabled = false;
        }

        private void Initialize() {
            txtValue.AllowDecimal = decimalDigits > 0;
            // Format 10 makes Push and Validating use a percentage of the Min..Max span.
            isPercentage = (function.Info.DataFormat.Value == 10);
            InitRange(function.Info.Multiply, function.Info.Divide, function.Info.RangeValues);
            // Must follow InitRange, which sets MaxValue; a MaxValue of 200 allows 3 characters.
            txtValue.MaxLength = txtValue.MaxValue.ToString().Length;
            // Counter functions are masked and cannot be stepped with the buttons.
            if (function.Info.FunctionType == FunctionTypeEnum.CORDE_COUNTER) {
                txtValue.PasswordChar = '*';
                btnScrollUp.Enabled = false;
                btnScrollDown.Enabled = false;
            } else {
                txtValue.PasswordChar = '\0';
                btnScrollUp.Enabled = true;
                btnScrollDown.Enabled = true;
            }
            Enabled = true;
            initialized = true;
        }
        /// <summary>
        /// Multiply is tested before divide, so it wins if both are set; Min 0, Max 50, Scale 2
        /// with multiply gives limits 0...100.
        /// </summary>
        protected virtual void InitRange(bool multiply, bool divide, RangeValues range) {
            isMultiply = multiply;
            isDivide = divide;
            this.range = range;
            if (isMultiply) {
                txtValue.MinValue = range.Min * range.Scale;
                txtValue.MaxValue = range.Max * range.Scale;
            } else if (divide) {
                txtValue.MinValue = ((double)range.Min) / range.Scale;
                txtValue.MaxValue = ((double)range.Max) / range.Scale;
            } else {
                txtValue.MinValue = range.Min;
                txtValue.MaxValue = range.Max;
            }
            this.ToolTipText = txtValue.MinValue + "..." + txtValue.MaxValue + " " +
                DMPStringUtils.GetMeasureUnitString(function.Profile, function.Info.DataFormat);
        }

        public override byte[] Value {
            get {
                byte[] value = base.Value;
                // Reversed in place, so the caller gets big-endian order turned back to the
                // function's order.
                if (!function.Info.IsBigEndian && value != null) Array.Reverse(value);
                return value;
            }
            set {
                // Initialize runs here, on the first set, rather than in the constructor.
                if (!initialized) Initialize();
                if (!function.Info.IsBigEndian && value != null) {
                    byte[] valueTmp = null;
                    // Cloned so the caller's array is not reversed.
                    valueTmp = (byte[])value.Clone();
                    Array.Reverse(valueTmp);
                    base.Value = valueTmp;
                } else {
                    base.Value = value;
                }
                // Re-displays the decoded value, clamped and snapped.
                Push(functionValue);
            }
        }

        private void btnScrollUp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            Push(functionValue + range.Step);
        }

        private void btnScrollDown_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
            Push(functionValue - range.Step);
        }

        /// <summary>
        /// Example: Min 0, Max 100, Step 5; 103 clamps to 100, and 52 gives 52/5=10.4, rounded to
        /// 10, so 50.
        /// </summary>
        private void Push(long value) {
            if (value > range.Max) value = range.Max;
            else if (value < range.Min) value = range.Min;
            // Math.Round rounds halves to even, so with Step 10 a value of 25 becomes 20.
            value = (long)(range.Step * Math.Round(((double)value) / range.Step, 0));
            functionValue = value;
            double doubleValue = value;
            // Percentage example: Min 0, Max 200, value 50 shows 25.
            if (isPercentage)
                doubleValue = Math.Round((((double)(value - range.Min) / (range.Max - range.Min)) * 100.0), decimalDigits);
            else if (isMultiply)
                doubleValue *= range.Scale;
            else if (isDivide)
                doubleValue /= range.Scale;
            txtValue.DoubleValue = Math.Round(doubleValue, decimalDigits);
        }

        private void txtValue_Validating(object sender, CancelEventArgs e) {
            double doubleValue = txtValue.DoubleValue;
            if (isPercentage) {
                // Inverse of Push: Min 0, Max 200, typed 25 gives 50.
                doubleValue = (((range.Max - range.Min) / 100.0) * doubleValue) + range.Min;
                functionValue = (long)Math.Round(doubleValue, 0);
            } else {
                doubleValue = Math.Round(doubleValue, decimalDigits);
                // The casts truncate; with divide and Scale 10, typed 12.3 gives 123.
                if (isMultiply) functionValue = (long)(doubleValue / range.Scale);
                else if (isDivide) functionValue = (long)(doubleValue * range.Scale);
                else functionValue = (long)doubleValue;
            }
            // Typed values pass the same clamp and snap as button steps.
            Push(functionValue);
        }

        private void txtValue_TextChanged(object sender, EventArgs e) {
            // Runs for every text change, including those written by Push.
            OnValueChanged();
        }

        private void txtValue_GotFocus(object sender, EventArgs e) {
            // Keyboard type follows whether decimals are allowed.
            if (decimalDigits > 0)
                ApplicationData.GetInstance().MainController.ShowInputKeyboard(InputTypeEnum.Measure);
            else
                ApplicationData.GetInstance().MainController.ShowInputKeyboard(InputTypeEnum.Numeric);
        }

        /// <summary>
        /// The tooltip set in InitRange is shown on the text box.
        /// </summary>
        public override System.Windows.Forms.Control ToolTipControl {
            get { return txtValue; }
        }
    }
}
