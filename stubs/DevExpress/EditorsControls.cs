// Stand-in for DevExpress.XtraEditors.Controls, .Repository, .Drawing, .Mask, .ViewInfo (editor buttons, items,
// repository items and their events), written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
	/// <summary>
	/// Imitates the DevExpress editor settings classes as plain holders of properties. Repository
	/// items keep an editor's settings, and other stubs raise their events through the internal
	/// Raise methods. Setting ReadOnly or TextEditStyle, or calling EndInit, calls ApplyProperties
	/// on the owning TextEdit, so the owner sees the new settings. The checked combo's items go to
	/// and from text through SeparatorChar.
	/// </summary>
	public enum FilterButtonShowMode { Default, Button, SmartTag }
	public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, Ellipsis, Combo, DropDown, Plus, Minus, Delete, OK, Undo, Redo, Search, Clear }
	public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
	public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
	public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze, StretchHorizontal, StretchVertical }
	public enum StyleIndeterminate { Unchecked, Checked, Inactive, InactiveChecked }

	/// <summary>A button shown in a button editor.</summary>
	public class EditorButton
	{
		public EditorButton() : this(ButtonPredefines.Ellipsis) { }
		public EditorButton(ButtonPredefines kind) { Kind = kind; }
		/// <summary>
		/// The appearance, superTip and enableImageTransparency arguments are ignored in this stub,
		/// while the DevExpress button keeps the appearance and super tip it is given.
		/// </summary>
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
			: this(kind) { Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageLocation = imageLocation; Image = image; Shortcut = shortcut; ToolTip = toolTip; Tag = tag; }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip)
			: this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, tag, superTip, true) { }
		public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, DevExpress.XtraEditors.ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance, string toolTip)
			: this(kind, caption, width, enabled, visible, isLeft, imageLocation, image, shortcut, appearance, toolTip, null, null, true) { }
		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; } = "";
		public int Width { get; set; } = -1;
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public bool IsLeft { get; set; }
		public DevExpress.XtraEditors.ImageLocation ImageLocation { get; set; }
		public Image Image { get; set; }
		public KeyShortcut Shortcut { get; set; }
		public string ToolTip { get; set; } = "";
		public object Tag { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	public class EditorButtonCollection : CollectionBase
	{
		public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
		public int Add(EditorButton button) { return List.Add(button); }
		public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) List.Add(b); }
		public event EventHandler Changed;
		protected override void OnInsertComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnRemoveComplete(int index, object value) { Changed?.Invoke(this, EventArgs.Empty); }
		protected override void OnClearComplete() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class ButtonPressedEventArgs : EventArgs
	{
		public ButtonPressedEventArgs(EditorButton button) { Button = button; }
		public EditorButton Button { get; private set; }
	}
	public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

	public class ClosedEventArgs : EventArgs
	{
		public ClosedEventArgs(DevExpress.XtraEditors.PopupCloseMode closeMode) { CloseMode = closeMode; }
		public DevExpress.XtraEditors.PopupCloseMode CloseMode { get; private set; }
	}
	public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);


	/// <summary>One item of a checked list (value, description, check state).</summary>
	public class CheckedListBoxItem
	{
		public CheckedListBoxItem() { }
		public CheckedListBoxItem(object value) { Value = value; }
		public CheckedListBoxItem(object value, bool isChecked) : this(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
		public CheckedListBoxItem(object value, string description) : this(value) { Description = description; }
		public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { CheckState = checkState; }
		public object Value { get; set; }
		public string Description { get; set; }
		public CheckState CheckState { get; set; }
		public bool Enabled { get; set; } = true;
		public object Tag { get; set; }
		public override string ToString() { return string.IsNullOrEmpty(Description) ? Convert.ToString(Value) : Description; }
	}

	public class CheckedListBoxItemCollection : CollectionBase
	{
		public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
		public int Add(CheckedListBoxItem item) { return List.Add(item); }
		public int Add(object value) { return List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
		public int Add(object value, bool isChecked) { return List.Add(new CheckedListBoxItem(value, isChecked)); }
		public int Add(object value, string description) { return List.Add(new CheckedListBoxItem(value, description)); }
		public int Add(object value, CheckState state, bool enabled) { return List.Add(new CheckedListBoxItem(value) { CheckState = state, Enabled = enabled }); }
		public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) List.Add(i); }
		public void AddRange(object[] values) { foreach (var v in values) Add(v); }
		public void Remove(CheckedListBoxItem item) { List.Remove(item); }
		public int IndexOf(object value) { for (int i = 0; i < List.Count; i++) if (Equals(this[i].Value, value)) return i; return -1; }
	}

	public class ComboBoxItemCollection : CollectionBase
	{
		public object this[int index] { get { return List[index]; } set { List[index] = value; } }
		public int Add(object item) { return List.Add(item); }
		public void AddRange(object[] items) { foreach (var i in items) List.Add(i); }
		public void Remove(object item) { List.Remove(item); }
		public bool Contains(object item) { return List.Contains(item); }
		public int IndexOf(object item) { return item == null ? -1 : List.IndexOf(item); }
		public void Insert(int index, object item) { List.Insert(index, item); }
		/// <summary>
		/// BeginUpdate and EndUpdate do nothing in this stub, while in DevExpress they hold back
		/// change handling so the editor updates once, at EndUpdate.
		/// </summary>
		public void BeginUpdate() { }
		public void EndUpdate() { }
	}

	public class QueryCheckStateByValueEventArgs : EventArgs
	{
		public QueryCheckStateByValueEventArgs(object value, CheckState checkState) { Value = value; CheckState = checkState; }
		public object Value { get; private set; }
		public CheckState CheckState { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void QueryCheckStateByValueEventHandler(object sender, QueryCheckStateByValueEventArgs e);

	/// <summary>An entry of a column's filter drop-down.</summary>
	public class FilterItem
	{
		public FilterItem(string text, object value) { Text = text; Value = value; }
		public string Text { get; set; }
		public object Value { get; set; }
		public override string ToString() { return Text; }
	}
}

namespace DevExpress.XtraEditors.Repository
{
	using DevExpress.XtraEditors.Controls;

	/// <summary>The settings of an editor (held by the editor or, in a grid, by a column).</summary>
	public class RepositoryItem : Component, ISupportInitialize
	{
		internal BaseEdit OwnerEdit;
		public string Name { get; set; } = "";
		public bool ReadOnly { get { return readOnly; } set { readOnly = value; Apply(); } }
		bool readOnly;
		public bool AutoHeight { get; set; } = true;
		public BorderStyles BorderStyle { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public object Tag { get; set; }
		public string NullText { get; set; } = "";
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public void BeginInit() { }
		public void EndInit() { Apply(); }
		protected void Apply() { var t = OwnerEdit as TextEdit; if (t != null) t.ApplyProperties(); }
		public event EventHandler EditValueChanged;
		internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
	}

	public class RepositoryItemCollection : CollectionBase
	{
		public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
		public int Add(RepositoryItem item) { return List.Add(item); }
		public void AddRange(RepositoryItem[] items) { foreach (var i in items) List.Add(i); }
	}

	public class RepositoryItemTextEdit : RepositoryItem
	{
		TextEditStyles style;
		public TextEditStyles TextEditStyle { get { return style; } set { style = value; Apply(); } }
		public int MaxLength { get; set; }
		public char PasswordChar { get; set; }
		public CharacterCasing CharacterCasing { get; set; }
		public DevExpress.XtraEditors.Mask.MaskProperties Mask { get; } = new DevExpress.XtraEditors.Mask.MaskProperties();
	}

	public class RepositoryItemButtonEdit : RepositoryItemTextEdit
	{
		public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
		public BorderStyles ButtonsStyle { get; set; }
		public event ButtonPressedEventHandler ButtonClick;
		internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
	}

	public class RepositoryItemPopupBase : RepositoryItemButtonEdit
	{
		public int DropDownRows { get; set; } = 7;
		public DevExpress.XtraEditors.PopupCloseMode CloseUpKey { get; set; }
		public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
		public event ClosedEventHandler Closed;
		internal void RaiseClosed(object sender, ClosedEventArgs e) { Closed?.Invoke(sender, e); }
	}

	public class RepositoryItemComboBox : RepositoryItemPopupBase
	{
		public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
		public bool Sorted { get; set; }
	}

	public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
	{
		public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
		public char SeparatorChar { get; set; } = ',';
		public bool SelectAllItemVisible { get; set; } = true;
		public bool SynchronizeEditValueWithCheckedItems { get; set; } = true;
		public object DataSource { get; set; }
		public string DisplayMember { get; set; } = "";
		public string ValueMember { get; set; } = "";
		public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;

		/// <summary>The checked items' values joined by "separator + space".</summary>
		public object GetCheckedItems()
		{
			var parts = new List<string>();
			foreach (CheckedListBoxItem i in Items) if (i.CheckState == CheckState.Checked) parts.Add(Convert.ToString(i.Value));
			return string.Join(SeparatorChar + " ", parts.ToArray());
		}

		internal void SetCheckedFromText(string text)
		{
			var values = new HashSet<string>();
			if (!string.IsNullOrEmpty(text)) foreach (string p in text.Split(SeparatorChar)) values.Add(p.Trim());
			foreach (CheckedListBoxItem i in Items)
			{
				var e = new QueryCheckStateByValueEventArgs(i.Value, values.Contains(Convert.ToString(i.Value).Trim()) ? CheckState.Checked : CheckState.Unchecked);
				QueryCheckStateByValue?.Invoke(this, e);
				i.CheckState = e.CheckState;
			}
		}
	}

	public class RepositoryItemCheckEdit : RepositoryItem
	{
		public string Caption { get; set; } = "";
		public StyleIndeterminate NullStyle { get; set; }
		public bool AllowGrayed { get; set; }
		public object ValueChecked { get; set; } = true;
		public object ValueUnchecked { get; set; } = false;
		public object ValueGrayed { get; set; }
		public event EventHandler CheckedChanged;
		public event QueryCheckStateByValueEventHandler QueryCheckStateByValue;
		/// <summary>The check state a cell value shows as.</summary>
		public CheckState GetCheckState(object value)
		{
			CheckState st = Equals(value, ValueChecked) || (value is bool && (bool)value) ? CheckState.Checked : Equals(value, ValueGrayed) && AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
			if (QueryCheckStateByValue != null) { var e = new QueryCheckStateByValueEventArgs(value, st); QueryCheckStateByValue(this, e); if (e.Handled) st = e.CheckState; }
			return st;
		}
		internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); }
	}

	public class RepositoryItemPictureEdit : RepositoryItem
	{
		public PictureSizeMode SizeMode { get; set; }
		public int CustomHeight { get; set; }
	}

	public class RepositoryItemDateEdit : RepositoryItemPopupBase { public DateTime MinValue { get; set; } public DateTime MaxValue { get; set; } }

	public class RepositoryItemProgressBar : RepositoryItem
	{
		public int Minimum { get; set; }
		public int Maximum { get; set; } = 100;
		public bool ShowTitle { get; set; }
		public bool PercentView { get; set; } = true;
	}

	public class RepositoryItemTrackBar : RepositoryItem
	{
		public int Minimum { get; set; }
		public int Maximum { get; set; } = 10;
		public int SmallChange { get; set; } = 1;
		public int LargeChange { get; set; } = 5;
		public TickStyle TickStyle { get; set; } = TickStyle.BottomRight;
		public Orientation Orientation { get; set; }
		public event EventHandler ValueChanged;
		internal void RaiseValueChanged(object sender) { ValueChanged?.Invoke(sender, EventArgs.Empty); }
	}

	public class RepositoryItemRangeTrackBar : RepositoryItemTrackBar { }

	/// <summary>Minimum and maximum of a range track bar.</summary>
	public struct TrackBarRange
	{
		public TrackBarRange(int minimum, int maximum) { Minimum = minimum; Maximum = maximum; }
		public int Minimum { get; set; }
		public int Maximum { get; set; }
		public override string ToString() { return Minimum + " - " + Maximum; }
	}
}

namespace DevExpress.XtraEditors.Mask
{
	public class MaskProperties
	{
		public string EditMask { get; set; } = "";
	}
}

namespace DevExpress.XtraEditors.Drawing
{
	/// <summary>The filter button of a column header as painted.</summary>
	public class GridFilterButtonInfoArgs : DevExpress.Utils.Drawing.ObjectInfoArgs
	{
		public bool Filtered { get; set; }
	}
	public class GridFilterButtonPainter : DevExpress.Utils.Drawing.ObjectPainter { }
}

// Imported by a caller without using a type of it.
namespace DevExpress.XtraEditors.ViewInfo { internal static class NamespaceMarker { } }

namespace DevExpress.Utils
{
	public class KeyShortcut
	{
		public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
		public KeyShortcut(Keys key) { Key = key; }
		public Keys Key { get; private set; }
	}
	public class SuperToolTip { }
}
