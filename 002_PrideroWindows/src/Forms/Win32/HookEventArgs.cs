using System;

namespace Pridero.Windows.Forms.Win32
{
	/// <summary>
	/// Class containing information about a hook event.
	/// </summary>
	public class HookEventArgs : EventArgs
	{
		/// <summary>
		/// Raw values passed to the hook procedure; the meaning of wParam and lParam depends on
		/// HookCode and the hook type.
		/// </summary>
		public Int32 HookCode; // Hook code
		public IntPtr wParam;
		public IntPtr lParam;
	}
}
