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
	}
}
