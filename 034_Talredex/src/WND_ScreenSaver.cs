using System.ComponentModel;
using System.Windows.Forms;

namespace Talredex
{
    /// <summary>
    /// Single black, borderless overlay covering a given rectangle and used to lock the display.
    /// </summary>
    public class WND_ScreenSaver : Form
    {
        private int m_iLeft = 0;
        private int m_iTop = 0;
        private int m_iRight = 0;
        private int m_iBottom = 0;
        private static WND_ScreenSaver m_instance;
        private IContainer components = null;
        
        private WND_ScreenSaver()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lazily created and not locked, so it is meant to be called from the UI thread.
        /// </summary>
        public static WND_ScreenSaver Instance()
        {
            if (m_instance == null)
            {
                m_instance = new WND_ScreenSaver();
            }

            return m_instance;
        }

        /// <summary>
        /// The corners may be given in either order, since Lock uses the absolute differences. This
        /// takes effect only on the next Lock.
        /// </summary>
        public void SetScreenSaverPosition(int iLeft, int iTop, int iRight, int iBottom)
        {
            m_iLeft = iLeft;
            m_iTop = iTop;
            m_iRight = iRight;
            m_iBottom = iBottom;
        }

        public void Lock(IWin32Window owner = null, double opacity = 1)
        {
            // Opacity is set before Show so UnLock's zero opacity is not visible on reshow; the
            // bounds are applied after Show so they override StartPosition. Example: 0,0 to
            // 1920,1080 gives a size of 1920×1080.
            Opacity = opacity;
            if (!Visible)
                Show(owner);
            Location = new System.Drawing.Point(System.Math.Min(m_iLeft, m_iRight), System.Math.Min(m_iTop, m_iBottom));
            Size = new System.Drawing.Size(System.Math.Abs(m_iRight - m_iLeft), System.Math.Abs(m_iBottom - m_iTop));
        }

        public void UnLock()
        {
            Hide();
            Opacity = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Black;
            ClientSize = new System.Drawing.Size(284, 262);
            this.DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            Name = "WND_ScreenSaver";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "WND_ScreenSaver";
            ResumeLayout(false);
        }

    }
}
