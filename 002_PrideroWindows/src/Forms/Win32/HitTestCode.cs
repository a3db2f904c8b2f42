/*
 * Win32 WM_NCHITTEST result codes. Some names share a value, such as HTSIZE with HTGROWBOX and
 * HTZOOM with HTMAXBUTTON, and HTSIZEFIRST to HTSIZELAST span the resize edges 10 to 17.
 */
using System.Security.Permissions;
using System.Windows.Forms;

namespace Pridero.Windows.Forms.Win32
{
	public enum HitTestCode
	{
		HTERROR = -2,
		HTTRANSPARENT = -1,
		HTNOWHERE = 0,
		HTCLIENT = 1,
		HTCAPTION = 2,
		HTSYSMENU = 3,
		HTGROWBOX = 4,
		HTSIZE = 4,
		HTMENU = 5,
		HTHSCROLL = 6,
		HTVSCROLL = 7,
		HTMINBUTTON = 8,
		HTMAXBUTTON = 9,
		HTLEFT = 10,
		HTRIGHT = 11,
		HTTOP = 12,
		HTTOPLEFT = 13,
		HTTOPRIGHT = 14,
		HTBOTTOM = 15,
		HTBOTTOMLEFT = 16,
		HTBOTTOMRIGHT = 17,
		HTBORDER = 18,
		HTREDUCE = 8,
		HTZOOM = 9,
		HTSIZEFIRST = 10,
		HTSIZELAST = 17,
		HTOBJECT = 19,
		HTCLOSE = 20,
		HTHELP = 21,
	}
}
