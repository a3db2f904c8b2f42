/*
 * Edits a function value as text in a right-aligned text box, converting text and bytes through
 * DMPValuesConvert for the control's function. When the function's Info.IsBigEndian is false, the
 * byte order is reversed both ways. The control stays disabled until a value is first assigned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TordaTor.Common;
using Pridero.Systems.Protocols.DNP;
using Pridero.Common.Log;
using Pridero.Windows.Controls;

namespace TordaTor.Devices.Functions
{
	public class HexValueControl : ValueControl
	{
		#region Components
		private System.ComponentModel.IContainer components;
		private BaseTextBox txtValue;
		#endregion

		#region Constructor / Dispose
		public HexValueControl(int valueIndex, DMPMenuFunction function)
			: base(valueIndex, function)
		{
			InitializeComponent();
			
			Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Overridden methods/properties
		public override byte[] Value
		{
			get
			{
				// For a non-big-endian function, converter output {0x12, 0x34} is returned as
				// {0x34, 0x12}; a null result is returned unchanged.
				byte[] vals = DMPValuesConvert.ToByteArray(function, txtValue.Text);
				if (!function.Info.IsBigEndian && (vals != null))
				{
					// Inverte l'array di byte se le funzione è del protocollo T4 (IsBigEndian = false)
					Array.Reverse(vals);
				}
				return vals;
			}
			set
			{
				Enabled = true;

				byte[] vals = null;
				if (!function.Info.IsBigEndian && (value != null))
				{
					// Inverte l'array di byte se le funzione è del protocollo T4 (IsBigEndian = false)
					vals = (byte[])value.Clone();
					Array.Reverse(vals);
				}
				else
				{
					vals = value;
				}

				// Assigning the text raises TextChanged, so setting Value also fires
				// OnValueChanged.
				txtValue.Text = DMPValuesConvert.ToString(function, vals);
			}
		}
		#endregion
		
		#region InitializeComponent
		private void InitializeComponent()
		{
			this.txtValue = new TordaTor.Common.BaseTextBox();
			this.SuspendLayout();
			//
			// txtValue
			//
			this.txtValue.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.txtValue.BackColor = Color.DimGray;
			this.txtValue.Font = new Font("Tahoma", 18F);
			this.txtValue.ForeColor = Color.White;
			this.txtValue.Location = new System.Drawing.Point(35, 4);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(177, 36);
			this.txtValue.TabIndex = 2;
			this.txtValue.TextAlign = HorizontalAlignment.Right;
			this.txtValue.TextChanged += new EventHandler(this.txtValue_TextChanged);
			this.txtValue.GotFocus += new EventHandler(this.txtValue_GotFocus);
			//
			// HexValueControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.txtValue);
			this.Name = "HexValueControl";
			this.Controls.SetChildIndex(this.txtValue, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Events
		private void txtValue_TextChanged(object sender, EventArgs e)
		{
			OnValueChanged();
		}

		private void txtValue_GotFocus(object sender, EventArgs e)
		{
			// Asks the main controller for the on-screen keyboard in hexadecimal mode whenever the
			// box gains focus.
			TordaTor.Common.ApplicationData.GetInstance().MainController.ShowInputKeyboard(Pridero.Windows.Controls.InputKeyboard.InputTypeEnum.HEXA);
		}
		#endregion
	}
}
