/*
 * Shows four flat image buttons in a row over their parent without painting a background of its
 * own. The window gets the transparent extended style and the opaque control style, so no
 * background is drawn; repainting works by invalidating the parent area underneath and then the
 * buttons.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Talredex
{
    /// <summary>
    /// WND_ImageBarTransparent
    /// Transparend wrapper around the existing user control
    /// </summary>
    public class WND_ImageBarTransparent : UserControl
    {

        private IContainer components;
        private Wnd_TransparentButton wnd_TransparentButton1;
        private Wnd_TransparentButton wnd_TransparentButton2;
        private Wnd_TransparentButton wnd_TransparentButton3;
        private Wnd_TransparentButton wnd_TransparentButton4;

        public WND_ImageBarTransparent()
        {
            InitializeComponent();

            // Opaque stops WinForms from painting a background, letting the parent's pixels show
            // through together with the transparent extended style.
            SetStyle(ControlStyles.Opaque, true);
            SetStyle(ControlStyles.Selectable, false);
            DoubleBuffered = false;
        }

        public void SetUnSelectable()
        {
            SetStyle(ControlStyles.Selectable, false);
        }

        // modify CreateParams to set WS_EX_TRANSPARENT
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x20;
                return cp;
            }
        }

        // do not draw (just) the background
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        /// <summary>
        /// Draws nothing itself; it only asks the buttons to repaint over what lies beneath.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            wnd_TransparentButton1.Invalidate();
            wnd_TransparentButton2.Invalidate();
            wnd_TransparentButton3.Invalidate();
            wnd_TransparentButton4.Invalidate();
        }

        /// <summary>
        /// Also invalidates the parent region under this control, children included, so the
        /// see-through area is redrawn; without a parent only this control is invalidated.
        /// </summary>
        public void InvalidateEx()
        {
            Invalidate();

            if (Parent == null)
                return;

            Rectangle rc = new Rectangle(Location, Size);
            Parent.Invalidate(rc, true);

            wnd_TransparentButton1.Invalidate();
            wnd_TransparentButton2.Invalidate();
            wnd_TransparentButton3.Invalidate();
            wnd_TransparentButton4.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// All buttons dock left, and the last one added docks first. Adding 4, 3, 2, 1 therefore
        /// yields 1, 2, 3, 4 from left to right, matching their Locations.
        /// </summary>
        private void InitializeComponent()
        {
            this.wnd_TransparentButton3 = new Wnd_TransparentButton();
            this.wnd_TransparentButton4 = new Wnd_TransparentButton();
            this.wnd_TransparentButton2 = new Wnd_TransparentButton();
            this.wnd_TransparentButton1 = new Wnd_TransparentButton();
            this.SuspendLayout();
            // 
            // wnd_TransparentButton3
            // 
            this.wnd_TransparentButton3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.wnd_TransparentButton3.BackColor = System.Drawing.Color.Transparent;
            this.wnd_TransparentButton3.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.wnd_TransparentButton3.Dock = System.Windows.Forms.DockStyle.Left;
            this.wnd_TransparentButton3.Icon = null;
            this.wnd_TransparentButton3.Image = global::Talredex.Properties.Resources.image_key_mark;
            this.wnd_TransparentButton3.Location = new System.Drawing.Point(48, 0);
            this.wnd_TransparentButton3.Name = "wnd_TransparentButton3";
            this.wnd_TransparentButton3.Size = new System.Drawing.Size(24, 24);
            this.wnd_TransparentButton3.TabIndex = 2;
            this.wnd_TransparentButton3.Text = "wnd_TransparentButton3";
            // 
            // wnd_TransparentButton4
            // 
            this.wnd_TransparentButton4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.wnd_TransparentButton4.BackColor = System.Drawing.Color.Transparent;
            this.wnd_TransparentButton4.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.wnd_TransparentButton4.Dock = System.Windows.Forms.DockStyle.Left;
            this.wnd_TransparentButton4.Icon = null;
            this.wnd_TransparentButton4.Location = new System.Drawing.Point(72, 0);
            this.wnd_TransparentButton4.Name = "wnd_TransparentButton4";
            this.wnd_TransparentButton4.Size = new System.Drawing.Size(20, 24);
            this.wnd_TransparentButton4.TabIndex = 3;
            this.wnd_TransparentButton4.Text = "wnd_TransparentButton4";
            // 
            // wnd_TransparentButton2
            // 
            this.wnd_TransparentButton2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.wnd_TransparentButton2.BackColor = System.Drawing.Color.Transparent;
            this.wnd_TransparentButton2.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.wnd_TransparentButton2.Dock = System.Windows.Forms.DockStyle.Left;
            this.wnd_TransparentButton2.Icon = null;
            this.wnd_TransparentButton2.Image = global::Talredex.Properties.Resources.imagebar_cine_tools;
            this.wnd_TransparentButton2.Location = new System.Drawing.Point(24, 0);
            this.wnd_TransparentButton2.Name = "wnd_TransparentButton2";
            this.wnd_TransparentButton2.Size = new System.Drawing.Size(24, 24);
            this.wnd_TransparentButton2.TabIndex = 1;
            this.wnd_TransparentButton2.Text = "wnd_TransparentButton2";
            // 
            // wnd_TransparentButton1
            // 
            this.wnd_TransparentButton1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.wnd_TransparentButton1.BackColor = System.Drawing.Color.Transparent;
            this.wnd_TransparentButton1.ColorTable = DevComponents.DotNetBar.eButtonColor.Flat;
            this.wnd_TransparentButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.wnd_TransparentButton1.Icon = null;
            this.wnd_TransparentButton1.Image = global::Talredex.Properties.Resources.imagebar_cine_play;
            this.wnd_TransparentButton1.Location = new System.Drawing.Point(0, 0);
            this.wnd_TransparentButton1.Margin = new System.Windows.Forms.Padding(0);
            this.wnd_TransparentButton1.Name = "wnd_TransparentButton1";
            this.wnd_TransparentButton1.Size = new System.Drawing.Size(24, 24);
            this.wnd_TransparentButton1.TabIndex = 0;
            this.wnd_TransparentButton1.Text = "wnd_TransparentButton1";
            // 
            // WND_ImageBarTransparent
            // 
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.MistyRose;
            this.Controls.Add(this.wnd_TransparentButton4);
            this.Controls.Add(this.wnd_TransparentButton3);
            this.Controls.Add(this.wnd_TransparentButton2);
            this.Controls.Add(this.wnd_TransparentButton1);
            this.Name = "WND_ImageBarTransparent";
            this.Size = new System.Drawing.Size(190, 24);
            this.ResumeLayout(false);
        }
    }
}
