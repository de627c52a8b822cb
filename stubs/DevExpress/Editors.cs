// Stand-in for DevExpress.XtraEditors (buttons, text/button/combo/checked-combo editors, list box, group, splitters,
// range track bar), written from the callers. Each editor wraps the Windows Forms control that does its job.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
	public enum PopupCloseMode { Normal, Immediate, Cancel, CloseUpKey, ButtonClick }
	public enum SplitFixedPanel { None, Panel1, Panel2 }

	/// <summary>A push button.</summary>
	public class SimpleButton : Button
	{
		public SimpleButton() { Appearance = new AppearanceObject(); }
		public new AppearanceObject Appearance { get; private set; }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		/// <summary>
		/// ImageLocation is only stored in this stub and does not move the image, which Windows
		/// Forms places by ImageAlign. In DevExpress this property sets where the button's image is
		/// drawn.
		/// </summary>
		public new ImageLocation ImageLocation { get; set; }
		public BorderStyles ButtonStyle { get; set; }
		public bool AllowFocus { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }
		public ToolTipController ToolTipController { get; set; }
		/// <summary>
		/// Setting ToolTip shows nothing on hover in this stub. DevExpress shows it as the button's
		/// hint.
		/// </summary>
		public string ToolTip { get; set; }
	}

	/// <summary>Base of the value editors: holds EditValue and reports its changes.</summary>
	public class BaseEdit : Control
	{
		object editValue;
		internal bool Updating;
		RepositoryItem properties;

		public BaseEdit() { SetStyle(ControlStyles.Selectable, true); }

		public RepositoryItem Properties
		{
			get { if (properties == null) { properties = CreateRepositoryItem(); properties.OwnerEdit = this; } return properties; }
		}
		protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

		public virtual object EditValue
		{
			get { return editValue; }
			set
			{
				if (Equals(editValue, value)) return;
				editValue = value;
				OnEditValueChanged();
			}
		}

		protected virtual void OnEditValueChanged()
		{
			if (!Updating) { Updating = true; try { ShowValue(); } finally { Updating = false; } }
			EditValueChanged?.Invoke(this, EventArgs.Empty);
			Properties.RaiseEditValueChanged(this);
		}

		/// <summary>Shows EditValue in the inner control.</summary>
		protected virtual void ShowValue() { }

		public virtual void SetEditValue(object value) { EditValue = value; }
		/// <summary>
		/// IsModified is only a stored flag here, and typing never sets it. DevExpress sets it to
		/// true once the user changes the value.
		/// </summary>
		public bool IsModified { get; set; }
		public bool ReadOnly { get { return Properties.ReadOnly; } set { Properties.ReadOnly = value; } }
		public BorderStyles BorderStyle { get; set; }
		public ToolTipController ToolTipController { get; set; }
		public string ToolTip { get; set; }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

		public event EventHandler EditValueChanged;
	}

	/// <summary>A text box editor: EditValue is its text.</summary>
	public class TextEdit : BaseEdit
	{
		protected readonly TextBox Box;

		public TextEdit()
		{
			Box = new TextBoxMaskBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
			Box.TextChanged += (s, e) => { if (!Updating) { Updating = true; try { EditValue = Box.Text; } finally { Updating = false; } } };
			Box.KeyDown += (s, e) => OnKeyDown(e);
			Box.KeyPress += (s, e) => OnKeyPress(e);
			Box.KeyUp += (s, e) => OnKeyUp(e);
			Box.Click += (s, e) => OnClick(e);
			Box.MouseDown += (s, e) => OnMouseDown(e);
			Box.Leave += (s, e) => OnLeave(e);
			Box.Enter += (s, e) => OnEnter(e);
			Controls.Add(Box);
			Size = new Size(100, 20);
		}

		public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }

		public override string Text { get { return Box.Text; } set { EditValue = value; } }
		protected override void ShowValue() { Box.Text = EditValue == null ? "" : Convert.ToString(EditValue); }
		public void SelectAll() { Box.SelectAll(); }
		public int SelectionStart { get { return Box.SelectionStart; } set { Box.SelectionStart = value; } }
		public int SelectionLength { get { return Box.SelectionLength; } set { Box.SelectionLength = value; } }
		public string SelectedText { get { return Box.SelectedText; } set { Box.SelectedText = value; } }
		/// <summary>
		/// A MaxLength of 0 or less becomes the TextBox default of 32767 characters here, while in
		/// DevExpress a MaxLength of 0 means no limit.
		/// </summary>
		internal void ApplyProperties() { Box.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard; Box.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767; }
	}

	/// <summary>A text editor with buttons at its right.</summary>
	public class ButtonEdit : TextEdit
	{
		readonly FlowLayoutPanel buttonsPanel;

		public ButtonEdit()
		{
			buttonsPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.RightToLeft, WrapContents = false, Margin = Padding.Empty, Padding = Padding.Empty };
			Controls.Add(buttonsPanel);
			Properties.Buttons.Changed += (s, e) => BuildButtons();
		}

		public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }

		void BuildButtons()
		{
			buttonsPanel.Controls.Clear();
			foreach (EditorButton b in Properties.Buttons)
			{
				if (!b.Visible) continue;
				EditorButton eb = b;
				var btn = new Button { Width = Math.Max(18, b.Width), Dock = DockStyle.Right, Margin = Padding.Empty, Text = b.Kind == ButtonPredefines.Combo ? "v" : b.Kind == ButtonPredefines.Ellipsis ? "..." : b.Caption ?? "", Image = b.Image, Enabled = b.Enabled, TabStop = false };
				btn.Click += (s, e) => OnEditorButton(eb);
				buttonsPanel.Controls.Add(btn);
			}
		}

		protected virtual void OnEditorButton(EditorButton button)
		{
			var e = new ButtonPressedEventArgs(button);
			ButtonClick?.Invoke(this, e);
			Properties.RaiseButtonClick(this, e);
		}

		public event ButtonPressedEventHandler ButtonClick;
	}

	/// <summary>A button editor with a drop-down.</summary>
	public class PopupBaseEdit : ButtonEdit
	{
		ToolStripDropDown dropDown;
		protected bool PopupOpen { get { return dropDown != null && dropDown.Visible; } }

		protected override void OnEditorButton(EditorButton button)
		{
			base.OnEditorButton(button);
			if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) { if (PopupOpen) ClosePopup(); else ShowPopup(); }
		}

		protected virtual Control CreatePopupControl() { return null; }
		protected virtual void OnPopupClosing(PopupCloseMode mode) { }

		public virtual void ShowPopup()
		{
			Control content = CreatePopupControl();
			if (content == null) return;
			content.Width = Math.Max(content.Width, Width);
			dropDown = new ToolStripDropDown { AutoClose = true, Padding = Padding.Empty };
			var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
			dropDown.Items.Add(host);
			// a press on the editor's buttons leaves the drop-down open: the drop button's Click closes it
			dropDown.Closing += (s, e) => e.Cancel = e.CloseReason == ToolStripDropDownCloseReason.AppClicked && GetChildAtPoint(PointToClient(MousePosition)) is FlowLayoutPanel;
			dropDown.Closed += (s, e) =>
			{
				PopupCloseMode mode = e.CloseReason == ToolStripDropDownCloseReason.Keyboard ? PopupCloseMode.Cancel : PopupCloseMode.Normal; // Esc cancels
				OnPopupClosing(mode);
				var ce = new ClosedEventArgs(mode);
				Closed?.Invoke(this, ce);
				((RepositoryItemPopupBase)Properties).RaiseClosed(this, ce);
			};
			Popup?.Invoke(this, EventArgs.Empty);
			dropDown.Show(this, new Point(0, Height));
		}

		public virtual void ClosePopup() { if (dropDown != null) dropDown.Close(); }

		public event EventHandler Popup;
		public event ClosedEventHandler Closed;
	}

	/// <summary>A combo box: EditValue is the chosen or typed item.</summary>
	public class ComboBoxEdit : PopupBaseEdit
	{
		public ComboBoxEdit() { Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
		public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemComboBox(); }

		public int SelectedIndex
		{
			get { return Properties.Items.IndexOf(EditValue); }
			set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
		}
		public object SelectedItem { get { return SelectedIndex >= 0 ? EditValue : null; } set { EditValue = value; } }

		protected override void OnEditValueChanged()
		{
			base.OnEditValueChanged();
			// SelectedIndexChanged fires on every EditValue change in this stub, even when the
			// index stays the same, as while typing text that matches no item. DevExpress raises
			// it only when the selected index changes.
			SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void ShowValue() { ApplyProperties(); base.ShowValue(); }

		protected override Control CreatePopupControl()
		{
			var lb = new ListBox { IntegralHeight = false, Height = Math.Min(Math.Max(1, Properties.Items.Count), Math.Max(1, Properties.DropDownRows)) * 16 + 4 };
			foreach (object o in Properties.Items) lb.Items.Add(o);
			lb.SelectedIndex = SelectedIndex;
			lb.Click += (s, e) => { if (lb.SelectedIndex >= 0) SelectedIndex = lb.SelectedIndex; ClosePopup(); };
			return lb;
		}

		public event EventHandler SelectedIndexChanged;
	}

	/// <summary>A combo with a checked list: EditValue is the checked items joined by the separator.</summary>
	public class CheckedComboBoxEdit : PopupBaseEdit
	{
		CheckedListBox popupList;

		public CheckedComboBoxEdit() { Properties.Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
		public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; } }
		protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckedComboBoxEdit(); }

		protected override void ShowValue() { ApplyProperties(); base.ShowValue(); }

		public override void SetEditValue(object value)
		{
			EditValue = value;
			if (Properties.SynchronizeEditValueWithCheckedItems || true) Properties.SetCheckedFromText(value as string);
		}

		public void RefreshEditValue() { EditValue = Properties.GetCheckedItems(); }

		protected override Control CreatePopupControl()
		{
			if (Properties.SynchronizeEditValueWithCheckedItems) Properties.SetCheckedFromText(EditValue as string);
			popupList = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, Height = Math.Min(Math.Max(1, Properties.Items.Count), Math.Max(1, Properties.DropDownRows)) * 18 + 4 };
			foreach (CheckedListBoxItem i in Properties.Items) popupList.Items.Add(i, i.CheckState == CheckState.Checked);
			return popupList;
		}

		protected override void OnPopupClosing(PopupCloseMode mode)
		{
			if (popupList == null) return;
			if (mode == PopupCloseMode.Cancel) { popupList = null; return; } // a cancelled popup keeps the checks it opened with
			for (int k = 0; k < popupList.Items.Count; k++) ((CheckedListBoxItem)popupList.Items[k]).CheckState = popupList.GetItemCheckState(k);
			popupList = null;
			RefreshEditValue();
		}
	}

	/// <summary>The text box inside a text editor.</summary>
	public class TextBoxMaskBox : TextBox { }

	/// <summary>A list box.</summary>
	public class ListBoxControl : ListBox
	{
		public ListBoxControl() { }
		public new AppearanceObject Appearance { get; } = new AppearanceObject();
		public BorderStyles BorderStyle { get; set; }
		/// <summary>
		/// These handlers run only when DrawMode is set to an owner-draw mode, because the Windows
		/// Forms ListBox calls OnDrawItem only then. DevExpress's list box raises DrawItem for the
		/// items it paints without that setting.
		/// </summary>
		public new event ListBoxDrawItemEventHandler DrawItem;
		public string GetItemText(int index) { return GetItemText(Items[index]); }
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (DrawItem != null && e.Index >= 0)
			{
				var a = new ListBoxDrawItemEventArgs(e.Graphics, Appearance, e.Bounds, Items[e.Index], e.Index, e.State);
				DrawItem(this, a);
				if (a.Handled) return;
			}
			base.OnDrawItem(e);
		}
	}

	public class ListBoxDrawItemEventArgs : EventArgs
	{
		public ListBoxDrawItemEventArgs(Graphics g, AppearanceObject appearance, Rectangle bounds, object item, int index, DrawItemState state)
		{ Cache = new GraphicsCache(g); Appearance = appearance; Bounds = bounds; Item = item; Index = index; State = state; }
		public GraphicsCache Cache { get; private set; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public AppearanceObject Appearance { get; private set; }
		public Rectangle Bounds { get; private set; }
		public object Item { get; private set; }
		public int Index { get; private set; }
		public DrawItemState State { get; private set; }
		public bool Handled { get; set; }
	}
	public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

	/// <summary>A panel with a caption.</summary>
	public class GroupControl : GroupBox
	{
		public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
		public new AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>
		/// Setting ShowCaption to false hides nothing in this stub, since the GroupBox still draws
		/// its Text. DevExpress's group control hides its caption then.
		/// </summary>
		public bool ShowCaption { get; set; } = true;
		public GroupElementLocation CaptionImageLocation { get; set; }
		public BorderStyles BorderStyle { get; set; }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
	}

	public class PanelControl : Panel
	{
		public new AppearanceObject Appearance { get; } = new AppearanceObject();
		/// <summary>
		/// This BorderStyle only stores the value and hides the Panel's own one, so the panel keeps
		/// drawing no border. In DevExpress it sets the border the panel draws.
		/// </summary>
		public new BorderStyles BorderStyle { get; set; }
	}

	/// <summary>A panel of a split container: its appearance's back colour where set, else the container's.</summary>
	public class SplitGroupPanel : Panel
	{
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public string Text2 { get; set; }
		public override Color BackColor { get { return Appearance.BackColor.IsEmpty ? base.BackColor : Appearance.BackColor; } set { base.BackColor = value; } }
	}

	/// <summary>Two panels with a movable splitter between them, painted in the control colour whatever the form's.</summary>
	public class SplitContainerControl : SplitContainer
	{
		public SplitContainerControl() { BackColor = SystemColors.Control; base.Panel1.Controls.Add(Panel1); base.Panel2.Controls.Add(Panel2); }
		public new SplitGroupPanel Panel1 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };
		public new SplitGroupPanel Panel2 { get; } = new SplitGroupPanel { Dock = DockStyle.Fill };
		public bool Horizontal { get { return Orientation == Orientation.Vertical; } set { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }
		public int SplitterPosition { get { return SplitterDistance; } set { try { SplitterDistance = value; } catch (Exception) { } } }
		public new SplitFixedPanel FixedPanel { get { return base.FixedPanel == System.Windows.Forms.FixedPanel.Panel1 ? SplitFixedPanel.Panel1 : base.FixedPanel == System.Windows.Forms.FixedPanel.Panel2 ? SplitFixedPanel.Panel2 : SplitFixedPanel.None; } set { base.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; } }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
		public bool ShowCaption { get; set; }
		public string Text2 { get; set; }
	}

	/// <summary>A splitter bar between docked controls.</summary>
	public class SplitterControl : Splitter
	{
		public new AppearanceObject Appearance { get; } = new AppearanceObject();
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();
	}

	/// <summary>A track bar with a range (minimum/maximum thumbs): the two values are kept in order.</summary>
	public class RangeTrackBarControl : Control, ISupportInitialize
	{
		TrackBarRange value = new TrackBarRange(0, 10);
		public RangeTrackBarControl() { Size = new Size(200, 45); }
		public void BeginInit() { }
		public void EndInit() { }
		public RepositoryItemRangeTrackBar Properties { get; } = new RepositoryItemRangeTrackBar();
		public TrackBarRange Value
		{
			get { return value; }
			set
			{
				int min = Math.Max(Properties.Minimum, Math.Min(value.Minimum, value.Maximum));
				int max = Math.Min(Properties.Maximum, Math.Max(value.Minimum, value.Maximum));
				var v = new TrackBarRange(min, max);
				if (v.Equals(this.value)) return;
				this.value = v;
				Invalidate();
				ValueChanged?.Invoke(this, EventArgs.Empty);
				EditValueChanged?.Invoke(this, EventArgs.Empty);
				Properties.RaiseValueChanged(this);
			}
		}
		public object EditValue { get { return Value; } set { if (value is TrackBarRange) Value = (TrackBarRange)value; } }
		public event EventHandler ValueChanged;
		public event EventHandler EditValueChanged;

		int dragging = -1;
		int ValueAt(int x) { int span = Math.Max(1, Properties.Maximum - Properties.Minimum); return Properties.Minimum + (int)Math.Round((x - 5) * (double)span / Math.Max(1, Width - 10)); }
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int v = ValueAt(e.X);
			dragging = Math.Abs(v - value.Minimum) <= Math.Abs(v - value.Maximum) ? 0 : 1;
			OnMouseMove(e);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging < 0) return;
			int v = ValueAt(e.X);
			Value = dragging == 0 ? new TrackBarRange(Math.Min(v, value.Maximum), value.Maximum) : new TrackBarRange(value.Minimum, Math.Max(v, value.Minimum));
		}
		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); dragging = -1; }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int span = Math.Max(1, Properties.Maximum - Properties.Minimum);
			int w = Math.Max(1, Width - 10);
			int y = Height / 2;
			e.Graphics.DrawLine(SystemPens.ControlDark, 5, y, 5 + w, y);
			int x1 = 5 + (value.Minimum - Properties.Minimum) * w / span, x2 = 5 + (value.Maximum - Properties.Minimum) * w / span;
			e.Graphics.FillRectangle(SystemBrushes.Highlight, x1, y - 2, Math.Max(1, x2 - x1), 4);
			e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x1 - 3, y - 8, 6, 16);
			e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, x2 - 3, y - 8, 6, 16);
		}
	}
}
