/*
 * Content control whose mouse activation can be suppressed. While BlockMouseClicks is true,
 * WM_MOUSEACTIVATE is answered with MA_NOACTIVATEANDEAT, so the window is not activated and the
 * click is discarded. Otherwise every message goes to the base handler.
 */
using System;
using System.Windows.Forms;


namespace Talredex
{
    public class Wnd_PanelContentImpl : Wnd_BaseContentImpl
    {
        protected bool m_bBlockMouse;

        public bool BlockMouseClicks
        {
            get { return m_bBlockMouse; }
            set { m_bBlockMouse = value; }
        }
        
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Wnd_Win32NativeServices.WM_MOUSEACTIVATE)
            {
                if (m_bBlockMouse)
                {
                    m.Result = (IntPtr)Wnd_Win32NativeServices.MA_NOACTIVATEANDEAT;
                    return;
                }

                base.WndProc(ref m);
                return;
            }

            base.WndProc(ref m);
        }
    }
}
