// Stand-in for DevComponents DotNetBar (ElementStyle, ItemStyle, ColorEx, ColorScheme, BackgroundColorBlend), written from the callers.
// Styles hold their values; the controls that own them paint their colours.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Colours, border and text settings of an element.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ElementStyle : Component
    {
        public event EventHandler StyleChanged;
        private Color m_BackColor = Color.Empty, m_BackColor2 = Color.Empty, m_TextColor = Color.Empty;

        public ElementStyle() { }
        public ElementStyle(Color backColor) { m_BackColor = backColor; }

        public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; Changed(); } }
        public Color BackColor2 { get { return m_BackColor2; } set { m_BackColor2 = value; Changed(); } }
        public int BackColorGradientAngle { get; set; } = 90;
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public Image BackgroundImage { get; set; }
        public Color TextColor { get { return m_TextColor; } set { m_TextColor = value; Changed(); } }
        public eColorSchemePart TextColorSchemePart { get; set; }
        /// <summary>
        /// The alignment, wrap, font, corner, padding, margin and maximum size settings and the
        /// background image have no effect in Paint below, unlike in DotNetBar's rendering.
        /// </summary>
        public eStyleTextAlignment TextAlignment { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; } = eStyleTextAlignment.Center;
        public bool WordWrap { get; set; }
        public Font Font { get; set; }
        public string Class { get; set; } = "";
        public eCornerType CornerType { get; set; }
        public eCornerType CornerTypeBottomRight { get; set; }
        public int CornerDiameter { get; set; }
        public eStyleBorderType Border { get { return BorderLeft; } set { BorderLeft = BorderRight = BorderTop = BorderBottom = value; Changed(); } }
        public eStyleBorderType BorderLeft { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderColor { get { return m_BorderColor; } set { m_BorderColor = value; Changed(); } }
        private Color m_BorderColor = Color.Empty;
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int MarginLeft { get; set; }
        public int MarginRight { get; set; }
        public int MarginTop { get; set; }
        public int MarginBottom { get; set; }
        public int MaximumHeight { get; set; }
        public int MaximumWidth { get; set; }

        public void Reset() { m_BackColor = m_BackColor2 = m_TextColor = Color.Empty; BorderColor = Color.Empty; Border = eStyleBorderType.None; Class = ""; }

        private void Changed() { EventHandler h = StyleChanged; if (h != null) h(this, EventArgs.Empty); }

        /// <summary>Paints the background and border of this style into r.</summary>
        internal void Paint(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            Color c1 = !m_BackColor.IsEmpty ? m_BackColor : ColorScheme.Resolve(BackColorSchemePart);
            Color c2 = !m_BackColor2.IsEmpty ? m_BackColor2 : ColorScheme.Resolve(BackColor2SchemePart);
            Painting.FillBackground(g, r, c1, c2, BackColorGradientAngle);
            if (Border != eStyleBorderType.None)
            {
                // All four sides are drawn as one plain rectangle with BorderLeftWidth, whatever
                // each side's own type and width, whereas DotNetBar honours each side separately.
                Color bc = !BorderColor.IsEmpty ? BorderColor : ColorScheme.Resolve(BorderColorSchemePart);
                if (!bc.IsEmpty)
                    using (Pen p = new Pen(bc, Math.Max(1, BorderLeftWidth)))
                        g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
        }
    }

    /// <summary>A colour that may come from the colour scheme.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ColorEx
    {
        public ColorEx() { }
        public ColorEx(Color c) { Color = c; }
        public Color Color { get; set; } = Color.Empty;
        public eColorSchemePart ColorSchemePart { get; set; }
        internal Color GetColor()
        {
            Color c = !Color.IsEmpty ? Color : ColorScheme.Resolve(ColorSchemePart);
            return c;
        }
    }

    /// <summary>Style of a PanelEx and of the title of an ExpandablePanel.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ItemStyle
    {
        public ColorEx BackColor1 { get; set; } = new ColorEx();
        public ColorEx BackColor2 { get; set; } = new ColorEx();
        public ColorEx ForeColor { get; set; } = new ColorEx();
        public ColorEx BorderColor { get; set; } = new ColorEx();
        public int GradientAngle { get; set; } = 90;
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; } = eBorderSide.All;
        /// <summary>
        /// ItemStyle.Paint ignores the corner settings and the background image, and it draws any
        /// border type other than None as a one-pixel line, whereas DotNetBar rounds the corners
        /// and draws the image.
        /// </summary>
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; } = StringAlignment.Center;
        public Font Font { get; set; }
        public bool WordWrap { get; set; }
        public Image BackgroundImage { get; set; }
        public void Reset() { BackColor1 = new ColorEx(); BackColor2 = new ColorEx(); ForeColor = new ColorEx(); BorderColor = new ColorEx(); Border = eBorderType.None; }

        /// <summary>Paints this style's background and border into r.</summary>
        internal void Paint(Graphics g, Rectangle r)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            Painting.FillBackground(g, r, BackColor1.GetColor(), BackColor2.GetColor(), GradientAngle);
            if (Border != eBorderType.None)
            {
                Color bc = BorderColor.GetColor();
                if (bc.IsEmpty) bc = SystemColors.ControlDark;
                using (Pen p = new Pen(bc))
                {
                    if ((BorderSide & eBorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
                    if ((BorderSide & eBorderSide.Right) != 0) g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                    if ((BorderSide & eBorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
                    if ((BorderSide & eBorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                }
            }
        }
    }

    /// <summary>The colour scheme: the system colours that scheme parts stand for.</summary>
    public class ColorScheme
    {
        public ColorScheme() { }
        public ColorScheme(eDotNetBarStyle style) { Style = style; }
        public eDotNetBarStyle Style { get; set; }
        public Color BarBackground { get; set; } = SystemColors.Control;
        public Color PanelBackground { get; set; } = SystemColors.Control;
        public Color PanelBackground2 { get; set; } = SystemColors.ControlLight;
        public Color PanelBorder { get; set; } = SystemColors.ControlDark;
        public Color PanelText { get; set; } = SystemColors.ControlText;
        public Color ItemText { get; set; } = SystemColors.ControlText;
        public int DockSiteBackColorGradientAngle { get; set; }

        /// <summary>
        /// Parts map to fixed system colours here, regardless of any ColorScheme instance's style
        /// or properties, and parts that are not listed give Color.Empty, so they paint nothing;
        /// DotNetBar takes these colours from the scheme in use.
        /// </summary>
        internal static Color Resolve(eColorSchemePart part)
        {
            switch (part)
            {
                case eColorSchemePart.BarBackground: return SystemColors.Control;
                case eColorSchemePart.BarBackground2: return SystemColors.ControlLight;
                case eColorSchemePart.BarDockedBorder: return SystemColors.ControlDark;
                case eColorSchemePart.ItemText: return SystemColors.ControlText;
                case eColorSchemePart.ItemPressedBackground: return SystemColors.ControlDark;
                case eColorSchemePart.ItemPressedBackground2: return SystemColors.ControlDarkDark;
                case eColorSchemePart.PanelBackground: return SystemColors.Control;
                case eColorSchemePart.PanelBackground2: return SystemColors.ControlLight;
                case eColorSchemePart.PanelBorder: return SystemColors.ControlDark;
                case eColorSchemePart.PanelText: return SystemColors.ControlText;
                default: return Color.Empty;
            }
        }
    }

    /// <summary>One stop of a background colour blend.</summary>
    public class BackgroundColorBlend
    {
        public BackgroundColorBlend() { }
        public BackgroundColorBlend(Color color, float position) { Color = color; Position = position; }
        public Color Color { get; set; }
        public float Position { get; set; }
    }

    public class BackgroundColorBlendCollection : CollectionBase
    {
        public BackgroundColorBlend this[int index] { get { return (BackgroundColorBlend)List[index]; } }
        public int Add(BackgroundColorBlend b) { return List.Add(b); }
        public void AddRange(BackgroundColorBlend[] items) { foreach (BackgroundColorBlend b in items) List.Add(b); }
    }

    internal static class Painting
    {
        public static void FillBackground(Graphics g, Rectangle r, Color c1, Color c2, int angle)
        {
            if (c1.IsEmpty) return;
            if (c2.IsEmpty || c2 == c1)
                using (SolidBrush b = new SolidBrush(c1)) g.FillRectangle(b, r);
            else
                using (LinearGradientBrush b = new LinearGradientBrush(r, c1, c2, angle)) g.FillRectangle(b, r);
        }
    }
}
