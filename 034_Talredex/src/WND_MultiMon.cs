/*
 * Positions a form when it loads and, while PositionWindowInEveryShow stays true, each time it
 * becomes visible again after that first placement. Bounds come from the configuration subtree
 * given to LoadAndSaveBySubtree when it holds a positive width. Otherwise the form keeps its size
 * and goes either to Location, adjusted for its anchored corner, or to the centre of the working
 * area of the screen containing Location. On closing in the normal window state, the bounds are
 * written back to the same subtree. The host must pass window messages to WndProc for
 * ResolutionChanged to fire, and call Uninitialize to detach the form handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AWINLib;
using CFGLib;
using UILib;

namespace Talredex
{
    /// <summary>
    /// Places a form on its monitor (given location, or centred on the screen) and keeps its
    /// position in a configuration subtree when one is given. Raises ResolutionChanged when the
    /// display settings change.
    /// </summary>
    public class WND_MultiMon
    {
        public delegate void ResolutionChangedHandler();
        public event ResolutionChangedHandler ResolutionChanged;

        /// <summary>
        /// Windows message sent after the display resolution changes.
        /// </summary>
        private const int WM_DISPLAYCHANGE = 0x007E;

        private Form m_form;
        /// <summary>
        /// Set by the first PositionWindow; the visibility handler only repositions after that, so
        /// Load does the first placement.
        /// </summary>
        private bool m_bPositioned;
        private string m_sSubtree;

        public WND_MultiMon(Form form, bool bActivate)
        {
            m_form = form;
            Location = Point.Empty;
            PositionWindowInEveryShow = true;
            ReadDialogDimensionFromCfg = true;
            if (bActivate)
            {
                // With bActivate false no handlers are attached, and the host must call
                // PositionWindow itself.
                m_form.Load += new EventHandler(form_Load);
                m_form.VisibleChanged += new EventHandler(form_VisibleChanged);
            }
        }

        public UI_SpecialMonitors Monitor { get; set; }
        public AWIN_ClippingType ClippingType { get; set; }
        public UI_Position UIPosition { get; set; }
        public int Breakable { get; set; }
        public bool LoadFromConfiguration { get; set; }
        public bool ReadDialogDimensionFromCfg { get; set; }
        public bool ManageMultiplePositions { get; set; }
        public bool PositionWindowInEveryShow { get; set; }

        /// <summary>
        /// Wanted top-left corner of the form; Point.Empty centres it.
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// The position is read from, and on closing written to, the given configuration subtree.
        /// </summary>
        public void LoadAndSaveBySubtree(string sSubtree)
        {
            m_sSubtree = sSubtree;
            LoadFromConfiguration = true;
            if (m_form != null)
            {
                // Removing before adding keeps repeated calls from attaching the closing handler
                // twice.
                m_form.FormClosing -= new FormClosingEventHandler(form_Closing);
                m_form.FormClosing += new FormClosingEventHandler(form_Closing);
            }
        }

        public void PositionWindow()
        {
            if (m_form == null)
                return;
            Rectangle bounds = m_form.Bounds;
            bool bFromCfg = false;
            if (LoadFromConfiguration && !string.IsNullOrEmpty(m_sSubtree))
            {
                CFG_ICFG cfg = new CFG_CFGClass();
                CFG_ITree tree = cfg.get_SubTree(m_sSubtree);
                // A missing or zero width means no saved position; the stored height isn't
                // checked.
                if (tree != null && tree.get_DefaultIntValue("width", 0) > 0)
                {
                    bounds = new Rectangle(tree.get_DefaultIntValue("left", 0), tree.get_DefaultIntValue("top", 0),
                        tree.get_DefaultIntValue("width", 0), tree.get_DefaultIntValue("height", 0));
                    bFromCfg = true;
                }
            }
            if (!bFromCfg)
            {
                // Example: working area 1920×1040 at the origin and a form of 800×600 give a
                // centred corner of (560, 220).
                Rectangle area = Screen.FromPoint(Location).WorkingArea;
                if (Location != Point.Empty)
                    bounds.Location = anchored_location(Location, bounds.Size);
                else
                    bounds.Location = new Point(area.Left + (area.Width - bounds.Width) / 2, area.Top + (area.Height - bounds.Height) / 2);
            }
            // Manual start position keeps WinForms from overriding the bounds set next.
            m_form.StartPosition = FormStartPosition.Manual;
            m_form.Bounds = bounds;
            m_bPositioned = true;
        }

        /// <summary>
        /// Top-left corner of a form of the given size whose anchored corner (AnchoredPosition of a
        /// WND_BaseMultiMon) lies at the given point.
        /// </summary>
        private Point anchored_location(Point pt, Size size)
        {
            WND_BaseMultiMon mm = m_form as WND_BaseMultiMon;
            AnchorStyles anchor = mm != null ? mm.AnchoredPosition : AnchorStyles.Top | AnchorStyles.Left;
            int x = pt.X, y = pt.Y;
            // Anchored Right, a point x of 1000 and a width of 300 give a left of 700; with
            // neither side set x is moved by half the width, and with both sides set it stays
            // unchanged.
            if ((anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.Right)
                x -= size.Width;
            else if ((anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.None)
                x -= size.Width / 2;
            if ((anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) == AnchorStyles.Bottom)
                y -= size.Height;
            else if ((anchor & (AnchorStyles.Top | AnchorStyles.Bottom)) == AnchorStyles.None)
                y -= size.Height / 2;
            return new Point(x, y);
        }

        /// <summary>
        /// Returns true when the message was handled here.
        /// </summary>
        public bool WndProc(ref Message m)
        {
            if (m.Msg == WM_DISPLAYCHANGE && ResolutionChanged != null)
                ResolutionChanged();
            // Always false, so the host still processes every message itself.
            return false;
        }

        public void Uninitialize()
        {
            if (m_form != null)
            {
                m_form.Load -= new EventHandler(form_Load);
                m_form.VisibleChanged -= new EventHandler(form_VisibleChanged);
                m_form.FormClosing -= new FormClosingEventHandler(form_Closing);
            }
            m_form = null;
        }

        private void form_Load(object sender, EventArgs e)
        {
            PositionWindow();
        }

        private void form_VisibleChanged(object sender, EventArgs e)
        {
            if (m_form != null && m_form.Visible && m_bPositioned && PositionWindowInEveryShow)
                PositionWindow();
        }

        private void form_Closing(object sender, FormClosingEventArgs e)
        {
            // Maximized or minimized bounds are never saved, so the last normal position stays
            // stored.
            if (m_form == null || string.IsNullOrEmpty(m_sSubtree) || m_form.WindowState != FormWindowState.Normal)
                return;
            CFG_ICFG cfg = new CFG_CFGClass();
            Rectangle b = m_form.Bounds;
            // These keys are the same left, top, width and height names that PositionWindow reads
            // back.
            cfg.set_Value(m_sSubtree + @"\left", b.Left.ToString());
            cfg.set_Value(m_sSubtree + @"\top", b.Top.ToString());
            cfg.set_Value(m_sSubtree + @"\width", b.Width.ToString());
            cfg.set_Value(m_sSubtree + @"\height", b.Height.ToString());
        }
    }
}
