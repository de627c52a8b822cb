// Stand-in for DevComponents DotNetBar (DevComponents.DotNetBar.Controls: CheckBoxX, TextBoxX, ComboBoxEx, GroupPanel,
// ReflectionImage, DataGridViewX, ListViewEx, ProgressBarX, CircularProgress, Slider), written from the callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A check box (or radio button) that holds and reports its state.</summary>
    [ToolboxItem(true)]
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle m_CheckBoxStyle;

        public eCheckBoxStyle CheckBoxStyle { get { return m_CheckBoxStyle; } set { m_CheckBoxStyle = value; } }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;

        protected override void OnClick(EventArgs e)
        {
            // A radio-button style box checks itself and unchecks its radio-style siblings.
            if (m_CheckBoxStyle == eCheckBoxStyle.RadioButton)
            {
                if (!Checked)
                {
                    Checked = true;
                    if (Parent != null)
                        foreach (Control c in Parent.Controls)
                            if (c != this && c is CheckBoxX && ((CheckBoxX)c).CheckBoxStyle == eCheckBoxStyle.RadioButton) ((CheckBoxX)c).Checked = false;
                }
                base.OnClick(EventArgs.Empty);
                return;
            }
            base.OnClick(e);
        }

        protected override void OnCreateControl()
        {
            if (m_CheckBoxStyle == eCheckBoxStyle.RadioButton) AutoCheck = false;
            base.OnCreateControl();
        }
    }

    /// <summary>A text box with a border style and a watermark.</summary>
    [ToolboxItem(true)]
    public class TextBoxX : TextBox
    {
        private string m_Watermark = "";

        public ElementStyle Border { get; } = new ElementStyle();
        /// <summary>
        /// This stub stores the watermark and repaints the box, but never draws the watermark text.
        /// DotNetBar's TextBoxX shows it while the box is empty.
        /// </summary>
        public string WatermarkText { get { return m_Watermark; } set { m_Watermark = value ?? ""; Invalidate(); } }
        public Color WatermarkColor { get; set; } = SystemColors.GrayText;
        public bool PreventEnterBeep { get; set; }
        public Color DisabledBackColor { get; set; }

    }

    /// <summary>A combo box with a watermark. Owner-drawn, it draws its items' text itself (unless
    /// DisableInternalDrawing) before it raises DrawItem.</summary>
    [ToolboxItem(true)]
    public class ComboBoxEx : ComboBox
    {
        /// <summary>
        /// The watermark is only stored here, and this stub never draws it, while DotNetBar's
        /// ComboBoxEx shows it when nothing is entered or selected.
        /// </summary>
        public string WatermarkText { get; set; } = "";
        public Color WatermarkColor { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool FocusCuesEnabled { get; set; } = true;
        public Color DisabledBackColor { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public bool PreventEnterBeep { get; set; }
        public bool ThemeAware { get; set; }
        public bool DefaultStyle { get; set; }
        public bool DisableInternalDrawing { get; set; }

        /// <summary>As on Windows, the item height applies to owner-drawn items only (Mono's combo box
        /// draws normal items at it too, cutting off the text of a taller font).</summary>
        public new int ItemHeight { get { return base.ItemHeight; } set { if (DrawMode != DrawMode.Normal) base.ItemHeight = value; } }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (!DisableInternalDrawing && e.Index >= 0 && e.Index < Items.Count)
            {
                e.DrawBackground();
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                e.DrawFocusRectangle();
            }
            base.OnDrawItem(e);
        }
    }

    /// <summary>A panel with a title that paints its style's colours.</summary>
    [ToolboxItem(true)]
    public class GroupPanel : PanelControl
    {
        private readonly Label m_Title = new Label();

        public GroupPanel()
        {
            m_Title.Dock = DockStyle.Top;
            m_Title.Height = 18;
            m_Title.BackColor = Color.Transparent;
            Controls.Add(m_Title);
        }

        public override string Text { get { return m_Title.Text; } set { m_Title.Text = value; base.Text = value; } }
        public bool DrawTitleBox { get; set; } = true;
        public Color DisabledBackColor { get; set; }

        /// <summary>The title docks first, so the controls added after it fill the room below it.</summary>
        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); if (e.Control != m_Title) m_Title.SendToBack(); }
    }

    /// <summary>Shows an image (the reflection effect is left out).</summary>
    [ToolboxItem(true)]
    public class ReflectionImage : PictureBox
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
    }

    [ToolboxItem(true)]
    public class DataGridViewX : DataGridView
    {
        public bool SelectAllSignVisible { get; set; } = true;
    }

    [ToolboxItem(true)]
    public class ListViewEx : ListView
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color DisabledBackColor { get; set; }
    }

    /// <summary>A progress bar.</summary>
    [ToolboxItem(true)]
    public class ProgressBarX : ProgressBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        /// <summary>
        /// TextVisible is only stored here, while DotNetBar's ProgressBarX draws its text on the
        /// bar when this is true.
        /// </summary>
        public bool TextVisible { get; set; }
    }

    /// <summary>A busy indicator: a marquee progress bar that runs while IsRunning.</summary>
    [ToolboxItem(true)]
    public class CircularProgress : Control
    {
        private readonly ProgressBar m_Bar = new ProgressBar();
        private bool m_Running;

        public CircularProgress()
        {
            m_Bar.Dock = DockStyle.Fill;
            m_Bar.Style = ProgressBarStyle.Continuous;
            Controls.Add(m_Bar);
        }

        public bool IsRunning
        {
            get { return m_Running; }
            set { m_Running = value; m_Bar.Style = value ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous; }
        }
        public int Value { get { return m_Bar.Value; } set { m_Bar.Value = Math.Max(m_Bar.Minimum, Math.Min(m_Bar.Maximum, value)); } }
        public int Minimum { get { return m_Bar.Minimum; } set { m_Bar.Minimum = value; } }
        public int Maximum { get { return m_Bar.Maximum; } set { m_Bar.Maximum = value; } }
        public Color PieBorderDark { get; set; }
        public Color PieBorderLight { get; set; }
        public Color SpokeBorderDark { get; set; }
        public Color SpokeBorderLight { get; set; }
        public Color ProgressColor { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public void Start() { IsRunning = true; }
        public void Stop() { IsRunning = false; }
    }

    /// <summary>A slider that holds and reports its value.</summary>
    [ToolboxItem(true)]
    public class Slider : Control
    {
        private readonly TrackBar m_Track = new TrackBar();
        private readonly Label m_Label = new Label();

        public Slider()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            m_Track.Dock = DockStyle.Fill;
            m_Track.TickStyle = TickStyle.None;
            m_Track.AutoSize = false;
            m_Track.Maximum = 100;
            m_Label.Dock = DockStyle.Left;
            m_Label.Width = 38;
            m_Label.TextAlign = ContentAlignment.MiddleLeft;
            Controls.Add(m_Track);
            Controls.Add(m_Label);
            m_Track.ValueChanged += delegate { OnValueChanged(EventArgs.Empty); };
            Height = 23;
        }

        public event EventHandler ValueChanged;
        protected virtual void OnValueChanged(EventArgs e) { EventHandler h = ValueChanged; if (h != null) h(this, e); }

        public int Value { get { return m_Track.Value; } set { m_Track.Value = Math.Max(m_Track.Minimum, Math.Min(m_Track.Maximum, value)); } }
        public int Minimum { get { return m_Track.Minimum; } set { m_Track.Minimum = value; } }
        public int Maximum { get { return m_Track.Maximum; } set { m_Track.Maximum = value; } }
        public int Step { get { return m_Track.SmallChange; } set { m_Track.SmallChange = value; } }
        public override string Text { get { return m_Label.Text; } set { m_Label.Text = value; base.Text = value; } }
        public bool LabelVisible { get { return m_Label.Visible; } set { m_Label.Visible = value; } }
        public int LabelWidth { get { return m_Label.Width; } set { m_Label.Width = value; } }
        /// <summary>
        /// LabelPosition is only stored, so the label always stays docked on the left. DotNetBar's
        /// Slider places the label according to this value.
        /// </summary>
        public eSliderLabelPosition LabelPosition { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
    }
}
