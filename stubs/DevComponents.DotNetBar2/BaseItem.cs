// Stand-in for DevComponents DotNetBar (BaseItem, SubItemsCollection and the item view plumbing), written from the callers.
// An item is shown on screen by a Windows Forms control (its view) that the hosting control lays out.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseItem : Component
    {
        private string m_Name = "";
        private string m_Text = "";
        private bool m_Visible = true;
        private bool m_Enabled = true;
        private string m_Tooltip = "";
        protected bool m_Expanded;
        private bool m_MouseDown;

        /// <summary>True while a mouse button is held down on the item.</summary>
        [Browsable(false)]
        public bool IsMouseDown { get { return m_MouseDown; } }
        private readonly SubItemsCollection m_SubItems;
        internal Control m_View;
        internal Control m_HostControl;
        internal SuperTooltip m_SuperTooltip;

        public BaseItem() : this("", "") { }
        public BaseItem(string sName) : this(sName, "") { }
        public BaseItem(string sName, string ItemText)
        {
            m_Name = sName ?? "";
            m_Text = ItemText ?? "";
            m_SubItems = new SubItemsCollection(this);
        }

        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler TextChanged;
        public event EventHandler VisibleChanged;
        public event EventHandler EnabledChanged;
        public event DotNetBarManager.PopupOpenEventHandler PopupOpen;
        public event EventHandler PopupClose;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler MouseHover;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;

        public virtual string Name { get { return m_Name; } set { m_Name = value ?? ""; } }

        [Localizable(true)]
        public virtual string Text
        {
            get { return m_Text; }
            set
            {
                if (m_Text == value) return;
                m_Text = value ?? "";
                UpdateView();
                OnTextChanged();
            }
        }

        public object Tag { get; set; }
        public object ItemData { get; set; }

        public virtual bool Visible
        {
            get { return m_Visible; }
            set
            {
                if (m_Visible == value) return;
                m_Visible = value;
                if (m_View != null) m_View.Visible = value;
                OnVisibleChanged(EventArgs.Empty);
            }
        }

        public virtual bool Enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                UpdateView();
                OnEnabledChanged(EventArgs.Empty);
            }
        }

        public virtual string Tooltip { get { return m_Tooltip; } set { m_Tooltip = value ?? ""; UpdateView(); } }
        public string Description { get; set; }
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public AccessibleRole AccessibleRole { get; set; } = AccessibleRole.Default;
        public eMenuVisibility MenuVisibility { get; set; }
        public bool RecentlyUsed { get; set; }
        public ShortcutsCollection Shortcuts { get; } = new ShortcutsCollection();

        /// <summary>While true, sub-item changes are not laid out; setting it back to false lays them out.</summary>
        [Browsable(false)]
        public bool SuspendLayout
        {
            get { return m_SuspendLayout; }
            set { m_SuspendLayout = value; if (!value) RebuildView(); }
        }
        private bool m_SuspendLayout;

        [Browsable(false)]
        public bool IsDisposed { get { return m_Disposed; } }
        private bool m_Disposed;

        /// <summary>The DotNetBar tooltip window; tooltips here are shown by Windows Forms, so there is none.</summary>
        [Browsable(false)]
        public ToolTip ToolTipControl { get { return null; } }

        public event EventHandler ToolTipVisibleChanged;
        internal void RaiseToolTipVisibleChanged() { EventHandler h = ToolTipVisibleChanged; if (h != null) h(this, EventArgs.Empty); }

        [Browsable(false)]
        public Size Size
        {
            // In this stub an item's size belongs to its view. Before a view exists, reading the
            // size gives an empty size and setting it does nothing. DotNetBar keeps an item's size
            // on the item itself.
            get { return m_View != null ? m_View.Size : Size.Empty; }
            set { if (m_View != null) m_View.Size = value; }
        }

        /// <summary>Gives the focus back to the control that had it before the item.</summary>
        public void ReleaseFocus()
        {
            Control c = ContainerControl as Control;
            if (c != null && c.Parent != null) c.Parent.Focus();
        }
        public bool BeginGroup { get; set; }
        public bool Stretch { get; set; }
        public string Category { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public virtual eDotNetBarStyle Style { get; set; } = eDotNetBarStyle.Office2007;
        public bool CanCustomize { get; set; } = true;
        public bool ThemeAware { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public bool ShowSubItems { get; set; } = true;
        public Cursor Cursor { get; set; }
        public ePopupType PopupType { get; set; }
        public ePopupSide PopupSide { get; set; }
        public ePopupAnimation PopupAnimation { get; set; }
        public int PopupWidth { get; set; }
        public Font PopupFont { get; set; }
        public Control PopupControl { get { return m_Popup; } }

        private BaseItem m_Parent;
        [Browsable(false)]
        public BaseItem Parent { get { return m_Parent; } }
        internal void SetParent(BaseItem parent) { m_Parent = parent; }

        [Browsable(false)]
        public SubItemsCollection SubItems { get { return m_SubItems; } }

        /// <summary>The control that shows this item, or the nearest one up the parent chain.</summary>
        [Browsable(false)]
        public object ContainerControl
        {
            get
            {
                for (BaseItem i = this; i != null; i = i.m_Parent)
                    if (i.m_HostControl != null) return i.m_HostControl;
                return m_View != null ? m_View.Parent : null;
            }
        }

        [Browsable(false)]
        public bool Displayed { get { return m_View != null && m_View.Visible && m_View.Parent != null; } }

        /// <summary>The item's bounds in the coordinates of the control that hosts it.</summary>
        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                if (m_View == null) return Rectangle.Empty;
                Rectangle r = m_View.Bounds;
                Control host = ContainerControl as Control;
                for (Control p = m_View.Parent; p != null && p != host; p = p.Parent) r.Offset(p.Left, p.Top);
                return r;
            }
            set { if (m_View != null) m_View.Size = value.Size; }
        }

        [Browsable(false)]
        public Rectangle DisplayRectangle { get { return Bounds; } }

        public virtual bool Expanded
        {
            get { return m_Expanded; }
            set
            {
                if (m_Expanded == value) return;
                m_Expanded = value;
                if (value) ShowPopup(); else ClosePopup();
            }
        }

        /// <summary>Raises Click as if the user clicked the item.</summary>
        public virtual void RaiseClick() { RaiseClick(eEventSource.Code); }
        public virtual void RaiseClick(eEventSource source)
        {
            if (!m_Enabled) return;
            OnClick();
        }

        protected virtual void OnClick()
        {
            EventHandler h = Click;
            if (h != null) h(this, EventArgs.Empty);
            ItemPanel panel = ContainerControl as ItemPanel;
            if (panel != null) panel.RaiseItemClick(this);
        }

        protected virtual void OnTextChanged() { EventHandler h = TextChanged; if (h != null) h(this, EventArgs.Empty); }
        protected virtual void OnVisibleChanged(EventArgs e) { EventHandler h = VisibleChanged; if (h != null) h(this, e); LayoutHost(); }
        protected virtual void OnEnabledChanged(EventArgs e) { EventHandler h = EnabledChanged; if (h != null) h(this, e); }
        internal void RaiseDoubleClick() { EventHandler h = DoubleClick; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseMouseEnter() { EventHandler h = MouseEnter; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseMouseLeave() { EventHandler h = MouseLeave; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseMouseHover() { EventHandler h = MouseHover; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseMouseDown(MouseEventArgs e) { MouseEventHandler h = MouseDown; if (h != null) h(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { MouseEventHandler h = MouseUp; if (h != null) h(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { MouseEventHandler h = MouseMove; if (h != null) h(this, e); }
        internal void RaiseGotFocus() { EventHandler h = GotFocus; if (h != null) h(this, EventArgs.Empty); }
        internal void RaiseLostFocus() { EventHandler h = LostFocus; if (h != null) h(this, EventArgs.Empty); }

        /// <summary>Called when the sub-items collection changed.</summary>
        protected internal virtual void OnSubItemsChanged() { if (!m_SuspendLayout) RebuildView(); }

        public virtual void Refresh() { UpdateView(); if (m_View != null) m_View.Invalidate(); }
        public virtual void RecalcSize() { UpdateView(); }
        public void Invalidate() { if (m_View != null) m_View.Invalidate(); }
        public void Focus() { if (m_View != null) m_View.Focus(); }

        public virtual BaseItem Copy()
        {
            BaseItem c = (BaseItem)Activator.CreateInstance(GetType());
            CopyToItem(c);
            return c;
        }
        protected virtual void CopyToItem(BaseItem copy)
        {
            copy.Name = Name; copy.Text = Text; copy.Tag = Tag; copy.Visible = Visible; copy.Enabled = Enabled;
            copy.Tooltip = Tooltip; copy.BeginGroup = BeginGroup;
            foreach (BaseItem i in m_SubItems) copy.SubItems.Add(i.Copy());
        }

        // ---------------- view plumbing ----------------

        /// <summary>The control that shows this item; made on first use.</summary>
        internal Control GetView()
        {
            if (m_View == null || m_View.IsDisposed)
            {
                m_View = CreateView();
                ItemViews.Bind(m_View, this);
                m_View.Visible = m_Visible;
                m_View.MouseEnter += delegate { RaiseMouseEnter(); };
                m_View.MouseLeave += delegate { RaiseMouseLeave(); };
                m_View.MouseHover += delegate { RaiseMouseHover(); };
                m_View.MouseDown += delegate(object s, MouseEventArgs e) { m_MouseDown = true; RaiseMouseDown(e); };
                m_View.MouseUp += delegate(object s, MouseEventArgs e) { m_MouseDown = false; RaiseMouseUp(e); };
                m_View.MouseMove += delegate(object s, MouseEventArgs e) { RaiseMouseMove(e); };
                m_View.GotFocus += delegate { RaiseGotFocus(); };
                m_View.LostFocus += delegate { RaiseLostFocus(); };
                m_View.DoubleClick += delegate { RaiseDoubleClick(); };
                UpdateView();
                RebuildView();
            }
            return m_View;
        }

        internal bool HasView { get { return m_View != null && !m_View.IsDisposed; } }

        /// <summary>Makes the control that shows the item.</summary>
        protected virtual Control CreateView()
        {
            // Every item here is shown by a Windows Forms control of its own, a Label unless a
            // subclass makes another. In DotNetBar, items are not controls: the control that hosts
            // them paints them.
            Label l = new Label();
            l.AutoSize = true;
            return l;
        }

        /// <summary>Copies the item's state onto its view.</summary>
        protected virtual void UpdateView()
        {
            if (!HasView) return;
            if (!(m_View is TextBoxBase) && !(m_View is ComboBox)) m_View.Text = m_Text;
            m_View.Enabled = m_Enabled;
            ItemTooltips.Apply(this);
        }

        /// <summary>Puts the views of the sub-items into the view (containers).</summary>
        protected virtual void RebuildView() { }

        internal void LayoutHost()
        {
            if (m_View != null && m_View.Parent != null) m_View.Parent.PerformLayout();
        }

        internal string TooltipText()
        {
            if (m_SuperTooltip != null)
            {
                SuperTooltipInfo info = m_SuperTooltip.GetSuperTooltip(this);
                if (info != null) return m_SuperTooltip.TextOf(info);
            }
            return m_Tooltip;
        }

        // ---------------- popup of sub-items ----------------

        private ContextMenuStrip m_Popup;
        internal bool m_MenuOpen;

        /// <summary>Opens the sub-items as a menu at the given screen point.</summary>
        public virtual void Popup(Point p)
        {
            if (m_SubItems.Count == 0) return;
            ClosePopup();
            // PopupOpen comes first: its handlers may replace the sub-items that the menu shows.
            DotNetBarManager.PopupOpenEventHandler open = PopupOpen;
            if (open != null)
            {
                PopupOpenEventArgs e = new PopupOpenEventArgs();
                open(this, e);
                if (e.Cancel) { m_Expanded = false; return; }
            }
            if (m_SubItems.Count == 0) return;
            // The sub-items open as a standard Windows Forms ContextMenuStrip, built from plain
            // menu items, labels and hosted views. DotNetBar opens them in its own popup windows,
            // drawn in the item's style.
            m_Popup = PopupMenus.Build(m_SubItems);
            m_Popup.Closed += delegate
            {
                m_MenuOpen = false;
                m_Expanded = false;
                EventHandler close = PopupClose; if (close != null) close(this, EventArgs.Empty);
            };
            m_MenuOpen = true;
            m_Popup.Show(p);
        }
        public void Popup(int x, int y) { Popup(new Point(x, y)); }

        internal void ShowPopup()
        {
            Control v = m_View;
            if (v != null && v.IsHandleCreated && v.Visible)
            {
                bool right = PopupSide == ePopupSide.Right;
                Popup(v.PointToScreen(right ? new Point(v.Width, 0) : new Point(0, v.Height)));
            }
            else Popup(Cursor.Position);
        }

        public virtual void ClosePopup()
        {
            if (m_Popup != null)
            {
                ContextMenuStrip p = m_Popup;
                m_Popup = null;
                p.Close();
            }
            m_MenuOpen = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_Disposed = true;
                ClosePopup();
                if (m_View != null && !m_View.IsDisposed) m_View.Dispose();
                m_View = null;
            }
            base.Dispose(disposing);
        }

        public override string ToString() { return string.IsNullOrEmpty(m_Text) ? m_Name : m_Text; }
    }

    /// <summary>Sub-items of an item.</summary>
    public class SubItemsCollection : CollectionBase
    {
        private readonly BaseItem m_Owner;
        private bool m_Suspend;

        public SubItemsCollection(BaseItem owner) { m_Owner = owner; }

        public BaseItem Owner { get { return m_Owner; } }

        public BaseItem this[int index] { get { return (BaseItem)List[index]; } set { List[index] = value; } }
        public BaseItem this[string name]
        {
            get
            {
                foreach (BaseItem i in List) if (i.Name == name) return i;
                return null;
            }
        }

        public int Add(BaseItem item) { return List.Add(item); }
        public int Add(BaseItem item, int position) { Insert(position, item); return position; }
        public void AddRange(BaseItem[] items)
        {
            m_Suspend = true;
            try { foreach (BaseItem i in items) List.Add(i); }
            finally { m_Suspend = false; }
            Changed();
        }
        public void Insert(int index, BaseItem item) { List.Insert(index, item); }
        public void Remove(BaseItem item) { List.Remove(item); }
        public void Remove(string name) { BaseItem i = this[name]; if (i != null) List.Remove(i); }
        public void RemoveRange(BaseItem[] items)
        {
            m_Suspend = true;
            try { foreach (BaseItem i in items) List.Remove(i); }
            finally { m_Suspend = false; }
            Changed();
        }
        public bool Contains(BaseItem item) { return List.Contains(item); }
        public bool Contains(string name) { return this[name] != null; }
        public int IndexOf(BaseItem item) { return List.IndexOf(item); }
        public int IndexOf(string name) { BaseItem i = this[name]; return i == null ? -1 : List.IndexOf(i); }
        public void CopyTo(BaseItem[] array, int index) { List.CopyTo(array, index); }
        public void CopyTo(BaseItem[] array) { List.CopyTo(array, 0); }

        protected override void OnInsertComplete(int index, object value) { ((BaseItem)value).SetParent(m_Owner); Changed(); }
        protected override void OnRemoveComplete(int index, object value) { DetachView((BaseItem)value); ((BaseItem)value).SetParent(null); Changed(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            DetachView((BaseItem)oldValue); ((BaseItem)oldValue).SetParent(null);
            ((BaseItem)newValue).SetParent(m_Owner); Changed();
        }
        protected override void OnClear()
        {
            foreach (BaseItem i in List) { DetachView(i); i.SetParent(null); }
        }
        protected override void OnClearComplete() { Changed(); }

        private static void DetachView(BaseItem item)
        {
            if (item.m_View != null && item.m_View.Parent != null) item.m_View.Parent.Controls.Remove(item.m_View);
        }

        private void Changed()
        {
            if (!m_Suspend && m_Owner != null) m_Owner.OnSubItemsChanged();
        }
    }

    /// <summary>Puts item views into a Windows Forms control collection.</summary>
    internal static class ItemViews
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, BaseItem> s_Items = new System.Runtime.CompilerServices.ConditionalWeakTable<Control, BaseItem>();

        public static void Bind(Control view, BaseItem item) { s_Items.Remove(view); s_Items.Add(view, item); }

        /// <summary>The item a control shows, or null.</summary>
        public static BaseItem ItemOf(Control c)
        {
            BaseItem i;
            return c != null && s_Items.TryGetValue(c, out i) ? i : null;
        }

        public static void Fill(Control target, IEnumerable items)
        {
            target.SuspendLayout();
            try
            {
                for (int i = target.Controls.Count - 1; i >= 0; i--)
                    if (ItemViews.ItemOf(target.Controls[i]) != null) target.Controls.RemoveAt(i);
                foreach (BaseItem item in items)
                {
                    Control v = item.GetView();
                    if (v.Parent != null && v.Parent != target) v.Parent.Controls.Remove(v);
                    target.Controls.Add(v);
                }
            }
            finally { target.ResumeLayout(true); }
        }
    }

    /// <summary>Builds a Windows Forms menu out of sub-items.</summary>
    internal static class PopupMenus
    {
        public static ContextMenuStrip Build(SubItemsCollection items)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            AddItems(menu.Items, items);
            return menu;
        }

        private static void AddItems(ToolStripItemCollection target, IEnumerable items)
        {
            foreach (BaseItem item in items)
            {
                if (!item.Visible) continue;
                if (item.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                if (item is ItemContainer) { AddItems(target, item.SubItems); continue; }
                ToolStripItem ts;
                if (item is ButtonItem)
                {
                    ButtonItem b = (ButtonItem)item;
                    ToolStripMenuItem mi = new ToolStripMenuItem(b.Text, b.GetImage());
                    mi.Checked = b.Checked;
                    if (b.SubItems.Count > 0) AddItems(mi.DropDownItems, b.SubItems);
                    else mi.Click += delegate { b.RaiseClick(eEventSource.Mouse); };
                    ts = mi;
                }
                else if (item is LabelItem) ts = new ToolStripLabel(item.Text);
                else
                {
                    Control v = item.GetView();
                    if (v.Parent != null) v.Parent.Controls.Remove(v);
                    ts = new ToolStripControlHost(v);
                }
                ts.Enabled = item.Enabled;
                ts.ToolTipText = item.TooltipText();
                ts.Tag = item;
                target.Add(ts);
            }
        }
    }

    /// <summary>Shows item tooltips on their views.</summary>
    internal static class ItemTooltips
    {
        private static System.Windows.Forms.ToolTip s_Tip;
        public static void Apply(BaseItem item)
        {
            if (item.m_View == null) return;
            if (item.m_SuperTooltip != null) { item.m_SuperTooltip.ApplyItem(item); return; }
            string text = item.TooltipText();
            if (string.IsNullOrEmpty(text) && s_Tip == null) return;
            if (s_Tip == null)
            {
                // An item shows its tooltip on hover whether or not its container holds the focus (Mono's ToolTip else asks for it).
                s_Tip = new System.Windows.Forms.ToolTip { ShowAlways = true };
                s_Tip.Popup += delegate(object s, PopupEventArgs e) { BaseItem i = ItemViews.ItemOf(e.AssociatedControl); if (i != null) i.RaiseToolTipVisibleChanged(); };
            }
            s_Tip.SetToolTip(item.m_View, text);
        }
    }
}
