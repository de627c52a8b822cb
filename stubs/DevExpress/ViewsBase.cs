// Stand-in for DevExpress.XtraGrid.Views.Base (BaseView, ColumnView, their events and filter), written from the callers.
// ColumnView keeps the rows: it reads the grid's data source, filters and sorts it into row handles,
// tracks the focused and selected rows and raises the view's events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
	public enum ShowFilterPanelMode { Default, ShowAlways, Never }
	public enum ScrollVisibility { Never, Always, Auto }

	/// <summary>A view of a grid's data.</summary>
	[ToolboxItem(false)]
	public abstract class BaseView : Component, ISupportInitialize
	{
		GridControl gridControl;
		internal DevExpress.XtraGrid.Registrator.BaseInfoRegistrator Registrator;

		public string Name { get; set; } = "";
		public object Tag { get; set; }
		public string ViewCaption { get; set; } = "";
		public DevExpress.XtraGrid.Views.Grid.GridViewAppearances Appearance { get; } = new DevExpress.XtraGrid.Views.Grid.GridViewAppearances();

		public virtual GridControl GridControl
		{
			get { return gridControl; }
			set
			{
				if (gridControl == value) return;
				gridControl = value;
				if (value != null)
				{
					if (!value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
					if (value.MainView == null || value.MainView == this) { }
				}
				OnGridControlChanged();
			}
		}

		protected virtual void OnGridControlChanged() { }
		internal virtual void OnDataSourceChanged() { }

		/// <summary>The mouse position in screen coordinates.</summary>
		protected static Point MousePosition { get { return Control.MousePosition; } }


		int initCount;
		public virtual void BeginInit() { initCount++; }
		public virtual void EndInit() { if (initCount > 0 && --initCount == 0) RefreshData(); }

		int updateCount;
		public virtual void BeginUpdate() { updateCount++; }
		public virtual void EndUpdate() { if (updateCount > 0 && --updateCount == 0) RefreshData(); }
		protected bool IsLockUpdate { get { return updateCount > 0 || initCount > 0; } }

		public abstract void RefreshData();
		public virtual void LayoutChanged() { }
		public virtual void Invalidate() { if (gridControl != null) gridControl.Grid.Invalidate(); }
		public virtual void Focus() { if (gridControl != null) gridControl.Focus(); }

		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event MouseEventHandler MouseDown;
		public event MouseEventHandler MouseUp;
		public event MouseEventHandler MouseMove;
		public event MouseEventHandler MouseWheel;
		public event EventHandler MouseEnter;
		public event EventHandler MouseLeave;
		public event KeyEventHandler KeyDown;
		public event KeyEventHandler KeyUp;
		public event EventHandler GotFocus;
		public event EventHandler DataSourceChanged;

		protected internal void RaiseClick(EventArgs e) { Click?.Invoke(this, e); }
		protected internal void RaiseDoubleClick(EventArgs e) { DoubleClick?.Invoke(this, e); }
		protected internal void RaiseMouseDown(MouseEventArgs e) { MouseDown?.Invoke(this, e); }
		protected internal void RaiseMouseUp(MouseEventArgs e) { MouseUp?.Invoke(this, e); }
		protected internal void RaiseMouseMove(MouseEventArgs e) { MouseMove?.Invoke(this, e); }
		protected internal void RaiseMouseWheel(MouseEventArgs e) { MouseWheel?.Invoke(this, e); }
		protected internal void RaiseMouseEnter(EventArgs e) { MouseEnter?.Invoke(this, e); }
		protected internal void RaiseMouseLeave(EventArgs e) { MouseLeave?.Invoke(this, e); }
		protected internal void RaiseKeyDown(KeyEventArgs e) { KeyDown?.Invoke(this, e); }
		protected internal void RaiseKeyUp(KeyEventArgs e) { KeyUp?.Invoke(this, e); }
		protected internal void RaiseGotFocus(EventArgs e) { GotFocus?.Invoke(this, e); }
		protected void RaiseDataSourceChanged(EventArgs e) { DataSourceChanged?.Invoke(this, e); }
	}

	/// <summary>A view with columns and rows (row handle = position among the filtered, sorted rows).</summary>
	public abstract class ColumnView : BaseView
	{
		IList list;
		PropertyDescriptorCollection props;
		readonly List<int> rows = new List<int>();
		readonly List<GridColumn> visibleColumns = new List<GridColumn>();
		readonly SortedSet<int> selected = new SortedSet<int>();
		int focusedRowHandle = GridControl.InvalidRowHandle;
		GridColumn focusedColumn;
		int sortLock, selectionLock;
		bool selectionChangedPending;

		protected ColumnView()
		{
			Columns = new GridColumnCollection(this);
			SortInfo = new GridColumnSortInfoCollection(this);
			ActiveFilter = new ViewFilter(this);
			FormatConditions = new StyleFormatConditionCollection();
		}

		public GridColumnCollection Columns { get; private set; }
		public GridColumnSortInfoCollection SortInfo { get; private set; }
		public ViewFilter ActiveFilter { get; private set; }
		public StyleFormatConditionCollection FormatConditions { get; private set; }
		public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
		public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();
		public ColumnViewOptionsFilter OptionsFilter { get; } = new ColumnViewOptionsFilter();

		public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(visibleColumns); } }

		public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }

		// ---- events ----
		public event FocusedRowChangedEventHandler FocusedRowChanged;
		public event FocusedColumnChangedEventHandler FocusedColumnChanged;
		public event CustomColumnDataEventHandler CustomUnboundColumnData;
		public event RowFilterEventHandler CustomRowFilter;
		public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
		public event CustomColumnSortEventHandler CustomColumnSort;
		public event EventHandler ColumnFilterChanged;
		public event DevExpress.Data.SelectionChangedEventHandler SelectionChanged;
		public event CellValueChangedEventHandler CellValueChanging;
		public event CancelEventHandler ShowingEditor;
		/// <summary>
		/// Never raised in this stub. DevExpress raises it after a changed row has been posted to
		/// the data source.
		/// </summary>
		public event RowObjectEventHandler RowUpdated;
		public event RowAllowEventHandler BeforeLeaveRow;

		/// <summary>
		/// Always false, because this stub has no in-place cell editor. DevExpress returns true
		/// while a cell editor is open.
		/// </summary>
		public virtual bool IsEditing { get { return false; } }
		public virtual object EditingValue { get { return GetFocusedRowCellValue(FocusedColumn); } }

		// ---- data ----
		internal override void OnDataSourceChanged()
		{
			focusedRowHandle = GridControl.InvalidRowHandle;
			RefreshData();
			// A view that defines no columns gets a visible column for each field of its source (not for list-typed fields).
			if (Columns.Count == 0 && props != null && !IsLockUpdate)
				foreach (PropertyDescriptor p in props)
					if (p.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(p.PropertyType)) Columns.AddVisible(p.Name);
			RaiseDataSourceChanged(EventArgs.Empty);
		}

		void LoadList()
		{
			list = null; props = null;
			object ds = DataSource;
			if (ds == null) return;
			string member = GridControl == null ? "" : GridControl.DataMember;
			if (ds is DataSet && member.Length > 0) ds = ((DataSet)ds).Tables[member].DefaultView;
			if (ds is IListSource) ds = ((IListSource)ds).GetList();
			list = ds as IList;
			if (list == null && ds is IEnumerable) { var l = new ArrayList(); foreach (object o in (IEnumerable)ds) l.Add(o); list = l; }
			if (list is ITypedList) props = ((ITypedList)list).GetItemProperties(null);
			else if (list != null && list.Count > 0 && list[0] != null) props = TypeDescriptor.GetProperties(list[0]);
			else if (list != null)
			{
				var ip = list.GetType().GetProperty("Item", new[] { typeof(int) });
				if (ip != null && ip.PropertyType != typeof(object)) props = TypeDescriptor.GetProperties(ip.PropertyType);
			}
		}

		internal Type GetColumnType(GridColumn column)
		{
			switch (column.UnboundType)
			{
				case UnboundColumnType.Integer: return typeof(int);
				case UnboundColumnType.Decimal: return typeof(decimal);
				case UnboundColumnType.DateTime: return typeof(DateTime);
				case UnboundColumnType.String: return typeof(string);
				case UnboundColumnType.Boolean: return typeof(bool);
				case UnboundColumnType.Object: return typeof(object);
			}
			var p = props == null ? null : props.Find(column.FieldName, true);
			return p == null ? typeof(object) : p.PropertyType;
		}


		object GetFieldValue(int listIndex, string fieldName)
		{
			if (list == null || listIndex < 0 || listIndex >= list.Count) return null;
			object row = list[listIndex];
			PropertyDescriptor p = props == null ? null : props.Find(fieldName, true);
			if (p == null && row != null) p = TypeDescriptor.GetProperties(row).Find(fieldName, true);
			return p == null || row == null ? null : p.GetValue(row);
		}

		// a column is unbound only where its field name is none of the source's fields; one whose field the source has is bound
		bool IsUnbound(GridColumn column) { return column.UnboundType != UnboundColumnType.Bound && (props == null || props.Find(column.FieldName, false) == null); }

		object GetListValue(int listIndex, GridColumn column)
		{
			if (list == null || listIndex < 0 || listIndex >= list.Count) return null;
			if (IsUnbound(column))
			{
				var e = new CustomColumnDataEventArgs(column, listIndex, null, true, list[listIndex]) { RowHandle = GetRowHandle(listIndex) };
				CustomUnboundColumnData?.Invoke(this, e);
				return e.Value;
			}
			return GetFieldValue(listIndex, column.FieldName);
		}

		void SetListValue(int listIndex, GridColumn column, object value)
		{
			if (list == null || listIndex < 0 || listIndex >= list.Count) return;
			if (IsUnbound(column))
			{
				CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, listIndex, value, false, list[listIndex]) { RowHandle = GetRowHandle(listIndex) });
				return;
			}
			object row = list[listIndex];
			PropertyDescriptor p = props == null ? null : props.Find(column.FieldName, true);
			if (p == null || p.IsReadOnly) return;
			if (value != null && !p.PropertyType.IsInstanceOfType(value))
			{
				Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
				try { value = t.IsEnum ? Enum.Parse(t, value.ToString()) : Convert.ChangeType(value, t); } catch (Exception) { return; }
			}
			p.SetValue(row, value);
		}

		/// <summary>Rebuilds the row handles from the data source: filter, then sort; keeps the focused data row.</summary>
		public override void RefreshData()
		{
			if (IsLockUpdate || sortLock > 0) return;
			int focusedListIndex = GetDataSourceRowIndex(focusedRowHandle);
			LoadList();
			rows.Clear();
			selected.Clear();
			if (list != null)
			{
				for (int i = 0; i < list.Count; i++) if (RowFits(i)) rows.Add(i);
				SortRows();
			}
			int newHandle = GridControl.InvalidRowHandle;
			if (rows.Count > 0)
			{
				newHandle = focusedListIndex >= 0 ? rows.IndexOf(focusedListIndex) : -1;
				if (newHandle < 0) newHandle = focusedRowHandle >= 0 ? Math.Min(focusedRowHandle, rows.Count - 1) : 0;
			}
			int prev = focusedRowHandle;
			focusedRowHandle = newHandle;
			if (newHandle >= 0) selected.Add(newHandle);
			OnRowsChanged();
			if (prev != newHandle || focusedListIndex != GetDataSourceRowIndex(newHandle))
				RaiseFocusedRowChanged(prev, newHandle);
		}

		bool RowFits(int listIndex)
		{
			if (CustomRowFilter != null)
			{
				var e = new RowFilterEventArgs(listIndex, true);
				CustomRowFilter(this, e);
				if (e.Handled) return e.Visible;
			}
			if (!ActiveFilterEnabled) return true;
			foreach (ViewColumnFilterInfo f in ActiveFilter)
			{
				if (f.Filter == null) continue;
				if (f.Filter.Type == ColumnFilterType.Value)
				{
					if (DevExpress.Data.Filtering.CriteriaOperator.Compare(GetListValue(listIndex, f.Column), f.Filter.Value) != 0) return false;
				}
				else if (f.Filter.FilterString.Length > 0)
				{
					var crit = new DevExpress.Data.Filtering.CriteriaOperator(f.Filter.FilterString);
					if (!crit.Fit(name => FieldForFilter(listIndex, name))) return false;
				}
			}
			return true;
		}

		object FieldForFilter(int listIndex, string name)
		{
			GridColumn c = Columns.ColumnByFieldName(name) ?? Columns.ColumnByName(name);
			return c != null ? GetListValue(listIndex, c) : GetFieldValue(listIndex, name);
		}

		void SortRows()
		{
			var sortCols = new List<GridColumn>();
			foreach (GridColumn c in Columns) if (c.SortOrder != ColumnSortOrder.None) sortCols.Add(c);
			if (sortCols.Count == 0) return;
			sortCols.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
			var keys = new Dictionary<int, object[]>();
			foreach (int r in rows)
			{
				var k = new object[sortCols.Count];
				for (int i = 0; i < k.Length; i++)
					k[i] = sortCols[i].SortMode == ColumnSortMode.DisplayText ? GetDisplayText(r, sortCols[i]) : GetListValue(r, sortCols[i]);
				keys[r] = k;
			}
			var arr = rows.ToArray();
			// stable sort: ties keep the data source order
			var order = new List<int>(arr);
			order.Sort((x, y) =>
			{
				for (int i = 0; i < sortCols.Count; i++)
				{
					GridColumn c = sortCols[i];
					int res;
					var e = c.SortMode == ColumnSortMode.Custom && CustomColumnSort != null ? new CustomColumnSortEventArgs(c, keys[x][i], keys[y][i], x, y, c.SortOrder) : null;
					if (e != null) { CustomColumnSort(this, e); res = e.Handled ? e.Result : DevExpress.Data.Filtering.CriteriaOperator.Compare(keys[x][i], keys[y][i]); }
					else res = CompareValues(keys[x][i], keys[y][i]);
					if (c.SortOrder == ColumnSortOrder.Descending) res = -res;
					if (res != 0) return res;
				}
				return x.CompareTo(y);
			});
			rows.Clear();
			rows.AddRange(order);
		}

		static int CompareValues(object a, object b)
		{
			if (a is DBNull) a = null; if (b is DBNull) b = null;
			if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
			if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
			if (a is IComparable && a.GetType() == b.GetType()) return ((IComparable)a).CompareTo(b);
			return DevExpress.Data.Filtering.CriteriaOperator.Compare(a, b);
		}

		/// <summary>Called when the rows are rebuilt: the grid view repaints.</summary>
		protected virtual void OnRowsChanged() { }

		internal void SortChanged() { if (sortLock == 0) RefreshData(); }
		internal int NextSortIndex(GridColumn except)
		{
			int n = 0;
			foreach (GridColumn c in Columns) if (c != except && c.SortOrder != ColumnSortOrder.None) n++;
			return n;
		}
		internal void ColumnWidthChanged(GridColumn column) { LayoutChanged(); }

		internal void FilterChanged()
		{
			RefreshData();
			ColumnFilterChanged?.Invoke(this, EventArgs.Empty);
		}

		// ---- columns ----
		internal int GetVisibleIndexOf(GridColumn column) { return visibleColumns.IndexOf(column); }

		internal void SetVisibleIndex(GridColumn column, int index)
		{
			visibleColumns.Remove(column);
			if (index >= 0 && Columns.Contains(column)) visibleColumns.Insert(Math.Min(index, visibleColumns.Count), column);
			LayoutChanged();
		}

		public GridColumn FocusedColumn
		{
			get { return focusedColumn; }
			set
			{
				if (focusedColumn == value) return;
				GridColumn prev = focusedColumn;
				focusedColumn = value;
				FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(prev, value));
			}
		}

		// ---- rows ----
		public int DataRowCount { get { return rows.Count; } }

		/// <summary>Number of grouped columns (rows are not grouped by the stand-in).</summary>
		public int GroupCount
		{
			get { int n = 0; foreach (GridColumn c in Columns) if (c.GroupIndex >= 0) n++; return Math.Max(n, groupCount); }
			set { groupCount = value; }
		}
		int groupCount;
		/// <summary>
		/// Equals DataRowCount here because rows are never grouped. In DevExpress, RowCount also
		/// counts group rows.
		/// </summary>
		public virtual int RowCount { get { return rows.Count; } }

		public int FocusedRowHandle
		{
			get { return focusedRowHandle; }
			set
			{
				if (!IsValidRowHandle(value) && value != GridControl.InvalidRowHandle) return;
				if (value == focusedRowHandle) return;
				if (BeforeLeaveRow != null && IsValidRowHandle(focusedRowHandle))
				{
					var leave = new RowAllowEventArgs(focusedRowHandle, true);
					BeforeLeaveRow(this, leave);
					if (!leave.Allow) { OnFocusedRowMoved(focusedRowHandle); return; }
				}
				int prev = focusedRowHandle;
				focusedRowHandle = value;
				if (!OptionsSelection.MultiSelect || (selectionLock == 0 && !KeepSelection))
				{
					selected.Clear();
					if (value >= 0) selected.Add(value);
				}
				OnFocusedRowMoved(prev);
				RaiseFocusedRowChanged(prev, value);
				RaiseSelectionChanged(new DevExpress.Data.SelectionChangedEventArgs(CollectionChangeAction.Refresh, value));
			}
		}

		protected virtual void OnFocusedRowMoved(int prevFocusedRowHandle) { }

		/// <summary>Set while the shown grid moves the focus: with multi-select the grid keeps its own selection.</summary>
		internal bool KeepSelection;

		protected void RaiseFocusedRowChanged(int prev, int focused)
		{
			FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
		}

		public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Count; }
		/// <summary>
		/// Makes the same test as IsValidRowHandle here. In DevExpress, group rows have negative
		/// handles that are valid but are not data rows.
		/// </summary>
		public bool IsDataRow(int rowHandle) { return IsValidRowHandle(rowHandle); }

		public int GetFocusedDataSourceRowIndex() { return GetDataSourceRowIndex(focusedRowHandle); }
		public bool IsFilterRow(int rowHandle) { return rowHandle == GridControl.AutoFilterRowHandle; }

		/// <summary>The first row from <paramref name="startRowHandle"/> whose cell shows <paramref name="text"/>.</summary>
		public int LocateByDisplayText(int startRowHandle, GridColumn column, string text)
		{
			for (int h = Math.Max(0, startRowHandle); h < rows.Count; h++) if (GetRowCellDisplayText(h, column) == text) return h;
			return GridControl.InvalidRowHandle;
		}

		/// <summary>Removes the selected rows from the data source.</summary>
		public void DeleteSelectedRows()
		{
			if (list == null || list.IsReadOnly || list.IsFixedSize) return;
			var idx = new List<int>();
			foreach (int h in GetSelectedRows()) idx.Add(rows[h]);
			idx.Sort();
			bool notifies = list is IBindingList;
			for (int i = idx.Count - 1; i >= 0; i--) list.RemoveAt(idx[i]);
			if (!notifies) RefreshData();
		}

		public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rows[rowHandle] : GridControl.InvalidRowHandle; }

		public int GetRowHandle(int dataSourceIndex)
		{
			int h = rows.IndexOf(dataSourceIndex);
			return h < 0 ? GridControl.InvalidRowHandle : h;
		}

		/// <summary>
		/// Row handles and visible indexes are the same numbers in this stub because nothing is
		/// grouped or collapsed. DevExpress maps between the two.
		/// </summary>
		public int GetVisibleIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? rowHandle : -1; }
		public int GetVisibleRowHandle(int visibleIndex) { return IsValidRowHandle(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle; }
		public int GetNextVisibleRow(int rowHandle) { return IsValidRowHandle(rowHandle + 1) ? rowHandle + 1 : GridControl.InvalidRowHandle; }

		public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? list[rows[rowHandle]] : null; }
		public object GetFocusedRow() { return GetRow(focusedRowHandle); }
		public DataRow GetDataRow(int rowHandle) { var r = GetRow(rowHandle) as DataRowView; return r == null ? null : r.Row; }

		public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null || !IsValidRowHandle(rowHandle) ? null : GetListValue(rows[rowHandle], column); }
		public object GetRowCellValue(int rowHandle, string fieldName)
		{
			if (!IsValidRowHandle(rowHandle)) return null;
			GridColumn c = Columns.ColumnByFieldName(fieldName);
			return c != null ? GetListValue(rows[rowHandle], c) : GetFieldValue(rows[rowHandle], fieldName);
		}
		public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(focusedRowHandle, column); }
		public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(focusedRowHandle, fieldName); }

		internal string GetDisplayText(int listIndex, GridColumn column)
		{
			object v = GetListValue(listIndex, column);
			string text = column.DisplayFormat.GetDisplayText(v);
			if (CustomColumnDisplayText != null)
			{
				var e = new CustomColumnDisplayTextEventArgs(column, v, text, listIndex);
				CustomColumnDisplayText(this, e);
				text = e.DisplayText;
			}
			return text;
		}

		public string GetRowCellDisplayText(int rowHandle, GridColumn column) { return column == null || !IsValidRowHandle(rowHandle) ? "" : GetDisplayText(rows[rowHandle], column); }
		public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName)); }
		public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(focusedRowHandle, column); }
		public string GetFocusedRowCellDisplayText(string fieldName) { return GetRowCellDisplayText(focusedRowHandle, fieldName); }

		public void SetRowCellValue(int rowHandle, GridColumn column, object value)
		{
			if (column == null || !IsValidRowHandle(rowHandle)) return;
			// Raises CellValueChanging before the write, and no CellValueChanged follows it.
			// DevExpress raises CellValueChanged after SetRowCellValue changes a cell.
			CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
			SetListValue(rows[rowHandle], column, value);
			OnRowChanged(rowHandle);
		}
		public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value); }

		protected virtual void OnRowChanged(int rowHandle) { }
		internal bool RaiseShowingEditor() { var e = new CancelEventArgs(); ShowingEditor?.Invoke(this, e); return !e.Cancel; }

		// ---- selection ----
		public int[] GetSelectedRows() { var a = new int[selected.Count]; selected.CopyTo(a); return a; }
		public int SelectedRowsCount { get { return selected.Count; } }
		/// <summary>
		/// SelectRow, SelectRange and SelectAll select rows whether or not
		/// OptionsSelection.MultiSelect is on. In DevExpress these methods have no effect while
		/// multiple selection is off.
		/// </summary>
		public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle) && selected.Add(rowHandle)) SelectionChangedCore(CollectionChangeAction.Add, rowHandle); }
		public void UnselectRow(int rowHandle) { if (selected.Remove(rowHandle)) SelectionChangedCore(CollectionChangeAction.Remove, rowHandle); }
		public void SelectRange(int startRowHandle, int endRowHandle)
		{
			int a = Math.Min(startRowHandle, endRowHandle), b = Math.Max(startRowHandle, endRowHandle);
			for (int h = Math.Max(0, a); h <= b && h < rows.Count; h++) selected.Add(h);
			SelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
		}
		public void SelectAll() { for (int i = 0; i < rows.Count; i++) selected.Add(i); SelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); }
		public void ClearSelection() { if (selected.Count == 0) return; selected.Clear(); SelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); }
		public void BeginSelection() { selectionLock++; }
		public void EndSelection()
		{
			if (selectionLock > 0 && --selectionLock == 0 && selectionChangedPending)
			{
				selectionChangedPending = false;
				RaiseSelectionChanged(new DevExpress.Data.SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
			}
		}

		/// <summary>The user selected these rows in the shown grid.</summary>
		internal void SetSelectionFromUI(IEnumerable<int> rowHandles)
		{
			var now = new SortedSet<int>();
			foreach (int h in rowHandles) if (IsValidRowHandle(h)) now.Add(h);
			if (now.SetEquals(selected)) return;
			selected.Clear();
			selected.UnionWith(now);
			RaiseSelectionChanged(new DevExpress.Data.SelectionChangedEventArgs(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle));
		}
		void SelectionChangedCore(CollectionChangeAction action, int rowHandle)
		{
			OnSelectionShown();
			if (selectionLock > 0) { selectionChangedPending = true; return; }
			RaiseSelectionChanged(new DevExpress.Data.SelectionChangedEventArgs(action, rowHandle));
		}
		protected virtual void OnSelectionShown() { }
		void RaiseSelectionChanged(DevExpress.Data.SelectionChangedEventArgs e) { SelectionChanged?.Invoke(this, e); }

		// ---- sorting ----
		public void BeginSort() { sortLock++; }
		public void EndSort() { if (sortLock > 0 && --sortLock == 0) RefreshData(); }
		public void ClearSorting()
		{
			sortLock++;
			try { foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None; }
			finally { sortLock--; }
			SortChanged();
		}

		// ---- filtering ----
		public bool ActiveFilterEnabled { get; set; } = true;
		public string ActiveFilterString
		{
			get { return ActiveFilter.Expression; }
			set { ActiveFilter.SetExpression(value); }
		}
		public string FilterPanelText { get { return ActiveFilter.Expression; } }

		public void MoveNext() { if (IsValidRowHandle(focusedRowHandle + 1)) FocusedRowHandle = focusedRowHandle + 1; }
	}

	public class ColumnViewOptionsBehavior
	{
		public bool Editable { get; set; } = true;
		public bool ReadOnly { get; set; }
		public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
		public bool AllowIncrementalSearch { get; set; }
		public bool AutoExpandAllGroups { get; set; }
		public DevExpress.Utils.EditorShowMode EditorShowMode { get; set; }
	}

	public class ColumnViewOptionsSelection
	{
		public bool MultiSelect { get; set; }
		public bool EnableAppearanceFocusedCell { get; set; } = true;
		public bool EnableAppearanceFocusedRow { get; set; } = true;
		public bool InvertSelection { get; set; }
		public bool UseIndicatorForSelection { get; set; } = true;
	}

	public class ColumnViewOptionsFilter
	{
		public bool AllowFilterEditor { get; set; } = true;
		public bool ShowAllTableValuesInFilterPopup { get; set; }
		public bool UseNewCustomFilterDialog { get; set; }
	}

	/// <summary>One column's entry in the view's filter.</summary>
	public class ViewColumnFilterInfo
	{
		public ViewColumnFilterInfo(GridColumn column, ColumnFilterInfo filter) { Column = column; Filter = filter; }
		public GridColumn Column { get; private set; }
		public ColumnFilterInfo Filter { get; private set; }
		public override string ToString() { return Filter == null ? "" : Filter.FilterString; }
	}

	/// <summary>The view's active filter: column filters joined with And.</summary>
	public class ViewFilter : CollectionBase
	{
		readonly ColumnView view;
		string freeExpression = "";
		internal ViewFilter(ColumnView view) { this.view = view; }

		public ViewColumnFilterInfo this[int index] { get { return (ViewColumnFilterInfo)List[index]; } }
		public ViewColumnFilterInfo this[GridColumn column] { get { foreach (ViewColumnFilterInfo i in List) if (i.Column == column) return i; return null; } }

		public event EventHandler Changed;

		public void Add(GridColumn column, ColumnFilterInfo filter) { Add(new ViewColumnFilterInfo(column, filter)); }
		public void Add(ViewColumnFilterInfo info)
		{
			// one entry per column: a new filter of a column replaces its old one
			if (info.Column != null) { var old = this[info.Column]; if (old != null) InnerList.Remove(old); info.Column.SetFilterInfoCore(info.Filter); }
			InnerList.Add(info);
			OnChanged();
		}
		public void Remove(ViewColumnFilterInfo info) { InnerList.Remove(info); if (info != null && info.Column != null) info.Column.SetFilterInfoCore(null); OnChanged(); }

		internal void SetColumnFilter(GridColumn column, ColumnFilterInfo filter)
		{
			var old = this[column];
			if (old != null) InnerList.Remove(old);
			if (filter != null && filter.Type != ColumnFilterType.None) InnerList.Add(new ViewColumnFilterInfo(column, filter));
			OnChanged();
		}

		internal void SetExpression(string expression)
		{
			foreach (ViewColumnFilterInfo i in InnerList) if (i.Column != null) i.Column.SetFilterInfoCore(null);
			InnerList.Clear();
			freeExpression = "";
			if (!string.IsNullOrEmpty(expression)) InnerList.Add(new ViewColumnFilterInfo(null, new ColumnFilterInfo(expression)));
			OnChanged();
		}

		public string Expression
		{
			get
			{
				var parts = new List<string>();
				foreach (ViewColumnFilterInfo i in InnerList) if (i.Filter != null && i.Filter.FilterString.Length > 0) parts.Add(InnerList.Count > 1 ? "(" + i.Filter.FilterString + ")" : i.Filter.FilterString);
				return string.Join(" And ", parts.ToArray());
			}
		}

		protected override void OnClearComplete()
		{
			foreach (GridColumn c in view.Columns) c.SetFilterInfoCore(null);
			OnChanged();
		}

		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }

		string raisedExpression = "";
		// raised only when the filter actually changes (clearing an empty filter changes nothing);
		// a changed filter is applied, which enables the view's filtering
		void OnChanged()
		{
			if (Expression == raisedExpression) return;
			raisedExpression = Expression;
			view.ActiveFilterEnabled = true;
			Changed?.Invoke(this, EventArgs.Empty);
			view.FilterChanged();
		}

		public override string ToString() { return Expression; }
	}

	/// <summary>Identifies a grid cell as a tooltip's object.</summary>
	public class CellToolTipInfo
	{
		public CellToolTipInfo(int rowHandle, GridColumn column, object cellObject) { RowHandle = rowHandle; Column = column; CellObject = cellObject; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object CellObject { get; private set; }
		public override bool Equals(object obj) { var o = obj as CellToolTipInfo; return o != null && o.RowHandle == RowHandle && o.Column == Column; }
		public override int GetHashCode() { return RowHandle ^ (Column == null ? 0 : Column.GetHashCode()); }
		public override string ToString() { return RowHandle + ":" + (Column == null ? "" : Column.Name); }
	}

	// ---- event args and handlers ----
	public class FocusedRowChangedEventArgs : EventArgs
	{
		public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
		public int PrevFocusedRowHandle { get; private set; }
		public int FocusedRowHandle { get; private set; }
	}
	public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

	public class FocusedColumnChangedEventArgs : EventArgs
	{
		public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn) { PrevFocusedColumn = prevFocusedColumn; FocusedColumn = focusedColumn; }
		public GridColumn PrevFocusedColumn { get; private set; }
		public GridColumn FocusedColumn { get; private set; }
	}
	public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

	public class CustomColumnDataEventArgs : EventArgs
	{
		public CustomColumnDataEventArgs(GridColumn column, int listSourceRow, object value, bool isGetAction, object row)
		{ Column = column; ListSourceRowIndex = listSourceRow; Value = value; IsGetData = isGetAction; Row = row; RowHandle = GridControl.InvalidRowHandle; }
		/// <summary>The handle of the row whose data is asked for (invalid while the row is not placed yet, during filtering).</summary>
		public int RowHandle { get; internal set; }
		public GridColumn Column { get; private set; }
		public int ListSourceRowIndex { get; private set; }
		public object Value { get; set; }
		public bool IsGetData { get; private set; }
		public bool IsSetData { get { return !IsGetData; } }
		public object Row { get; private set; }
	}
	public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

	public class RowFilterEventArgs : EventArgs
	{
		public RowFilterEventArgs(int listSourceRow, bool visible) { ListSourceRow = listSourceRow; Visible = visible; }
		public int ListSourceRow { get; private set; }
		public bool Visible { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

	public class CustomColumnDisplayTextEventArgs : EventArgs
	{
		public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText, int listSourceRowIndex)
		{ Column = column; Value = value; DisplayText = displayText; ListSourceRowIndex = listSourceRowIndex; }
		public GridColumn Column { get; private set; }
		public object Value { get; private set; }
		public string DisplayText { get; set; }
		public int ListSourceRowIndex { get; private set; }
	}
	public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

	public class CustomColumnSortEventArgs : EventArgs
	{
		public CustomColumnSortEventArgs(GridColumn column, object value1, object value2, int listSourceRowIndex1, int listSourceRowIndex2, ColumnSortOrder sortOrder)
		{ Column = column; Value1 = value1; Value2 = value2; ListSourceRowIndex1 = listSourceRowIndex1; ListSourceRowIndex2 = listSourceRowIndex2; SortOrder = sortOrder; }
		public GridColumn Column { get; private set; }
		public object Value1 { get; private set; }
		public object Value2 { get; private set; }
		public int ListSourceRowIndex1 { get; private set; }
		public int ListSourceRowIndex2 { get; private set; }
		public ColumnSortOrder SortOrder { get; private set; }
		public int Result { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

	public class CellValueChangedEventArgs : EventArgs
	{
		public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object Value { get; private set; }
	}
	public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

	public class RowObjectEventArgs : EventArgs
	{
		public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
		public int RowHandle { get; private set; }
		public object Row { get; private set; }
	}
	public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

	public class RowAllowEventArgs : EventArgs
	{
		public RowAllowEventArgs(int rowHandle, bool allow) { RowHandle = rowHandle; Allow = allow; }
		public int RowHandle { get; private set; }
		public bool Allow { get; set; }
	}
	public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

	/// <summary>Draw arguments for an object (row, group row, header) of a view.</summary>
	public class CustomDrawObjectEventArgs : EventArgs
	{
		public CustomDrawObjectEventArgs(DevExpress.Utils.GraphicsCache cache, DevExpress.Utils.Drawing.ObjectPainter painter, DevExpress.Utils.Drawing.ObjectInfoArgs info, AppearanceObject appearance)
		{ Cache = cache; Painter = painter; Info = info; Appearance = appearance; }
		public DevExpress.Utils.GraphicsCache Cache { get; private set; }
		public Graphics Graphics { get { return Cache == null ? null : Cache.Graphics; } }
		public DevExpress.Utils.Drawing.ObjectPainter Painter { get; private set; }
		public DevExpress.Utils.Drawing.ObjectInfoArgs Info { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public Rectangle Bounds { get { return Info == null ? Rectangle.Empty : Info.Bounds; } }
		public bool Handled { get; set; }
	}

	public class RowObjectCustomDrawEventArgs : CustomDrawObjectEventArgs
	{
		public RowObjectCustomDrawEventArgs(DevExpress.Utils.GraphicsCache cache, int rowHandle, DevExpress.Utils.Drawing.ObjectPainter painter, DevExpress.Utils.Drawing.ObjectInfoArgs info, AppearanceObject appearance)
			: base(cache, painter, info, appearance) { RowHandle = rowHandle; }
		public int RowHandle { get; private set; }
	}
	public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

	public class ColumnHeaderCustomDrawEventArgs : CustomDrawObjectEventArgs
	{
		public ColumnHeaderCustomDrawEventArgs(DevExpress.Utils.GraphicsCache cache, DevExpress.Utils.Drawing.ObjectPainter painter, DevExpress.XtraGrid.Drawing.GridColumnInfoArgs info)
			: base(cache, painter, info, info == null ? null : info.Appearance) { }
		public GridColumn Column { get { return Info == null ? null : ((DevExpress.XtraGrid.Drawing.GridColumnInfoArgs)Info).Column; } }
		public new DevExpress.XtraGrid.Drawing.GridColumnInfoArgs Info { get { return (DevExpress.XtraGrid.Drawing.GridColumnInfoArgs)base.Info; } }
	}
	public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

	/// <summary>Draw arguments for one data cell.</summary>
	public class RowCellCustomDrawEventArgs : EventArgs
	{
		public RowCellCustomDrawEventArgs(DevExpress.Utils.GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
		{ Cache = cache; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText; }
		public DevExpress.Utils.GraphicsCache Cache { get; private set; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public Rectangle Bounds { get; private set; }
		public AppearanceObject Appearance { get; private set; }
		public int RowHandle { get; private set; }
		public GridColumn Column { get; private set; }
		public object CellValue { get; private set; }
		public string DisplayText { get; set; }
		public bool Handled { get; set; }
	}
	public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}

namespace DevExpress.Data
{
	public class SelectionChangedEventArgs : EventArgs
	{
		public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue) { }
		public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow) { Action = action; ControllerRow = controllerRow; }
		public CollectionChangeAction Action { get; private set; }
		public int ControllerRow { get; private set; }
	}
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace DevExpress.Utils
{
	public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
}
