using System;
using System.Windows.Forms;

namespace Pridero.Windows.Forms.Win32
{
	/// <summary>
	/// Thread mouse hook: sees every mouse message the application's message loop dispatches, so a
	/// button release is caught wherever the pointer is. Built on a message filter, so no Win32
	/// hook is needed.
	/// </summary>
	public class MouseHook : IMessageFilter
	{
		private const int WM_LBUTTONUP = 0x202;
		private const int WM_RBUTTONUP = 0x205;
		private const int WM_MBUTTONUP = 0x208;

		private bool installed = false;

		/// <summary>
		/// Raised when a mouse button is released.
		/// </summary>
		public event MouseHookEventHandler MouseUp;

		public MouseHook()
		{
		}

		/// <summary>
		/// Installing twice keeps one filter.
		/// </summary>
		public void Install()
		{
			if (!installed)
			{
				Application.AddMessageFilter(this);
				installed = true;
			}
		}

		/// <summary>
		/// Harmless when the hook is not installed.
		/// </summary>
		public void Uninstall()
		{
			if (installed)
			{
				Application.RemoveMessageFilter(this);
				installed = false;
			}
		}

		/// <summary>
		/// Messages are only observed, never consumed.
		/// </summary>
		bool IMessageFilter.PreFilterMessage(ref Message m)
		{
			if ((m.Msg == WM_LBUTTONUP || m.Msg == WM_RBUTTONUP || m.Msg == WM_MBUTTONUP) && MouseUp != null)
			{
				MouseUp(this, new MouseHookEventArgs());
			}
			return false;
		}
	}
}
