using System;
using System.Drawing;
using System.Windows.Forms;

using Talredex;

namespace WNDA
{
    /// <summary>
    /// The managed face of the window adapter: which window lies under the cursor, whether a form
    /// is in front, and the control behind a base window.
    /// </summary>
    public static class WndA_Utils
    {
        /// <summary>
        /// Raised when native code runs a command by its tag (RunCommand); the panel id is -1 for
        /// "the active panel". The viewer (its stand-in) runs the command.
        /// </summary>
        public static event Action<string, int> CommandRun;

        internal static void RaiseRunCommand(string tag, int panelId)
        {
            Action<string, int> handler = CommandRun;
            if (handler != null)
            {
                handler(tag, panelId);
            }
        }

        /// <summary>
        /// The control that shows a base window: the window itself (a content window is a
        /// UserControl, a frame is a Form).
        /// </summary>
        public static Control GetControl(Wnd_BaseWnd wnd)
        {
            return wnd as Control;
        }

        /// <summary>
        /// The innermost base window under the mouse cursor among the open forms, or null.
        /// </summary>
        public static Wnd_BaseWnd WndAFromCursor()
        {
            return WndAFromPoint(Cursor.Position);
        }

        public static Wnd_BaseWnd WndAFromPoint(Point screenPoint)
        {
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Form form = Application.OpenForms[i];
                if (!form.Visible || !form.Bounds.Contains(screenPoint))
                {
                    continue;
                }
                Control c = form;
                Control child;
                while ((child = c.GetChildAtPoint(c.PointToClient(screenPoint), GetChildAtPointSkip.Invisible)) != null)
                {
                    c = child;
                }
                for (; c != null; c = c.Parent)
                {
                    if (c is Wnd_BaseWnd)
                    {
                        return (Wnd_BaseWnd)c;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True when the form is shown, not minimized, and no other shown form is active over it
        /// (the active form is the form itself or one of the forms it owns).
        /// </summary>
        public static bool IsInFront(Form form)
        {
            if (form == null || !form.Visible || form.WindowState == FormWindowState.Minimized)
            {
                return false;
            }
            Form active = Form.ActiveForm;
            for (; active != null; active = active.Owner)
            {
                if (active == form)
                {
                    return true;
                }
            }
            return Form.ActiveForm == null || form.TopMost;
        }
    }
}
