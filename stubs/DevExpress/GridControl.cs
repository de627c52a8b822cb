// Stand-in for DevExpress.XtraGrid (GridControl, levels, summaries, format conditions), written from the callers.
// The grid shows its main view's rows through a Windows Forms DataGridView.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
	/// <summary>
	/// Imitates the DevExpress grid with a read-only DataGridView docked inside the control, which
	/// selects full rows. Setting DataSource or DataMember tells the views. A DataSource that is an
	/// IBindingList refreshes the main view on each list change while no BeginUpdate is still open.
	/// The main view is made from the "GridView" registrator when first read. The Raise methods let
	/// views pass mouse and key events on as the control's own.
	/// </summary>
	public enum ColumnSortMode { Default, Value, DisplayText, Custom }
	public enum ColumnGroupInterval { Default, Value, Date, DateMonth, DateYear, DateRange, Alphabetical, DisplayText }
	public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

	/// <summary>The grid: holds the data source and the views, and shows the main view's rows in a DataGridView.</summary>
	public class GridControl : UserControl, ISupportInitialize
	{
		public const int InvalidRowHandle = int.MinValue;
		public const int AutoFilterRowHandle = int.MinValue + 2;

		object dataSource;
		string dataMember = "";
		BaseView mainView;
		InfoCollection availableViews;
		internal readonly DataGridView Grid;

		public GridControl()
		{
			Grid = new DataGridView();
			Grid.Dock = DockStyle.Fill;
			Grid.AutoGenerateColumns = false;
			Grid.AllowUserToAddRows = false;
			Grid.AllowUserToDeleteRows = false;
			Grid.AllowUserToResizeRows = false;
			Grid.ReadOnly = true;
			Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			Grid.MultiSelect = false;
			Grid.BackgroundColor = SystemColors.Window;
			Grid.RowHeadersWidth = 24;
			Controls.Add(Grid);
			ViewCollection = new ViewRepositoryCollection(this);
			Views = ViewCollection;
			LevelTree = new GridLevelNode();
			RepositoryItems = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();
		}

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged -= OnListChanged;
				dataSource = value;
				if (dataSource is IBindingList) ((IBindingList)dataSource).ListChanged += OnListChanged;
				foreach (BaseView v in ViewCollection) v.OnDataSourceChanged();
				if (MainView != null && !ViewCollection.Contains(MainView)) MainView.OnDataSourceChanged();
			}
		}

		public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; if (MainView != null) MainView.OnDataSourceChanged(); } }

		void OnListChanged(object sender, ListChangedEventArgs e)
		{
			if (MainView != null && updateCount == 0) MainView.RefreshData();
		}

		public BaseView MainView
		{
			get
			{
				if (mainView == null && !DesignMode && creatingDefault == false)
				{
					creatingDefault = true;
					try { MainView = CreateDefaultView(); } finally { creatingDefault = false; }
				}
				return mainView;
			}
			set
			{
				if (mainView == value) return;
				mainView = value;
				if (value != null)
				{
					if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
					if (value.GridControl != this) value.GridControl = this;
					value.OnDataSourceChanged();
				}
			}
		}
		bool creatingDefault;

		internal bool HasMainView { get { return mainView != null; } }
		public BaseView DefaultView { get { return MainView; } }
		public ViewRepositoryCollection ViewCollection { get; private set; }
		public ViewRepositoryCollection Views { get; private set; }
		public GridLevelNode LevelTree { get; private set; }
		public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; private set; }
		public DevExpress.Utils.ToolTipController ToolTipController { get; set; }
		/// <summary>
		/// Setting this shows nothing in this stub, while DevExpress shows a record navigator along
		/// the bottom of the grid.
		/// </summary>
		public bool UseEmbeddedNavigator { get; set; }
		public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
		/// <summary>
		/// The point is ignored and the main view is returned in this stub, while DevExpress
		/// returns the view under the point, such as an open detail view.
		/// </summary>
		public BaseView GetViewAt(Point p) { return MainView; }
		public bool ShowOnlyPredefinedDetails { get; set; }
		public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

		public InfoCollection AvailableViews
		{
			get
			{
				if (availableViews == null) { availableViews = new InfoCollection(); RegisterAvailableViewsCore(availableViews); }
				return availableViews;
			}
		}

		protected virtual BaseView CreateDefaultView() { return CreateView("GridView"); }

		protected virtual void RegisterAvailableViewsCore(InfoCollection collection) { collection.Add(new GridInfoRegistrator()); }

		public BaseView CreateView(string name)
		{
			BaseInfoRegistrator info = AvailableViews[name];
			if (info == null) return null;
			BaseView view = info.CreateView(this);
			view.Registrator = info;
			return view;
		}

		public void ForceInitialize() { if (MainView != null) MainView.RefreshData(); }
		public void RefreshDataSource() { if (MainView != null) MainView.RefreshData(); }

		int updateCount;
		public void BeginUpdate() { updateCount++; }
		public void EndUpdate() { if (updateCount > 0 && --updateCount == 0 && MainView != null) MainView.RefreshData(); }
		public void BeginInit() { }
		public void EndInit() { if (MainView != null) MainView.RefreshData(); }

		/// <summary>True when the grid (its shown table) has the focus.</summary>
		public override bool Focused { get { return base.Focused || Grid.Focused; } }

		internal void RaiseMouseDown(MouseEventArgs e) { OnMouseDown(e); }
		internal void RaiseMouseUp(MouseEventArgs e) { OnMouseUp(e); }
		internal void RaiseMouseMove(MouseEventArgs e) { OnMouseMove(e); }
		internal void RaiseMouseWheel(MouseEventArgs e) { OnMouseWheel(e); }
		internal void RaiseClick(EventArgs e) { OnClick(e); }
		internal void RaiseDoubleClick(EventArgs e) { OnDoubleClick(e); }
		internal void RaiseMouseDoubleClick(MouseEventArgs e) { OnMouseDoubleClick(e); }
		internal void RaiseKeyDown(KeyEventArgs e) { OnKeyDown(e); }

		protected override void Dispose(bool disposing)
		{
			if (disposing && dataSource is IBindingList) ((IBindingList)dataSource).ListChanged -= OnListChanged;
			base.Dispose(disposing);
		}
	}

	/// <summary>The record navigator's settings (the stand-in shows no navigator).</summary>
	public class ControlNavigator
	{
		public string Name { get; set; } = "";
		public string TextStringFormat { get; set; } = "";
		public Padding Margin { get; set; }
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public NavigatorButtons Buttons { get; } = new NavigatorButtons();
	}

	public class NavigatorButton { public bool Visible { get; set; } = true; public bool Enabled { get; set; } = true; public string Hint { get; set; } = ""; }

	public class NavigatorButtons
	{
		public NavigatorButton First { get; } = new NavigatorButton();
		public NavigatorButton Prev { get; } = new NavigatorButton();
		public NavigatorButton Next { get; } = new NavigatorButton();
		public NavigatorButton Last { get; } = new NavigatorButton();
		public NavigatorButton Append { get; } = new NavigatorButton();
		public NavigatorButton Remove { get; } = new NavigatorButton();
		public NavigatorButton Edit { get; } = new NavigatorButton();
		public NavigatorButton EndEdit { get; } = new NavigatorButton();
		public NavigatorButton CancelEdit { get; } = new NavigatorButton();
	}

	public class ViewRepositoryCollection : CollectionBase
	{
		readonly GridControl owner;
		internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }
		public BaseView this[int index] { get { return (BaseView)List[index]; } }
		public int Add(BaseView view) { if (view.GridControl != owner) view.GridControl = owner; return List.Contains(view) ? List.IndexOf(view) : List.Add(view); }
		public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
		public bool Contains(BaseView view) { return List.Contains(view); }
		public void Remove(BaseView view) { List.Remove(view); }
	}

	/// <summary>A node of the grid's level tree (detail views by relation name).</summary>
	public class GridLevelNode
	{
		public GridLevelNode() { Nodes = new GridLevelNodeCollection(); }
		public string RelationName { get; set; }
		public BaseView LevelTemplate { get; set; }
		public GridLevelNodeCollection Nodes { get; private set; }
	}

	public class GridLevelNodeCollection : CollectionBase
	{
		public GridLevelNode this[int index] { get { return (GridLevelNode)List[index]; } }
		public GridLevelNode Add(string relationName, BaseView template) { var n = new GridLevelNode { RelationName = relationName, LevelTemplate = template }; List.Add(n); return n; }
		public void Add(GridLevelNode node) { List.Add(node); }
		public void AddRange(GridLevelNode[] nodes) { foreach (var n in nodes) List.Add(n); }
	}

	public class GridSummaryItem
	{
		public GridSummaryItem() { }
		public GridSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat) { SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat; }
		public DevExpress.Data.SummaryItemType SummaryType { get; set; } = DevExpress.Data.SummaryItemType.None;
		public string FieldName { get; set; } = "";
		public string DisplayFormat { get; set; } = "";
		public object Tag { get; set; }
	}

	public class GridGroupSummaryItem : GridSummaryItem
	{
		public GridGroupSummaryItem() { }
		public GridGroupSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat) : base(summaryType, fieldName, displayFormat) { ShowInGroupColumnFooter = showInColumn; }
		public GridColumn ShowInGroupColumnFooter { get; set; }
	}

	public class GridGroupSummaryItemCollection : CollectionBase
	{
		public GridGroupSummaryItem this[int index] { get { return (GridGroupSummaryItem)List[index]; } }
		public int Add(GridGroupSummaryItem item) { return List.Add(item); }
		public GridGroupSummaryItem Add(DevExpress.Data.SummaryItemType summaryType, string fieldName, GridColumn showInColumn, string displayFormat) { var i = new GridGroupSummaryItem(summaryType, fieldName, showInColumn, displayFormat); List.Add(i); return i; }
		public void AddRange(GridSummaryItem[] items) { foreach (var i in items) List.Add(i); }
	}

	/// <summary>Appearance applied to the cells (or rows) whose column value meets the condition.</summary>
	public class StyleFormatCondition
	{
		public StyleFormatCondition() { }
		public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1) { Condition = condition; Column = column; Tag = tag; Value1 = val1; }
		public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object val1, object val2, bool applyToRow) : this(condition, column, tag, val1) { Value2 = val2; ApplyToRow = applyToRow; }
		public FormatConditionEnum Condition { get; set; }
		public GridColumn Column { get; set; }
		public object Value1 { get; set; }
		public object Value2 { get; set; }
		public bool ApplyToRow { get; set; }
		public string Expression { get; set; } = "";
		public object Tag { get; set; }
		public bool Enabled { get; set; } = true;
		public AppearanceObject Appearance { get; } = new AppearanceObject();

		internal bool Fits(object value)
		{
			int c = DevExpress.Data.Filtering.CriteriaOperator.Compare(value, Value1);
			switch (Condition)
			{
				case FormatConditionEnum.Equal: return c == 0;
				case FormatConditionEnum.NotEqual: return c != 0;
				case FormatConditionEnum.Less: return c < 0;
				case FormatConditionEnum.Greater: return c > 0;
				case FormatConditionEnum.GreaterOrEqual: return c >= 0;
				case FormatConditionEnum.LessOrEqual: return c <= 0;
				case FormatConditionEnum.Between: return c >= 0 && DevExpress.Data.Filtering.CriteriaOperator.Compare(value, Value2) <= 0;
				case FormatConditionEnum.NotBetween: return !(c >= 0 && DevExpress.Data.Filtering.CriteriaOperator.Compare(value, Value2) <= 0);
				// Expression conditions give false in this stub, while DevExpress evaluates their
				// Expression text for each row.
				default: return false;
			}
		}
	}

	public class StyleFormatConditionCollection : CollectionBase
	{
		public StyleFormatCondition this[int index] { get { return (StyleFormatCondition)List[index]; } }
		public int Add(StyleFormatCondition condition) { return List.Add(condition); }
		public void AddRange(StyleFormatCondition[] conditions) { foreach (var c in conditions) List.Add(c); }
		public void Remove(StyleFormatCondition condition) { List.Remove(condition); }
	}
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }
	public class UserLookAndFeel
	{
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public LookAndFeelStyle Style { get; set; }
		public string SkinName { get; set; } = "";
		public void SetOffice2003Style() { UseDefaultLookAndFeel = false; Style = LookAndFeelStyle.Office2003; }
	}
}

namespace DevExpress.XtraGrid.Registrator
{
	/// <summary>Names a kind of view and makes views and view infos of it.</summary>
	public abstract class BaseInfoRegistrator
	{
		public abstract string ViewName { get; }
		public abstract BaseView CreateView(GridControl grid);
		public virtual DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo CreateViewInfo(BaseView view) { return new DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo(view); }
	}

	public class GridInfoRegistrator : BaseInfoRegistrator
	{
		public override string ViewName { get { return "GridView"; } }
		public override BaseView CreateView(GridControl grid) { return new GridView(grid); }
		public override DevExpress.XtraGrid.Views.Base.ViewInfo.BaseViewInfo CreateViewInfo(BaseView view) { return new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo(view as GridView); }
	}

	public class InfoCollection : CollectionBase
	{
		public BaseInfoRegistrator this[int index] { get { return (BaseInfoRegistrator)List[index]; } }
		public BaseInfoRegistrator this[string viewName]
		{
			get { foreach (BaseInfoRegistrator i in List) if (i.ViewName == viewName) return i; return null; }
		}
		public int Add(BaseInfoRegistrator info) { return List.Add(info); }
	}
}
