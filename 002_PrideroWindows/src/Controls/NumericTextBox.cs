using System;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	/// <summary>
    /// Summary description for NumericTextBox.
    /// </summary>
    public class NumericTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components;
		#region Windows messages
		const int WM_PASTE = 0x302;
		#endregion

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

        public event NumericConstraintHandler OnNumericConstaintApplied
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _onNumericConstaintApplied += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _onNumericConstaintApplied -= value;
            }
        }

		/// <summary>
		/// Setting Text from code clears the key flag, so constraint events are raised only for
		/// edits typed by the user.
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
				keypressed = false;
			}
		}

		#region Dependancy Properties
		bool allowSpace;

		public bool AllowSpace
		{
			get { return allowSpace; }
			set { allowSpace = value; }
		}

		bool allowDecimal;

		public bool AllowDecimal
		{
			get { return allowDecimal; }
			set { allowDecimal = value; }
		}

		public int IntValue
		{
			get
			{
				try
				{
					return Int32.Parse(this.Text);
				}
				catch
				{
					return (int)this.minValue;
				}
			}
			set {
				try
				{
					Text = "" + value;
					CheckMinMax();
				}
				catch
				{
					Text = "" + minValue;
				}
			}
		}

		public uint UIntValue
		{
			get
			{
				try
				{
					return UInt32.Parse(this.Text);
				}
				catch
				{
					return (uint)this.minValue;
				}
			}
			set
			{
				try
				{
					Text = "" + value;
					CheckMinMax();
				}
				catch
				{
					Text = "" + minValue;
				}
			}
		}

		public long LongValue
		{
			get
			{
				try
				{
					return Int64.Parse(this.Text);
				}
				catch
				{
					return (int)this.minValue;
				}
			}
			set
			{
				try
				{
					Text = "" + value;
					CheckMinMax();
				}
				catch
				{
					Text = "" + minValue;
				}
			}
		}

		public double DoubleValue
		{
			get
			{
				try
				{
					return double.Parse(this.Text);
				}
				catch
				{
					return this.minValue;
				}
			}
			set
			{
				try
				{
					Text = "" + value;
					CheckMinMax();
				}
				catch
				{
					Text = "" + minValue;
				}
			}
		}

		double minValue;

		public double MinValue
		{
			get { return minValue; }
			set { minValue = value; }
		}
		double maxValue = double.MaxValue;

		public double MaxValue
		{
			get { return maxValue; }
			set { maxValue = value; }
		}
		#endregion

		#region Event Handling

		private bool keypressed = false;

		/// <summary>
		/// Filters typed characters: digits, backspace, the decimal separator when allowed, the
		/// negative sign only as the first character when MinValue is below zero, and space when
		/// allowed.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
			string decimalSeparator = nfi.NumberDecimalSeparator;
			string groupSeparator = nfi.NumberGroupSeparator;
			string negativeSign = nfi.NegativeSign;

			string keyInput = e.KeyChar.ToString();

			if (Char.IsDigit(e.KeyChar))
			{
				keypressed = true;
				// Boolean flag to indicate that digit was pressed
			}
			else if (keyInput.Equals(decimalSeparator))
			{
				// decimalSeparator is a single character
				// decimal separator is okay, so don't do anything
				// unless AllowDecimal is false
				if (!allowDecimal)
					e.Handled = true;
			}
			else if (keyInput.Equals(negativeSign) &&
											this.Text.Length == 0
											&& minValue < 0)
			{
				// negativeSign could be more than 1 character
				// negative symbol is okay, so don't do anything
			}
			else if (e.KeyChar == (char)Keys.Back)
			{
				keypressed = true;
				// Allow backspace key.
			}
			else if (allowSpace && e.KeyChar == (char)Keys.Space)
			{
				keypressed = true;
				// Space key and AllowSpace
			}
			else
			{
				e.Handled = true;
				// If not any of above then set Handled
				// flag to true. This causes the key
				// press event to be swallowed, so that
				// the key doesn't appear.
			}

			// Once MaxLength is reached every key except backspace is swallowed.
			if (Text.Length == MaxLength && e.KeyChar != (char)Keys.Back)
				e.Handled = true;
		}

		/// <summary>
		/// Clamps Text to MinValue or MaxValue; text that will not parse counts as MinValue.
		/// Returns false when a handler cancels the clamp, which leaves the text as it is.
		/// </summary>
		private bool CheckMinMax()
		{
			bool cancel = true;
			double inputNumber = minValue;
			try
			{
				inputNumber = double.Parse(this.Text);
			}
			catch
			{
				inputNumber = minValue;
			}

			if (inputNumber < minValue)
			{
				if (NotifyNumericConstraintApplied(NumericConstraintEnum.MinConstraint, minValue))
					this.Text = "" + minValue;
				else
					cancel = false;
			}
			if (inputNumber > maxValue)
			{
				if (NotifyNumericConstraintApplied(NumericConstraintEnum.MaxConstraint, maxValue))
					this.Text = "" + maxValue;
				else
					cancel = false;
			}
			return cancel;
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			// A cancelled clamp also cancels validation, keeping focus in the box.
			e.Cancel |= !CheckMinMax();
		}

		protected override void WndProc(ref Message m)
		{
			NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
			string decimalSeparator = nfi.NumberDecimalSeparator;
			string groupSeparator = nfi.NumberGroupSeparator;
			string negativeSign = nfi.NegativeSign;
			string checkstr;

			switch (m.Msg)
			{
				// Pasted text replaces the whole box, and only if it parses as a double or,
				// without AllowDecimal, as an int; otherwise the paste is dropped by returning
				// before the base handler.
				case WM_PASTE:
					if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
					{
						checkstr = (string)Clipboard.GetDataObject().GetData(DataFormats.Text);
						// If is decimal, try to format as double
						if (allowDecimal)
						{
							try
							{
								double.Parse(checkstr);
							}
							catch
							{
								return;
							}
						}
						else // otherwise format as integer
						{
							try
							{
								int.Parse(checkstr);
							}
							catch
							{
								return;
							}
						}
						this.Text = checkstr;
						CheckMinMax();
						return;
					}
					break;
			}
			base.WndProc(ref m);
		}
		#endregion

		#region Constructor
		public NumericTextBox() : base()
		{
		}
		#endregion

		#region Numeric validation handling
		public enum NumericConstraintEnum
		{
			MinConstraint, MaxConstraint
		};
		public delegate void NumericConstraintHandler(object sender, NumericConstraintEnum constraint, double value, CancelEventArgs cancel);

        NumericConstraintHandler _onNumericConstaintApplied;
		/// <summary>
		/// Returns true when the clamp should go ahead. Handlers are called only after a key was
		/// typed, so clamps made from code always go ahead without an event.
		/// </summary>
		private bool NotifyNumericConstraintApplied(NumericConstraintEnum constraint, double value)
		{
			CancelEventArgs ea = new CancelEventArgs();
            if (_onNumericConstaintApplied != null && keypressed) _onNumericConstaintApplied(this, constraint, value, ea);
			return !ea.Cancel;
		}

		#endregion
	}
}
