/*
 * Holds process-wide button and menu appearance defaults as public static fields, filled once by
 * the static constructor before CustomStyle is first used. Because the fields are static and
 * writable, an assignment anywhere changes the value that every later reader sees. Button images
 * come as three sets, plain, light and dark, of three pieces each, all loaded from the assembly's
 * resources. The instance constructor does nothing; all state lives on the type.
 */
using System;
using System.Drawing;

namespace Pridero.Windows.Controls
{
	public class CustomStyle : BaseStyle
	{
		public static Font BUTTON_FONT;
		public static Color BUTTON_FORE_COLOR;
		public static Color BUTTON_BACK_COLOR;
		public static bool BUTTON_GLASS_EFFECT;
		public static Color BUTTON_SHADOW_COLOR;
		public static Color BUTTON_DISABLED_COLOR;
		public static Int32 BUTTON_ROUND_FACTOR;

		public static Color MENU_HEADERBACK_COLOR;
		public static Color MENU_HEADERBORDER_COLOR;

		public static Color MENU_SELECTED_ITEM_BORDER_COLOR;
		public static Color MENU_SELECTED_ITEM_COLOR;

		public static Image BUTTON_IMG_LEFT;
		public static Image BUTTON_IMG_CENTER;
		public static Image BUTTON_IMG_RIGHT;

		public static Image BUTTON_IMG_LEFT_LIGHT;
		public static Image BUTTON_IMG_CENTER_LIGHT;
		public static Image BUTTON_IMG_RIGHT_LIGHT;

		public static Image BUTTON_IMG_LEFT_DARK;
		public static Image BUTTON_IMG_CENTER_DARK;
		public static Image BUTTON_IMG_RIGHT_DARK;

		/// <summary>
		/// Runs once, before the first static field access or the first instance. The Font made
		/// here is shared by every reader, so disposing BUTTON_FONT elsewhere leaves them all
		/// holding a disposed font.
		/// </summary>
		static CustomStyle()
		{
			// Init button custom style settings
			BUTTON_FONT = new Font("Arial", 9, FontStyle.Bold);
			BUTTON_FORE_COLOR = Color.Gray;
			BUTTON_BACK_COLOR = Color.Black;
			BUTTON_GLASS_EFFECT = true;
			BUTTON_SHADOW_COLOR = Color.Black;
			BUTTON_DISABLED_COLOR = Color.FromArgb(64, 64, 64);
			BUTTON_ROUND_FACTOR = 0;

			// Init menu custom style settings
			MENU_HEADERBACK_COLOR = Color.Black;
			// Color.Empty is not the same as Black or transparent: its IsEmpty is true, so readers
			// can tell an unset colour apart.
			MENU_HEADERBORDER_COLOR = Color.Empty;

			MENU_SELECTED_ITEM_BORDER_COLOR = Color.FromArgb(64, 64, 64);
			MENU_SELECTED_ITEM_COLOR = Color.Empty;

			BUTTON_IMG_LEFT = null;
			BUTTON_IMG_CENTER = null;
			BUTTON_IMG_RIGHT = null;

			BUTTON_IMG_LEFT_LIGHT = null;
			BUTTON_IMG_CENTER_LIGHT = null;
			BUTTON_IMG_RIGHT_LIGHT = null;

			BUTTON_IMG_LEFT_DARK = null;
			BUTTON_IMG_CENTER_DARK = null;
			BUTTON_IMG_RIGHT_DARK = null;

			// Each resource property loads its image, replacing the nulls assigned just above.
			BUTTON_IMG_LEFT = Pridero.Windows.Properties.Resources.btnl;
			BUTTON_IMG_CENTER = Pridero.Windows.Properties.Resources.btnc;
			BUTTON_IMG_RIGHT = Pridero.Windows.Properties.Resources.btnr;

			BUTTON_IMG_LEFT_LIGHT = Pridero.Windows.Properties.Resources.btnl_l;
			BUTTON_IMG_CENTER_LIGHT = Pridero.Windows.Properties.Resources.btnc_l;
			BUTTON_IMG_RIGHT_LIGHT = Pridero.Windows.Properties.Resources.btnr_l;

			BUTTON_IMG_LEFT_DARK = Pridero.Windows.Properties.Resources.btnl_d;
			BUTTON_IMG_CENTER_DARK = Pridero.Windows.Properties.Resources.btnc_d;
			BUTTON_IMG_RIGHT_DARK = Pridero.Windows.Properties.Resources.btnr_d;
		}

		public CustomStyle()
		{
		}
	}
}
