// Stand-in for DevComponents DotNetBar (ButtonItem, LabelItem, ItemContainer and the other items), written from the callers.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A button item: shows its text and image, checks, enables, raises Click; its sub-items open as a menu.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ButtonItem : PopupItem
    {
        private bool m_Checked;
        private Image m_Image;
        private int m_ImageIndex = -1;
        private eImagePosition m_ImagePosition;
        private eButtonStyle m_ButtonStyle;

        public ButtonItem() : this("", "") { }
        public ButtonItem(string sName) : this(sName, "") { }
        public ButtonItem(string sName, string ItemText) : base(sName, ItemText) { }

        public event EventHandler CheckedChanged;

        /// <summary>Items of one group (ribbon tabs) are checked one at a time.</summary>
        internal string m_OptionGroup;

        public virtual bool Checked
        {
            get { return m_Checked; }
            set
            {
                if (m_Checked == value) return;
                m_Checked = value;
                if (value && m_OptionGroup != null && Parent != null)
                    foreach (BaseItem sib in Parent.SubItems)
                        if (sib != this && sib is ButtonItem && ((ButtonItem)sib).m_OptionGroup == m_OptionGroup)
                            ((ButtonItem)sib).Checked = false;
                UpdateView();
                OnCheckedChanged(EventArgs.Empty);
            }
        }
        protected virtual void OnCheckedChanged(EventArgs e) { EventHandler h = CheckedChanged; if (h != null) h(this, e); }

        public bool AutoCheckOnClick { get; set; }
        public Image Image { get { return m_Image; } set { m_Image = value; UpdateView(); } }
        public int ImageIndex { get { return m_ImageIndex; } set { m_ImageIndex = value; UpdateView(); } }
        /// <summary>
        /// HoverImage, DisabledImage and PressedImage are only stored in this stub and never shown,
        /// while DotNetBar draws them when the mouse is over the button, when it is disabled and
        /// when it is pressed.
        /// </summary>
        public Image HoverImage { get; set; }
        public Image DisabledImage { get; set; }
        public Image PressedImage { get; set; }
        public Icon Icon { get; set; }
        public eImagePosition ImagePosition { get { return m_ImagePosition; } set { m_ImagePosition = value; UpdateView(); } }
        public eButtonImageListSelection ImageListSizeSelection { get; set; } = eButtonImageListSelection.Default;
        public int ImagePaddingHorizontal { get; set; } = 8;
        public int ImagePaddingVertical { get; set; } = 6;
        public Size ImageFixedSize { get; set; }
        public eButtonStyle ButtonStyle { get { return m_ButtonStyle; } set { m_ButtonStyle = value; UpdateView(); } }
        public eButtonColor ColorTable { get; set; }
        public Size FixedSize { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public int SubItemsExpandWidth { get; set; } = 12;
        public int PressedImageIndex { get; set; } = -1;

        /// <summary>Opens the sub-items when the mouse rests on the button.</summary>
        public bool AutoExpand { get; set; }

        /// <summary>The image shown: Image, else ImageIndex in the host's image list for ImageListSizeSelection.</summary>
        public Image GetImage()
        {
            if (m_Image != null) return m_Image;
            if (m_ImageIndex < 0) return null;
            ImageList list = null;
            for (BaseItem i = this; i != null && list == null; i = i.Parent)
            {
                ItemControl host = i.m_HostControl as ItemControl;
                if (host != null) list = host.ImageListFor(ImageListSizeSelection);
            }
            if (list == null)
            {
                ItemControl host = ContainerControl as ItemControl;
                if (host != null) list = host.ImageListFor(ImageListSizeSelection);
            }
            if (list != null && m_ImageIndex < list.Images.Count) return list.Images[m_ImageIndex];
            return null;
        }

        /// <summary>True while the mouse is over the expand (arrow) part at the item's right edge.</summary>
        [Browsable(false)]
        public bool IsMouseOverExpand
        {
            get
            {
                if (m_View == null || !m_View.IsHandleCreated || SubItems.Count == 0) return false;
                Point p = m_View.PointToClient(Control.MousePosition);
                return p.Y >= 0 && p.Y < m_View.Height && p.X < m_View.Width && p.X >= m_View.Width - SubItemsExpandWidth;
            }
        }

        protected override void OnClick()
        {
            if (AutoCheckOnClick) Checked = !Checked;
            base.OnClick();
        }

        protected override Control CreateView()
        {
            ItemButton b = new ItemButton(this);
            return b;
        }

        protected override void UpdateView()
        {
            ItemButton b = m_View as ItemButton;
            Image img = GetImage();
            // The view lets go of the image it showed before it lays out again: a replaced image may be disposed already.
            if (b != null) b.Image = img;
            base.UpdateView();
            if (b == null) return;
            bool showText = img == null || m_ButtonStyle != eButtonStyle.Default || m_ImagePosition == eImagePosition.Top || m_ImagePosition == eImagePosition.Bottom;
            b.Text = showText ? Text : "";
            switch (m_ImagePosition)
            {
                case eImagePosition.Top: b.TextImageRelation = TextImageRelation.ImageAboveText; break;
                case eImagePosition.Bottom: b.TextImageRelation = TextImageRelation.TextAboveImage; break;
                case eImagePosition.Right: b.TextImageRelation = TextImageRelation.TextBeforeImage; break;
                default: b.TextImageRelation = TextImageRelation.ImageBeforeText; break;
            }
            b.Checked = m_Checked;
            if (!FixedSize.IsEmpty) { b.AutoSize = false; b.Size = FixedSize; }
        }

        /// <summary>The view of a ButtonItem: a flat button showing the checked state.</summary>
        internal class ItemButton : Button
        {
            private readonly ButtonItem m_Item;
            private bool m_Checked;

            public ItemButton(ButtonItem item)
            {
                m_Item = item;
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                FlatStyle = FlatStyle.Flat;
                FlatAppearance.BorderSize = 1;
                FlatAppearance.BorderColor = SystemColors.ControlDark;
                Margin = new Padding(1);
                BackColor = SystemColors.Control;
                UseVisualStyleBackColor = false;
            }

            public bool Checked
            {
                get { return m_Checked; }
                set
                {
                    m_Checked = value;
                    FlatAppearance.BorderSize = value ? 2 : 1;
                    BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
                }
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Rendering.BaseRenderer r = Rendering.GlobalManager.Renderer;
                if (r == null) return;
                // The renderer draws in the coordinates of the item's container, as DisplayRectangle gives them.
                System.Drawing.Drawing2D.GraphicsState st = e.Graphics.Save();
                Rectangle d = m_Item.DisplayRectangle;
                e.Graphics.TranslateTransform(-d.Left, -d.Top);
                r.DrawButtonItem(new ButtonItemRendererEventArgs(e.Graphics, m_Item));
                e.Graphics.Restore(st);
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                // An item with sub-items opens them from its expand part (anywhere with AutoExpandOnClick); its body clicks.
                if (m_Item.SubItems.Count > 0 && m_Item.ShowSubItems && (m_Item.AutoExpandOnClick || m_Item.IsMouseOverExpand)) m_Item.Expanded = true;
                else m_Item.RaiseClick(eEventSource.Mouse);
            }
        }
    }

    /// <summary>An item that can open a popup of its sub-items.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class PopupItem : BaseItem
    {
        public PopupItem() : this("", "") { }
        public PopupItem(string sName) : this(sName, "") { }
        public PopupItem(string sName, string ItemText) : base(sName, ItemText) { }
    }

    /// <summary>Keyboard shortcuts of an item.</summary>
    public class ShortcutsCollection : CollectionBase
    {
        public eShortcut this[int index] { get { return (eShortcut)List[index]; } }
        public int Add(eShortcut s) { return List.Add(s); }
        /// <summary>Adds a key as a shortcut (shortcut values are the key values).</summary>
        public int Add(Keys key) { return List.Add((eShortcut)(int)key); }
    }

    /// <summary>A text label item.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class LabelItem : BaseItem
    {
        private Color m_ForeColor = Color.Empty;
        private Color m_BackColor = Color.Empty;
        private Image m_Image;

        public LabelItem() : this("", "") { }
        public LabelItem(string sName) : this(sName, "") { }
        public LabelItem(string sName, string ItemText) : base(sName, ItemText) { }

        public Color ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; UpdateView(); } }
        public Color BackColor { get { return m_BackColor; } set { m_BackColor = value; UpdateView(); } }
        public Image Image { get { return m_Image; } set { m_Image = value; UpdateView(); } }
        public eImagePosition ImagePosition { get; set; }
        public int ImageIndex { get; set; } = -1;
        public Icon Icon { get; set; }
        public int ImageTextSpacing { get; set; }
        public eBorderType BorderType { get; set; }
        public eBorderSide BorderSide { get; set; }
        public Color BorderColor { get; set; }
        public Color SingleLineColor { get; set; }
        public StringAlignment TextAlignment { get; set; }
        public StringAlignment TextLineAlignment { get; set; } = StringAlignment.Center;
        public int Width { get; set; }
        public int Height { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public bool WordWrap { get; set; }
        public Font Font { get; set; }

        protected override Control CreateView()
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Margin = new Padding(2);
            return l;
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            Label l = m_View as Label;
            if (l == null) return;
            if (!m_ForeColor.IsEmpty) l.ForeColor = m_ForeColor;
            if (!m_BackColor.IsEmpty) l.BackColor = m_BackColor;
            l.Image = m_Image;
            if (Font != null) l.Font = Font;
            l.BorderStyle = BorderType == eBorderType.None ? BorderStyle.None : BorderStyle.FixedSingle;
            if (Width > 0 || Height > 0)
            {
                l.AutoSize = false;
                // Mono's Label draws no line taller than the label: the height is at least a line's.
                l.Size = new Size(Width > 0 ? Width : l.PreferredWidth, Math.Max(Height, l.PreferredHeight));
            }
            ContentAlignment a = ContentAlignment.MiddleLeft;
            if (TextAlignment == StringAlignment.Center) a = ContentAlignment.MiddleCenter;
            else if (TextAlignment == StringAlignment.Far) a = ContentAlignment.MiddleRight;
            l.TextAlign = a;
        }
    }

    /// <summary>Lays out its sub-items in a row or column.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ItemContainer : ImageItem
    {
        private eOrientation m_Orientation;
        private bool m_MultiLine;

        public ItemContainer() : this("", "") { }
        public ItemContainer(string sName) : this(sName, "") { }
        public ItemContainer(string sName, string ItemText) : base(sName, ItemText) { }

        public eOrientation LayoutOrientation { get { return m_Orientation; } set { m_Orientation = value; UpdateView(); } }
        public bool MultiLine { get { return m_MultiLine; } set { m_MultiLine = value; UpdateView(); } }
        public int ItemSpacing { get; set; }
        public Size MinimumSize { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
        public bool ResizeItemsToFit { get; set; } = true;
        /// <summary>
        /// TitleText and TitleVisible are only stored here and no title is shown, whereas DotNetBar
        /// draws the container's title when it is visible.
        /// </summary>
        public string TitleText { get; set; }
        public bool TitleVisible { get; set; }

        protected override Control CreateView()
        {
            FlowLayoutPanel p = new FlowLayoutPanel();
            p.AutoSize = true;
            p.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            p.Margin = new Padding(0);
            p.Padding = new Padding(0);
            return p;
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            FlowLayoutPanel p = m_View as FlowLayoutPanel;
            if (p == null) return;
            p.Text = "";
            p.FlowDirection = m_Orientation == eOrientation.Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            p.WrapContents = m_MultiLine;
            if (!MinimumSize.IsEmpty) p.MinimumSize = MinimumSize;
            if (!BackgroundStyle.BackColor.IsEmpty) p.BackColor = BackgroundStyle.BackColor;
        }

        /// <summary>A ribbon whose tabs are these items; told when they change.</summary>
        internal RibbonControl SubItemsChangedHost;

        protected override void RebuildView()
        {
            ItemControl host = m_HostControl as ItemControl;
            if (host != null && host.LayoutItemsItself()) return;
            if (HasView) ItemViews.Fill(m_View, SubItems);
            if (SubItemsChangedHost != null) SubItemsChangedHost.SyncPanels();
        }
    }

    /// <summary>An item with images.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ImageItem : PopupItem
    {
        public ImageItem() : this("", "") { }
        public ImageItem(string sName) : this(sName, "") { }
        public ImageItem(string sName, string ItemText) : base(sName, ItemText) { }
    }

    /// <summary>A gallery: a container of items with a fixed width.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GalleryContainer : ItemContainer
    {
        public GalleryContainer() : this("", "") { }
        public GalleryContainer(string sName) : this(sName, "") { }
        public GalleryContainer(string sName, string ItemText) : base(sName, ItemText) { MultiLine = true; }
        public bool EnableGalleryPopup { get; set; } = true;
        public bool PopupUsesStandardScrollbars { get; set; } = true;
    }

    /// <summary>Hosts any Windows Forms control as an item.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ControlContainerItem : ImageItem
    {
        private Control m_Control;

        public ControlContainerItem() : this("", "") { }
        public ControlContainerItem(string sName) : this(sName, "") { }
        public ControlContainerItem(string sName, string ItemText) : base(sName, ItemText) { }

        public Control Control
        {
            get { return m_Control; }
            set
            {
                Control old = m_View;
                m_Control = value;
                m_View = null;
                if (old != null && old.Parent != null)
                {
                    old.Parent.Controls.Remove(old);
                    if (Parent != null) Parent.OnSubItemsChanged();
                }
            }
        }
        public bool AllowItemResize { get; set; } = true;

        protected override Control CreateView() { return m_Control ?? new Panel { Size = new Size(1, 1) }; }
        protected override void UpdateView()
        {
            if (!HasView) return;
            m_View.Enabled = Enabled;
        }
    }

    /// <summary>A text box item: holds and reports its text.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TextBoxItem : ImageItem
    {
        private readonly Controls.TextBoxX m_TextBox = new Controls.TextBoxX();
        private int m_Width = 64;

        public TextBoxItem() : this("", "") { }
        public TextBoxItem(string sName) : this(sName, "") { }
        public TextBoxItem(string sName, string ItemText) : base(sName, ItemText)
        {
            m_TextBox.TextChanged += delegate { if (base.Text != m_TextBox.Text) { base.Text = m_TextBox.Text; OnInputTextChanged(); } };
        }

        public delegate void TextChangedEventHandler(object sender);
        public event TextChangedEventHandler InputTextChanged;
        protected virtual void OnInputTextChanged() { TextChangedEventHandler h = InputTextChanged; if (h != null) h(this); }

        public override string Text { get { return m_TextBox.Text; } set { m_TextBox.Text = value ?? ""; base.Text = value; } }
        public Controls.TextBoxX TextBox { get { return m_TextBox; } }
        public int TextBoxWidth { get { return m_Width; } set { m_Width = value; m_TextBox.Width = value; } }
        public string WatermarkText { get { return m_TextBox.WatermarkText; } set { m_TextBox.WatermarkText = value; } }
        public Color WatermarkColor { get { return m_TextBox.WatermarkColor; } set { m_TextBox.WatermarkColor = value; } }
        public string Caption { get; set; }
        /// <summary>The text typed into the box.</summary>
        public string ControlText { get { return m_TextBox.Text; } set { m_TextBox.Text = value ?? ""; } }

        protected override Control CreateView() { m_TextBox.Width = m_Width; return m_TextBox; }
        protected override void UpdateView() { if (HasView) m_View.Enabled = Enabled; ItemTooltips.Apply(this); }
    }

    /// <summary>A combo box item: holds and reports its selection.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ComboBoxItem : ImageItem
    {
        private readonly Controls.ComboBoxEx m_Combo = new Controls.ComboBoxEx();

        public ComboBoxItem() : this("", "") { }
        public ComboBoxItem(string sName) : this(sName, "") { }
        public ComboBoxItem(string sName, string ItemText) : base(sName, ItemText)
        {
            m_Combo.Width = 100;
            m_Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            m_Combo.SelectedIndexChanged += delegate(object s, EventArgs e) { OnSelectedIndexChanged(e); };
        }

        public event EventHandler SelectedIndexChanged;
        protected virtual void OnSelectedIndexChanged(EventArgs e) { EventHandler h = SelectedIndexChanged; if (h != null) h(this, e); }

        public Controls.ComboBoxEx ComboBoxEx { get { return m_Combo; } }
        public ComboBox.ObjectCollection Items { get { return m_Combo.Items; } }
        public int SelectedIndex { get { return m_Combo.SelectedIndex; } set { m_Combo.SelectedIndex = value; } }
        public object SelectedItem { get { return m_Combo.SelectedItem; } set { m_Combo.SelectedItem = value; } }
        public override string Text { get { return m_Combo.Text; } set { m_Combo.Text = value; base.Text = value; } }
        public int ComboWidth { get { return m_Combo.Width; } set { m_Combo.Width = value; } }
        public int ItemHeight { get { return m_Combo.ItemHeight; } set { m_Combo.ItemHeight = value; } }
        public int DropDownHeight { get { return m_Combo.DropDownHeight; } set { if (value > 0) m_Combo.DropDownHeight = value; } }
        public ComboBoxStyle DropDownStyle { get { return m_Combo.DropDownStyle; } set { m_Combo.DropDownStyle = value; } }
        public string Caption { get; set; }
        public string WatermarkText { get { return m_Combo.WatermarkText; } set { m_Combo.WatermarkText = value; } }

        protected override Control CreateView() { return m_Combo; }
        protected override void UpdateView() { if (HasView) m_View.Enabled = Enabled; ItemTooltips.Apply(this); }
    }

    /// <summary>A check box item: holds and reports its checked state.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class CheckBoxItem : BaseItem
    {
        private bool m_Checked;

        public CheckBoxItem() : this("", "") { }
        public CheckBoxItem(string sName) : this(sName, "") { }
        public CheckBoxItem(string sName, string ItemText) : base(sName, ItemText) { }

        public event CheckBoxChangeEventHandler CheckedChanged;

        public bool Checked
        {
            get { return m_Checked; }
            set
            {
                if (m_Checked == value) return;
                // The event source is always Code in this stub, even when the view's click sets
                // the value, unlike DotNetBar, which reports the actual source of the change.
                CheckBoxChangeEventArgs e = new CheckBoxChangeEventArgs(this, value, eEventSource.Code);
                m_Checked = value;
                CheckBox cb = m_View as CheckBox;
                if (cb != null && cb.Checked != value) cb.Checked = value;
                CheckBoxChangeEventHandler changed = CheckedChanged; if (changed != null) changed(this, e);
            }
        }
        public CheckState CheckState
        {
            get { return m_Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value == CheckState.Checked; }
        }
        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public bool TextVisible { get; set; } = true;

        protected override Control CreateView()
        {
            ButtonBase v;
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton)
            {
                RadioButton r = new RadioButton { AutoCheck = false };
                r.Click += delegate { Checked = true; RaiseClick(eEventSource.Mouse); };
                v = r;
            }
            else
            {
                CheckBox c = new CheckBox();
                c.CheckedChanged += delegate { Checked = c.Checked; };
                c.Click += delegate { RaiseClick(eEventSource.Mouse); };
                v = c;
            }
            v.AutoSize = true;
            return v;
        }
        protected override void UpdateView()
        {
            base.UpdateView();
            if (m_View is CheckBox) ((CheckBox)m_View).Checked = m_Checked;
            else if (m_View is RadioButton) ((RadioButton)m_View).Checked = m_Checked;
        }
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(object item, bool newChecked, eEventSource source)
        { Item = item; NewChecked = newChecked; EventSource = source; }
        public object Item { get; private set; }
        public bool NewChecked { get; private set; }
        public eEventSource EventSource { get; private set; }
        /// <summary>
        /// Cancel is never read in this stub, and there is no CheckedChanging event to set it, so
        /// the change always happens; DotNetBar lets a CheckedChanging handler cancel the change
        /// this way.
        /// </summary>
        public bool Cancel { get; set; }
    }

    /// <summary>A slider item: holds and reports its value.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class SliderItem : BaseItem
    {
        private int m_Value, m_Minimum, m_Maximum = 100, m_Step = 1, m_Width = 136;

        public SliderItem() : this("", "") { }
        public SliderItem(string sName) : this(sName, "") { }
        public SliderItem(string sName, string ItemText) : base(sName, ItemText) { }

        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged() { EventHandler h = ValueChanged; if (h != null) h(this, EventArgs.Empty); }

        public int Value
        {
            get { return m_Value; }
            set
            {
                value = Math.Max(m_Minimum, Math.Min(m_Maximum, value));
                if (m_Value == value) return;
                m_Value = value;
                UpdateView();
                OnValueChanged();
            }
        }
        public int Minimum { get { return m_Minimum; } set { m_Minimum = value; if (m_Value < value) m_Value = value; UpdateView(); } }
        public int Maximum { get { return m_Maximum; } set { m_Maximum = value; if (m_Value > value) m_Value = value; UpdateView(); } }
        public int Step { get { return m_Step; } set { m_Step = value; UpdateView(); } }
        public int Width { get { return m_Width; } set { m_Width = value; UpdateView(); } }
        /// <summary>
        /// LabelVisible, LabelWidth, LabelPosition and TextColor are only stored here, and the
        /// TrackBar view shows no text, while DotNetBar draws the item's text as a label beside the
        /// slider.
        /// </summary>
        public bool LabelVisible { get; set; } = true;
        public int LabelWidth { get; set; } = 38;
        public eSliderLabelPosition LabelPosition { get; set; }
        public Color TextColor { get; set; }

        protected override Control CreateView()
        {
            TrackBar t = new TrackBar();
            t.TickStyle = TickStyle.None;
            t.AutoSize = false;
            t.Height = 24;
            t.ValueChanged += delegate { Value = t.Value; };
            return t;
        }
        protected override void UpdateView()
        {
            base.UpdateView();
            TrackBar t = m_View as TrackBar;
            if (t == null) return;
            t.Minimum = m_Minimum; t.Maximum = Math.Max(m_Minimum, m_Maximum);
            t.SmallChange = m_Step; t.Value = m_Value; t.Width = m_Width;
        }
    }

    /// <summary>A progress bar item.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ProgressBarItem : ImageItem
    {
        private int m_Value, m_Minimum, m_Maximum = 100;

        public ProgressBarItem() : this("", "") { }
        public ProgressBarItem(string sName) : this(sName, "") { }
        public ProgressBarItem(string sName, string ItemText) : base(sName, ItemText) { }

        public int Value { get { return m_Value; } set { m_Value = Math.Max(m_Minimum, Math.Min(m_Maximum, value)); UpdateView(); } }
        public int Minimum { get { return m_Minimum; } set { m_Minimum = value; UpdateView(); } }
        public int Maximum { get { return m_Maximum; } set { m_Maximum = value; UpdateView(); } }
        public int Step { get; set; } = 1;
        public int Width { get; set; } = 100;
        public int Height { get; set; }
        /// <summary>
        /// TextVisible is only stored in this stub and the ProgressBar view shows no text, while
        /// DotNetBar draws the item's text on the bar when it is set.
        /// </summary>
        public bool TextVisible { get; set; }
        public ElementStyle BackStyle { get; } = new ElementStyle();
        public float ChunkGradientAngle { get; set; }
        public void PerformStep() { Value = m_Value + Step; }
        public void Increment(int value) { Value = m_Value + value; }

        protected override Control CreateView() { return new ProgressBar(); }
        protected override void UpdateView()
        {
            base.UpdateView();
            ProgressBar p = m_View as ProgressBar;
            if (p == null) return;
            p.Minimum = m_Minimum; p.Maximum = Math.Max(m_Minimum, m_Maximum); p.Value = m_Value; p.Width = Width;
            if (Height > 0) p.Height = Height;
        }
    }

}
