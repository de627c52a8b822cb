using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Talredex
{
    /// <summary>
    /// Kinds of panel the frame window creates: viewer, film previewer, key previewer.
    /// </summary>
    public enum PanelTypes
    {
        VP = 0,
        FP = 1,
        KP = 2
    }

    /// <summary>
    /// A window of the native window layer: a frame, a panel or a content view.
    /// </summary>
    public interface Wnd_BaseWnd
    {
        string ID { get; set; }
        Wnd_BaseWnd ParentBaseWnd { get; }
        Wnd_BaseWnd ContentView { get; }
        void SuspendAllLayout();
        void SuspendPaint();
        void ResumeAllLayout();
        void ResumePaint(bool bRefresh);
        Padding AddUIPadding(Padding padding);
    }

    /// <summary>
    /// A child of the MDI frame: a bare panel frame window or the form that wraps one.
    /// </summary>
    public interface Wnd_FrameChild
    {
        string ID { get; }
        int PanelID { get; }
        Wnd_PanelFrameWnd FrameWnd { get; }
    }

    public delegate void ActivateApplicationHandler(object sender, EventArgs e, bool activated);
    public delegate void MouseActivateHandler(object sender);
    public delegate void WindowSizingHandler(object sender, Wnd_Win32NativeServices.ManagedRECT dragRect, int edge);
    public delegate void CustomLayoutDialogHandler(object sender, Wnd_CustomLayoutDialogEventArgs e);

    /// <summary>
    /// Window that holds child windows laid out on relative rectangles; the areas that no child
    /// covers are painted black.
    /// </summary>
    public class Wnd_ContainerWnd : Wnd_BaseWndImpl
    {
        public Wnd_ContainerWnd()
        {
            BackColor = Color.Black;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            paint_black_rects(e);
        }

        protected virtual void paint_black_rects(PaintEventArgs e)
        {
            using (Region region = new Region(ClientRectangle))
            {
                foreach (Control c in Controls)
                {
                    if (c.Visible)
                        region.Exclude(c.Bounds);
                }
                e.Graphics.FillRegion(Brushes.Black, region);
            }
        }
    }

    /// <summary>
    /// Top window of one application panel (viewer, film previewer, ...). It spans Monitors columns of
    /// the frame and may keep an aspect ratio while the user sizes its form.
    /// </summary>
    public class Wnd_PanelFrameWnd : Wnd_BaseWndImpl, Wnd_FrameChild
    {
        private PanelTypes m_panelType;
        private int m_monitors;

        public event WindowSizingHandler WindowSizing;
        public event MouseActivateHandler MouseActivate;

        public Wnd_PanelFrameWnd(string appId, PanelTypes panel, int monitors)
        {
            m_panelType = panel;
            m_monitors = monitors;
            AspectRatio = 0;
            ForceAspect = false;
            ID = appId;
        }

        public PanelTypes PanelType { get { return m_panelType; } }

        public int Monitors
        {
            get { return m_monitors; }
            set { m_monitors = value; }
        }

        public Wnd_PanelFrameWnd FrameWnd { get { return this; } }

        /// <summary>
        /// Width / height the panel's form keeps when ForceAspect is set.
        /// </summary>
        public float AspectRatio { get; set; }

        public bool ForceAspect { get; set; }

        /// <summary>
        /// Area, in the parent's coordinates, that the panel's form must stay in; empty means the
        /// parent's client area.
        /// </summary>
        public Rectangle ConstraintRect
        {
            get
            {
                if (!m_constraintRect.IsEmpty)
                    return m_constraintRect;
                Control top = Parent is Form ? Parent.Parent : Parent;
                return top != null ? top.ClientRectangle : Bounds;
            }
            set { m_constraintRect = value; }
        }
        private Rectangle m_constraintRect = Rectangle.Empty;

        public void RaiseWindowSizing(object sender, Wnd_Win32NativeServices.ManagedRECT dragRect, int edge)
        {
            WindowSizing?.Invoke(sender, dragRect, edge);
        }

        public void RaiseMouseActivate(object sender)
        {
            MouseActivate?.Invoke(sender);
        }
    }
}
