// Stand-in for DevComponents DotNetBar (PanelEx, ExpandablePanel, ExpandableSplitter, Office2007Form, Office2007RibbonForm),
// written from the callers. Panels paint their colours.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A panel that paints its style's colours and border, and its text.</summary>
    [ToolboxItem(true)]
    public class PanelEx : Panel
    {
        private ItemStyle m_Style = new ItemStyle();

        public PanelEx()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        public ItemStyle Style { get { return m_Style; } set { m_Style = value ?? new ItemStyle(); Invalidate(); } }
        /// <summary>
        /// StyleMouseOver and StyleMouseDown are never painted in this stub, unlike DotNetBar,
        /// which switches to them while the mouse hovers over or presses the panel.
        /// </summary>
        public ItemStyle StyleMouseOver { get; set; } = new ItemStyle();
        public ItemStyle StyleMouseDown { get; set; } = new ItemStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; } = eDotNetBarStyle.Office2007;
        /// <summary>
        /// ColorScheme and AntiAlias are stored but unused here, and scheme parts resolve to fixed
        /// system colours, whereas DotNetBar takes those colours from this scheme.
        /// </summary>
        public ColorScheme ColorScheme { get; set; } = new ColorScheme();
        public Color CanvasColor { get; set; } = SystemColors.Control;
        public bool AntiAlias { get; set; }
        public bool ThemeAware { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            m_Style.Paint(e.Graphics, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintText(e.Graphics, ClientRectangle);
        }

        internal void PaintText(Graphics g, Rectangle r)
        {
            if (string.IsNullOrEmpty(Text)) return;
            Color fc = m_Style.ForeColor.GetColor();
            if (fc.IsEmpty) fc = ForeColor;
            using (StringFormat f = new StringFormat())
            using (SolidBrush b = new SolidBrush(fc))
            {
                f.Alignment = m_Style.Alignment;
                f.LineAlignment = m_Style.LineAlignment;
                if (!m_Style.WordWrap) f.FormatFlags |= StringFormatFlags.NoWrap;
                g.DrawString(Text, m_Style.Font ?? Font, b, r, f);
            }
        }
    }

    /// <summary>A panel with a title bar whose button collapses and expands it.</summary>
    [ToolboxItem(true)]
    public class ExpandablePanel : PanelEx
    {
        private readonly PanelEx m_Title = new PanelEx();
        private readonly Button m_ExpandButton = new Button();
        private bool m_Expanded = true;
        private int m_ExpandedSize;
        private eCollapseDirection m_CollapseDirection = eCollapseDirection.BottomToTop;

        public ExpandablePanel()
        {
            m_Title.Dock = DockStyle.Top;
            m_Title.Height = 26;
            m_Title.Style.Alignment = StringAlignment.Near;
            m_ExpandButton.Dock = DockStyle.Right;
            m_ExpandButton.Width = 22;
            m_ExpandButton.FlatStyle = FlatStyle.Flat;
            m_ExpandButton.FlatAppearance.BorderSize = 0;
            m_ExpandButton.Click += delegate { Expanded = !Expanded; };
            m_Title.Controls.Add(m_ExpandButton);
            Controls.Add(m_Title);
            UpdateButton();
        }

        public event ExpandChangeEventHandler ExpandedChanged;

        /// <summary>The title takes the top before the panel's own controls dock: a filled control shows below it.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != m_Title) m_Title.SendToBack();
        }

        public string TitleText { get { return m_Title.Text; } set { m_Title.Text = value; } }
        public ItemStyle TitleStyle { get { return m_Title.Style; } set { m_Title.Style = value; } }
        public ItemStyle TitleStyleMouseOver { get; set; } = new ItemStyle();
        public int TitleHeight { get { return m_Title.Height; } set { m_Title.Height = value; } }
        public bool TitleVisible { get { return m_Title.Visible; } set { m_Title.Visible = value; } }
        public bool ExpandButtonVisible { get { return m_ExpandButton.Visible; } set { m_ExpandButton.Visible = value; } }
        /// <summary>
        /// ExpandOnTitleClick and AnimationTime are only stored: clicking the title does nothing
        /// and the size changes at once, whereas DotNetBar toggles on a title click when this is
        /// set and animates over AnimationTime.
        /// </summary>
        public bool ExpandOnTitleClick { get; set; }
        public int AnimationTime { get; set; }

        /// <summary>The bounds the panel has when expanded.</summary>
        public Rectangle ExpandedBounds
        {
            get
            {
                if (m_Expanded || m_ExpandedSize <= 0) return Bounds;
                return Horizontal ? new Rectangle(Left, Top, m_ExpandedSize, Height) : new Rectangle(Left, Top, Width, m_ExpandedSize);
            }
            set
            {
                if (m_Expanded) Bounds = value;
                else m_ExpandedSize = Horizontal ? value.Width : value.Height;
            }
        }
        private bool Horizontal { get { return m_CollapseDirection == eCollapseDirection.LeftToRight || m_CollapseDirection == eCollapseDirection.RightToLeft; } }

        public eCollapseDirection CollapseDirection { get { return m_CollapseDirection; } set { m_CollapseDirection = value; UpdateButton(); } }

        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                if (m_Expanded == value) return;
                // The event reports Code as its source even when the expand button was clicked,
                // whereas DotNetBar reports such a click as coming from the mouse.
                ExpandChangeEventArgs e = new ExpandChangeEventArgs(eEventSource.Code, value);
                m_Expanded = value;
                bool horizontal = m_CollapseDirection == eCollapseDirection.LeftToRight || m_CollapseDirection == eCollapseDirection.RightToLeft;
                if (!value)
                {
                    m_ExpandedSize = horizontal ? Width : Height;
                    if (horizontal) Width = m_Title.Height; else Height = m_Title.Height;
                }
                else if (m_ExpandedSize > 0)
                {
                    if (horizontal) Width = m_ExpandedSize; else Height = m_ExpandedSize;
                }
                UpdateButton();
                ExpandChangeEventHandler changed = ExpandedChanged; if (changed != null) changed(this, e);
            }
        }

        private void UpdateButton()
        {
            bool vertical = m_CollapseDirection == eCollapseDirection.BottomToTop || m_CollapseDirection == eCollapseDirection.TopToBottom;
            m_ExpandButton.Text = vertical ? (m_Expanded ? "\u02C4" : "\u02C5") : (m_Expanded ? "\u00AB" : "\u00BB");
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The title panel shows the title; the body paints no text.
        }
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandChangeEventArgs e);
    public class ExpandChangeEventArgs : EventArgs
    {
        public ExpandChangeEventArgs(eEventSource source, bool expanded) { EventSource = source; NewExpandedValue = expanded; }
        public eEventSource EventSource { get; private set; }
        public bool NewExpandedValue { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>A splitter that can collapse the control it resizes.</summary>
    [ToolboxItem(true)]
    public class ExpandableSplitter : Splitter
    {
        private bool m_Expanded = true;
        private int m_ExpandedSize;

        public event ExpandChangeEventHandler ExpandedChanged;

        public Control ExpandableControl { get; set; }
        /// <summary>
        /// Style and every colour property below are stored but never painted in this stub, whereas
        /// DotNetBar draws the splitter's grip and expand area in them.
        /// </summary>
        public eSplitterStyle Style { get; set; }
        public Color ExpandFillColor { get; set; }
        public eColorSchemePart ExpandFillColorSchemePart { get; set; }
        public Color ExpandLineColor { get; set; }
        public eColorSchemePart ExpandLineColorSchemePart { get; set; }
        public Color GripDarkColor { get; set; }
        public eColorSchemePart GripDarkColorSchemePart { get; set; }
        public Color GripLightColor { get; set; }
        public eColorSchemePart GripLightColorSchemePart { get; set; }
        public Color HotBackColor { get; set; }
        public Color HotBackColor2 { get; set; }
        public eColorSchemePart HotBackColor2SchemePart { get; set; }
        public eColorSchemePart HotBackColorSchemePart { get; set; }
        public Color HotExpandFillColor { get; set; }
        public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
        public Color HotExpandLineColor { get; set; }
        public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
        public Color HotGripDarkColor { get; set; }
        public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
        public Color HotGripLightColor { get; set; }
        public eColorSchemePart HotGripLightColorSchemePart { get; set; }
        public Color BackColor2 { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }

        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                if (m_Expanded == value) return;
                // As in ExpandablePanel, the source is reported as Code even for a click.
                ExpandChangeEventArgs e = new ExpandChangeEventArgs(eEventSource.Code, value);
                m_Expanded = value;
                Control c = ExpandableControl;
                if (c != null)
                {
                    if (!value) { m_ExpandedSize = SplitPosition; c.Visible = false; }
                    else { c.Visible = true; if (m_ExpandedSize > 0) SplitPosition = m_ExpandedSize; }
                }
                ExpandChangeEventHandler changed = ExpandedChanged; if (changed != null) changed(this, e);
            }
        }

        private Point m_DownAt;

        protected override void OnMouseDown(MouseEventArgs e) { m_DownAt = e.Location; base.OnMouseDown(e); }

        /// <summary>A click without dragging expands or collapses the control.</summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && Math.Abs(e.X - m_DownAt.X) < 3 && Math.Abs(e.Y - m_DownAt.Y) < 3) Expanded = !Expanded;
        }
    }

    /// <summary>A form of the Office 2007 look.</summary>
    public class Office2007Form : Form
    {
        /// <summary>The title shown in the caption (markup tags are dropped).</summary>
        public string TitleText
        {
            get { return m_TitleText; }
            set { m_TitleText = value; Text = SuperTooltipInfo.StripMarkup(value ?? ""); }
        }
        private string m_TitleText;

        /// <summary>
        /// CaptionVisible, CaptionFont and TitleStyle are ignored here because the system draws the
        /// caption, whereas DotNetBar paints its own caption in them.
        /// </summary>
        public bool CaptionVisible { get; set; } = true;
        public Font CaptionFont { get; set; }
        public ElementStyle TitleStyle { get; } = new ElementStyle();

        /// <summary>A hidden form's window is created unshown (Mono shows a handle recreated by ShowInTaskbar, unpainted).</summary>
        protected override CreateParams CreateParams { get { CreateParams cp = base.CreateParams; if (!Visible) cp.Style &= ~0x10000000; return cp; } }

        public new DialogResult ShowDialog()
        {
            return ShowDialog(null);
        }

        /// <summary>A dialog that ends by hiding leaves the other forms enabled as it found them, as on .NET (Mono keeps
        /// them disabled until the dialog closes).</summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            List<Form> enabled = new List<Form>();
            foreach (Form f in Application.OpenForms)
                if (f != this && f.Enabled) enabled.Add(f);
            DialogResult result = base.ShowDialog(owner);
            foreach (Form f in enabled)
                f.Enabled = true;
            return result;
        }
    }

    /// <summary>A form that hosts a ribbon in its caption.</summary>
    public class Office2007RibbonForm : Office2007Form
    {
    }
}
