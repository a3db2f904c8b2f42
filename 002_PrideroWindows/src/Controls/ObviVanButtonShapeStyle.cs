namespace Pridero.Windows.Controls
{
	/// <summary>
	/// Predefined button shape styles.
	/// </summary>
	public enum ObviVanButtonShapeStyle : int
	{
		/// <summary>
		/// No image is used to draw the button. Only the font is visible.
		/// </summary>
		None			= 0,
		/// <summary>
		/// Button with square style.
		/// </summary>
		Square			= 1,
		/// <summary>
		/// Button with arrow style pointing to up.
		/// </summary>
		ArrowUp			= 3,
		/// <summary>
		/// Button with arrow style pointing to down.
		/// </summary>
		ArrowDown		= 4,
		/// <summary>
		/// Button with arrow style pointing to left.
		/// </summary>
		ArrowLeft		= 5,
		/// <summary>
		/// Button with arrow style pointing to right.
		/// </summary>
		ArrowRight		= 6,
		/// <summary>
		/// Button with exagon style.
		/// </summary>
		Exagon			= 7,
		/// <summary>
		/// Button with, familiar for desktop applications, style. The left side of the button usually is a little wider and is used to host menu.
		/// </summary>
		Enter			= 9,
		/// <summary>
		/// Button with plain rectangular body.
		/// </summary>
		Rectangle		= 2,
		/// <summary>
		/// Button with a filled square glyph (stop).
		/// </summary>
		Stop			= 8,
		/// <summary>
		/// Rectangular button drawn with reversed colours.
		/// </summary>
		Rev				= 10,
		/// <summary>
		/// Buttons with slanted bodies.
		/// </summary>
		Parallelogram1	= 11,
		Parallelogram2	= 12,
		Parallelogram3	= 13,
		/// <summary>
		/// Other names of the styles above.
		/// </summary>
		Rectangular		= Rectangle,
		Default			= None,
		SimpleSquare	= Square,
		Top				= ArrowUp,
		UpArrow			= ArrowUp,
		Bottom			= ArrowDown,
		Down			= ArrowDown,
		DownArrow		= ArrowDown,
		Left			= ArrowLeft,
		Back			= ArrowLeft,
		Right			= ArrowRight,
	}
}
