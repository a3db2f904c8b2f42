using System;

namespace Pridero.Windows.Forms.Win32
{
	/// <summary>
	/// Arguments of a hooked mouse event.
	/// </summary>
	public class MouseHookEventArgs : EventArgs
	{
	}
}
