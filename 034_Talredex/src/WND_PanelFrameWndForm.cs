/*
 * Form that hosts a Wnd_PanelFrameWnd as its first child and keeps its own size and position
 * inside that frame's ConstraintRect. WndProc intercepts WM_SIZING and WM_MOVING, reads the
 * proposed screen rectangle from LParam, corrects it through HandleSizing or HandleMoving, and
 * writes it back so Windows applies the corrected rectangle. When the frame's ForceAspect is set,
 * sizing keeps the client area (outer size minus the frame's UI padding) at the frame's aspect
 * ratio and at least 300 by 300 before clamping. m_moveOffset tracks how far a drag pushes past
 * the left or right bound. Mouse activation is reported to the frame without activating the form.
 */
namespace Talredex
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.Drawing;

    public class Wnd_PanelFrameWndForm : WND_BaseForm, Wnd_FrameChild
    {
        /// <summary>
        /// Minimum client width and height, excluding UI padding, enforced only on the aspect-ratio
        /// paths (ForceAspectRatio and internal_force_aspect).
        /// </summary>
        public const int MIN_PANEL_WIDTH = 300;
        public const int MIN_PANEL_HEIGHT = 300;

        /// <summary>
        /// Signed overshoot gathered while moving: negative past the constraint's left edge,
        /// positive past its right edge. It is reset by Show and after a mouse-activate notice is
        /// raised.
        /// </summary>
        private int m_moveOffset;

        public Wnd_PanelFrameWndForm()
        {
            Margin = Padding.Empty;
            Padding = Padding.Empty;
            m_moveOffset = 0;
        }

        /// <summary>
        /// Forwarded from the hosted frame window; null when no frame is attached.
        /// </summary>
        public string ID
        {
            get
            {
                Wnd_PanelFrameWnd frameWnd = FrameWnd;
                if (frameWnd != null)
                    return frameWnd.ID;
                return null;
            }
        }

        /// <summary>
        /// Only the first child control is considered; null if there are no children or the first
        /// child is not a Wnd_PanelFrameWnd. Most methods below read this without a null check, so
        /// they need the frame to be in place.
        /// </summary>
        public Wnd_PanelFrameWnd FrameWnd
        {
            get
            {
                if (Controls.Count > 0)
                    return Controls[0] as Wnd_PanelFrameWnd;
                return null;
            }
        }

        /// <summary>
        /// Forwarded from the hosted frame; -1 when no frame is attached.
        /// </summary>
        public int PanelID
        {
            get
            {
                Wnd_PanelFrameWnd frameWnd = FrameWnd;
                if (frameWnd != null)
                    return frameWnd.PanelID;
                return -1;
            }
        }

        /// <summary>
        /// Because this hides Show rather than overriding it, the overshoot reset happens only when
        /// Show is called through this type.
        /// </summary>
        public new void Show()
        {
            m_moveOffset = 0;
            base.Show();
        }

        /// <summary>
        /// Converts Win32 left/top/right/bottom edges into an X/Y/Width/Height rectangle, clamps it
        /// with the frame's aspect ratio, and converts it back. For example, left 100 and right 500
        /// become X 100 and Width 400, and a clamped Width of 300 then gives right 400.
        /// </summary>
        private Wnd_Win32NativeServices.ManagedRECT WindowSizingApplyBoundsConstraint(Wnd_Win32NativeServices.ManagedRECT origRect)
        {
            Rectangle rect = new Rectangle();
            rect.X = origRect.left;
            rect.Y = origRect.top;
            rect.Width = origRect.right - origRect.left;
            rect.Height = origRect.bottom - origRect.top;
            rect = ApplyBoundsConstraint(rect, FrameWnd.AspectRatio);
            origRect.left = rect.X;
            origRect.top = rect.Y;
            origRect.right = origRect.left + rect.Width;
            origRect.bottom = origRect.top + rect.Height;
            return origRect;
        }

        /// <summary>
        /// Shrinks the rectangle to the frame's ConstraintRect, then shifts it inside. Width is
        /// clamped before height, and with ForceAspect the other side is recomputed from fAspect.
        /// Example: bound 0,0 800x600; rect 100,50 1000x500; aspect 1.6 forced. Width becomes 800
        /// and height (int)(800/1.6+0.5)=500, so the height clamp is not needed. Right edge 900 is
        /// at or past 800, so X moves to 0, giving 0,50 800x500.
        /// </summary>
        public Rectangle ApplyBoundsConstraint(Rectangle origRect, float fAspect)
        {
            bool bForceAspect = FrameWnd.ForceAspect;
            Rectangle origBound = FrameWnd.ConstraintRect;
            // A constraint with zero height turns clamping off, and the rectangle is returned
            // unchanged; every sizing path below checks this the same way.
            if (origBound.Height == 0)
                return origRect;

            if (origRect.Width > origBound.Width)
            {
                origRect.Width = origBound.Width;

                if (bForceAspect)
                    origRect.Height = (int)(origRect.Width / fAspect + 0.5f);
            }

            if (origRect.Height > origBound.Height)
            {
                origRect.Height = origBound.Height;

                if (bForceAspect)
                    origRect.Width = (int)(origRect.Height * fAspect + 0.5f);
            }

            // Position fixes run after the size fixes, so the rectangle already fits and pulling
            // it back from the right or bottom cannot push X or Y past the bound's left or top.
            if (origRect.X < origBound.X)
                origRect.X = origBound.X;

            if (origRect.Y < origBound.Y)
                origRect.Y = origBound.Y;

            // The >= comparison means a rectangle whose right edge lies exactly on the bound is
            // re-anchored to the same place, which changes nothing.
            if (origRect.Right >= origBound.Right)
                origRect.X = origBound.Right - origRect.Width;

            if (origRect.Bottom >= origBound.Bottom)
                origRect.Y = origBound.Bottom - origRect.Height;

            return origRect;
        }

        /// <summary>
        /// Resizes the form to the given aspect ratio and then clamps it. Bounds are converted to
        /// screen coordinates when there is a parent and converted back afterwards, so the clamping
        /// works in the same space as the WM_SIZING rectangles.
        /// </summary>
        public void ForceAspectRatio(float fAspect)
        {
            Rectangle origBound = FrameWnd.ConstraintRect;
            if (origBound.Height == 0)
                return;
            
            Rectangle newBound = this.Bounds;
            if (Parent != null)
                newBound = Parent.RectangleToScreen(this.Bounds);            

            // Without ForceAspect only the bounds clamp below is applied, and fAspect matters only
            // inside ApplyBoundsConstraint.
            if (FrameWnd.ForceAspect)
            {
                Padding padding = Padding.Empty;
                // The frame's padding is subtracted before the ratio is applied, so the aspect
                // holds for the inner area and not for the outer bounds.
                padding = FrameWnd.AddUIPadding(padding);
                
                Rectangle clientBound = newBound;
                clientBound.Width -= padding.Horizontal;
                clientBound.Height -= padding.Vertical;
                int width = clientBound.Width;
                int height = clientBound.Height;
                int preferWidth = width;
                int preferHeight = height;
                // Height is kept and width is derived. Example: client 500x400 with aspect 1.5
                // gives width (int)(600.5)=600.
                preferWidth = (int)(preferHeight * fAspect + 0.5f);
                // Minimums are enforced width first, then height. With aspect 0.5, a width of 200
                // is raised to 300 and the height becomes 600. The later height check can raise
                // the width again.
                if (preferWidth < MIN_PANEL_WIDTH)
                {
                    preferWidth = MIN_PANEL_WIDTH;
                    preferHeight = (int)(preferWidth / fAspect);
                }
                if (preferHeight < MIN_PANEL_HEIGHT)
                {
                    preferHeight = MIN_PANEL_HEIGHT;
                    preferWidth = (int)(preferHeight * fAspect + 0.5f);
                }
                int preferControlWidth = preferWidth + padding.Horizontal;
                int preferControlHeight = preferHeight + padding.Vertical;

                // If the padded size exceeds the constraint, the padded side is cut to fit and the
                // other side is re-derived. Example: padding 10 wide, preferred 610 against a
                // bound of 580 gives inner width 570 and height 380. The height check runs last
                // and can override this.
                if (preferControlWidth > origBound.Width)
                {
                    preferControlWidth = origBound.Width;
                    preferWidth = preferControlWidth - padding.Horizontal;
                    preferHeight = (int)(preferWidth / fAspect + 0.5f);
                }
                if (preferControlHeight > origBound.Height)
                {
                    preferControlHeight = origBound.Height;
                    preferHeight = preferControlHeight - padding.Vertical;
                    preferWidth = (int)(preferHeight * fAspect + 0.5f);
                }
                newBound.Width = preferWidth + padding.Horizontal;
                newBound.Height = preferHeight + padding.Vertical;
            }

            newBound = ApplyBoundsConstraint(newBound, fAspect);

            if(Parent != null)
                newBound = Parent.RectangleToClient(newBound);
            this.Bounds = newBound;
        }

        /// <summary>
        /// Aspect-ratio sizing for WM_SIZING, where edge is the WMSZ code from WParam. A side drag
        /// keeps the dragged dimension and derives the other; a corner drag lets the side that fits
        /// drive. The result then gets the minimum and constraint clamps. The outer rectangle is
        /// rebuilt anchored on the side or corner opposite the drag.
        /// </summary>
        protected Wnd_Win32NativeServices.ManagedRECT internal_force_aspect(Wnd_Win32NativeServices.ManagedRECT dragRect, int edge)
        {
            float fAspect = FrameWnd.AspectRatio;
            Rectangle origBound = FrameWnd.ConstraintRect;

            if (origBound.Height == 0)
                return dragRect;

            Padding padding = Padding.Empty;
            padding = FrameWnd.AddUIPadding(padding);
  
            Wnd_Win32NativeServices.ManagedRECT clientRect = dragRect;
            clientRect.left += padding.Left;
            clientRect.right -= padding.Right;
            clientRect.top += padding.Top;
            clientRect.bottom -= padding.Bottom;
            int width = clientRect.right - clientRect.left;
            int height = clientRect.bottom - clientRect.top;

            int preferWidth = width;
            int preferHeight = height;

            // Left/right drags keep the width and truncate the derived height. Top/bottom drags
            // keep the height and round the derived width.
            if (edge == Wnd_Win32NativeServices.WMSZ_LEFT || edge == Wnd_Win32NativeServices.WMSZ_RIGHT)
            {
                preferHeight = (int)(width / fAspect);
            }
            else if (edge == Wnd_Win32NativeServices.WMSZ_TOP || edge == Wnd_Win32NativeServices.WMSZ_BOTTOM)
            {
                preferWidth = (int)(height * fAspect + 0.5f);
            }
            else if (width < height * fAspect)
            {
                preferHeight = (int)(width / fAspect);
            }
            else
            {
                preferWidth = (int)(height * fAspect + 0.5f);
            }

            if (preferWidth < MIN_PANEL_WIDTH)
            {
                preferWidth = MIN_PANEL_WIDTH;
                preferHeight = (int)(preferWidth / fAspect);
            }
            if (preferHeight < MIN_PANEL_HEIGHT)
            {
                preferHeight = MIN_PANEL_HEIGHT;
                preferWidth = (int)(preferHeight * fAspect + 0.5f);
            }

            int preferControlWidth = preferWidth + padding.Horizontal;
            int preferControlHeight = preferHeight + padding.Vertical;

            if (preferControlWidth > origBound.Width)
            {
                preferControlWidth = origBound.Width;
                preferWidth = preferControlWidth - padding.Horizontal;
                preferHeight = (int)(preferWidth / fAspect + 0.5f);
            }
            if (preferControlHeight > origBound.Height)
            {
                preferControlHeight = origBound.Height;
                preferHeight = preferControlHeight - padding.Vertical;
                preferWidth = (int)(preferHeight * fAspect + 0.5f);
            }

            // Outer size is recomputed from the final inner size, because either clamp above may
            // have changed both sides. The deltas measure how far the dragged rectangle differs
            // from that outer size.
            preferControlWidth = preferWidth + padding.Horizontal;
            preferControlHeight = preferHeight + padding.Vertical;
            int rectangleWidth = dragRect.right - dragRect.left;
            int rectangleHeight = dragRect.bottom - dragRect.top;
            int deltaHeight = rectangleHeight - preferControlHeight;
            int deltaWidth = rectangleWidth - preferControlWidth;

            if (edge == Wnd_Win32NativeServices.WMSZ_RIGHT)
            {
                dragRect.right = dragRect.left + preferControlWidth;

                // The perpendicular difference is split between both sides so the window stays
                // centred on the dragged edge's axis. For an odd delta of 41, the top moves 20 and
                // the bottom 21. For -41, the arithmetic shift gives -21 on top and +20 on the
                // bottom.
                int delta = deltaHeight >> 1;
                dragRect.top += delta;
                dragRect.bottom -= (deltaHeight - delta);
            }
            else if (edge == Wnd_Win32NativeServices.WMSZ_LEFT)
            {
                dragRect.left = dragRect.right - preferControlWidth;

                int delta = deltaHeight >> 1;
                dragRect.top += delta;
                dragRect.bottom -= (deltaHeight - delta);
            }
            if (edge == Wnd_Win32NativeServices.WMSZ_BOTTOM)
            {
                dragRect.bottom = dragRect.top + preferControlHeight;

                int delta = deltaWidth >> 1;
                dragRect.left += delta;
                dragRect.right -= (deltaWidth - delta);
            }
            else if (edge == Wnd_Win32NativeServices.WMSZ_TOP)
            {
                dragRect.top = dragRect.bottom - preferControlHeight;

                int delta = deltaWidth >> 1;
                dragRect.left += delta;
                dragRect.right -= (deltaWidth - delta);
            }
            else if (edge == Wnd_Win32NativeServices.WMSZ_TOPLEFT)
            {
                dragRect.top = dragRect.bottom - preferControlHeight;
                dragRect.left = dragRect.right - preferControlWidth;
            }
            else if (edge == Wnd_Win32NativeServices.WMSZ_TOPRIGHT)
            {
                dragRect.top = dragRect.bottom - preferControlHeight;
                dragRect.right = dragRect.left + preferControlWidth;
            }
            else if (edge == Wnd_Win32NativeServices.WMSZ_BOTTOMLEFT)
            {
                dragRect.bottom = dragRect.top + preferControlHeight;
                dragRect.left = dragRect.right - preferControlWidth;
            }
            else if (edge == Wnd_Win32NativeServices.WMSZ_BOTTOMRIGHT)
            {
                dragRect.bottom = dragRect.top + preferControlHeight;
                dragRect.right = dragRect.left + preferControlWidth;
            }

            // The final bounds clamp may shift the rectangle back inside the constraint, even
            // after the anchoring above.
            dragRect = WindowSizingApplyBoundsConstraint(dragRect);
            return dragRect;
        }

        protected override void WndProc(ref Message m)
        {
            // WM_SIZING: LParam points to the proposed window RECT and WParam holds the edge being
            // dragged. The frame is notified with the already corrected rectangle before it is
            // written back. The message is handled here and does not reach the base WndProc.
            if (m.Msg == Wnd_Win32NativeServices.WM_SIZING)
            {
                Wnd_Win32NativeServices.ManagedRECT dragRect = (Wnd_Win32NativeServices.ManagedRECT)Marshal.PtrToStructure(m.LParam, typeof(Wnd_Win32NativeServices.ManagedRECT));
                dragRect = HandleSizing(dragRect, m.WParam.ToInt32());
                FrameWnd.RaiseWindowSizing(this, dragRect, m.WParam.ToInt32());
                Marshal.StructureToPtr(dragRect, m.LParam, false);
                m.Result = (IntPtr)0;
                return;
            }
            else if (m.Msg == Wnd_Win32NativeServices.WM_MOVING)
            {
                Wnd_Win32NativeServices.ManagedRECT movingRect = (Wnd_Win32NativeServices.ManagedRECT)Marshal.PtrToStructure(m.LParam, typeof(Wnd_Win32NativeServices.ManagedRECT));
                // Half of the window width, taken from the proposed rectangle before correction,
                // sets the overshoot threshold. For a 400-pixel-wide window, an accumulated push
                // of more than 200 pixels past a side bound raises a mouse-activate notice and
                // resets the counter.
                int windowWidth = (movingRect.right - movingRect.left) / 2;
                movingRect = HandleMoving(movingRect);
                Marshal.StructureToPtr(movingRect, m.LParam, false);

                if (Math.Abs(m_moveOffset) > windowWidth)
                {
                    m_moveOffset = 0;
                    FrameWnd.RaiseMouseActivate(this);
                }

                m.Result = (IntPtr)0;
                return;
            }
            else if (m.Msg == Wnd_Win32NativeServices.WM_MOUSEACTIVATE)
            {
                // The frame is told about the click, but MA_NOACTIVATE keeps this form from
                // becoming the active window while the mouse message is still delivered.
                FrameWnd.RaiseMouseActivate(this);
                m.Result = (IntPtr)Wnd_Win32NativeServices.MA_NOACTIVATE;
                return;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Picks aspect-preserving sizing when the frame forces aspect; otherwise the dragged
        /// rectangle is only clamped to the constraint.
        /// </summary>
        protected Wnd_Win32NativeServices.ManagedRECT HandleSizing(Wnd_Win32NativeServices.ManagedRECT dragRect, int edge)
        {
            if (FrameWnd.ForceAspect)
            {
                dragRect = internal_force_aspect(dragRect, edge);
            }
            else
            {
                dragRect = WindowSizingApplyBoundsConstraint(dragRect);
            }
            
            return dragRect;
        }

        /// <summary>
        /// Adds up the overshoot past the left bound (negative) or right bound (positive) while the
        /// push keeps the same direction. A push in the other direction restarts the count at the
        /// new overshoot. Example with bounds X 0: lefts of -10 then -15 give -10, then -25. The
        /// returned rectangle is clamped inside the bounds.
        /// </summary>
        protected Wnd_Win32NativeServices.ManagedRECT HandleMoving(Wnd_Win32NativeServices.ManagedRECT dragRect)
        {
            Rectangle bounds = FrameWnd.ConstraintRect;

            if (dragRect.left < bounds.X)
            {
                if (m_moveOffset < 0)
                    m_moveOffset += dragRect.left - bounds.X;
                else
                    m_moveOffset = dragRect.left - bounds.X;
            }

            if (dragRect.right > bounds.Right)
            {
                if (m_moveOffset > 0)
                    m_moveOffset += dragRect.right - bounds.Right;
                else
                    m_moveOffset = dragRect.right - bounds.Right;
            }

            return WindowSizingApplyBoundsConstraint(dragRect);
        }
    }
}
