/*
 * Paints tool strips with a vertical gradient background and a two-colour focus-style border. The
 * colours are read from BaseStyle statics on every paint, so a change takes effect at the next
 * repaint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Pridero.Windows.Controls
{
	public class PrideroToolStripRenderer : ToolStripSystemRenderer
	{
		private Brush backgroundBrush;

		public PrideroToolStripRenderer() : base() {
		}

		protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBorder(e);
			Rectangle r = e.AffectedBounds;
			ControlPaint.DrawFocusRectangle(e.Graphics, r, BaseStyle.TOOL_STRIP_RENDERER_BORDER_COLOR1, BaseStyle.TOOL_STRIP_RENDERER_BORDER_COLOR2);
		}

		protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
		{
			base.OnRenderToolStripBackground(e);
			// The gradient spans the whole client rectangle, so a partial repaint of
			// AffectedBounds stays continuous.
			backgroundBrush = new LinearGradientBrush(e.ToolStrip.ClientRectangle, BaseStyle.TOOL_STRIP_RENDERER_BACK_COLOR1, BaseStyle.TOOL_STRIP_RENDERER_BACK_COLOR2, 90, true);
			e.Graphics.FillRectangle(backgroundBrush, e.AffectedBounds);
		}
	}
}
