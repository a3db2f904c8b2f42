/*
 * Three modes, View, Edit and Insert; New equals Insert.
 */
namespace Pridero.Windows.Forms
{
	public enum DetailMode
	{
		View,
		Edit,
		Insert,
		New = Insert
	}
}
