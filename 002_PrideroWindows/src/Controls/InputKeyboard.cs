using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	/// <summary>
	/// On-screen keyboard. Its keys never take the focus, so the focused field keeps receiving
	/// input: a character key raises PostKeyboardMessage with the character, a control key raises
	/// PostKeyboardEvent with its virtual-key code. The layout follows InputType.
	/// </summary>
	public class InputKeyboard : System.Windows.Forms.UserControl
	{
		public enum InputTypeEnum
		{
			ALPHANUMERIC,
			Default,
			Numeric,
			Measure,
			HEXA,
			VirtualKeyboard
		}

		public delegate void PostKeyboardMessageHandler(int key);
		public delegate void PostKeyboardEventHandler(byte key);

		/// <summary>
		/// Raised with the character of a character key.
		/// </summary>
		public event PostKeyboardMessageHandler PostKeyboardMessage;
		/// <summary>
		/// Raised with the virtual-key code of a control key (Back, Delete, Enter, arrows).
		/// </summary>
		public event PostKeyboardEventHandler PostKeyboardEvent;

		private System.ComponentModel.IContainer components;

		// Key rows; a single character is a character key, the bracketed names are control keys.
		private static readonly string[][] NUMERIC_ROWS = new string[][] {
			new string[] { "7", "8", "9", "{BACK}" },
			new string[] { "4", "5", "6", "{DEL}" },
			new string[] { "1", "2", "3", "{ENTER}" },
			new string[] { "0", "{LEFT}", "{RIGHT}", "{HIDE}" } };
		private static readonly string[][] HEXA_ROWS = new string[][] {
			new string[] { "7", "8", "9", "A", "B", "{BACK}" },
			new string[] { "4", "5", "6", "C", "D", "{DEL}" },
			new string[] { "1", "2", "3", "E", "F", "{ENTER}" },
			new string[] { "0", "{LEFT}", "{RIGHT}", "{HIDE}" } };
		private static readonly string[][] ALPHA_ROWS = new string[][] {
			new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "0", "{BACK}" },
			new string[] { "q", "w", "e", "r", "t", "y", "u", "i", "o", "p", "{DEL}" },
			new string[] { "a", "s", "d", "f", "g", "h", "j", "k", "l", "{ENTER}" },
			new string[] { "{CAPS}", "z", "x", "c", "v", "b", "n", "m", ".", "-", "{HIDE}" },
			new string[] { "{LEFT}", "{SPACE}", "{RIGHT}" } };
		private static readonly string[] SYMBOL_ROW = new string[] {
			"!", "@", "#", "$", "%", "&", "*", "(", ")", "_", "+", "=", "/", "?", ",", ":" };

		private List<PrideroButton[]> keyRows = new List<PrideroButton[]>();
		private bool caps = false;

		private InputTypeEnum inputType = InputTypeEnum.ALPHANUMERIC;
		/// <summary>
		/// Changing the type builds the keys of its layout.
		/// </summary>
		public InputTypeEnum InputType
		{
			get { return inputType; }
			set
			{
				inputType = value;
				BuildKeys();
			}
		}

		private Color buttonsColor = Color.Empty;
		/// <summary>
		/// Back colour of the keys; Empty keeps the style's colour.
		/// </summary>
		public Color ButtonsColor
		{
			get { return buttonsColor; }
			set { buttonsColor = value; BuildKeys(); }
		}

		private Color buttonsBorderColor = Color.Empty;
		public Color ButtonsBorderColor
		{
			get { return buttonsBorderColor; }
			set { buttonsBorderColor = value; BuildKeys(); }
		}

		private bool buttonsUseStyle = true;
		public bool ButtonsUseStyle
		{
			get { return buttonsUseStyle; }
			set { buttonsUseStyle = value; BuildKeys(); }
		}

		private bool validateOnConfirm = false;
		/// <summary>
		/// True makes Enter validate the parent form first, and the keyboard stays open when
		/// validation fails.
		/// </summary>
		public bool ValidateOnConfirm
		{
			get { return validateOnConfirm; }
			set { validateOnConfirm = value; }
		}

		public InputKeyboard()
		{
			InitializeComponent();
			// A click between the keys must not take the focus away from the field either.
			this.SetStyle(ControlStyles.Selectable, false);
			this.TabStop = false;
			BuildKeys();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		public void ShowInputKeyboard()
		{
			this.Visible = true;
			this.BringToFront();
		}

		public void HideInputKeyboard()
		{
			this.Visible = false;
		}

		private string[][] Rows
		{
			get
			{
				switch (inputType)
				{
					case InputTypeEnum.Numeric:
						return NUMERIC_ROWS;
					case InputTypeEnum.Measure:
						// Numeric keys plus the culture's decimal separator and the minus sign.
						string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
						return new string[][] { NUMERIC_ROWS[0], NUMERIC_ROWS[1], NUMERIC_ROWS[2],
							new string[] { "0", sep, "-", "{LEFT}", "{RIGHT}", "{HIDE}" } };
					case InputTypeEnum.HEXA:
						return HEXA_ROWS;
					case InputTypeEnum.VirtualKeyboard:
						List<string[]> rows = new List<string[]>(ALPHA_ROWS);
						rows.Insert(0, SYMBOL_ROW);
						return rows.ToArray();
					default:
						return ALPHA_ROWS;
				}
			}
		}

		private void BuildKeys()
		{
			this.SuspendLayout();
			foreach (PrideroButton[] row in keyRows)
			{
				foreach (PrideroButton b in row)
				{
					this.Controls.Remove(b);
					b.Dispose();
				}
			}
			keyRows.Clear();
			caps = false;

			foreach (string[] row in Rows)
			{
				PrideroButton[] keys = new PrideroButton[row.Length];
				for (int i = 0; i < row.Length; i++)
				{
					keys[i] = CreateKey(row[i]);
					this.Controls.Add(keys[i]);
				}
				keyRows.Add(keys);
			}
			LayoutKeys();
			this.ResumeLayout(false);
		}

		private PrideroButton CreateKey(string name)
		{
			PrideroButton b = new PrideroButton();
			b.UseStyle = buttonsUseStyle;
			if (buttonsColor != Color.Empty)
				b.BackColor = buttonsColor;
			if (buttonsBorderColor != Color.Empty)
				b.BorderColor = buttonsBorderColor;
			b.Focusable = false;
			b.ShapeStyle = ObviVanButtonShapeStyle.Rectangle;
			b.TextColor = Color.White;
			switch (name)
			{
				case "{BACK}": b.KeyCode = Keys.Back; b.Text = "Back"; break;
				case "{DEL}": b.KeyCode = Keys.Delete; b.Text = "Del"; break;
				case "{ENTER}": b.KeyCode = Keys.Enter; b.Text = "Enter"; break;
				case "{LEFT}": b.KeyCode = Keys.Left; b.Text = "<"; break;
				case "{RIGHT}": b.KeyCode = Keys.Right; b.Text = ">"; break;
				case "{HIDE}": b.KeyCode = Keys.Escape; b.Text = "Hide"; break;
				case "{CAPS}": b.KeyCode = Keys.Capital; b.Text = "Caps"; b.ToggleButton = true; break;
				case "{SPACE}": b.ExtraData = ' '; b.Text = "Space"; break;
				default: b.ExtraData = name[0]; b.Text = name; break;
			}
			b.Click += new EventHandler(key_Click);
			return b;
		}

		/// <summary>
		/// Rows share the height evenly; the keys of a row share its width evenly.
		/// </summary>
		private void LayoutKeys()
		{
			if (keyRows.Count == 0)
				return;
			int h = ClientSize.Height / keyRows.Count;
			for (int r = 0; r < keyRows.Count; r++)
			{
				PrideroButton[] row = keyRows[r];
				int w = ClientSize.Width / row.Length;
				for (int c = 0; c < row.Length; c++)
				{
					row[c].Bounds = new Rectangle(c * w + 1, r * h + 1, Math.Max(w - 2, 1), Math.Max(h - 2, 1));
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			LayoutKeys();
		}

		private void key_Click(object sender, EventArgs e)
		{
			PrideroButton b = (PrideroButton)sender;
			switch (b.KeyCode)
			{
				case Keys.Escape:
					HideInputKeyboard();
					break;
				case Keys.Capital:
					// Caps stays on until pressed again; letters show the case they will type.
					caps = !caps;
					foreach (PrideroButton[] row in keyRows)
					{
						foreach (PrideroButton k in row)
						{
							if (k.ExtraData is char && Char.IsLetter((char)k.ExtraData))
								k.Text = caps ? k.Text.ToUpper() : k.Text.ToLower();
						}
					}
					break;
				case Keys.None:
					char ch = (char)b.ExtraData;
					if (caps)
						ch = Char.ToUpper(ch);
					if (PostKeyboardMessage != null)
						PostKeyboardMessage((int)ch);
					break;
				default:
					if (PostKeyboardEvent != null)
						PostKeyboardEvent((byte)b.KeyCode);
					if (b.KeyCode == Keys.Enter)
					{
						// Enter confirms the input and closes the keyboard.
						Form form = this.FindForm();
						if (!validateOnConfirm || form == null || form.Validate())
							HideInputKeyboard();
					}
					break;
			}
		}
	}
}
