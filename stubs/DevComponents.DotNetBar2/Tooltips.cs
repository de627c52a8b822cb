// Stand-in for DevComponents DotNetBar (SuperTooltip, SuperTooltipInfo, Balloon, BalloonTip, markup link events),
// written from the callers. A super tooltip shows its header, body and footer text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>The text and look of one super tooltip.</summary>
    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color, true, true, Size.Empty) { }
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color,
            bool headerVisible, bool footerVisible, Size customSize)
        {
            // The footerImage argument is dropped here, while the DotNetBar class keeps it as the
            // tooltip's footer image.
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText; BodyImage = bodyImage;
            Color = color; HeaderVisible = headerVisible; FooterVisible = footerVisible; CustomSize = customSize;
        }

        public string HeaderText { get; set; } = "";
        public string BodyText { get; set; } = "";
        public string FooterText { get; set; } = "";
        public Image BodyImage { get; set; }
        public eTooltipColor Color { get; set; }
        public bool HeaderVisible { get; set; } = true;
        public bool FooterVisible { get; set; } = true;
        public Size CustomSize { get; set; }

        /// <summary>The tooltip as plain text: header, body and footer on their own lines (markup tags removed).</summary>
        public string ToText()
        {
            List<string> parts = new List<string>();
            if (HeaderVisible && !string.IsNullOrEmpty(HeaderText)) parts.Add(StripMarkup(HeaderText));
            if (!string.IsNullOrEmpty(BodyText)) parts.Add(StripMarkup(BodyText));
            if (FooterVisible && !string.IsNullOrEmpty(FooterText)) parts.Add(StripMarkup(FooterText));
            return string.Join(Environment.NewLine, parts.ToArray());
        }

        internal static string StripMarkup(string s)
        {
            s = System.Text.RegularExpressions.Regex.Replace(s, "<br\\s*/?>", Environment.NewLine, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            return System.Text.RegularExpressions.Regex.Replace(s, "<[^>]+>", "");
        }
    }

    /// <summary>Gives controls and items super tooltips and shows them.</summary>
    [ProvideProperty("SuperTooltip", typeof(IComponent))]
    public class SuperTooltip : Component, IExtenderProvider
    {
        private readonly Dictionary<object, SuperTooltipInfo> m_Infos = new Dictionary<object, SuperTooltipInfo>();
        /// <summary>
        /// This stub shows tooltips as text through a plain Windows Forms ToolTip, so images,
        /// colors, custom size and markup formatting are not drawn, as they are in DotNetBar's own
        /// tooltip window.
        /// </summary>
        private readonly System.Windows.Forms.ToolTip m_Tip = new System.Windows.Forms.ToolTip();
        private bool m_Enabled = true;

        public SuperTooltip() { m_Tip.Popup += OnPopup; }
        public SuperTooltip(IContainer container) : this() { container.Add(this); }

        public event SuperTooltipEventHandler BeforeTooltipDisplay;
        public event EventHandler TooltipClosed;
        /// <summary>
        /// This stub never raises MarkupLinkClick, unlike DotNetBar, which raises it when a link in
        /// tooltip markup is clicked.
        /// </summary>
        public event MarkupLinkClickEventHandler MarkupLinkClick;

        public bool Enabled { get { return m_Enabled; } set { m_Enabled = value; m_Tip.Active = value; } }
        public string LicenseKey { get; set; }
        /// <summary>
        /// DefaultFont and the position, size, delay and anti-alias settings below are only stored;
        /// this stub does not apply them to the tooltip it shows.
        /// </summary>
        public Font DefaultFont { get; set; }
        public bool PositionBelowControl { get; set; } = true;
        public bool CheckTooltipPosition { get; set; } = true;
        /// <summary>Shows tooltips also where the control's form is not active (and, under Mono, where its container holds no focus).</summary>
        public bool IgnoreFormActiveState { get { return m_Tip.ShowAlways; } set { m_Tip.ShowAlways = value; } }
        public int DelayTooltipHideDuration { get { return m_Tip.AutoPopDelay; } set { if (value > 0) m_Tip.AutoPopDelay = value; } }
        public Size MinimumTooltipSize { get; set; }
        public int MaximumWidth { get; set; }
        public int HoverDelayMultiplier { get; set; }
        public bool AntiAlias { get; set; }
        public bool IsTooltipVisible { get { return m_Visible; } }
        public SuperTooltipInfo DefaultTooltipSettings { get; set; } = new SuperTooltipInfo();

        /// <summary>When false only the header of a tooltip is shown.</summary>
        public bool ShowTooltipDescription { get { return m_ShowDescription; } set { m_ShowDescription = value; Refresh(); } }
        private bool m_ShowDescription = true;

        /// <summary>The tooltip window settings; changing them applies to the tooltips shown.</summary>
        public SuperTooltipControl SuperTooltipControl { get { return m_Control ?? (m_Control = new SuperTooltipControl(this)); } }
        private SuperTooltipControl m_Control;

        /// <summary>The tooltip of each component.</summary>
        public System.Collections.Hashtable SuperTooltipInfoTable
        {
            get
            {
                System.Collections.Hashtable t = new System.Collections.Hashtable();
                foreach (KeyValuePair<object, SuperTooltipInfo> p in m_Infos) t[p.Key] = p.Value;
                return t;
            }
        }

        internal string TextOf(SuperTooltipInfo info)
        {
            bool description = m_ShowDescription && (m_Control == null || m_Control.ShowTooltipDescription);
            if (description) return info.ToText();
            return SuperTooltipInfo.StripMarkup(info.HeaderText ?? "");
        }

        private void Refresh()
        {
            foreach (KeyValuePair<object, SuperTooltipInfo> p in m_Infos)
            {
                Control c = p.Key as Control;
                if (c != null) m_Tip.SetToolTip(c, TextOf(p.Value));
                BaseItem item = p.Key as BaseItem;
                if (item != null) ItemTooltips.Apply(item);
            }
        }
        internal void OnControlChanged() { Refresh(); }

        public bool CanExtend(object extendee) { return extendee is Control || extendee is BaseItem; }

        public SuperTooltipInfo GetSuperTooltip(IComponent component)
        {
            SuperTooltipInfo i;
            return component != null && m_Infos.TryGetValue(component, out i) ? i : null;
        }

        public void SetSuperTooltip(IComponent component, SuperTooltipInfo info)
        {
            if (component == null) return;
            if (info == null) m_Infos.Remove(component); else m_Infos[component] = info;
            Control c = component as Control;
            if (c != null) m_Tip.SetToolTip(c, info == null ? null : TextOf(info));
            BaseItem item = component as BaseItem;
            if (item != null) { item.m_SuperTooltip = info == null ? null : this; ItemTooltips.Apply(item); }
        }

        private bool m_Visible;

        /// <summary>Before a tooltip pops up: raises BeforeTooltipDisplay, which may cancel it.</summary>
        private void OnPopup(object sender, PopupEventArgs e)
        {
            object key = ItemViews.ItemOf(e.AssociatedControl);
            if (key == null) key = e.AssociatedControl;
            SuperTooltipInfo info;
            if (key == null || !m_Infos.TryGetValue(key, out info)) return;
            SuperTooltipEventArgs a = new SuperTooltipEventArgs(key, info, Control.MousePosition);
            SuperTooltipEventHandler h = BeforeTooltipDisplay; if (h != null) h(this, a);
            if (a.Cancel) e.Cancel = true; else m_Visible = true;
        }

        /// <summary>Gives an item's view the item's tooltip.</summary>
        internal void ApplyItem(BaseItem item)
        {
            if (item.m_View == null) return;
            SuperTooltipInfo info = GetSuperTooltip(item);
            m_Tip.SetToolTip(item.m_View, info == null ? null : TextOf(info));
        }

        public void HideTooltip()
        {
            if (!m_Visible) return;
            m_Visible = false;
            m_Tip.Active = false;
            m_Tip.Active = m_Enabled;
            EventHandler h = TooltipClosed; if (h != null) h(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing) { if (disposing) m_Tip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>The settings of the window that shows super tooltips.</summary>
    public class SuperTooltipControl : Control
    {
        private readonly SuperTooltip m_Owner;
        private bool m_ShowDescription = true;
        internal SuperTooltipControl(SuperTooltip owner) { m_Owner = owner; }
        public bool ShowTooltipDescription { get { return m_ShowDescription; } set { m_ShowDescription = value; m_Owner.OnControlChanged(); } }
        public Size MinimumTooltipSize { get; set; }
        public int MaximumWidth { get; set; }
    }

    /// <summary>The DotNetBar tooltip window.</summary>
    public class ToolTip : Control
    {
        public eDotNetBarStyle Style { get; set; }
        public bool AntiAlias { get; set; }
    }

    public delegate void SuperTooltipEventHandler(object sender, SuperTooltipEventArgs e);

    public class SuperTooltipEventArgs : EventArgs
    {
        public SuperTooltipEventArgs(object source, SuperTooltipInfo info, Point location) { Source = source; TooltipInfo = info; Location = location; }
        public object Source { get; private set; }
        public SuperTooltipInfo TooltipInfo { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

    public class MarkupLinkClickEventArgs : EventArgs
    {
        public MarkupLinkClickEventArgs(string name, string href) { Name = name; HRef = href; }
        public string Name { get; private set; }
        public string HRef { get; private set; }
    }

    /// <summary>A small window with a caption and a text, closing itself after a while when asked.</summary>
    public class Balloon : Form
    {
        private readonly Label m_Caption = new Label();
        private readonly Label m_Text = new Label();

        public Balloon()
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            m_Caption.Dock = DockStyle.Top;
            m_Caption.Font = new Font(Font, FontStyle.Bold);
            m_Caption.Height = 20;
            m_Text.Dock = DockStyle.Fill;
            Controls.Add(m_Text);
            Controls.Add(m_Caption);
        }

        public override string Text { get { return m_Text.Text; } set { m_Text.Text = value; base.Text = value; } }
        public Font CaptionFont { get { return m_Caption.Font; } set { m_Caption.Font = value; } }
        public eBallonStyle Style { get; set; }
        /// <summary>
        /// AutoClose is only stored, so this stub never closes the balloon by itself, while the
        /// DotNetBar balloon closes after its timeout when AutoClose is set.
        /// </summary>
        public bool AutoClose { get; set; } = true;
        public bool CloseButtonVisible { get { return ControlBox; } set { ControlBox = value; } }
        public bool ShowCloseButton { get { return ControlBox; } set { ControlBox = value; } }
        /// <summary>
        /// BackColor2, BorderColor and BackColorGradientAngle are only stored: the balloon here is
        /// a plain tool window, not the painted balloon shape that DotNetBar draws.
        /// </summary>
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public int BackColorGradientAngle { get; set; }

        public void Show(Control referenceControl, bool balloonFocus)
        {
            if (referenceControl != null && referenceControl.IsHandleCreated)
                Location = referenceControl.PointToScreen(new Point(0, referenceControl.Height));
            Show(balloonFocus);
        }
        public void Show(bool balloonFocus)
        {
            base.Show();
            if (balloonFocus) Activate();
        }

    }

    /// <summary>Gives controls a balloon text shown when asked.</summary>
    [ProvideProperty("BalloonText", typeof(Control))]
    public class BalloonTip : Component, IExtenderProvider
    {
        private readonly Dictionary<Control, string> m_Texts = new Dictionary<Control, string>();
        private Balloon m_Shown;

        public BalloonTip() { }
        public BalloonTip(IContainer container) { container.Add(this); }

        /// <summary>
        /// Enabled and ShowBalloonOnFocus are only stored, so this stub shows a balloon only when
        /// ShowBalloon is called, while DotNetBar also shows it on focus when ShowBalloonOnFocus is
        /// set; CaptionFont is not passed to the balloon either.
        /// </summary>
        public bool Enabled { get; set; } = true;
        public eBallonStyle Style { get; set; }
        public bool AutoClose { get; set; } = true;
        public Font CaptionFont { get; set; }
        public bool ShowBalloonOnFocus { get; set; }
        public bool ShowCloseButton { get; set; } = true;

        public bool CanExtend(object extendee) { return extendee is Control; }
        public string GetBalloonText(Control c) { string s; return m_Texts.TryGetValue(c, out s) ? s : ""; }
        public void SetBalloonText(Control c, string text) { m_Texts[c] = text; }

        public void ShowBalloon(Control c)
        {
            Remove();
            m_Shown = new Balloon();
            m_Shown.Text = GetBalloonText(c);
            m_Shown.Style = Style;
            m_Shown.AutoClose = AutoClose;
            m_Shown.CloseButtonVisible = ShowCloseButton;
            m_Shown.Width = 180;
            m_Shown.Height = 90;
            m_Shown.Show(c, false);
        }

        public void Remove()
        {
            if (m_Shown != null && !m_Shown.IsDisposed) m_Shown.Close();
            m_Shown = null;
        }
    }
}
