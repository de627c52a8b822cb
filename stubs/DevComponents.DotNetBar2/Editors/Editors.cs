// Stand-in for DevComponents DotNetBar (DevComponents.Editors: IntegerInput, ComboItem, InputButtonSettings), written from the callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    /// <summary>An integer input: holds and reports its value between MinValue and MaxValue.</summary>
    [ToolboxItem(true)]
    public class IntegerInput : NumericUpDown
    {
        /// <summary>
        /// Built here on the platform NumericUpDown, so it has that control's spin buttons and
        /// decimal range, whereas the library's IntegerInput is a control of its own.
        /// </summary>
        public IntegerInput() { Minimum = int.MinValue; Maximum = int.MaxValue; }

        public new int Value { get { return (int)base.Value; } set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); } }
        public int MinValue { get { return (int)Minimum; } set { Minimum = value; } }
        public int MaxValue { get { return (int)Maximum; } set { Maximum = value; } }
        public new int Increment { get { return (int)base.Increment; } set { base.Increment = value; } }
        public bool ShowUpDown { get { return Controls.Count > 0 && Controls[0].Visible; } set { if (Controls.Count > 0) Controls[0].Visible = value; } }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public InputButtonSettings ButtonFreeText { get; } = new InputButtonSettings();
    }

    public class InputButtonSettings
    {
        public bool Visible { get; set; }
        public eShortcut Shortcut { get; set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;
    }

    /// <summary>An entry of a combo box, shown by its text.</summary>
    public class ComboItem : Component
    {
        public ComboItem() { }
        public ComboItem(string text) { Text = text; }
        public string Text { get; set; } = "";
        public object Tag { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; } = -1;
        public override string ToString() { return Text; }
    }
}
