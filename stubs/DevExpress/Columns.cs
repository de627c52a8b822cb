// Stand-in for DevExpress.XtraGrid.Columns (GridColumn and its options, sort info, filter info), written from the callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
	public enum FixedStyle { None, Left, Right }
	public enum ColumnFilterType { None, Value, Custom, AutoFilter }

	public class OptionsColumn
	{
		public bool AllowEdit { get; set; } = true;
		public bool AllowFocus { get; set; } = true;
		public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
		public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
		public bool AllowMove { get; set; } = true;
		public bool AllowShowHide { get; set; } = true;
		public bool AllowSize { get; set; } = true;
		public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
		public bool FixedWidth { get; set; }
		public bool ReadOnly { get; set; }
		public bool ShowCaption { get; set; } = true;
		public bool ShowInCustomizationForm { get; set; } = true;
		public bool TabStop { get; set; } = true;
	}

	public class OptionsColumnFilter
	{
		public bool AllowAutoFilter { get; set; } = true;
		public bool AllowFilter { get; set; } = true;
	}

	/// <summary>A column's filter: a criterion over the row (kept as text).</summary>
	public class ColumnFilterInfo
	{
		public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo();
		public ColumnFilterInfo() { Type = ColumnFilterType.None; FilterString = ""; DisplayText = ""; }
		public ColumnFilterInfo(string filterString) : this(filterString, "") { }
		public ColumnFilterInfo(string filterString, string displayText)
		{
			FilterString = filterString ?? ""; DisplayText = string.IsNullOrEmpty(displayText) ? FilterString : displayText;
			Type = FilterString.Length == 0 ? ColumnFilterType.None : ColumnFilterType.Custom;
		}
		public ColumnFilterInfo(DevExpress.Data.Filtering.CriteriaOperator criteria) : this(DevExpress.Data.Filtering.CriteriaOperator.ToString(criteria), "") { }
		public ColumnFilterInfo(object value) : this() { Value = value; Type = ColumnFilterType.Value; }
		public ColumnFilterType Type { get; private set; }
		public string FilterString { get; private set; }
		public string DisplayText { get; private set; }
		public object Value { get; private set; }
		public override string ToString() { return FilterString; }
	}

	/// <summary>A column of a view: caption, field, visibility and order, width, sort and filter.</summary>
	[ToolboxItem(false)]
	public class GridColumn : Component
	{
		internal ColumnView view;
		string fieldName = "";
		int storedVisibleIndex = -1;
		int width = 75;
		ColumnSortOrder sortOrder = ColumnSortOrder.None;
		int sortIndex = -1;
		int groupIndex = -1;
		ColumnFilterInfo filterInfo = ColumnFilterInfo.Empty;
		DevExpress.XtraEditors.Repository.RepositoryItem columnEdit;

		public GridColumn() { }

		public string Name { get; set; } = "";
		public string Caption { get; set; } = "";
		public string ToolTip { get; set; } = "";
		public object Tag { get; set; }
		public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
		public UnboundColumnType UnboundType { get; set; }
		public int MinWidth { get; set; } = 20;
		public int MaxWidth { get; set; }
		public StringAlignment ImageAlignment { get; set; }
		public int ImageIndex { get; set; } = -1;
		public FixedStyle Fixed { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public ColumnGroupInterval GroupInterval { get; set; }
		public string GroupFormat { get; set; }
		public FormatInfo DisplayFormat { get; } = new FormatInfo();
		public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
		public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
		public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
		public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
		public GridColumnSummaryItem SummaryItem { get; } = new GridColumnSummaryItem();
		public ColumnView View { get { return view; } }
		public Type ColumnType { get { return view == null ? typeof(object) : view.GetColumnType(this); } }
		public bool IsVisible { get { return Visible; } }

		public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }

		public int Width { get { return width; } set { width = value; if (view != null) view.ColumnWidthChanged(this); } }
		/// <summary>
		/// BestFit does nothing in this stub, while the DevExpress column resizes its width to fit
		/// its header and cell contents.
		/// </summary>
		public void BestFit() { }

		public bool Visible
		{
			get { return VisibleIndex >= 0; }
			set
			{
				if (value == Visible) return;
				if (view == null) { storedVisibleIndex = value ? int.MaxValue : -1; return; }
				view.SetVisibleIndex(this, value ? int.MaxValue : -1);
			}
		}

		public int VisibleIndex
		{
			get { return view == null ? (storedVisibleIndex == int.MaxValue ? 0 : storedVisibleIndex) : view.GetVisibleIndexOf(this); }
			set { if (view == null) storedVisibleIndex = value; else view.SetVisibleIndex(this, value); }
		}
		internal int StoredVisibleIndex { get { return storedVisibleIndex; } }

		public ColumnSortOrder SortOrder
		{
			get { return sortOrder; }
			set
			{
				if (sortOrder == value) return;
				sortOrder = value;
				if (value == ColumnSortOrder.None) sortIndex = -1;
				else if (sortIndex < 0) sortIndex = view == null ? 0 : view.NextSortIndex(this);
				SortChanged();
			}
		}

		public int SortIndex
		{
			get { return sortIndex; }
			set
			{
				if (sortIndex == value) return;
				sortIndex = value;
				if (value < 0) sortOrder = ColumnSortOrder.None;
				else if (sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending;
				SortChanged();
			}
		}

		/// <summary>
		/// GroupIndex is only stored: setting it does not group the view's rows, as it does in
		/// DevExpress.
		/// </summary>
		public int GroupIndex { get { return groupIndex; } set { groupIndex = value; } }

		public ColumnFilterInfo FilterInfo
		{
			get { return filterInfo; }
			set
			{
				filterInfo = value ?? ColumnFilterInfo.Empty;
				if (view != null) view.ActiveFilter.SetColumnFilter(this, filterInfo);
			}
		}
		internal void SetFilterInfoCore(ColumnFilterInfo info) { filterInfo = info ?? ColumnFilterInfo.Empty; }

		public void ClearFilter() { FilterInfo = ColumnFilterInfo.Empty; }

		internal string GetTextCaption() { return string.IsNullOrEmpty(Caption) ? FieldName : Caption; }

		void Changed() { if (view != null) view.LayoutChanged(); }
		void SortChanged() { if (view != null) view.SortChanged(); }

		public override string ToString() { return GetTextCaption(); }
	}

	public class GridColumnSummaryItem : DevExpress.XtraGrid.GridSummaryItem
	{
	}

	public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
	{
		readonly ColumnView view;
		internal GridColumnCollection(ColumnView view) { this.view = view; }
		bool placing = true;
		public ColumnView View { get { return view; } }

		public GridColumn this[int index] { get { return (GridColumn)List[index]; } }
		/// <summary>The column with this field name, else the one with this name.</summary>
		public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName) ?? ColumnByName(fieldName); } }

		public GridColumn ColumnByName(string name)
		{
			foreach (GridColumn c in List) if (c.Name == name) return c;
			return null;
		}

		public GridColumn ColumnByFieldName(string fieldName)
		{
			foreach (GridColumn c in List) if (c.FieldName == fieldName) return c;
			return null;
		}

		public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
		public void Add(GridColumn column) { if (!List.Contains(column)) List.Add(column); }
		public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
		public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
		public GridColumn AddVisible(string fieldName, string caption) { var c = AddVisible(fieldName); c.Caption = caption; return c; }

		public void AddRange(GridColumn[] columns)
		{
			// Columns come in with their designer visible indexes: place them in that order.
			var sorted = new List<GridColumn>(columns);
			sorted.Sort((a, b) => a.StoredVisibleIndex.CompareTo(b.StoredVisibleIndex));
			placing = false;
			try { foreach (var c in columns) if (!List.Contains(c)) List.Add(c); }
			finally { placing = true; }
			foreach (var c in sorted) if (c.StoredVisibleIndex >= 0) view.SetVisibleIndex(c, c.StoredVisibleIndex);
		}

		public void Remove(GridColumn column) { List.Remove(column); }
		public bool Contains(GridColumn column) { return List.Contains(column); }
		public int IndexOf(GridColumn column) { return List.IndexOf(column); }

		protected override void OnInsertComplete(int index, object value)
		{
			var c = (GridColumn)value;
			c.view = view;
			int vi = c.StoredVisibleIndex;
			if (vi >= 0 && placing) view.SetVisibleIndex(c, vi);
			if (c.SortOrder != ColumnSortOrder.None) view.SortChanged();
			view.LayoutChanged();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			var c = (GridColumn)value;
			view.SetVisibleIndex(c, -1);
			c.view = null;
			view.LayoutChanged();
		}

		protected override void OnClear()
		{
			foreach (GridColumn c in List) { view.SetVisibleIndex(c, -1); c.view = null; }
		}

		protected override void OnClearComplete() { view.LayoutChanged(); }

		IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator() { foreach (GridColumn c in List) yield return c; }
	}

	/// <summary>A read-only list of columns (the visible ones, in order).</summary>
	public class GridColumnReadOnlyCollection : ReadOnlyCollectionBase
	{
		internal GridColumnReadOnlyCollection(IEnumerable<GridColumn> columns) { foreach (var c in columns) InnerList.Add(c); }
		public GridColumn this[int index] { get { return (GridColumn)InnerList[index]; } }
	}

	public class GridColumnSortInfo
	{
		public GridColumnSortInfo() { }
		public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
		public GridColumn Column { get; set; }
		public ColumnSortOrder SortOrder { get; set; }
	}

	/// <summary>The view's sort: sets SortIndex/SortOrder on its columns.</summary>
	public class GridColumnSortInfoCollection : IEnumerable
	{
		readonly ColumnView view;
		internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

		List<GridColumn> Sorted()
		{
			var l = new List<GridColumn>();
			foreach (GridColumn c in view.Columns) if (c.SortOrder != ColumnSortOrder.None) l.Add(c);
			l.Sort((a, b) => a.SortIndex.CompareTo(b.SortIndex));
			return l;
		}

		public int Count { get { return Sorted().Count; } }
		public GridColumnSortInfo this[int index] { get { var c = Sorted()[index]; return new GridColumnSortInfo(c, c.SortOrder); } }
		public void Clear() { view.ClearSorting(); }
		public void Add(GridColumnSortInfo info) { AddRange(new[] { info }); }
		public void Add(GridColumn column, ColumnSortOrder order) { AddRange(new[] { new GridColumnSortInfo(column, order) }); }
		public void AddRange(GridColumnSortInfo[] infos)
		{
			view.BeginSort();
			try
			{
				int n = Count;
				foreach (var i in infos)
				{
					if (i.Column == null) continue;
					if (!view.Columns.Contains(i.Column)) view.Columns.Add(i.Column);
					i.Column.SortIndex = n++;
					i.Column.SortOrder = i.SortOrder;
				}
			}
			finally { view.EndSort(); }
		}
		public IEnumerator GetEnumerator() { foreach (var c in Sorted()) yield return new GridColumnSortInfo(c, c.SortOrder); }
	}
}
