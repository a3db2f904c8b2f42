using System;
using System.Drawing;

namespace Pridero.Windows.Controls
{
	/// <summary>
	/// Process-wide menu and tool strip theme values in static fields; CustomStyle adds the button
	/// values.
	/// </summary>
	public class BaseStyle
	{
		public static Color MENU_FORE_COLOR;
		public static Color MENU_BACK_COLOR;

		public static Color TOOL_STRIP_RENDERER_BORDER_COLOR1;
		public static Color TOOL_STRIP_RENDERER_BORDER_COLOR2;
		public static Color TOOL_STRIP_RENDERER_BACK_COLOR1;
		public static Color TOOL_STRIP_RENDERER_BACK_COLOR2;

		static BaseStyle()
		{
			// Init menu base style settings
			MENU_FORE_COLOR = Color.White;
			MENU_BACK_COLOR = Color.Black;

			// Init tool strip renderer settings: dark vertical gradient with a gray dotted frame
			TOOL_STRIP_RENDERER_BORDER_COLOR1 = Color.Gray;
			TOOL_STRIP_RENDERER_BORDER_COLOR2 = Color.Black;
			TOOL_STRIP_RENDERER_BACK_COLOR1 = Color.FromArgb(64, 64, 64);
			TOOL_STRIP_RENDERER_BACK_COLOR2 = Color.Black;
		}

		public BaseStyle()
		{
		}
	}
}
