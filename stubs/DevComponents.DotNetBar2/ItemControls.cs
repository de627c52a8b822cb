// Stand-in for DevComponents DotNetBar (ItemControl, RibbonBar, ItemPanel, Bar, RibbonControl, RibbonPanel, RibbonTabItem,
// RibbonStrip, Office2007StartButton), written from the callers. The controls lay out the views of their items.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A control that shows items, laid out by an inner ItemContainer.</summary>
    [ToolboxItem(false)]
    public class ItemControl : ContainerControl
    {
        internal readonly GenericItemContainer m_Container;
        private readonly ElementStyle m_BackgroundStyle = new ElementStyle();

        public ItemControl()
        {
            // Here each item is shown through a child control of its own, with the container's
            // view filling this control. The library's controls paint their items themselves,
            // without a child window per item, so code that walks Controls here meets views the
            // library would not have.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            m_Container = new GenericItemContainer();
            m_Container.m_HostControl = this;
            m_BackgroundStyle.StyleChanged += delegate { Invalidate(); };
            Control v = m_Container.GetView();
            v.Dock = DockStyle.Fill;
            Controls.Add(v);
        }

        /// <summary>The items the control shows.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SubItemsCollection Items { get { return m_Container.SubItems; } }

        public ItemContainer GetBaseItemContainer() { return m_Container; }

        public eOrientation LayoutOrientation { get { return m_Container.LayoutOrientation; } set { m_Container.LayoutOrientation = value; } }
        public bool MultiLine { get { return m_Container.MultiLine; } set { m_Container.MultiLine = value; } }
        public ElementStyle BackgroundStyle { get { return m_BackgroundStyle; } }
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.Office2007;
        public bool AntiAlias { get; set; } = true;
        public bool AutoExpandOnClick { get; set; }
        public bool ThemeAware { get; set; }
        public bool DragDropSupport { get; set; }
        public bool ContainerControlProcessDialogKey { get; set; }
        /// <summary>
        /// Only stored here, and nothing reads it, while the library uses it to license the
        /// control.
        /// </summary>
        public string LicenseKey { get; set; }
        public ColorScheme ColorScheme { get; set; } = new ColorScheme();
        public ImageList Images { get; set; }
        public ImageList ImagesMedium { get; set; }
        public ImageList ImagesLarge { get; set; }
        public bool CanCustomize { get; set; }
        public bool EnableDragDrop { get; set; }
        public bool UseNativeDragDrop { get; set; }

        internal ImageList ImageListFor(eButtonImageListSelection s)
        {
            if (s == eButtonImageListSelection.Large && ImagesLarge != null) return ImagesLarge;
            if (s == eButtonImageListSelection.Medium && ImagesMedium != null) return ImagesMedium;
            return Images ?? ImagesMedium ?? ImagesLarge;
        }

        /// <summary>True where the control lays out its items in its own way.</summary>
        internal virtual bool LayoutItemsItself() { return false; }

        /// <summary>Lays the items out again.</summary>
        public virtual void RecalcLayout()
        {
            m_Container.OnSubItemsChanged();
            PerformLayout();
            Invalidate();
        }
        public void RecalcSize() { RecalcLayout(); }

        /// <summary>Starts dragging an item: the control takes the mouse until the button is released.</summary>
        public virtual void StartItemDrag(BaseItem item)
        {
            if (item == null) return;
            // This only captures the mouse: no drag operation starts and the item does not move,
            // unlike the library, where this begins dragging the item.
            Capture = true;
        }

        public BaseItem HitTest(int x, int y)
        {
            // Finds the item by walking the child controls under the point, going down through
            // container views until it meets the view of an item that is not a container, because
            // items are controls here. The library tests item bounds instead.
            Control c = GetChildAtPointDeep(this, new Point(x, y));
            return ItemViews.ItemOf(c);
        }
        private static Control GetChildAtPointDeep(Control parent, Point p)
        {
            Control c = parent.GetChildAtPoint(p);
            if (c == null) return null;
            BaseItem item = ItemViews.ItemOf(c);
            if (item != null && !(item is ItemContainer)) return c;
            Control d = GetChildAtPointDeep(c, new Point(p.X - c.Left, p.Y - c.Top));
            return d ?? c;
        }

        /// <summary>The size that shows all items.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            Size s = m_Container.GetView().GetPreferredSize(Size.Empty);
            foreach (Control c in Controls)
                if (c.Visible && (c.Dock == DockStyle.Bottom || c.Dock == DockStyle.Top)) s.Height += c.Height;
            return s;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            m_BackgroundStyle.Paint(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>A ribbon bar: a group of items with its title below.</summary>
    [ToolboxItem(true)]
    public class RibbonBar : ItemControl
    {
        private readonly Label m_Title = new Label();

        public RibbonBar()
        {
            m_Title.Dock = DockStyle.Bottom;
            m_Title.TextAlign = ContentAlignment.MiddleCenter;
            m_Title.AutoSize = false;
            m_Title.Height = 16;
            Controls.Add(m_Title);
            AutoOverflowEnabled = true;
            AutoSize = true; // as wide as its items where docked beside other bars
        }

        public override string Text { get { return base.Text; } set { base.Text = value; m_Title.Text = value; } }
        public bool TitleVisible { get { return m_Title.Visible; } set { m_Title.Visible = value; } }
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyleMouseOver { get; } = new ElementStyle();
        public ElementStyle BackgroundMouseOverStyle { get; } = new ElementStyle();
        public string DialogLauncherAccessibleName { get; set; }
        /// <summary>Raised when the dialog launcher button of the title is pressed.</summary>
        public event EventHandler DialogLauncherMouseDown;
        public bool AutoOverflowEnabled { get; set; }
        public bool AutoSizeItems { get; set; } = true;
        public bool ResizeItemsToFit { get; set; } = true;
        public bool DialogLauncherVisible { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public int ItemSpacing { get; set; }
    }

    /// <summary>A panel that shows items.</summary>
    [ToolboxItem(true)]
    public class ItemPanel : ItemControl
    {
        public ItemPanel() { AutoScroll = true; }
        public bool AutoScroll { get { return ((ScrollableControl)m_Container.GetView()).AutoScroll; } set { ((ScrollableControl)m_Container.GetView()).AutoScroll = value; } }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public bool EnableDragDrop { get; set; }
        public BaseItem SelectedItem { get; set; }

        /// <summary>The horizontal scroll bar while the items scroll sideways, else null.</summary>
        public ScrollBar.HScrollBarAdv HScrollBar
        {
            get
            {
                ScrollableControl s = (ScrollableControl)m_Container.GetView();
                if (!s.HorizontalScroll.Visible) return null;
                // The scroll bar made here is sized but never added to any control and is not tied
                // to the panel's scrolling, so its values do not move the items. In the library
                // this property gives the panel's own scroll bar.
                if (m_HScrollBar == null) m_HScrollBar = new ScrollBar.HScrollBarAdv { Height = SystemInformation.HorizontalScrollBarHeight };
                return m_HScrollBar;
            }
        }
        private ScrollBar.HScrollBarAdv m_HScrollBar;

        /// <summary>Repaints the border area.</summary>
        public void InvalidateNonClient() { Invalidate(true); }
        public int ItemSpacing { get; set; }
        public bool ResizeItemsToFit { get; set; }

        /// <summary>Raised for a click on any item of the panel, the item as sender.</summary>
        public event EventHandler ItemClick;
        internal void RaiseItemClick(BaseItem item) { EventHandler h = ItemClick; if (h != null) h(item, EventArgs.Empty); }
    }

    /// <summary>A tool bar, menu bar or status bar.</summary>
    [ToolboxItem(true)]
    public class Bar : ItemControl, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        public Bar() : this("") { }
        public Bar(string barCaption) { Text = barCaption; Dock = DockStyle.Top; }
        public eBarType BarType { get; set; }
        public eDockSide DockSide { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public bool Stretch { get; set; }
        public bool CanHide { get; set; }
        public bool CanUndock { get; set; } = true;
        public bool CanDockLeft { get; set; } = true;
        public bool CanDockRight { get; set; } = true;
        public bool CanDockTop { get; set; } = true;
        public bool CanDockBottom { get; set; } = true;
        public bool CanDockDocument { get; set; }
        public bool AlwaysDisplayDockTab { get; set; }
        public bool CanAutoHide { get; set; }
        public bool CanDockTab { get; set; } = true;
        public bool CanReorderTabs { get; set; } = true;
        public bool CanTearOffTabs { get; set; } = true;
        public int AutoHideAnimationTime { get; set; }

        private eLayoutType m_LayoutType;
        private TabStrip m_DockTabs;
        private DockContainerItem m_SelectedDock;

        public eLayoutType LayoutType { get { return m_LayoutType; } set { m_LayoutType = value; RecalcLayout(); } }

        /// <summary>The dock item whose control is shown (dock window layout).</summary>
        public DockContainerItem SelectedDockContainerItem
        {
            get { return m_SelectedDock; }
            set { m_SelectedDock = value; if (m_LayoutType == eLayoutType.DockWindow) LayoutItemsItself(); }
        }

        /// <summary>Dock window layout: the selected dock item's control fills the bar, a tab per dock item below.</summary>
        internal override bool LayoutItemsItself()
        {
            if (m_LayoutType != eLayoutType.DockWindow) return false;
            m_Container.GetView().Visible = false;
            if (m_DockTabs == null)
            {
                m_DockTabs = new TabStrip();
                m_DockTabs.Dock = DockStyle.Bottom;
                m_DockTabs.SelectedTabChanged += delegate(object s, TabStripTabChangedEventArgs e)
                {
                    DockContainerItem d = e.NewTab != null ? e.NewTab.Tag as DockContainerItem : null;
                    if (d != null && d != m_SelectedDock) SelectedDockContainerItem = d;
                };
                Controls.Add(m_DockTabs);
            }
            if (m_SelectedDock != null && !Items.Contains(m_SelectedDock)) m_SelectedDock = null;
            if (m_SelectedDock == null) foreach (BaseItem i in Items) if (i is DockContainerItem && i.Visible) { m_SelectedDock = (DockContainerItem)i; break; }
            m_DockTabs.Tabs.Clear();
            TabItem selTab = null;
            for (int n = Controls.Count - 1; n >= 0; n--) if (ItemViews.ItemOf(Controls[n]) is DockContainerItem) Controls.RemoveAt(n);
            foreach (BaseItem i in Items)
            {
                DockContainerItem d = i as DockContainerItem;
                if (d == null || !d.Visible) continue;
                TabItem t = new TabItem();
                t.Text = d.Text;
                t.Tag = d;
                m_DockTabs.Tabs.Add(t);
                if (d == m_SelectedDock) selTab = t;
                Control v = d.GetView();
                v.Dock = DockStyle.Fill;
                v.Visible = d == m_SelectedDock;
                if (v.Parent != this) Controls.Add(v);
                if (v.Visible) v.BringToFront();
            }
            m_DockTabs.SelectedTab = selTab;
            m_DockTabs.Visible = m_DockTabs.Tabs.Count > 1;
            return true;
        }
    }

    /// <summary>A ribbon tab: checking it shows its panel.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel m_Panel;

        public RibbonTabItem() : this("", "") { }
        public RibbonTabItem(string sName) : this(sName, "") { }
        public RibbonTabItem(string sName, string ItemText) : base(sName, ItemText) { m_OptionGroup = "RibbonTabs"; }

        public RibbonPanel Panel
        {
            get { return m_Panel; }
            set { m_Panel = value; if (value != null) value.RibbonTabItem = this; SyncPanel(); }
        }

        public override bool Checked
        {
            get { return base.Checked; }
            set { base.Checked = value; SyncPanel(); }
        }

        protected override void OnClick()
        {
            Checked = true;
            base.OnClick();
        }

        private void SyncPanel()
        {
            if (m_Panel == null) return;
            m_Panel.Visible = Checked;
            if (Checked) m_Panel.BringToFront();
        }
    }

    /// <summary>The panel of a ribbon tab, holding ribbon bars.</summary>
    [ToolboxItem(false)]
    public class RibbonPanel : PanelControl
    {
        public RibbonTabItem RibbonTabItem { get; set; }
    }

    /// <summary>A panel with a style.</summary>
    [ToolboxItem(false)]
    public class PanelControl : Panel
    {
        private readonly ElementStyle m_Style = new ElementStyle();
        public PanelControl() { m_Style.StyleChanged += delegate { Invalidate(); }; SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }
        public ElementStyle Style { get { return m_Style; } }
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color CanvasColor { get; set; }
        public bool AntiAlias { get; set; }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            m_Style.Paint(e.Graphics, ClientRectangle);
        }
    }

    /// <summary>The tab strip of a ribbon.</summary>
    [ToolboxItem(false)]
    public class RibbonStrip : ItemControl
    {
        public RibbonStrip() { Dock = DockStyle.Top; Height = 26; }
        public bool CaptionVisible { get; set; }
        public Font CaptionFont { get; set; }
        public bool KeyTipsEnabled { get; set; }
        public SubItemsCollection QuickToolbarItems { get; } = new SubItemsCollection(null);
        public GenericItemContainer StripContainerItem { get { return m_Container; } }
        public int TabGroupHeight { get; set; }
    }

    /// <summary>A ribbon: a strip of tabs over the panel of the selected tab.</summary>
    [ToolboxItem(true)]
    public class RibbonControl : Control
    {
        private readonly RibbonStrip m_Strip = new RibbonStrip();
        private bool m_Expanded = true;

        public RibbonControl()
        {
            Controls.Add(m_Strip);
            m_Strip.GetBaseItemContainer().SubItemsChangedHost = this;
            ControlAdded += delegate(object s, ControlEventArgs e) { if (e.Control is RibbonPanel) { e.Control.Dock = DockStyle.Fill; e.Control.BringToFront(); SyncPanels(); } };
        }

        public RibbonStrip RibbonStrip { get { return m_Strip; } }
        public SubItemsCollection Items { get { return m_Strip.Items; } }
        public SubItemsCollection QuickToolbarItems { get; } = new SubItemsCollection(null);
        public bool CaptionVisible { get; set; }
        public Font CaptionFont { get; set; }
        public string LicenseKey { get; set; }
        public bool AutoExpand { get; set; } = true;
        public bool CanCustomize { get; set; }
        public bool KeyTipsEnabled { get; set; }
        public bool UseCustomizeDialog { get; set; }
        public bool EnableQatPlacement { get; set; }
        public int TabGroupHeight { get; set; }
        public eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.Office2007;
        public ElementStyle BackgroundStyle { get { return m_Strip.BackgroundStyle; } }
        public ImageList Images { get { return m_Strip.Images; } set { m_Strip.Images = value; } }
        public ImageList ImagesMedium { get { return m_Strip.ImagesMedium; } set { m_Strip.ImagesMedium = value; } }
        public ImageList ImagesLarge { get { return m_Strip.ImagesLarge; } set { m_Strip.ImagesLarge = value; } }
        public int CaptionHeight { get; set; }
        public Font KeyTipsFont { get; set; }
        public RibbonLocalization SystemText { get; } = new RibbonLocalization();

        /// <summary>Selects the first visible tab.</summary>
        public void SelectFirstVisibleRibbonTab()
        {
            foreach (BaseItem i in Items)
                if (i is RibbonTabItem && i.Visible) { ((RibbonTabItem)i).Checked = true; break; }
            SyncPanels();
        }

        public event EventHandler ExpandedChanged;

        public bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                if (m_Expanded == value) return;
                m_Expanded = value;
                SyncPanels();
                EventHandler h = ExpandedChanged; if (h != null) h(this, EventArgs.Empty);
            }
        }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get
            {
                foreach (BaseItem i in Items) if (i is RibbonTabItem && ((RibbonTabItem)i).Checked) return (RibbonTabItem)i;
                return null;
            }
            set { if (value != null) value.Checked = true; SyncPanels(); }
        }

        public void RecalcLayout() { m_Strip.RecalcLayout(); SyncPanels(); PerformLayout(); }

        internal void SyncPanels()
        {
            RibbonTabItem sel = SelectedRibbonTabItem;
            if (sel == null) foreach (BaseItem i in Items) if (i is RibbonTabItem && i.Visible) { sel = (RibbonTabItem)i; sel.Checked = true; break; }
            foreach (Control c in Controls)
            {
                RibbonPanel p = c as RibbonPanel;
                if (p == null) continue;
                p.Visible = m_Expanded && sel != null && sel.Panel == p;
            }
        }
    }

    /// <summary>Texts the ribbon shows in its own menus.</summary>
    public class RibbonLocalization
    {
        public string MaximizeRibbonText { get; set; } = "&Maximize the Ribbon";
        public string MinimizeRibbonText { get; set; } = "Mi&nimize the Ribbon";
        public string QatAddItemText { get; set; } = "&Add to Quick Access Toolbar";
        public string QatCustomizeMenuLabel { get; set; } = "<b>Customize Quick Access Toolbar</b>";
        public string QatCustomizeText { get; set; } = "&Customize Quick Access Toolbar...";
        public string QatDialogAddButton { get; set; } = "&Add >>";
        public string QatDialogCancelButton { get; set; } = "Cancel";
        public string QatDialogCaption { get; set; } = "Customize Quick Access Toolbar";
        public string QatDialogCategoriesLabel { get; set; } = "&Choose commands from:";
        public string QatDialogOkButton { get; set; } = "OK";
        public string QatDialogPlacementCheckbox { get; set; } = "&Place Quick Access Toolbar below the Ribbon";
        public string QatDialogRemoveButton { get; set; } = "&Remove";
        public string QatPlaceAboveRibbonText { get; set; } = "&Place Quick Access Toolbar above the Ribbon";
        public string QatPlaceBelowRibbonText { get; set; } = "&Place Quick Access Toolbar below the Ribbon";
        public string QatRemoveItemText { get; set; } = "&Remove from Quick Access Toolbar";
    }

    /// <summary>The container item of an item control.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GenericItemContainer : ItemContainer
    {
        public GenericItemContainer() : this("", "") { }
        public GenericItemContainer(string sName) : this(sName, "") { }
        public GenericItemContainer(string sName, string ItemText) : base(sName, ItemText) { }
    }

    /// <summary>The application (start) button of a ribbon.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Office2007StartButton : ApplicationButton
    {
        public Office2007StartButton() : this("", "") { }
        public Office2007StartButton(string sName) : this(sName, "") { }
        public Office2007StartButton(string sName, string ItemText) : base(sName, ItemText) { }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ApplicationButton : ButtonItem
    {
        public ApplicationButton() : this("", "") { }
        public ApplicationButton(string sName) : this(sName, "") { }
        public ApplicationButton(string sName, string ItemText) : base(sName, ItemText) { AutoExpandOnClick = true; }
    }
}
