/*
 * Numeric text box that switches to its own painting while disabled, drawing its text in ForeColor
 * with the box's own alignment.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TordaTor.Common
{
	/// <summary>
	/// Тот же NumericTextBox, но только с отрисовкой, когда он задизейблен
	/// </summary>
	public class BaseNumericTextBox : Pridero.Windows.Controls.NumericTextBox
	{
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (this.IsHandleCreated)
			{
				// UserPaint is on only while disabled, so OnPaint below runs only then;
				// re-enabling clears it and normal drawing resumes.
				SetStyle(ControlStyles.UserPaint, !Enabled);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			using (SolidBrush brush = new SolidBrush(ForeColor))
			{
				using (StringFormat _format = new StringFormat())
				{
					_format.FormatFlags = StringFormatFlags.NoWrap;
					_format.LineAlignment = StringAlignment.Center;
					// Left maps to Near, Center to Center and Right to Far; the text stays on one
					// line and is vertically centered in DisplayRectangle.
					switch (TextAlign)
					{
						case HorizontalAlignment.Center:
							_format.Alignment = StringAlignment.Center;
							break;
						case HorizontalAlignment.Left:
							_format.Alignment = StringAlignment.Near;
							break;
						case HorizontalAlignment.Right:
							_format.Alignment = StringAlignment.Far;
							break;
					}
					e.Graphics.DrawString(Text, Font, brush, DisplayRectangle, _format);
				}
			}
		}
	}
}
