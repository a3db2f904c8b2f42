using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	/// <summary>
	/// Progress bar with a colour ramp over the non-empty ProgressBarColor values, optional vertical
	/// segments and a centred text made of Text, Value and percentage.
	/// </summary>
	public class PrideroProgressBar : Control
	{
		private Bitmap m_bmpOffscreen;

		private float minimum = 0;
		public float Minimum
		{
			get { return minimum; }
			set { minimum = value; Invalidate(); }
		}

		private float maximum = 100;
		public float Maximum
		{
			get { return maximum; }
			set { maximum = value; Invalidate(); }
		}

		private float value = 0;
		/// <summary>
		/// Checked against the current Minimum and Maximum: a value beyond either end is clamped to
		/// it.
		/// </summary>
		public float Value
		{
			get { return this.value; }
			set
			{
				if (value > maximum)
					value = maximum;
				if (value < minimum)
					value = minimum;
				this.value = value;
				Invalidate();
			}
		}

		private Color borderColor = Color.DimGray;
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		private Color progressBarColor = Color.Blue;
		public Color ProgressBarColor
		{
			get { return progressBarColor; }
			set { progressBarColor = value; Invalidate(); }
		}

		private Color progressBarColor2 = Color.Empty;
		public Color ProgressBarColor2
		{
			get { return progressBarColor2; }
			set { progressBarColor2 = value; Invalidate(); }
		}

		private Color progressBarColor3 = Color.Empty;
		public Color ProgressBarColor3
		{
			get { return progressBarColor3; }
			set { progressBarColor3 = value; Invalidate(); }
		}

		private Color progressBarColor4 = Color.Empty;
		public Color ProgressBarColor4
		{
			get { return progressBarColor4; }
			set { progressBarColor4 = value; Invalidate(); }
		}

		private bool showPercent = true;
		public bool ShowPercent
		{
			get { return showPercent; }
			set { showPercent = value; Invalidate(); }
		}

		private bool showText = false;
		public bool ShowText
		{
			get { return showText; }
			set { showText = value; Invalidate(); }
		}

		private bool showValue = false;
		public bool ShowValue
		{
			get { return showValue; }
			set { showValue = value; Invalidate(); }
		}

		private bool showVerticalBars = false;
		/// <summary>
		/// Draws the filled part as vertical bars 3 pixels wide with 1-pixel gaps.
		/// </summary>
		public bool ShowVerticalBars
		{
			get { return showVerticalBars; }
			set { showVerticalBars = value; Invalidate(); }
		}

		public PrideroProgressBar()
			: base()
		{
			this.Size = new Size(100, 20);
		}

		/// <summary>
		/// Filled fraction from 0 to 1; an empty range (Maximum not above Minimum) counts as 0.
		/// </summary>
		private float Fraction
		{
			get
			{
				if (maximum <= minimum)
					return 0;
				return Math.Min(Math.Max((value - minimum) / (maximum - minimum), 0), 1);
			}
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (ClientSize.Width <= 0 || ClientSize.Height <= 0)
				return;
			if (m_bmpOffscreen == null || m_bmpOffscreen.Width != ClientSize.Width || m_bmpOffscreen.Height != ClientSize.Height)
			{
				if (m_bmpOffscreen != null)
					m_bmpOffscreen.Dispose();
				m_bmpOffscreen = new Bitmap(ClientSize.Width, ClientSize.Height);
			}
			Graphics gxOff = Graphics.FromImage(m_bmpOffscreen);
			gxOff.Clear(BackColor);

			Rectangle rc = new Rectangle(1, 1, ClientSize.Width - 2, ClientSize.Height - 2);
			int filled = (int)(rc.Width * Fraction);

			// The ramp spans the whole track, so a colour marks a position, not a share of the
			// fill.
			List<Color> colors = new List<Color>();
			foreach (Color c in new Color[] { progressBarColor, progressBarColor2, progressBarColor3, progressBarColor4 })
			{
				if (c != Color.Empty)
					colors.Add(c);
			}
			Color[] ramp = null;
			if (colors.Count > 1 && rc.Width > 0)
			{
				ramp = new Gradient(rc.Width, colors.ToArray()).Colors;
			}
			Color last = colors.Count > 0 ? colors[colors.Count - 1] : ForeColor;
			Pen pen = new Pen(last);
			for (int x = 0; x < filled; x++)
			{
				if (showVerticalBars && x % 4 == 3)
					continue;
				// Gradient leaves its trailing entries empty when the width does not divide
				// evenly; they take the last colour.
				pen.Color = (ramp != null && ramp[x] != Color.Empty) ? ramp[x] : last;
				gxOff.DrawLine(pen, rc.Left + x, rc.Top, rc.Left + x, rc.Bottom - 1);
			}
			pen.Dispose();

			string text = "";
			if (showText && Text.Length > 0)
				text = Text;
			if (showValue)
				text = (text + " " + value).Trim();
			if (showPercent)
				text = (text + " " + (int)(Fraction * 100) + "%").Trim();
			if (text.Length > 0)
			{
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				gxOff.DrawString(text, Font, new SolidBrush(ForeColor), ClientRectangle, sf);
			}

			if (borderColor != Color.Empty)
				gxOff.DrawRectangle(new Pen(borderColor), 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);

			gxOff.Dispose();
			e.Graphics.DrawImage(m_bmpOffscreen, 0, 0);
			base.OnPaint(e);
		}

		/// <summary>
		/// Left empty because OnPaint fills every pixel itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
	}
}
