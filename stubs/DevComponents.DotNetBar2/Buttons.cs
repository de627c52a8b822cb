// Stand-in for DevComponents DotNetBar (ButtonX, LabelX, ContextMenuBar, DotNetBarManager, DockContainerItem), written from the callers.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A button that shows its text and image and raises Click; its sub-items open as a menu.</summary>
    [ToolboxItem(true)]
    public class ButtonX : Button
    {
        private readonly ButtonItem m_Menu = new ButtonItem();
        private eImagePosition m_ImagePosition;
        private bool m_Checked;

        public ButtonX()
        {
            UseVisualStyleBackColor = true;
        }

        /// <summary>
        /// ColorTable is only stored in this stub, while DotNetBar's ButtonX uses it to choose the
        /// colours the button is painted in.
        /// </summary>
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.Office2007;
        public SubItemsCollection SubItems { get { return m_Menu.SubItems; } }
        public bool AutoExpandOnClick { get; set; }
        public bool AutoCheckOnClick { get; set; }
        /// <summary>
        /// Tooltip is only stored in this stub, while DotNetBar shows it when the pointer rests on
        /// the button.
        /// </summary>
        public string Tooltip { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public bool ThemeAware { get; set; }
        public Size ImageFixedSize { get; set; }
        public Image DisabledImage { get; set; }
        public Image HoverImage { get; set; }
        public Image PressedImage { get; set; }
        public ColorScheme ColorScheme { get; set; } = new ColorScheme();
        public int ImageTextSpacing { get; set; }

        public bool Checked
        {
            get { return m_Checked; }
            set { m_Checked = value; FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard; }
        }

        public eImagePosition ImagePosition
        {
            get { return m_ImagePosition; }
            set
            {
                m_ImagePosition = value;
                switch (value)
                {
                    case eImagePosition.Top: TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case eImagePosition.Bottom: TextImageRelation = TextImageRelation.TextAboveImage; break;
                    case eImagePosition.Right: TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    default: TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (AutoCheckOnClick) Checked = !Checked;
            base.OnClick(e);
            if (m_Menu.SubItems.Count > 0 && IsHandleCreated) m_Menu.Popup(PointToScreen(new Point(0, Height)));
        }
    }

    /// <summary>A label with a background style.</summary>
    [ToolboxItem(true)]
    public class LabelX : Label
    {
        private readonly ElementStyle m_BackgroundStyle = new ElementStyle();

        public LabelX() { m_BackgroundStyle.StyleChanged += delegate { Invalidate(); }; }

        public ElementStyle BackgroundStyle { get { return m_BackgroundStyle; } }
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;
        public bool WordWrap { get { return !AutoSize; } set { if (value) AutoSize = false; } }
        public eDotNetBarStyle Style { get; set; }
        public int PaddingLeft { get { return Padding.Left; } set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); } }
        public int PaddingRight { get { return Padding.Right; } set { Padding = new Padding(Padding.Left, Padding.Top, value, Padding.Bottom); } }
        public int PaddingTop { get { return Padding.Top; } set { Padding = new Padding(Padding.Left, value, Padding.Right, Padding.Bottom); } }
        public int PaddingBottom { get { return Padding.Bottom; } set { Padding = new Padding(Padding.Left, Padding.Top, Padding.Right, value); } }
        public bool ThemeAware { get; set; }
        public Color SingleLineColor { get; set; }
        public eBorderType BorderType { get; set; }
        public eBorderSide BorderSide { get; set; }
        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft; }
        }
        /// <summary>
        /// This stub never raises MarkupLinkClick because it draws plain text. DotNetBar's LabelX
        /// renders text markup and raises this event when a link in it is clicked.
        /// </summary>
        public event MarkupLinkClickEventHandler MarkupLinkClick;

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            m_BackgroundStyle.Paint(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>Gives controls context menus made of items.</summary>
    [ToolboxItem(true)]
    public class ContextMenuBar : Bar, IExtenderProvider
    {
        private readonly Dictionary<Control, BaseItem> m_Menus = new Dictionary<Control, BaseItem>();

        public ContextMenuBar() { Visible = false; Dock = DockStyle.None; }

        public bool CanExtend(object extendee) { return extendee is Control; }
        public BaseItem GetContextMenuEx(Control c) { BaseItem i; return c != null && m_Menus.TryGetValue(c, out i) ? i : null; }

        /// <summary>Right-clicking the control opens the item's sub-items as a menu.</summary>
        public void SetContextMenuEx(Control c, BaseItem item)
        {
            if (c == null) return;
            bool known = m_Menus.ContainsKey(c);
            if (item == null) m_Menus.Remove(c); else m_Menus[c] = item;
            if (!known && item != null) c.MouseUp += ControlMouseUp;
        }

        private void ControlMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            Control c = (Control)sender;
            BaseItem item = GetContextMenuEx(c);
            if (item != null) item.Popup(c.PointToScreen(e.Location));
        }
    }

    /// <summary>The manager of bars; here it raises the popup events of its items.</summary>
    public class DotNetBarManager : Component
    {
        public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

        public DotNetBarManager() { }
        public DotNetBarManager(IContainer container) { container.Add(this); }

        /// <summary>
        /// PopupOpen and ItemClick are declared but never raised in this stub, while DotNetBar
        /// raises ItemClick when one of the manager's items is clicked.
        /// </summary>
        public event PopupOpenEventHandler PopupOpen;
        public event EventHandler ItemClick;

        public Control ParentForm { get; set; }
        public bool AllowUserBarCustomize { get; set; } = true;
        public Bars Bars { get { return m_Bars; } }
        private readonly Bars m_Bars = new Bars();

        /// <summary>The dock site filling the parent form, where document bars go; made on first use.</summary>
        public DockSite FillDockSite
        {
            get
            {
                if (m_FillDockSite == null)
                {
                    m_FillDockSite = new DockSite();
                    m_FillDockSite.Dock = DockStyle.Fill;
                    if (ParentForm != null) { ParentForm.Controls.Add(m_FillDockSite); m_FillDockSite.BringToFront(); }
                }
                return m_FillDockSite;
            }
            set { m_FillDockSite = value; }
        }
        private DockSite m_FillDockSite;

        /// <summary>Removes a bar from the manager and from the screen.</summary>
        public void RemoveBar(Bar bar)
        {
            m_Bars.Remove(bar);
            if (bar.Parent != null) bar.Parent.Controls.Remove(bar);
        }
        public eDotNetBarStyle Style { get; set; }
        public string LicenseKey { get; set; }
        public ImageList Images { get; set; }
        public ImageList ImagesMedium { get; set; }
        public ImageList ImagesLarge { get; set; }

    }

    /// <summary>The bars of a manager.</summary>
    public class Bars : System.Collections.CollectionBase
    {
        public Bar this[int index] { get { return (Bar)List[index]; } }
        public Bar this[string name] { get { foreach (Bar b in List) if (b.Name == name) return b; return null; } }
        public int Add(Bar bar) { return List.Contains(bar) ? List.IndexOf(bar) : List.Add(bar); }
        public void Remove(Bar bar) { if (List.Contains(bar)) List.Remove(bar); }
        public bool Contains(Bar bar) { return List.Contains(bar); }
        public bool Contains(string name) { return this[name] != null; }
    }

    /// <summary>A docking area for bars.</summary>
    [ToolboxItem(false)]
    public class DockSite : Panel
    {
        private DocumentDockUIManager m_Manager;
        public DocumentDockUIManager GetDocumentUIManager() { return m_Manager ?? (m_Manager = new DocumentDockUIManager(this)); }
    }

    /// <summary>Docks document bars into a dock site, filling it.</summary>
    public class DocumentDockUIManager
    {
        private readonly DockSite m_Site;
        public DocumentDockUIManager(DockSite site) { m_Site = site; }
        public void Dock(Bar bar)
        {
            bar.Dock = DockStyle.Fill;
            m_Site.Controls.Add(bar);
            bar.BringToFront();
        }
        public void UnDock(Bar bar) { if (bar.Parent == m_Site) m_Site.Controls.Remove(bar); }
    }

    public class PopupOpenEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>A dock window item hosting a control.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class DockContainerItem : ControlContainerItem
    {
        public DockContainerItem() : this("", "") { }
        public DockContainerItem(string sName) : this(sName, "") { }
        public DockContainerItem(string sName, string ItemText) : base(sName, ItemText) { }
        public Image Image { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        /// <summary>Makes this the shown tab of its dock bar.</summary>
        public bool Selected
        {
            get { Bar b = ContainerControl as Bar; return b != null ? b.SelectedDockContainerItem == this : m_Selected; }
            set { m_Selected = value; Bar b = ContainerControl as Bar; if (value && b != null) b.SelectedDockContainerItem = this; }
        }
        private bool m_Selected;
    }
}
