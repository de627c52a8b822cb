// Stand-in for DevExpress.XtraGrid.Views.Grid (GridView, its options, appearances and events; view info and hit info),
// written from the callers. The view fills its grid's DataGridView with its visible columns and rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
	/// <summary>
	/// Imitates the DevExpress grid view on top of a WinForms DataGridView. Once the view is its
	/// GridControl's main view, Hook subscribes to that control's DataGridView events. Fill then
	/// rebuilds the DataGridView's columns and rows from the visible columns, the data rows, the
	/// format conditions and the appearances. User actions on the DataGridView flow back through
	/// the Grid_ handlers into focus, selection, sorting, column widths and cell values, while
	/// ShowFocus and ShowSelection push the view's own focus and selection out to the DataGridView.
	/// The filling flag is raised around the view's own writes to the DataGridView, and the
	/// handlers that check it return early, so those writes do not echo back into the view. Hit
	/// info and scroll bar state are read from the DataGridView; the remaining types are option
	/// holders, event arguments and drawing classes with little or no behaviour.
	/// </summary>
	public enum GroupDrawMode { Default, Standard, Office2003, Office }
	public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
	public enum RowVisibleState { Hidden, Visible, Partially }
	[Flags] public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2, LiveScroll = 3 }
	public enum NewItemRowPosition { None, Top, Bottom }
	public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }
	public enum GridMenuType { User, Summary, Column, Group, Row }

	/// <summary>The appearances of a view's elements; enumerates them all.</summary>
	public class GridViewAppearances : IEnumerable
	{
		public IEnumerator GetEnumerator()
		{
			foreach (var p in GetType().GetProperties())
				if (typeof(AppearanceObject).IsAssignableFrom(p.PropertyType)) yield return p.GetValue(this, null);
		}

		public AppearanceObject Row { get; } = new AppearanceObject();
		public AppearanceObject EvenRow { get; } = new AppearanceObject();
		public AppearanceObject OddRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedRow { get; } = new AppearanceObject();
		public AppearanceObject FocusedCell { get; } = new AppearanceObject();
		public AppearanceObject SelectedRow { get; } = new AppearanceObject();
		public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
		public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
		public AppearanceObject Empty { get; } = new AppearanceObject();
		public AppearanceObject VertLine { get; } = new AppearanceObject();
		public AppearanceObject HorzLine { get; } = new AppearanceObject();
		public AppearanceObject GroupRow { get; } = new AppearanceObject();
		public AppearanceObject GroupPanel { get; } = new AppearanceObject();
		public AppearanceObject GroupFooter { get; } = new AppearanceObject();
		public AppearanceObject GroupButton { get; } = new AppearanceObject();
		public AppearanceObject FilterPanel { get; } = new AppearanceObject();
		public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
		public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
		public AppearanceObject FooterPanel { get; } = new AppearanceObject();
		public AppearanceObject FixedLine { get; } = new AppearanceObject();
		public AppearanceObject Preview { get; } = new AppearanceObject();
		public AppearanceObject RowSeparator { get; } = new AppearanceObject();
		public AppearanceObject TopNewRow { get; } = new AppearanceObject();
		public AppearanceObject ViewCaption { get; } = new AppearanceObject();
	}

	public class GridOptionsView
	{
		public bool ShowGroupPanel { get; set; } = true;
		public bool ShowIndicator { get; set; } = true;
		public bool ShowColumnHeaders { get; set; } = true;
		public bool ShowAutoFilterRow { get; set; }
		public bool ShowFooter { get; set; }
		public bool ShowDetailButtons { get; set; } = true;
		public bool ShowGroupExpandCollapseButtons { get; set; } = true;
		public bool ShowGroupedColumns { get; set; }
		public bool ShowChildrenInGroupPanel { get; set; }
		public bool EnableAppearanceEvenRow { get; set; }
		public bool EnableAppearanceOddRow { get; set; }
		public bool ColumnAutoWidth { get; set; } = true;
		public bool RowAutoHeight { get; set; }
		public bool AllowHtmlDrawGroups { get; set; } = true;
		public GroupDrawMode GroupDrawMode { get; set; }
		public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
		public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
		public NewItemRowPosition NewItemRowPosition { get; set; }
		public GroupFooterShowMode GroupFooterShowMode { get; set; }
	}

	public class GridOptionsCustomization
	{
		public bool AllowColumnMoving { get; set; } = true;
		public bool AllowColumnResizing { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
		public bool AllowGroup { get; set; } = true;
		public bool AllowQuickHideColumns { get; set; } = true;
		public bool AllowRowSizing { get; set; }
		public bool AllowSort { get; set; } = true;
	}

	public class GridOptionsMenu
	{
		public bool EnableColumnMenu { get; set; } = true;
		public bool EnableFooterMenu { get; set; } = true;
		public bool EnableGroupPanelMenu { get; set; } = true;
	}

	public class GridOptionsDetail
	{
		public bool EnableMasterViewMode { get; set; } = true;
		public bool ShowDetailTabs { get; set; } = true;
		public bool SmartDetailExpand { get; set; } = true;
	}

	public class GridOptionsPrint
	{
		public bool PrintFooter { get; set; } = true;
		public bool PrintGroupFooter { get; set; } = true;
	}

	public class GridOptionsBehavior : ColumnViewOptionsBehavior { }
	public class GridOptionsSelection : ColumnViewOptionsSelection { }
	public class GridOptionsFilter : ColumnViewOptionsFilter { }

	/// <summary>The table view: rows and columns, shown through the grid's DataGridView.</summary>
	public class GridView : ColumnView
	{
		bool filling;
		DataGridView bound;
		Form customizationForm;

		public GridView() { }
		public GridView(GridControl grid) : this() { GridControl = grid; }

		public GridOptionsView OptionsView { get; } = new GridOptionsView();
		public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
		public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
		public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
		public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
		public GridGroupSummaryItemCollection GroupSummary { get; } = new GridGroupSummaryItemCollection();

		public int RowHeight { get; set; } = -1;
		public int ColumnPanelRowHeight { get; set; } = -1;
		public int FooterPanelHeight { get; set; } = -1;
		public int FixedLineWidth { get; set; } = 2;
		public int HorzScrollStep { get; set; }
		public ScrollVisibility HorzScrollVisibility { get; set; } = ScrollVisibility.Auto;
		public ScrollVisibility VertScrollVisibility { get; set; } = ScrollVisibility.Auto;
		public ScrollStyleFlags ScrollStyle { get; set; }
		public DrawFocusRectStyle FocusRectStyle { get; set; }
		public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";
		public string NewItemRowText { get; set; } = "";
		public string PreviewFieldName { get; set; } = "";
		public GroupFooterShowMode GroupFooterShowMode { get; set; }
		public object Images { get; set; }

		public int TopRowIndex
		{
			get { return bound != null && bound.RowCount > 0 ? Math.Max(0, bound.FirstDisplayedScrollingRowIndex) : 0; }
			set { if (bound != null && value >= 0 && value < bound.RowCount) { try { bound.FirstDisplayedScrollingRowIndex = value; } catch (InvalidOperationException) { } } }
		}

		// ---- events ----
		public event RowCellClickEventHandler RowCellClick;
		public event RowCellCustomDrawEventHandler CustomDrawCell;
		public event RowStyleEventHandler RowStyle;
		public event FilterPopupListBoxEventHandler ShowFilterPopupListBox;
		public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
		public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
		public event GridMenuEventHandler ShowGridMenu;
		public event CustomRowCellEditEventHandler CustomRowCellEdit;
		public event CustomColumnSortEventHandler CustomColumnGroup;
		public event EventHandler EndGrouping;

		/// <summary>The view's scroll bars as shown.</summary>
		protected internal ScrollInfo ScrollInfo { get { return new ScrollInfo(bound); } }

		GridViewInfo viewInfo;
		protected internal GridViewInfo ViewInfo
		{
			get
			{
				if (viewInfo == null) viewInfo = (Registrator != null ? Registrator.CreateViewInfo(this) : null) as GridViewInfo ?? new GridViewInfo(this);
				return viewInfo;
			}
		}

		internal int CalcRowHeightCore(Graphics g, int rowHandle, int min)
		{
			int h = RowHeight > 0 ? RowHeight : (int)Math.Ceiling(Appearance.Row.GetFont().GetHeight(g)) + 6;
			return Math.Max(h, min);
		}

		// ---- hit test ----
		public GridHitInfo CalcHitInfo(Point pt)
		{
			var hi = new GridHitInfo { HitPoint = pt, View = this };
			if (bound == null) return hi;
			var ht = bound.HitTest(pt.X, pt.Y);
			GridColumn col = ht.ColumnIndex >= 0 ? bound.Columns[ht.ColumnIndex].Tag as GridColumn : null;
			// Only RowCell, RowIndicator, Column, ColumnPanel and EmptyRow come out of this stub,
			// with every other DataGridView area reported as EmptyRow, whereas DevExpress also
			// reports hits on the group panel, footer, filter panel and column edges.
			switch (ht.Type)
			{
				case DataGridViewHitTestType.Cell:
					hi.HitTest = GridHitTest.RowCell; hi.RowHandle = ht.RowIndex; hi.Column = col; break;
				case DataGridViewHitTestType.RowHeader:
					hi.HitTest = GridHitTest.RowIndicator; hi.RowHandle = ht.RowIndex; break;
				case DataGridViewHitTestType.ColumnHeader:
					hi.HitTest = GridHitTest.Column; hi.Column = col; break;
				case DataGridViewHitTestType.TopLeftHeader:
					hi.HitTest = GridHitTest.ColumnPanel; break;
				default:
					hi.HitTest = GridHitTest.EmptyRow; break;
			}
			return hi;
		}
		public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

		// ---- groups (rows are not grouped by the stand-in; grouped columns are only counted) ----
		public bool IsGroupRow(int rowHandle) { return rowHandle < 0 && rowHandle != GridControl.InvalidRowHandle && rowHandle > GridControl.AutoFilterRowHandle; }
		/// <summary>
		/// These group calls return null, an empty string, zero or an invalid handle, and the
		/// expand and collapse calls do nothing, unlike DevExpress, which returns the group's
		/// value, summary text, child count and parent and really expands or collapses its groups.
		/// </summary>
		public object GetGroupRowValue(int rowHandle) { return null; }
		public string GetGroupSummaryText(int rowHandle) { return ""; }
		public object GetGroupRowValue(int rowHandle, GridColumn column) { return null; }
		public int GetChildRowCount(int rowHandle) { return 0; }
		public int GetParentRowHandle(int rowHandle) { return GridControl.InvalidRowHandle; }
		public void SetRowExpanded(int rowHandle, bool expanded) { }
		public void SetRowExpanded(int rowHandle, bool expanded, bool recursive) { }
		public void ExpandGroupRow(int rowHandle) { }
		public void ExpandGroupRow(int rowHandle, bool recursive) { }
		public void CollapseAllGroups() { }

		public RowVisibleState IsRowVisible(int rowHandle)
		{
			if (bound == null || !IsValidRowHandle(rowHandle) || rowHandle >= bound.RowCount) return RowVisibleState.Hidden;
			return bound.Rows[rowHandle].Displayed ? RowVisibleState.Visible : RowVisibleState.Hidden;
		}
		public void MakeRowVisible(int rowHandle) { MakeRowVisible(rowHandle, false); }
		public void MakeRowVisible(int rowHandle, bool invalidate)
		{
			if (bound != null && rowHandle >= 0 && rowHandle < bound.RowCount && !bound.Rows[rowHandle].Displayed)
				try { bound.FirstDisplayedScrollingRowIndex = rowHandle; } catch (InvalidOperationException) { }
		}
		public void InvalidateRow(int rowHandle) { if (bound != null && rowHandle >= 0 && rowHandle < bound.RowCount) bound.InvalidateRow(rowHandle); }
		/// <summary>
		/// Gives the column's current width, whereas DevExpress measures the header and cell
		/// contents to find a best-fit width.
		/// </summary>
		public int CalcColumnBestWidth(GridColumn column) { return column.Width; }
		public void ShowEditor() { if (bound != null && bound.CurrentCell != null) bound.BeginEdit(true); }
		public void CloseEditor() { if (bound != null) bound.EndEdit(); }
		public void HideEditor() { if (bound != null) bound.CancelEdit(); }
		/// <summary>
		/// Reports true whatever EndEdit does, whereas DevExpress returns false when the edited
		/// value could not be posted, for instance when it fails validation.
		/// </summary>
		public bool PostEditor() { if (bound != null) bound.EndEdit(); return true; }
		public override bool IsEditing { get { return bound != null && bound.IsCurrentCellInEditMode; } }
		public override object EditingValue { get { return bound != null && bound.IsCurrentCellInEditMode ? bound.CurrentCell.EditedFormattedValue : GetFocusedRowCellValue(FocusedColumn); } }

		// ---- column chooser ----
		public Form CustomizationForm { get { return customizationForm != null && !customizationForm.IsDisposed ? customizationForm : null; } }

		public void ColumnsCustomization() { ColumnsCustomization(Control.MousePosition); }

		/// <summary>Shows a small form listing the hidden columns; double-clicking one shows it again.</summary>
		public void ColumnsCustomization(Point location)
		{
			if (CustomizationForm == null)
			{
				var f = new Form { StartPosition = FormStartPosition.Manual, ShowInTaskbar = false, FormBorderStyle = FormBorderStyle.SizableToolWindow, Size = new Size(200, 250) };
				var lb = new ListBox { Dock = DockStyle.Fill };
				lb.DoubleClick += (s, e) => { var c = lb.SelectedItem as GridColumn; if (c != null) { c.Visible = true; FillHidden(lb); } };
				f.Controls.Add(lb);
				f.VisibleChanged += (s, e) => { if (f.Visible) FillHidden(lb); };
				customizationForm = f;
			}
			customizationForm.Location = location;
			customizationForm.Show();
		}

		void FillHidden(ListBox lb)
		{
			lb.Items.Clear();
			foreach (GridColumn c in Columns) if (!c.Visible && c.OptionsColumn.ShowInCustomizationForm) lb.Items.Add(c);
		}


		// ---- the shown grid ----
		protected override void OnGridControlChanged()
		{
			Unhook();
			if (GridControl != null && !GridControl.HasMainView) GridControl.MainView = this;
			Hook();
		}

		bool IsShown { get { return GridControl != null && GridControl.MainView == this; } }

		void Hook()
		{
			if (!IsShown || bound == GridControl.Grid) return;
			Unhook();
			bound = GridControl.Grid;
			bound.CurrentCellChanged += Grid_CurrentCellChanged;
			bound.CellClick += Grid_CellClick;
			bound.CellPainting += Grid_CellPainting;
			bound.ColumnHeaderMouseClick += Grid_ColumnHeaderMouseClick;
			bound.ColumnWidthChanged += Grid_ColumnWidthChanged;
			bound.CellValueChanged += Grid_CellValueChanged;
			bound.CellBeginEdit += Grid_CellBeginEdit;
			bound.CurrentCellDirtyStateChanged += Grid_CurrentCellDirtyStateChanged;
			bound.MouseDown += Grid_MouseDown;
			bound.MouseUp += Grid_MouseUp;
			bound.MouseMove += Grid_MouseMove;
			bound.MouseWheel += Grid_MouseWheel;
			bound.MouseEnter += Grid_MouseEnter;
			bound.MouseLeave += Grid_MouseLeave;
			bound.Click += Grid_Click;
			bound.DoubleClick += Grid_DoubleClick;
			bound.MouseDoubleClick += Grid_MouseDoubleClick;
			bound.KeyDown += Grid_KeyDown;
			bound.KeyUp += Grid_KeyUp;
			bound.GotFocus += Grid_GotFocus;
			bound.DataError += Grid_DataError;
			bound.CellToolTipTextNeeded += Grid_CellToolTipTextNeeded;
			bound.SelectionChanged += Grid_SelectionChanged;
			Fill();
		}

		void Unhook()
		{
			if (bound == null) return;
			bound.CurrentCellChanged -= Grid_CurrentCellChanged;
			bound.CellClick -= Grid_CellClick;
			bound.CellPainting -= Grid_CellPainting;
			bound.ColumnHeaderMouseClick -= Grid_ColumnHeaderMouseClick;
			bound.ColumnWidthChanged -= Grid_ColumnWidthChanged;
			bound.CellValueChanged -= Grid_CellValueChanged;
			bound.CellBeginEdit -= Grid_CellBeginEdit;
			bound.CurrentCellDirtyStateChanged -= Grid_CurrentCellDirtyStateChanged;
			bound.MouseDown -= Grid_MouseDown;
			bound.MouseUp -= Grid_MouseUp;
			bound.MouseMove -= Grid_MouseMove;
			bound.MouseWheel -= Grid_MouseWheel;
			bound.MouseEnter -= Grid_MouseEnter;
			bound.MouseLeave -= Grid_MouseLeave;
			bound.Click -= Grid_Click;
			bound.DoubleClick -= Grid_DoubleClick;
			bound.MouseDoubleClick -= Grid_MouseDoubleClick;
			bound.KeyDown -= Grid_KeyDown;
			bound.KeyUp -= Grid_KeyUp;
			bound.GotFocus -= Grid_GotFocus;
			bound.DataError -= Grid_DataError;
			bound.CellToolTipTextNeeded -= Grid_CellToolTipTextNeeded;
			bound.SelectionChanged -= Grid_SelectionChanged;
			bound = null;
		}

		internal override void OnDataSourceChanged() { Hook(); base.OnDataSourceChanged(); }
		protected override void OnRowsChanged() { Hook(); Fill(); }
		public override void LayoutChanged() { if (!IsLockUpdate) Fill(); }
		protected override void OnFocusedRowMoved(int prevFocusedRowHandle)
		{
			// row styles may depend on the focus: restyle the rows that lost and got it
			if (RowStyle != null) { OnRowChanged(prevFocusedRowHandle); OnRowChanged(FocusedRowHandle); }
			if (KeepSelection && OptionsSelection.MultiSelect) return;
			ShowFocus();
		}
		protected override void OnSelectionShown() { ShowSelection(); }
		protected override void OnRowChanged(int rowHandle)
		{
			if (bound == null || filling || rowHandle < 0 || rowHandle >= bound.RowCount) return;
			filling = true;
			try { FillRow(bound.Rows[rowHandle], rowHandle, VisibleColumnList()); } finally { filling = false; }
		}

		List<GridColumn> VisibleColumnList() { var l = new List<GridColumn>(); foreach (GridColumn c in VisibleColumns) l.Add(c); return l; }

		/// <summary>Rebuilds the DataGridView's columns and rows from the view.</summary>
		void Fill()
		{
			if (bound == null || filling || IsLockUpdate) return;
			filling = true;
			try
			{
				var cols = VisibleColumnList();
				bound.Rows.Clear();
				bound.Columns.Clear();
				bound.RowHeadersVisible = OptionsView.ShowIndicator;
				bound.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
				bound.MultiSelect = OptionsSelection.MultiSelect;
				bound.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
				bound.AllowUserToOrderColumns = false;
				bound.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
				bound.ReadOnly = !OptionsBehavior.Editable || OptionsBehavior.ReadOnly;
				if (!Appearance.Empty.BackColor.IsEmpty) bound.BackgroundColor = Appearance.Empty.BackColor;
				ApplyAppearance(bound.DefaultCellStyle, Appearance.Row);
				ApplyAppearance(bound.ColumnHeadersDefaultCellStyle, Appearance.HeaderPanel);
				if (OptionsView.EnableAppearanceOddRow) ApplyAppearance(bound.AlternatingRowsDefaultCellStyle, Appearance.OddRow);
				if (!Appearance.SelectedRow.BackColor.IsEmpty) bound.DefaultCellStyle.SelectionBackColor = Appearance.SelectedRow.BackColor;
				else if (!Appearance.FocusedRow.BackColor.IsEmpty) bound.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
				if (!Appearance.SelectedRow.ForeColor.IsEmpty) bound.DefaultCellStyle.SelectionForeColor = Appearance.SelectedRow.ForeColor;
				if (RowHeight > 0) bound.RowTemplate.Height = RowHeight;
				if (ColumnPanelRowHeight > 0) { bound.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing; bound.ColumnHeadersHeight = ColumnPanelRowHeight; }
				foreach (GridColumn c in cols)
				{
					DataGridViewColumn dc;
					if (c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit || c.ColumnEdit == null && c.ColumnType == typeof(bool)) dc = new DataGridViewCheckBoxColumn(); // a Boolean column edits with a check box
					else if (c.ColumnEdit != null && c.ColumnEdit.GetType() == typeof(DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)) dc = new DataGridViewButtonColumn();
					else if (c.ColumnEdit is DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit) dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
					else dc = new DataGridViewTextBoxColumn();
					dc.Tag = c;
					dc.Name = c.Name;
					dc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetTextCaption() : "";
					dc.ToolTipText = c.ToolTip;
					dc.MinimumWidth = Math.Max(2, c.MinWidth);
					dc.Width = Math.Max(dc.MinimumWidth, c.Width);
					dc.FillWeight = Math.Max(1, c.Width);
					dc.Resizable = c.OptionsColumn.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
					dc.ReadOnly = !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
					dc.SortMode = DataGridViewColumnSortMode.Programmatic;
					dc.Frozen = false;
					ApplyAppearance(dc.DefaultCellStyle, c.AppearanceCell);
					if (c.SortOrder != ColumnSortOrder.None) dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
					bound.Columns.Add(dc);
				}
				if (cols.Count > 0)
				{
					int n = DataRowCount;
					if (n > 0)
					{
						var rowsArr = new DataGridViewRow[n];
						for (int h = 0; h < n; h++)
						{
							var r = new DataGridViewRow();
							r.CreateCells(bound);
							FillRow(r, h, cols);
							rowsArr[h] = r;
						}
						bound.Rows.AddRange(rowsArr);
						try { bound.FirstDisplayedScrollingRowIndex = 0; } catch (InvalidOperationException) { } // Mono keeps the old scroll position past the new rows
					}
				}
			}
			finally { filling = false; }
			ShowFocus();
		}

		void FillRow(DataGridViewRow r, int rowHandle, List<GridColumn> cols)
		{
			for (int i = 0; i < cols.Count && i < r.Cells.Count; i++)
			{
				GridColumn c = cols[i];
				object v = GetRowCellValue(rowHandle, c);
				if (r.Cells[i] is DataGridViewCheckBoxCell) r.Cells[i].Value = c.ColumnEdit == null ? true.Equals(v) : ((DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit)c.ColumnEdit).GetCheckState(v) == CheckState.Checked;
				else if (r.Cells[i] is DataGridViewImageCell) r.Cells[i].Value = v as Image;
				else r.Cells[i].Value = GetRowCellDisplayText(rowHandle, c);
				r.Cells[i].Style = null;
				foreach (StyleFormatCondition fc in FormatConditions)
				{
					if (!fc.Enabled || fc.Column == null || (!fc.ApplyToRow && fc.Column != c)) continue;
					if (fc.Fits(GetRowCellValue(rowHandle, fc.Column))) ApplyAppearance(r.Cells[i].Style, fc.Appearance);
				}
			}
			if (RowStyle != null)
			{
				r.DefaultCellStyle = null;
				var app = new AppearanceObject();
				RowStyle(this, new RowStyleEventArgs(rowHandle, app));
				ApplyAppearance(r.DefaultCellStyle, app);
			}
		}

		static void ApplyAppearance(DataGridViewCellStyle style, AppearanceObject a)
		{
			if (a == null) return;
			if (!a.BackColor.IsEmpty) style.BackColor = a.BackColor;
			if (!a.ForeColor.IsEmpty) style.ForeColor = a.ForeColor;
			if (a.IsFontSet) style.Font = a.Font;
			switch (a.TextOptions.HAlignment)
			{
				case HorzAlignment.Near: style.Alignment = DataGridViewContentAlignment.MiddleLeft; break;
				case HorzAlignment.Center: style.Alignment = DataGridViewContentAlignment.MiddleCenter; break;
				case HorzAlignment.Far: style.Alignment = DataGridViewContentAlignment.MiddleRight; break;
			}
		}

		void ShowFocus()
		{
			if (bound == null || filling) return;
			int h = FocusedRowHandle;
			filling = true;
			try
			{
				if (h >= 0 && h < bound.RowCount && bound.ColumnCount > 0)
				{
					int ci = bound.CurrentCell != null ? bound.CurrentCell.ColumnIndex : 0;
					if (ci < 0 || ci >= bound.ColumnCount) ci = 0;
					if (bound.CurrentCell == null || bound.CurrentCell.RowIndex != h)
					{
						// where no row shows (a grid not laid out yet), the cell becomes current without Mono's scrolling it
						// into view, which reads row -1 or scrolls past the rows
						if (bound.DisplayedRowCount(false) == 0) typeof(DataGridView).GetMethod("SetCurrentCellAddressCore", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(bound, new object[] { ci, h, true, false, false });
						else try { bound.CurrentCell = bound.Rows[h].Cells[ci]; } catch (InvalidOperationException) { }
					}
				}
				else if (bound.CurrentCell != null) try { bound.CurrentCell = null; } catch (InvalidOperationException) { }
			}
			finally { filling = false; }
			ShowSelection();
		}

		void ShowSelection()
		{
			if (bound == null || filling) return;
			filling = true;
			try
			{
				var sel = new HashSet<int>(GetSelectedRows());
				for (int i = 0; i < bound.RowCount; i++)
				{
					bool s = sel.Contains(i);
					if (bound.Rows[i].Selected != s) bound.Rows[i].Selected = s;
				}
			}
			finally { filling = false; }
		}

		GridColumn ColumnAt(int columnIndex) { return bound != null && columnIndex >= 0 && columnIndex < bound.ColumnCount ? bound.Columns[columnIndex].Tag as GridColumn : null; }

		void Grid_CurrentCellChanged(object sender, EventArgs e)
		{
			if (filling || bound.CurrentCell == null) return;
			FocusedColumn = ColumnAt(bound.CurrentCell.ColumnIndex);
			KeepSelection = true;
			try { FocusedRowHandle = bound.CurrentCell.RowIndex; } finally { KeepSelection = false; }
		}

		void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0) return;
			GridColumn col = ColumnAt(e.ColumnIndex);
			var be = col == null ? null : col.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit;
			if (be != null && bound.Columns[e.ColumnIndex] is DataGridViewButtonColumn && be.Buttons.Count > 0)
				be.RaiseButtonClick(this, new DevExpress.XtraEditors.Controls.ButtonPressedEventArgs(be.Buttons[0]));
			if (RowCellClick == null) return;
			Point p = bound.PointToClient(Control.MousePosition);
			RowCellClick(this, new RowCellClickEventArgs(new DevExpress.Utils.DXMouseEventArgs(Control.MouseButtons == MouseButtons.None ? MouseButtons.Left : Control.MouseButtons, 1, p.X, p.Y, 0), e.RowIndex, col) { CellValue = GetRowCellValue(e.RowIndex, col) });
		}

		void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || CustomDrawCell == null) return;
			GridColumn c = ColumnAt(e.ColumnIndex);
			var app = new AppearanceObject(Appearance.Row, null);
			if (e.CellStyle != null) { app.BackColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor; app.ForeColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor; app.Font = e.CellStyle.Font; }
			var args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, app, e.RowIndex, c, GetRowCellValue(e.RowIndex, c), GetRowCellDisplayText(e.RowIndex, c));
			CustomDrawCell(this, args);
			if (args.Handled) { e.Handled = true; return; }
			if (args.DisplayText != (e.FormattedValue as string) && e.FormattedValue is string)
			{
				e.PaintBackground(e.CellBounds, true);
				TextRenderer.DrawText(e.Graphics, args.DisplayText, app.Font, e.CellBounds, app.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
				e.Handled = true;
			}
		}

		void Grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			GridColumn c = ColumnAt(e.ColumnIndex);
			if (c == null || e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort || c.OptionsColumn.AllowSort == DefaultBoolean.False) return;
			ColumnSortOrder next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
			BeginSort();
			try
			{
				if ((Control.ModifierKeys & Keys.Shift) == 0) foreach (GridColumn o in Columns) if (o != c) o.SortOrder = ColumnSortOrder.None;
				c.SortOrder = next;
			}
			finally { EndSort(); }
		}

		void Grid_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
		{
			if (filling) return;
			GridColumn c = e.Column.Tag as GridColumn;
			if (c != null) { filling = true; try { c.Width = e.Column.Width; } finally { filling = false; } }
		}

		void Grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) { if (!RaiseShowingEditor()) e.Cancel = true; }

		void Grid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (bound.CurrentCell is DataGridViewCheckBoxCell && bound.IsCurrentCellDirty) bound.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		void Grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (filling || e.RowIndex < 0) return;
			GridColumn c = ColumnAt(e.ColumnIndex);
			if (c == null) return;
			object v = bound.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			var ce = c.ColumnEdit as DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit;
			if (ce != null) v = true.Equals(v) ? ce.ValueChecked : ce.ValueUnchecked;
			SetRowCellValue(e.RowIndex, c, v);
			if (ce != null) ce.RaiseCheckedChanged(this);
		}

		void Grid_SelectionChanged(object sender, EventArgs e)
		{
			if (filling || !OptionsSelection.MultiSelect) return;
			var l = new List<int>();
			foreach (DataGridViewRow r in bound.SelectedRows) l.Add(r.Index);
			SetSelectionFromUI(l);
		}

		void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; }

		/// <summary>Cell tooltips come from the grid's tooltip controller, as its GetActiveObjectInfo handlers answer.</summary>
		void Grid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			if (GridControl == null || GridControl.ToolTipController == null) return;
			var info = GridControl.ToolTipController.QueryInfo(GridControl, GridControl.PointToClient(Control.MousePosition));
			if (info != null) e.ToolTipText = info.Text;
		}

		void Grid_MouseDown(object sender, MouseEventArgs e)
		{
			RaiseMouseDown(e); GridControl?.RaiseMouseDown(e);
			// a plain left click, or a right click off the selection, focuses its row and selects it alone, in one selection
			// change, as the grid does; the DataGridView's own steps after this one (two rows selected, then one) then change nothing
			int h = bound.HitTest(e.X, e.Y).RowIndex;
			if (e.Button != MouseButtons.Left && (e.Button != MouseButtons.Right || Array.IndexOf(GetSelectedRows(), h) >= 0) || (Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0 || !IsValidRowHandle(h)) return;
			if (h != FocusedRowHandle) FocusedRowHandle = h;
			else if (SelectedRowsCount != 1 || GetSelectedRows()[0] != h) { BeginSelection(); ClearSelection(); SelectRow(h); EndSelection(); }
		}
		void Grid_MouseUp(object sender, MouseEventArgs e)
		{
			RaiseMouseUp(e); GridControl?.RaiseMouseUp(e);
			// a right click asks for the menu of what lies under it
			if (e.Button == MouseButtons.Right && ShowGridMenu != null) { GridHitInfo hi = CalcHitInfo(e.Location); ShowGridMenu(this, new GridMenuEventArgs(hi.InRow ? GridMenuType.Row : GridMenuType.Column, null, hi)); }
		}
		void Grid_MouseMove(object sender, MouseEventArgs e) { RaiseMouseMove(e); GridControl?.RaiseMouseMove(e); }
		void Grid_MouseWheel(object sender, MouseEventArgs e) { RaiseMouseWheel(e); GridControl?.RaiseMouseWheel(e); }
		void Grid_MouseEnter(object sender, EventArgs e) { RaiseMouseEnter(e); }
		void Grid_MouseLeave(object sender, EventArgs e) { RaiseMouseLeave(e); }
		void Grid_Click(object sender, EventArgs e) { RaiseClick(e); GridControl?.RaiseClick(e); }
		void Grid_DoubleClick(object sender, EventArgs e) { RaiseDoubleClick(e); GridControl?.RaiseDoubleClick(e); }
		void Grid_MouseDoubleClick(object sender, MouseEventArgs e) { GridControl?.RaiseMouseDoubleClick(e); }
		void Grid_KeyDown(object sender, KeyEventArgs e) { RaiseKeyDown(e); GridControl?.RaiseKeyDown(e); }
		void Grid_KeyUp(object sender, KeyEventArgs e) { RaiseKeyUp(e); }
		void Grid_GotFocus(object sender, EventArgs e) { RaiseGotFocus(e); }

		protected override void Dispose(bool disposing)
		{
			if (disposing) { Unhook(); if (customizationForm != null) customizationForm.Dispose(); }
			base.Dispose(disposing);
		}
	}

	public class ScrollBarInfo { public bool Visible { get; internal set; } }

	public class ScrollInfo
	{
		internal ScrollInfo(DataGridView grid)
		{
			if (grid == null) return;
			VScroll.Visible = grid.RowCount > 0 && grid.DisplayedRowCount(false) < grid.RowCount;
			int w = 0; foreach (DataGridViewColumn c in grid.Columns) w += c.Width;
			HScroll.Visible = grid.AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill && w > grid.ClientSize.Width;
		}
		public ScrollBarInfo VScroll { get; } = new ScrollBarInfo();
		public ScrollBarInfo HScroll { get; } = new ScrollBarInfo();
	}

	// ---- event args ----
	public class RowCellClickEventArgs : MouseEventArgs
	{
		public RowCellClickEventArgs(DevExpress.Utils.DXMouseEventArgs e, int rowHandle, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object CellValue { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

	public class RowStyleEventArgs : EventArgs
	{
		public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
		public int RowHandle { get; private set; }
		public AppearanceObject Appearance { get; private set; }
	}
	public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);


	public class FilterPopupListBoxEventArgs : EventArgs
	{
		public FilterPopupListBoxEventArgs(GridColumn column, DevExpress.XtraEditors.Repository.RepositoryItemComboBox comboBox) { Column = column; ComboBox = comboBox; }
		public GridColumn Column { get; private set; }
		public DevExpress.XtraEditors.Repository.RepositoryItemComboBox ComboBox { get; private set; }
	}
	public delegate void FilterPopupListBoxEventHandler(object sender, FilterPopupListBoxEventArgs e);

	public class GridMenuEventArgs : EventArgs
	{
		public GridMenuEventArgs(GridMenuType menuType, object menu, GridHitInfo hitInfo) { MenuType = menuType; Menu = menu; HitInfo = hitInfo; Allow = true; }
		public GridMenuType MenuType { get; private set; }
		public object Menu { get; set; }
		public GridHitInfo HitInfo { get; private set; }
		public Point Point { get { return HitInfo == null ? Point.Empty : HitInfo.HitPoint; } }
		public bool Allow { get; set; }
	}
	public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

	public class CustomRowCellEditEventArgs : EventArgs
	{
		public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, DevExpress.XtraEditors.Repository.RepositoryItem repositoryItem) { RowHandle = rowHandle; Column = column; RepositoryItem = repositoryItem; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public DevExpress.XtraEditors.Repository.RepositoryItem RepositoryItem { get; set; }
	}
	public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
	public enum GridHitTest { None, EmptyRow, Row, RowCell, RowIndicator, Column, ColumnPanel, ColumnEdge, GroupPanel, Footer, FilterPanel }

	/// <summary>What lies under a point of the grid.</summary>
	public class GridHitInfo
	{
		public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
		public GridView View { get; internal set; }
		public Point HitPoint { get; internal set; }
		public GridHitTest HitTest { get; internal set; }
		public int RowHandle { get; internal set; }
		public GridColumn Column { get; internal set; }
		public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator; } }
		public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
		public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel || HitTest == GridHitTest.ColumnEdge; } }
		public bool IsValid { get { return HitTest != GridHitTest.None; } }
	}

	public class GridViewInfo : DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo
	{
		public GridViewInfo(GridView view) : base(view) { }
		public new GridView View { get { return (GridView)base.View; } }
		public DevExpress.XtraGrid.Drawing.GridPainter Painter { get; } = new DevExpress.XtraGrid.Drawing.GridPainter();
		protected virtual void CalcColumnInfoState(DevExpress.XtraGrid.Drawing.GridColumnInfoArgs ci) { }
		public int CalcRowHeight(Graphics g, int rowHandle, int min) { return View.CalcRowHeightCore(g, rowHandle, min); }
	}

	public class GridGroupRowInfo : GridDataRowInfo
	{
		public object EditValue { get; set; }
		public string GroupText { get; set; } = "";
		public GridColumn Column { get; set; }
	}

	public class GridDataRowInfo : DevExpress.Utils.Drawing.ObjectInfoArgs
	{
		public int RowHandle { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
	public class BaseViewInfo
	{
		public BaseViewInfo(BaseView view) { View = view; }
		public BaseView View { get; private set; }
	}
}

namespace DevExpress.XtraGrid.Drawing
{
	using DevExpress.Utils.Drawing;

	/// <summary>Header of one column as painted.</summary>
	public class GridColumnInfoArgs : ObjectInfoArgs
	{
		public GridColumnInfoArgs(GridColumn column) { Column = column; }
		public GridColumn Column { get; private set; }
		public string Caption { get; set; } = "";
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public DrawElementInfoCollection InnerElements { get; } = new DrawElementInfoCollection();
	}

	public class GridElementsPainter
	{
		public ObjectPainter Column { get; } = new ObjectPainter();
	}

	public class GridPainter
	{
		public GridElementsPainter ElementsPainter { get; } = new GridElementsPainter();
	}
}

namespace DevExpress.XtraGrid.Localization
{
	public enum GridStringId { PopupFilterAll, PopupFilterCustom, PopupFilterBlanks, PopupFilterNonBlanks }

	public class GridLocalizer
	{
		public static GridLocalizer Active { get; set; } = new GridLocalizer();
		public virtual string GetLocalizedString(GridStringId id)
		{
			switch (id)
			{
				case GridStringId.PopupFilterAll: return "(All)";
				case GridStringId.PopupFilterCustom: return "(Custom)";
				case GridStringId.PopupFilterBlanks: return "(Blanks)";
				default: return "(Non blanks)";
			}
		}
	}
}

namespace DevExpress.Utils
{
	public class DXMouseEventArgs : MouseEventArgs
	{
		public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta) { }
		public bool Handled { get; set; }
	}
}
