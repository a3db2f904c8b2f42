/*
 * Extends DateTimePicker so it can show no date. With HasValue false, the format is Custom with a
 * single-space CustomFormat, so the box looks blank while Value still holds a date. Setting
 * HasValue true switches to the Short date format, and setting it false switches back to the blank
 * custom format.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	public class PrideroDatePicker: DateTimePicker
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;
		private bool hasValue = false;
		#endregion

		#region Construction
		public PrideroDatePicker()
			: base()
		{
			InitializeComponent();
			base.CustomFormat = " ";
			base.Format = DateTimePickerFormat.Custom;
		}
		#endregion 

		#region Properties

		[DefaultValue(false)]
		public bool HasValue
		{
			get { return this.hasValue; }
			set
			{ 
				this.hasValue = value;
				if (value)
				{
					base.Format = DateTimePickerFormat.Short;
				}
				else
				{ 
					base.Format = DateTimePickerFormat.Custom;
				}
			}
		}
		#endregion

		#region override methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
