// Stand-in for DevComponents DotNetBar (TabControl, TabItem, TabControlPanel, TabStrip and their events), written from the callers.
// The tab strip switches tabs: selecting a tab shows its panel.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>One tab of a TabControl or TabStrip.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TabItem : Component
    {
        private string m_Text = "";
        private bool m_Visible = true;
        private Control m_AttachedControl;
        internal TabStrip m_Strip;

        public TabItem() { }
        public TabItem(IContainer container) { container.Add(this); }

        public string Name { get; set; }
        public string Text { get { return m_Text; } set { m_Text = value ?? ""; if (m_Strip != null) m_Strip.Rebuild(); } }
        public object Tag { get; set; }
        public object ItemData { get; set; }

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        internal void RaiseMouseDown(MouseEventArgs e) { MouseEventHandler h = MouseDown; if (h != null) h(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseEventHandler h = MouseUp; if (h != null) h(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseEventHandler h = MouseMove; if (h != null) h(this, e); }
        internal void RaiseMouseEnter() { EventHandler h = MouseEnter; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseMouseLeave() { EventHandler h = MouseLeave; if (h != null) h(this, EventArgs.Empty); }
        internal Control m_Button;
        public bool IsMouseOver { get { return m_Button != null && m_Button.ClientRectangle.Contains(m_Button.PointToClient(Control.MousePosition)); } }
        public string Tooltip { get; set; }
        public Image Image { get; set; }
        /// <summary>
        /// ImageIndex is stored but never looked up in an ImageList; only Image reaches the tab
        /// button, whereas DotNetBar draws the ImageList image at that index.
        /// </summary>
        public int ImageIndex { get; set; } = -1;
        public Icon Icon { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color TextColor { get; set; }
        /// <summary>
        /// Only a flag here, as on the strip: this stub draws no close button on any tab, while
        /// DotNetBar shows one when it is set.
        /// </summary>
        public bool CloseButtonVisible { get; set; } = true;
        public bool Visible { get { return m_Visible; } set { m_Visible = value; if (m_Strip != null) m_Strip.Rebuild(); } }
        public Control AttachedControl
        {
            get { return m_AttachedControl; }
            set
            {
                m_AttachedControl = value;
                TabControlPanel p = value as TabControlPanel;
                if (p != null) p.TabItem = this;
                if (m_Strip != null) m_Strip.OnTabsChanged();
            }
        }
        public bool IsSelected { get { return m_Strip != null && m_Strip.SelectedTab == this; } }
        public TabStrip Parent { get { return m_Strip; } }
        public Rectangle DisplayRectangle { get { return m_Button != null && m_Strip != null ? m_Strip.RectangleToClient(m_Button.RectangleToScreen(m_Button.ClientRectangle)) : Rectangle.Empty; } }

        public event EventHandler Click;
        internal void RaiseClick() { EventHandler h = Click; if (h != null) h(this, EventArgs.Empty); }

        public override string ToString() { return m_Text; }
    }

    public class TabsCollection : CollectionBase
    {
        private readonly TabStrip m_Strip;
        internal TabsCollection(TabStrip strip) { m_Strip = strip; }
        public TabItem this[int index] { get { return (TabItem)List[index]; } }
        public TabItem this[string name] { get { foreach (TabItem t in List) if (t.Name == name) return t; return null; } }
        public int Add(TabItem tab) { return List.Add(tab); }
        public void AddRange(TabItem[] tabs) { foreach (TabItem t in tabs) List.Add(t); }
        public void Insert(int index, TabItem tab) { List.Insert(index, tab); }
        public void Remove(TabItem tab) { List.Remove(tab); }
        public bool Contains(TabItem tab) { return List.Contains(tab); }
        public int IndexOf(TabItem tab) { return List.IndexOf(tab); }
        protected override void OnInsertComplete(int index, object value) { ((TabItem)value).m_Strip = m_Strip; m_Strip.OnTabsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((TabItem)value).m_Strip = null; m_Strip.OnTabsChanged(); }
        protected override void OnClearComplete() { m_Strip.OnTabsChanged(); }
    }

    /// <summary>A strip of tabs; selecting one raises SelectedTabChanged.</summary>
    [ToolboxItem(true)]
    public class TabStrip : Control
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
        public delegate void UserActionEventHandler(object sender, TabStripActionEventArgs e);

        private readonly TabsCollection m_Tabs;
        private readonly FlowLayoutPanel m_Buttons = new FlowLayoutPanel();
        private TabItem m_Selected;

        public TabStrip()
        {
            m_Tabs = new TabsCollection(this);
            m_Buttons.Dock = DockStyle.Fill;
            m_Buttons.WrapContents = false;
            m_Buttons.AutoScroll = true;
            m_Buttons.Margin = new Padding(0);
            Controls.Add(m_Buttons);
            Height = 26;
        }

        public event SelectedTabChangedEventHandler SelectedTabChanged;
        /// <summary>
        /// NavigateBack and NavigateForward are never raised in this stub, which has no navigation
        /// buttons; DotNetBar raises them from the strip's scroll arrows.
        /// </summary>
        public event UserActionEventHandler NavigateBack;
        public event UserActionEventHandler NavigateForward;
        /// <summary>
        /// Raised from each tab button's own Paint, so the Graphics is in that button's
        /// coordinates, and Cancel is never read. DotNetBar raises it after drawing the tab on the
        /// strip itself.
        /// </summary>
        public event RenderTabItemEventHandler PostRenderTabItem;

        /// <summary>The tab under a point of the strip, or null.</summary>
        public TabItem HitTest(int x, int y)
        {
            foreach (TabItem t in m_Tabs)
                if (t.Visible && t.m_Button != null && t.DisplayRectangle.Contains(x, y)) return t;
            return null;
        }

        /// <summary>Scrolls the strip so that the tab shows.</summary>
        public void EnsureVisible(TabItem tab)
        {
            if (tab != null && tab.m_Button != null) m_Buttons.ScrollControlIntoView(tab.m_Button);
        }

        /// <summary>The area of the navigation and close buttons at the strip's end.</summary>
        public Rectangle GetSystemBoxRectangle()
        {
            int w = TabLayoutType == eTabLayoutType.FixedWithNavigationBox || CloseButtonVisible ? 48 : 0;
            return new Rectangle(Width - w, 0, w, Height);
        }


        public TabsCollection Tabs { get { return m_Tabs; } }
        /// <summary>
        /// Style, ColorScheme, ImageList, FixedTabSize and CanReorderTabs are only stored. Tabs
        /// here are button-look RadioButtons in a FlowLayoutPanel, so these change neither drawing
        /// nor size, and tabs cannot be dragged to reorder, unlike in DotNetBar.
        /// </summary>
        public eTabStripStyle Style { get; set; }
        public eTabStripAlignment TabAlignment { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public bool CloseButtonVisible { get; set; }
        public eTabCloseButtonPosition CloseButtonPosition { get; set; }
        public bool CanReorderTabs { get; set; }
        public Size FixedTabSize { get; set; }
        public Font SelectedTabFont { get; set; }
        public ImageList ImageList { get; set; }
        public TabColorScheme ColorScheme { get; set; } = new TabColorScheme();

        public int SelectedTabIndex
        {
            get { return m_Selected == null ? -1 : m_Tabs.IndexOf(m_Selected); }
            set { SelectedTab = value >= 0 && value < m_Tabs.Count ? m_Tabs[value] : null; }
        }

        public TabItem SelectedTab
        {
            get { return m_Selected; }
            set { Select(value, eEventSource.Code); }
        }

        internal void Select(TabItem tab, eEventSource source)
        {
            if (tab == m_Selected) return;
            TabItem old = m_Selected;
            m_Selected = tab;
            OnSelectedTabChangedInternal(old, tab);
            Rebuild();
            SelectedTabChangedEventHandler h = SelectedTabChanged;
            if (h != null) h(this, new TabStripTabChangedEventArgs(old, tab, source));
        }

        internal virtual void OnSelectedTabChangedInternal(TabItem oldTab, TabItem newTab) { }

        public TabItem CreateTab(string text) { return CreateTab(text, -1); }
        public virtual TabItem CreateTab(string text, int insertAt)
        {
            TabItem t = new TabItem();
            t.Text = text;
            if (insertAt < 0 || insertAt >= m_Tabs.Count) m_Tabs.Add(t); else m_Tabs.Insert(insertAt, t);
            return t;
        }

        public void RecalcLayout() { Rebuild(); }

        /// <summary>Where the selected tab was removed, the first visible tab is selected, reported as changed from the removed one.</summary>
        internal virtual void OnTabsChanged()
        {
            TabItem old = m_Selected;
            if (m_Selected != null && !m_Tabs.Contains(m_Selected)) m_Selected = null;
            if (m_Selected == null)
                foreach (TabItem t in m_Tabs) if (t.Visible) { m_Selected = old; Select(t, eEventSource.Code); return; }
            Rebuild();
        }

        internal void Rebuild()
        {
            m_Buttons.SuspendLayout();
            m_Buttons.Controls.Clear();
            foreach (TabItem t in m_Tabs)
            {
                if (!t.Visible) continue;
                TabItem tab = t;
                RadioButton b = new RadioButton();
                b.Appearance = Appearance.Button;
                b.AutoSize = true;
                b.AutoCheck = false;
                b.Text = t.Text;
                b.Image = t.Image;
                b.Checked = t == m_Selected;
                if (b.Checked && SelectedTabFont != null) b.Font = SelectedTabFont;
                b.Margin = new Padding(1, 1, 0, 0);
                b.Click += delegate { tab.RaiseClick(); Select(tab, eEventSource.Mouse); };
                b.MouseDown += delegate(object s, MouseEventArgs e) { tab.RaiseMouseDown(e); };
                b.MouseUp += delegate(object s, MouseEventArgs e) { tab.RaiseMouseUp(e); };
                b.MouseMove += delegate(object s, MouseEventArgs e) { tab.RaiseMouseMove(e); };
                b.MouseEnter += delegate { tab.RaiseMouseEnter(); };
                b.MouseLeave += delegate { tab.RaiseMouseLeave(); };
                b.Paint += delegate(object s, PaintEventArgs e)
                {
                    RenderTabItemEventHandler h = PostRenderTabItem;
                    // A paint still queued for a button of an earlier build no longer reports its tab.
                    if (h != null && ((Control)s).Parent == m_Buttons) h(this, new RenderTabItemEventArgs(tab, e.Graphics));
                };
                t.m_Button = b;
                m_Buttons.Controls.Add(b);
            }
            m_Buttons.ResumeLayout(true);
        }

    }

    /// <summary>Colours of a tab strip.</summary>
    public class TabColorScheme
    {
        public TabColorScheme() { }
        public TabColorScheme(eTabStripStyle style) { Style = style; }
        public eTabStripStyle Style { get; set; }
        public Color TabBackground { get; set; }
        public Color TabBackground2 { get; set; }
        public Color TabItemText { get; set; }
        public Color TabItemHotText { get; set; }
        public Color TabItemSelectedText { get; set; }
        public Color TabItemSelectedBackground { get; set; }
        public Color TabItemSelectedBackground2 { get; set; }
        public Color TabItemSelectedBorder { get; set; }
        public BackgroundColorBlendCollection TabItemBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemSelectedBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
    }

    public delegate void RenderTabItemEventHandler(object sender, RenderTabItemEventArgs e);

    public class RenderTabItemEventArgs : EventArgs
    {
        public RenderTabItemEventArgs(TabItem tab, Graphics g) { TabItem = tab; Graphics = g; }
        public TabItem TabItem { get; private set; }
        public Graphics Graphics { get; private set; }
        public bool Cancel { get; set; }
    }

    /// <summary>Tabs over panels: the selected tab's panel is shown.</summary>
    [ToolboxItem(true)]
    public class TabControl : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private readonly TabStripInControl m_Strip;

        public TabControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            m_Strip = new TabStripInControl(this);
            m_Strip.Dock = DockStyle.Top;
            Controls.Add(m_Strip);
            m_Strip.SelectedTabChanged += delegate(object s, TabStripTabChangedEventArgs e)
            {
                TabStrip.SelectedTabChangedEventHandler h = SelectedTabChanged; if (h != null) h(this, e);
            };
            ControlAdded += delegate(object s, ControlEventArgs e) { if (e.Control is TabControlPanel) { e.Control.Dock = DockStyle.Fill; e.Control.BringToFront(); ShowSelectedPanel(); } };
        }

        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public TabStrip TabStrip { get { return m_Strip; } }
        public TabsCollection Tabs { get { return m_Strip.Tabs; } }
        public TabItem SelectedTab { get { return m_Strip.SelectedTab; } set { m_Strip.SelectedTab = value; } }
        public int SelectedTabIndex { get { return m_Strip.SelectedTabIndex; } set { m_Strip.SelectedTabIndex = value; } }
        public Font SelectedTabFont { get { return m_Strip.SelectedTabFont; } set { m_Strip.SelectedTabFont = value; } }
        public eTabStripStyle Style { get { return m_Strip.Style; } set { m_Strip.Style = value; } }
        public eTabLayoutType TabLayoutType { get { return m_Strip.TabLayoutType; } set { m_Strip.TabLayoutType = value; } }
        public bool CloseButtonVisible { get { return m_Strip.CloseButtonVisible; } set { m_Strip.CloseButtonVisible = value; } }
        public eTabCloseButtonPosition CloseButtonPosition { get { return m_Strip.CloseButtonPosition; } set { m_Strip.CloseButtonPosition = value; } }
        public bool CanReorderTabs { get { return m_Strip.CanReorderTabs; } set { m_Strip.CanReorderTabs = value; } }
        public Size FixedTabSize { get { return m_Strip.FixedTabSize; } set { m_Strip.FixedTabSize = value; } }
        public ImageList ImageList { get { return m_Strip.ImageList; } set { m_Strip.ImageList = value; } }
        public TabColorScheme ColorScheme { get { return m_Strip.ColorScheme; } set { m_Strip.ColorScheme = value; } }
        public bool AntiAlias { get; set; }
        public bool ThemeAware { get; set; }
        public bool TabScrollAutoRepeat { get; set; }

        public eTabStripAlignment TabAlignment
        {
            get { return m_Strip.TabAlignment; }
            set
            {
                m_Strip.TabAlignment = value;
                switch (value)
                {
                    case eTabStripAlignment.Bottom: m_Strip.Dock = DockStyle.Bottom; break;
                    case eTabStripAlignment.Left: m_Strip.Dock = DockStyle.Left; break;
                    case eTabStripAlignment.Right: m_Strip.Dock = DockStyle.Right; break;
                    default: m_Strip.Dock = DockStyle.Top; break;
                }
            }
        }

        /// <summary>Makes a tab with its own panel.</summary>
        public TabItem CreateTab(string text) { return CreateTab(text, -1); }
        public TabItem CreateTab(string text, int insertAt)
        {
            TabControlPanel panel = new TabControlPanel();
            TabItem t = new TabItem();
            t.Text = text;
            t.AttachedControl = panel;
            Controls.Add(panel);
            if (insertAt < 0 || insertAt >= Tabs.Count) Tabs.Add(t); else Tabs.Insert(insertAt, t);
            ShowSelectedPanel();
            return t;
        }

        public void RecalcLayout() { m_Strip.RecalcLayout(); ShowSelectedPanel(); PerformLayout(); }

        internal void ShowSelectedPanel()
        {
            TabItem sel = m_Strip.SelectedTab;
            foreach (Control c in Controls)
            {
                if (c == m_Strip) continue;
                bool attached = false;
                foreach (TabItem t in Tabs) if (t.AttachedControl == c) { attached = true; break; }
                if (!attached) continue;
                c.Visible = sel != null && sel.AttachedControl == c;
                if (c.Visible) c.BringToFront();
            }
        }

        private class TabStripInControl : TabStrip
        {
            private readonly TabControl m_Owner;
            public TabStripInControl(TabControl owner) { m_Owner = owner; }
            internal override void OnSelectedTabChangedInternal(TabItem oldTab, TabItem newTab) { m_Owner.ShowSelectedPanel(); }
            internal override void OnTabsChanged() { base.OnTabsChanged(); m_Owner.ShowSelectedPanel(); }
        }
    }

    /// <summary>The panel of one tab of a TabControl.</summary>
    [ToolboxItem(false)]
    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) { OldTab = oldTab; NewTab = newTab; EventSource = source; }
        public TabItem OldTab { get; private set; }
        public TabItem NewTab { get; private set; }
        public eEventSource EventSource { get; private set; }
    }

    public class TabStripActionEventArgs : EventArgs
    {
        public TabStripActionEventArgs(TabItem tab) { Tab = tab; }
        public TabItem Tab { get; private set; }
        public bool Cancel { get; set; }
        public eEventSource EventSource { get; set; }
    }
}
