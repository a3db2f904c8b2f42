/*
 * Keeps a disabled text box looking like an enabled one: on disable it turns on user painting, so
 * OnPaint draws the text itself in ForeColor, and on re-enable it hands drawing back to the native
 * control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TordaTor.Common
{
    /// <summary>
    /// TextBox che, quando disabilitata, non cambia la UI del controllo e il formato del testo viene mantenuto.
    /// </summary>
    public class BaseTextBox : TextBox
    {
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // The style is switched only once the window handle exists, so a box disabled before
            // creation keeps the native look until Enabled changes again.
            if (IsHandleCreated)
            {
                SetStyle(ControlStyles.UserPaint, !Enabled);
            }
        }

        /// <summary>
        ///  Disabilito lo stile di disegno del testo.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            using (SolidBrush foreBrush = new SolidBrush(ForeColor))
            {
                using (StringFormat format = new StringFormat())
                {
                    format.FormatFlags = StringFormatFlags.NoWrap;
                    // Text is drawn on one line, centred vertically, like a single-line box.
                    format.LineAlignment = StringAlignment.Center;
                    // Maps the control's alignment onto the string format: Left to Near, Right to
                    // Far.
                    switch (TextAlign)
                    {
                        case HorizontalAlignment.Center:
                            format.Alignment = StringAlignment.Center;
                            break;
                        case HorizontalAlignment.Left:
                            format.Alignment = StringAlignment.Near;
                            break;
                        case HorizontalAlignment.Right:
                            format.Alignment = StringAlignment.Far;
                            break;
                    }
                    // Only the text is drawn here, inside DisplayRectangle.
                    e.Graphics.DrawString(Text, Font,
                        foreBrush, DisplayRectangle, format);
                }
            }
        }
    }
}
