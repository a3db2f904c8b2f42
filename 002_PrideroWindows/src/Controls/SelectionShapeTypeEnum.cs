namespace Pridero.Windows.Controls
{
	/// <summary>
	/// Defines the selection shape used on painting parts of the button.
	/// </summary>
	public enum SelectionShapeTypeEnum
	{
		/// <summary>
		/// Used when painting button parts as plain or rounded rectangles.
		/// </summary>
		Rect,
		RoundRect,
		/// <summary>
		/// Plain rectangle with one or three chevrons pointing right.
		/// </summary>
		Arrow,
		TripleArrow
	}
}
