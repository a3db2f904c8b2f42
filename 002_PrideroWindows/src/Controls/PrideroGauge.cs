/*
 * Draws a round dial whose property setters store a value and call Invalidate, leaving all drawing
 * to OnPaint. OnPaint paints in a fixed order: ranges, base arc, scale lines and numbers,
 * captions, then the needle, so each layer covers the ones before it. Every drawn position comes
 * from Angle, which maps a value onto the arc, and Polar, which turns an angle and radius into a
 * point around Center. The singular Cap and Range properties act on the slot chosen by Cap_Idx or
 * Range_Idx, so the index must be set before them.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	/// <summary>
	/// Round gauge: base arc, up to five coloured ranges, major, intermediate and minor scale lines,
	/// scale numbers, up to five captions and a needle, drawn over the background image. Angles are
	/// in degrees clockwise from three o'clock; MinValue lies at BaseArcStart and MaxValue at
	/// BaseArcStart + BaseArcSweep.
	/// </summary>
	public class PrideroGauge : Control
	{
		/// <summary>
		/// Sizes the caption and range arrays and bounds both loops in OnPaint, which reads indexes
		/// 0 to 4 of every such array, so an array assigned through the array properties needs at
		/// least this many entries.
		/// </summary>
		private const int COUNT = 5;

		/// <summary>
		/// OnPaint turns the member's name into a Color by name, so each member must spell a known
		/// colour name.
		/// </summary>
		public enum NeedleColorEnum
		{
			Gray,
			Red,
			Green,
			Blue,
			Yellow,
			Violet,
			Magenta
		}

		#region Members
		private Color baseArcColor = Color.Gray;
		private int baseArcRadius = 80;
		/// <summary>
		/// With a sweep of 270 the scale runs clockwise from lower left (135) over the top to lower
		/// right (135 + 270 = 405, that is 45).
		/// </summary>
		private int baseArcStart = 135;
		private int baseArcSweep = 270;
		private int baseArcWidth = 2;

		/// <summary>
		/// Not range-checked; a value of COUNT or more makes CapPosition and CapText throw.
		/// </summary>
		private byte capIdx = 0;
		/// <summary>
		/// Entries start as Color.Empty, whose alpha is zero, so a caption is invisible until its
		/// colour is set.
		/// </summary>
		private Color[] capColors = new Color[COUNT];
		private Point[] capsPosition = new Point[COUNT];
		private string[] capsText = new string[] { "", "", "", "", "" };

		/// <summary>
		/// Matches the 200 x 200 size set in the constructor; it does not follow later resizing.
		/// </summary>
		private Point center = new Point(100, 100);
		private float minValue = 0;
		private float maxValue = 100;
		/// <summary>
		/// Stored unclamped; only the needle position is limited to the scale in OnPaint.
		/// </summary>
		private float value = 0;

		private NeedleColorEnum needleColor1 = NeedleColorEnum.Gray;
		private Color needleColor2 = Color.DimGray;
		private int needleRadius = 80;
		private int needleType = 0;
		private int needleWidth = 2;

		private byte rangeIdx = 0;
		private Color[] rangesColor = new Color[COUNT];
		/// <summary>
		/// All false at start, so no range is drawn until one is enabled.
		/// </summary>
		private bool[] rangesEnabled = new bool[COUNT];
		private float[] rangesStartValue = new float[COUNT];
		private float[] rangesEndValue = new float[COUNT];
		private int[] rangesInnerRadius = new int[COUNT];
		private int[] rangesOuterRadius = new int[COUNT];

		private Color scaleLinesInterColor = Color.Black;
		/// <summary>
		/// The default scale lines all end at radius 80, the base arc radius, and reach inward by
		/// 10 (major), 7 (intermediate) or 5 (minor).
		/// </summary>
		private int scaleLinesInterInnerRadius = 73;
		private int scaleLinesInterOuterRadius = 80;
		private int scaleLinesInterWidth = 1;
		private Color scaleLinesMajorColor = Color.Black;
		private int scaleLinesMajorInnerRadius = 70;
		private int scaleLinesMajorOuterRadius = 80;
		/// <summary>
		/// With MinValue 0 and MaxValue 100, major lines fall at 0, 50 and 100.
		/// </summary>
		private float scaleLinesMajorStepValue = 50;
		private int scaleLinesMajorWidth = 2;
		private Color scaleLinesMinorColor = Color.Gray;
		private int scaleLinesMinorInnerRadius = 75;
		/// <summary>
		/// Nine lines split a step into ten parts: with a step of 50 they sit every 5 units.
		/// </summary>
		private int scaleLinesMinorNumOf = 9;
		private int scaleLinesMinorOuterRadius = 80;
		private int scaleLinesMinorWidth = 1;

		private Color scaleNumbersColor = Color.Black;
		private string scaleNumbersFormat = null;
		/// <summary>
		/// Beyond the base arc radius, so numbers sit outside the scale by default.
		/// </summary>
		private int scaleNumbersRadius = 95;
		private int scaleNumbersRotation = 0;
		private int scaleNumbersStartScaleLine = 1;
		private int scaleNumbersStepScaleLines = 1;
		#endregion

		#region Properties
		/// <summary>
		/// No setter checks its value; each one only stores it and requests a repaint.
		/// </summary>
		public Color BaseArcColor { get { return baseArcColor; } set { baseArcColor = value; Invalidate(); } }
		public int BaseArcRadius { get { return baseArcRadius; } set { baseArcRadius = value; Invalidate(); } }
		public int BaseArcStart { get { return baseArcStart; } set { baseArcStart = value; Invalidate(); } }
		public int BaseArcSweep { get { return baseArcSweep; } set { baseArcSweep = value; Invalidate(); } }
		public int BaseArcWidth { get { return baseArcWidth; } set { baseArcWidth = value; Invalidate(); } }

		/// <summary>
		/// Selects the caption that CapPosition and CapText read and write.
		/// </summary>
		public byte Cap_Idx { get { return capIdx; } set { capIdx = value; } }
		/// <summary>
		/// The stored array itself is returned, and writing an element does not call Invalidate, so
		/// the change shows only on the next repaint.
		/// </summary>
		public Color[] CapColors { get { return capColors; } set { capColors = value; Invalidate(); } }
		public Point[] CapsPosition { get { return capsPosition; } set { capsPosition = value; Invalidate(); } }
		public string[] CapsText { get { return capsText; } set { capsText = value; Invalidate(); } }
		public Point CapPosition { get { return capsPosition[capIdx]; } set { capsPosition[capIdx] = value; Invalidate(); } }
		public string CapText { get { return capsText[capIdx]; } set { capsText[capIdx] = value; Invalidate(); } }

		public Point Center { get { return center; } set { center = value; Invalidate(); } }
		public float MinValue { get { return minValue; } set { minValue = value; Invalidate(); } }
		public float MaxValue { get { return maxValue; } set { maxValue = value; Invalidate(); } }
		/// <summary>
		/// this.value is needed because the setter's implicit parameter hides the field.
		/// </summary>
		public float Value { get { return value; } set { this.value = value; Invalidate(); } }

		/// <summary>
		/// Fill of the needle body (type 0) or colour of the line needle (other types).
		/// </summary>
		public NeedleColorEnum NeedleColor1 { get { return needleColor1; } set { needleColor1 = value; Invalidate(); } }
		/// <summary>
		/// Outline of the needle body and fill of the hub.
		/// </summary>
		public Color NeedleColor2 { get { return needleColor2; } set { needleColor2 = value; Invalidate(); } }
		public int NeedleRadius { get { return needleRadius; } set { needleRadius = value; Invalidate(); } }
		/// <summary>
		/// 0 draws a pointed body with a hub, any other value a plain line.
		/// </summary>
		public int NeedleType { get { return needleType; } set { needleType = value; Invalidate(); } }
		public int NeedleWidth { get { return needleWidth; } set { needleWidth = value; Invalidate(); } }

		/// <summary>
		/// Selects the range that the singular Range properties read and write; range values are
		/// not limited to the scale.
		/// </summary>
		public byte Range_Idx { get { return rangeIdx; } set { rangeIdx = value; } }
		/// <summary>
		/// Indexed by rangeIdx with no check; a value of COUNT or more throws.
		/// </summary>
		public Color RangeColor { get { return rangesColor[rangeIdx]; } set { rangesColor[rangeIdx] = value; Invalidate(); } }
		public bool RangeEnabled { get { return rangesEnabled[rangeIdx]; } set { rangesEnabled[rangeIdx] = value; Invalidate(); } }
		public float RangeStartValue { get { return rangesStartValue[rangeIdx]; } set { rangesStartValue[rangeIdx] = value; Invalidate(); } }
		public float RangeEndValue { get { return rangesEndValue[rangeIdx]; } set { rangesEndValue[rangeIdx] = value; Invalidate(); } }
		public int RangeInnerRadius { get { return rangesInnerRadius[rangeIdx]; } set { rangesInnerRadius[rangeIdx] = value; Invalidate(); } }
		public int RangeOuterRadius { get { return rangesOuterRadius[rangeIdx]; } set { rangesOuterRadius[rangeIdx] = value; Invalidate(); } }
		public Color[] RangesColor { get { return rangesColor; } set { rangesColor = value; Invalidate(); } }
		public bool[] RangesEnabled { get { return rangesEnabled; } set { rangesEnabled = value; Invalidate(); } }
		public float[] RangesStartValue { get { return rangesStartValue; } set { rangesStartValue = value; Invalidate(); } }
		public float[] RangesEndValue { get { return rangesEndValue; } set { rangesEndValue = value; Invalidate(); } }
		public int[] RangesInnerRadius { get { return rangesInnerRadius; } set { rangesInnerRadius = value; Invalidate(); } }
		public int[] RangesOuterRadius { get { return rangesOuterRadius; } set { rangesOuterRadius = value; Invalidate(); } }

		/// <summary>
		/// Intermediate lines lie halfway between two major lines.
		/// </summary>
		public Color ScaleLinesInterColor { get { return scaleLinesInterColor; } set { scaleLinesInterColor = value; Invalidate(); } }
		public int ScaleLinesInterInnerRadius { get { return scaleLinesInterInnerRadius; } set { scaleLinesInterInnerRadius = value; Invalidate(); } }
		public int ScaleLinesInterOuterRadius { get { return scaleLinesInterOuterRadius; } set { scaleLinesInterOuterRadius = value; Invalidate(); } }
		public int ScaleLinesInterWidth { get { return scaleLinesInterWidth; } set { scaleLinesInterWidth = value; Invalidate(); } }
		public Color ScaleLinesMajorColor { get { return scaleLinesMajorColor; } set { scaleLinesMajorColor = value; Invalidate(); } }
		public int ScaleLinesMajorInnerRadius { get { return scaleLinesMajorInnerRadius; } set { scaleLinesMajorInnerRadius = value; Invalidate(); } }
		public int ScaleLinesMajorOuterRadius { get { return scaleLinesMajorOuterRadius; } set { scaleLinesMajorOuterRadius = value; Invalidate(); } }
		/// <summary>
		/// Must be above zero, and MaxValue above MinValue, or OnPaint skips all scale lines and
		/// numbers.
		/// </summary>
		public float ScaleLinesMajorStepValue { get { return scaleLinesMajorStepValue; } set { scaleLinesMajorStepValue = value; Invalidate(); } }
		public int ScaleLinesMajorWidth { get { return scaleLinesMajorWidth; } set { scaleLinesMajorWidth = value; Invalidate(); } }
		/// <summary>
		/// ScaleLinesMinorNumOf lines split each major step into equal parts.
		/// </summary>
		public Color ScaleLinesMinorColor { get { return scaleLinesMinorColor; } set { scaleLinesMinorColor = value; Invalidate(); } }
		public int ScaleLinesMinorInnerRadius { get { return scaleLinesMinorInnerRadius; } set { scaleLinesMinorInnerRadius = value; Invalidate(); } }
		public int ScaleLinesMinorNumOf { get { return scaleLinesMinorNumOf; } set { scaleLinesMinorNumOf = value; Invalidate(); } }
		public int ScaleLinesMinorOuterRadius { get { return scaleLinesMinorOuterRadius; } set { scaleLinesMinorOuterRadius = value; Invalidate(); } }
		public int ScaleLinesMinorWidth { get { return scaleLinesMinorWidth; } set { scaleLinesMinorWidth = value; Invalidate(); } }

		/// <summary>
		/// Numbers label every ScaleNumbersStepScaleLines-th major line from the
		/// ScaleNumbersStartScaleLine-th (1-based); a null format prints the plain value.
		/// </summary>
		public Color ScaleNumbersColor { get { return scaleNumbersColor; } set { scaleNumbersColor = value; Invalidate(); } }
		public string ScaleNumbersFormat { get { return scaleNumbersFormat; } set { scaleNumbersFormat = value; Invalidate(); } }
		public int ScaleNumbersRadius { get { return scaleNumbersRadius; } set { scaleNumbersRadius = value; Invalidate(); } }
		public int ScaleNumbersRotation { get { return scaleNumbersRotation; } set { scaleNumbersRotation = value; Invalidate(); } }
		public int ScaleNumbersStartScaleLine { get { return scaleNumbersStartScaleLine; } set { scaleNumbersStartScaleLine = value; Invalidate(); } }
		public int ScaleNumbersStepScaleLines { get { return scaleNumbersStepScaleLines; } set { scaleNumbersStepScaleLines = value; Invalidate(); } }
		#endregion

		public PrideroGauge()
			: base()
		{
			// Double buffering with all painting in WM_PAINT avoids flicker, and ResizeRedraw
			// repaints the whole control on every resize.
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
			this.Size = new Size(200, 200);
		}

		#region Methods
		/// <summary>
		/// Linear map from value to angle. With 0..100, start 135 and sweep 270, 50 gives 135 + 270
		/// * 0.5 = 270, twelve o'clock. Equal bounds return the start angle instead of dividing by
		/// zero; values outside the bounds land beyond the arc ends.
		/// </summary>
		private float Angle(float v)
		{
			if (maxValue == minValue)
				return baseArcStart;
			return baseArcStart + baseArcSweep * (v - minValue) / (maxValue - minValue);
		}

		/// <summary>
		/// Adds the sine to Y because screen Y grows downward, which makes positive angles turn
		/// clockwise. Angle 270 and radius 80 around (100, 100) give (100, 20).
		/// </summary>
		private PointF Polar(float angle, float radius)
		{
			double rad = angle * Math.PI / 180;
			return new PointF((float)(center.X + radius * Math.Cos(rad)), (float)(center.Y + radius * Math.Sin(rad)));
		}

		/// <summary>
		/// Draws a radial segment at the value's angle between the two radii.
		/// </summary>
		private void DrawScaleLine(Graphics g, Pen pen, float v, int inner, int outer)
		{
			float a = Angle(v);
			g.DrawLine(pen, Polar(a, inner), Polar(a, outer));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;

			// Ranges as ring segments between their inner and outer radius.
			for (int i = 0; i < COUNT; i++)
			{
				// Negative when the end value lies below the start; AddArc then runs
				// counterclockwise and the ring still fills.
				float sweep = Angle(rangesEndValue[i]) - Angle(rangesStartValue[i]);
				if (!rangesEnabled[i] || sweep == 0 || rangesOuterRadius[i] <= 0)
					continue;
				int ro = rangesOuterRadius[i];
				// An inner radius of 0 or less is raised to 1, so the segment becomes a near-wedge
				// reaching almost to the centre.
				int ri = Math.Max(rangesInnerRadius[i], 1);
				GraphicsPath path = new GraphicsPath();
				path.AddArc(center.X - ro, center.Y - ro, 2 * ro, 2 * ro, Angle(rangesStartValue[i]), sweep);
				// The inner arc is traced backwards from the end angle, so outer and inner arcs
				// form one closed ring outline that CloseFigure joins.
				path.AddArc(center.X - ri, center.Y - ri, 2 * ri, 2 * ri, Angle(rangesEndValue[i]), -sweep);
				path.CloseFigure();
				g.FillPath(new SolidBrush(rangesColor[i]), path);
				path.Dispose();
			}

			// A zero width or radius hides the base arc.
			if (baseArcWidth > 0 && baseArcRadius > 0)
			{
				g.DrawArc(new Pen(baseArcColor, baseArcWidth), center.X - baseArcRadius, center.Y - baseArcRadius,
					2 * baseArcRadius, 2 * baseArcRadius, baseArcStart, baseArcSweep);
			}

			// Scale lines and numbers, one major step at a time.
			if (scaleLinesMajorStepValue > 0 && maxValue > minValue)
			{
				Pen majorPen = new Pen(scaleLinesMajorColor, scaleLinesMajorWidth);
				Pen interPen = new Pen(scaleLinesInterColor, scaleLinesInterWidth);
				Pen minorPen = new Pen(scaleLinesMinorColor, scaleLinesMinorWidth);
				Brush numberBrush = new SolidBrush(scaleNumbersColor);
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				// Counts major lines from 1, the numbering ScaleNumbersStartScaleLine uses.
				int line = 1;
				// A line at MaxValue appears only if the steps land on it: 0..100 with a step of
				// 30 gives lines at 0, 30, 60 and 90 only.
				for (float v = minValue; v <= maxValue; v += scaleLinesMajorStepValue, line++)
				{
					DrawScaleLine(g, majorPen, v, scaleLinesMajorInnerRadius, scaleLinesMajorOuterRadius);
					// Intermediate and minor lines need a whole step before MaxValue, so none are
					// drawn past the last major line (at 90 with step 30, 120 exceeds 100).
					if (v + scaleLinesMajorStepValue <= maxValue)
					{
						if (scaleLinesInterWidth > 0)
							DrawScaleLine(g, interPen, v + scaleLinesMajorStepValue / 2, scaleLinesInterInnerRadius, scaleLinesInterOuterRadius);
						for (int m = 1; m <= scaleLinesMinorNumOf && scaleLinesMinorWidth > 0; m++)
						{
							// Minor line m sits at m / (NumOf + 1) of the step: with step 50 and 9
							// lines, at v + 5, v + 10 up to v + 45.
							DrawScaleLine(g, minorPen, v + scaleLinesMajorStepValue * m / (scaleLinesMinorNumOf + 1),
								scaleLinesMinorInnerRadius, scaleLinesMinorOuterRadius);
						}
					}
					if (line >= scaleNumbersStartScaleLine && scaleNumbersStepScaleLines > 0
						&& (line - scaleNumbersStartScaleLine) % scaleNumbersStepScaleLines == 0)
					{
						string text = scaleNumbersFormat == null ? v.ToString() : v.ToString(scaleNumbersFormat);
						PointF p = Polar(Angle(v), scaleNumbersRadius);
						// Saving and restoring the graphics state keeps this number's translation
						// and rotation from affecting later drawing.
						GraphicsState state = g.Save();
						g.TranslateTransform(p.X, p.Y);
						g.RotateTransform(scaleNumbersRotation);
						// Drawn at the translated origin with centred alignment, so the text
						// centres on its scale point and rotates about it.
						g.DrawString(text, Font, numberBrush, 0, 0, sf);
						g.Restore(state);
					}
				}
			}

			// The position is the top-left corner of the text, and captions are drawn after the
			// scale, so they cover it.
			for (int i = 0; i < COUNT; i++)
			{
				if (capsText[i] != null && capsText[i].Length > 0)
					g.DrawString(capsText[i], Font, new SolidBrush(capColors[i]), capsPosition[i]);
			}

			// Needle, limited to the scale.
			float needleAngle = Angle(Math.Min(Math.Max(value, minValue), maxValue));
			// Converts the enum member by its name, so NeedleColor1 maps to the system colour of
			// the same name.
			Color needleColor = Color.FromName(needleColor1.ToString());
			PointF tip = Polar(needleAngle, needleRadius);
			if (needleType == 0)
			{
				// Four points: two sides at plus and minus 90 degrees, 2 * width from the centre,
				// the tip, and a tail 3 * width behind. Width 2 gives sides at 4 px and a tail at
				// 6 px.
				PointF[] body = new PointF[] { Polar(needleAngle - 90, needleWidth * 2), tip,
					Polar(needleAngle + 90, needleWidth * 2), Polar(needleAngle + 180, needleWidth * 3) };
				g.FillPolygon(new SolidBrush(needleColor), body);
				g.DrawPolygon(new Pen(needleColor2), body);
				// The hub is a circle of diameter 4 * width centred on Center, covering the base
				// of the body.
				g.FillEllipse(new SolidBrush(needleColor2), center.X - needleWidth * 2, center.Y - needleWidth * 2, needleWidth * 4, needleWidth * 4);
			}
			else
			{
				// Any non-zero type draws a straight line from Center to the tip in the needle
				// colour.
				g.DrawLine(new Pen(needleColor, needleWidth), center, tip);
			}
			// Called last so the Paint event handlers draw on top of the finished gauge.
			base.OnPaint(e);
		}
		#endregion
	}
}
