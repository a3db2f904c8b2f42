using System;
using System.Reflection;
using System.Windows.Forms;

namespace Tests.Windows
{
    /// <summary>
    /// Helpers for the WinForms tests: a click or key press goes through the control's own
    /// protected handler, as a real click or key does.
    /// </summary>
    static class UI
    {
        /// <summary>Runs the action once from the message loop (e.g. inside a modal dialog).</summary>
        public static void Later(Action action)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                timer.Stop();
                timer.Dispose();
                action();
            };
            timer.Start();
        }

        public static void Click(Control c)
        {
            Invoke(c, "OnClick", EventArgs.Empty);
        }

        /// <summary>True when the control swallows the typed character.</summary>
        public static bool Refused(Control c, char ch)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(ch);
            Invoke(c, "OnKeyPress", e);
            return e.Handled;
        }

        public static void Invoke(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// First control of type T with the given name or text: among the children first, then
        /// within each child in turn (the order of Controls.Find).
        /// </summary>
        public static T Find<T>(Control parent, string key) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T && (c.Name == key || c.Text == key))
                    return (T)c;
            }
            foreach (Control c in parent.Controls)
            {
                T found = Find<T>(c, key);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
