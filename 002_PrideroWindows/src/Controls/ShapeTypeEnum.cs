namespace Pridero.Windows.Controls
{
	/// <summary>
	/// Defines the shape form used to draw the custom shape.
	/// </summary>
	public enum ShapeTypeEnum
	{
		/// <summary>
		/// No shape. Nothing gets drawn.
		/// </summary>
		None,
		/// <summary>
		/// Ellipse form.
		/// </summary>
		Ellipse,
		/// <summary>
		/// Rectangle form.
		/// </summary>
		Rectangle,
		/// <summary>
		/// Line form.
		/// </summary>
		Line,
		/// <summary>
		/// Vertical line form.
		/// </summary>
		VerticalLine,
		/// <summary>
		/// Horizontal line form.
		/// </summary>
		HorizontalLine,
		/// <summary>
		/// Horizontal separator form.
		/// </summary>
		HorizontalSeparator,
		/// <summary>
		/// Rectangle with rounded corners.
		/// </summary>
		RoundedRectangle,
		/// <summary>
		/// Square form, drawn as the rectangle.
		/// </summary>
		Square,
		/// <summary>
		/// Outline only, no fill.
		/// </summary>
		Border,
		/// <summary>
		/// Line along the top edge.
		/// </summary>
		BorderTop,
		/// <summary>
		/// Line along the right edge.
		/// </summary>
		BorderRight,
	}
}
