using System;
using System.Reflection;
using System.Windows.Forms;

namespace Pridero.Common.IO
{
    /// <summary>
    /// Keys of the on-screen keyboard, delivered as window messages to the control that has the
    /// focus. Managed only, so it works on Mono as well; the keyboard's own keys never take the
    /// focus.
    /// </summary>
    public static class SendKeys
    {
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;
        private const int WM_CHAR = 0x0102;

        private static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Message).MakeByRefType() }, null);

        /// <summary>
        /// Press and release of a virtual key (Back, Tab, Enter, arrows, Delete...).
        /// </summary>
        public static void PostKeyboardEvent(byte virtualKey)
        {
            Control target = GetFocusedControl();
            if (target == null)
            {
                return;
            }

            Message keyDown = Message.Create(target.Handle, WM_KEYDOWN, (IntPtr)virtualKey, IntPtr.Zero);
            // Tab and the dialog keys are taken here, as the message loop does
            if (!target.PreProcessMessage(ref keyDown))
            {
                Deliver(target, keyDown);
                // The keys that also make a character (Back, Tab, Enter, Escape, Space) get it,
                // as message translation gives it
                if (virtualKey == 8 || virtualKey == 9 || virtualKey == 13 || virtualKey == 27 || virtualKey == 32)
                {
                    Deliver(target, Message.Create(target.Handle, WM_CHAR, (IntPtr)virtualKey, IntPtr.Zero));
                }
            }
            Deliver(target, Message.Create(target.Handle, WM_KEYUP, (IntPtr)virtualKey, IntPtr.Zero));
        }

        /// <summary>
        /// A typed character for the focused control; its KeyPress handlers see it first.
        /// </summary>
        public static void PostKeyboardMessage(int key)
        {
            Control target = GetFocusedControl();
            if (target != null)
            {
                Deliver(target, Message.Create(target.Handle, WM_CHAR, (IntPtr)key, IntPtr.Zero));
            }
        }

        private static void Deliver(Control target, Message message)
        {
            wndProc.Invoke(target, new object[] { message });
        }

        /// <summary>
        /// Follows the active control of each open form, through nested containers, to the one
        /// that has the focus.
        /// </summary>
        private static Control GetFocusedControl()
        {
            foreach (Form form in Application.OpenForms)
            {
                Control control = form;
                while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                {
                    control = ((ContainerControl)control).ActiveControl;
                }
                if (control.Focused)
                {
                    return control;
                }
            }
            return null;
        }
    }
}
