namespace Pridero.Windows.Forms
{
	/// <summary>
	/// Kind of message shown to the user.
	/// </summary>
	public enum MessageTypeEnum
	{
		Info,
		Error,
		Warning
	}
}
