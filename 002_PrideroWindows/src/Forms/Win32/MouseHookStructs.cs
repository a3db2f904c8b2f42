using System.Security.Permissions;
using System.Windows.Forms;
using Pridero.Windows.Forms.Win32;

namespace Pridero.Windows.Forms.Win32
{
	/// <summary>
	/// A delegate that represents the event handler for the Global Mouse Events.
	/// </summary>
	public delegate void MouseHookEventHandler(object sender, MouseHookEventArgs e);
}
