namespace Pridero.Windows.Forms
{
	/// <summary>
	/// Kind of message shown to the user.
	/// </summary>
	public enum MessageTypeEnum
	{
		Info,
		Error,
		Warning,
		Question,
		OK,
		/// <summary>
		/// Other names of the types above.
		/// </summary>
		Information = Info,
		INFORMATION = Info,
		InfoType = Info,
		ERROR = Error,
		ErrorType = Error,
		Exception = Error,
		FAILED = Error,
		WARNING = Warning,
		WARN = Warning,
		WarningType = Warning
	}
}
