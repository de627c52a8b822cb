/*
 * Two event-argument types with settable properties. One describes a key press as an integer key
 * code plus Shift, Ctrl and Alt flags; the other carries the tag of an assigned shortcut and the
 * tag of a removed one. Fields keep their defaults (0, false or null) until set.
 */
using System;
using UPLib;

namespace Talredex
{
    public class Wnd_ShortcutEventArgs : EventArgs
    {
        protected int m_keyPressed;
        protected bool m_bShiftPressed;
        protected bool m_bCtrlPressed;
        protected bool m_bAltPressed;

        public Wnd_ShortcutEventArgs()
        {
        }

        /// <summary>
        /// A plain integer; no conversion to a key enumeration takes place here.
        /// </summary>
        public int KeyPressed
        {
            get { return m_keyPressed; }
            set { m_keyPressed = value; }
        }

        public bool ShiftPressed
        {
            get { return m_bShiftPressed; }
            set { m_bShiftPressed = value; }
        }

        public bool CtrlPressed
        {
            get { return m_bCtrlPressed; }
            set { m_bCtrlPressed = value; }
        }

        public bool AltPressed
        {
            get { return m_bAltPressed; }
            set { m_bAltPressed = value; }
        }
    }

    public class Wnd_ShortcutChangeEventArgs : EventArgs
    {
        protected string m_shortcutAssignedTag;
        protected string m_shortcutRemovedTag;

        public Wnd_ShortcutChangeEventArgs()
        {
        }

        /// <summary>
        /// Either tag may be left null when only one side of the change applies.
        /// </summary>
        public string AssignedTag
        {
            get { return m_shortcutAssignedTag; }
            set { m_shortcutAssignedTag = value; }
        }

        public string RemovedShortcutTag
        {
            get { return m_shortcutRemovedTag; }
            set { m_shortcutRemovedTag = value; }
        }
    }

}
