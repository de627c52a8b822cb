using System;
using System.Windows.Forms;

using Talredex;
using WNDM;

namespace WndA
{
    /// <summary>
    /// Binds a managed window's events to its native WndA_BaseWnd (BaseWndRegisterEvents). The
    /// native window turns each into an SCMD command for the viewer; mouse presses go through the
    /// native mouse entries (dux/duy), the rest are native plumbing that no job here runs through.
    /// </summary>
    internal unsafe class BaseWndEventHandle
    {
        // The native window, kept at full pointer width.
        private readonly IntPtr m_pWnd;

        public BaseWndEventHandle(WndA_BaseWnd* pWnd)
        {
            m_pWnd = (IntPtr)pWnd;
        }

        private WndA_BaseWnd* Wnd
        {
            get { return (WndA_BaseWnd*)m_pWnd; }
        }

        public void OnMouseDown(object sender, MouseEventArgs e)
        {
            Module1.dux(Wnd, (int)e.Button, e.Clicks, e.Delta, e.X, e.Y);
        }

        public void OnMouseUp(object sender, MouseEventArgs e)
        {
            Module1.duy(Wnd, (int)e.Button, e.Clicks, e.Delta, e.X, e.Y);
        }

        public void OnMouseCaptureChanged(object sender, EventArgs e) { }
        public void OnMouseDoubleClick(object sender, MouseEventArgs e) { }
        public void OnMouseMove(object sender, MouseEventArgs e) { }
        public void OnKeyDown(object sender, KeyEventArgs e) { }
        public void OnKeyUp(object sender, KeyEventArgs e) { }
        public void OnClosing(object sender, FormClosingEventArgs e) { }
        public void OnResize(object sender, EventArgs e) { }
        public void OnSizing(object sender, Wnd_Win32NativeServices.ManagedRECT dragRect, int edge) { }
        public void OnGotFocus(object sender, EventArgs e) { }
        public void OnLostFocus(object sender, EventArgs e) { }
        public void OnPaint(object sender, PaintEventArgs e) { }
        public void OnMessage(object sender, EventArgs e) { }
        public void OnClick(object source, WNDM_UiEventArgs eventArgs) { }
        public void OnPopupOpened(object source, WNDM_IBarBuilder barBuilder) { }
        public void OnPopupClosed(object sourceTag) { }
        public void OnRightClick(object source, WNDM_UiEventArgs eventArgs) { }
        public void OnMyTabDragAndDrop(object source, WNDM_UiEventArgs eventArgs) { }
        public void OnMouseActivate(object sender) { }
    }
}
