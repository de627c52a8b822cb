using System;
using System.Drawing;
using System.Collections;
using DevExpress.XtraGrid.Views.Base;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Localization;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using LNGM;
using WNDM;

using UPLib;
using Infra;

namespace Talredex
{
	public class WND_BaseGridView : DevExpress.XtraGrid.Views.Grid.GridView
	{
		/// <summary>
		/// Sizes both the per-resolution font table and the sort-slot table in InitColumns.
		/// </summary>
		public const int NUM_OF_RESOLUTIONS = 3;

		/// <summary>
		/// Shows the filter buttons of the column headers (read by WND_BaseGridViewInfo when the view
		/// info is created).
		/// </summary>
		public bool ShowFilterButton { get; set; }
		/// <summary>
		/// A column position of NO_POSITION marks a column hidden through the column chooser.
		/// </summary>
		public const int NO_POSITION = 9999;

		private System.Windows.Forms.ImageList imageList2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imageList1;

		protected ArrayList m_aColumns;
		protected string m_sApplicationName;
		private GridHitInfo m_hitInfo;

		/// <summary>
		/// array of fonts sizes
		/// 0 - low , 1 - mid , 2 - high
		/// </summary>
		protected int[] m_aFontsSize = new int[NUM_OF_RESOLUTIONS];

		/// <summary>
		/// the structure that holds the applications colors
		/// key	  = application type. eg: MON_TYPE_PM , MON_TYPE_NM ,..
		/// value = array of colors
		///		    0 - background color
		///		    1 - selected color
		///		    2 - empty color
		///			3 - font color
		/// </summary>
		protected Hashtable m_hashColors = new Hashtable(2);

		/// <summary>
		/// Defines of the current column that the header popup was invoked on;
		/// </summary>
		protected string m_sActiveColumn;

		private bool	m_bDoRegisterMenuEvents = true;
		protected WNDM_DefaultBarModel m_BarModel;

		//====================================================================
		//=========							Gfget/Accessors			==========
		//====================================================================
		public int GetFontSizeByRes(MONITOR_RESOLUTION eRes)
		{
			// eRes must map to 0, 1 or 2.
			return m_aFontsSize[(int)eRes];
		}

		public string ActiveColumn
		{
			get	{return m_sActiveColumn;}
			set { m_sActiveColumn = value;}
		}
		//====================================================================

		public string ApplicationName
		{
			set{m_sApplicationName = value;}
		}

		//====================================================================
		//=========							Functions				==========
		//====================================================================
		public WND_BaseGridView()
		{
			InitializeComponent();

			OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.Button;
			this.ShowFilterPopupListBox += new FilterPopupListBoxEventHandler(grid_ShowFilterPopupListBox);
			this.CustomDrawColumnHeader += new ColumnHeaderCustomDrawEventHandler(grid_CustomDrawColumnHeader);
		}

		//=====================================================================

		#region get custom filter values
		private void grid_ShowFilterPopupListBox(object sender, FilterPopupListBoxEventArgs e)
		{
			// change popup font to the grid font
			e.ComboBox.AppearanceDropDown.Font = Appearance.Row.Font;
 
			// change popup bckcolor to be like empty space
			e.ComboBox.AppearanceDropDown.BackColor = Appearance.Empty.BackColor;
			// The Custom entry is removed from the filter drop-down. The All, Blanks and
			// Non-blanks entries are relabelled with application strings in parentheses. Entries
			// are matched by the active GridLocalizer's text, so they must still carry that text
			// when this runs.
			string sCustom = GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterCustom);

			for (int i = 0; i < e.ComboBox.Items.Count; i++)
			{
				FilterItem elem;

				if (e.ComboBox.Items[i] != null && e.ComboBox.Items[i] is FilterItem)
				{
					if (((FilterItem)e.ComboBox.Items[i]).Text == sCustom) 
					{
						e.ComboBox.Items.Remove(e.ComboBox.Items[i]);
					}

					if (((FilterItem)e.ComboBox.Items[i]).Text == GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterAll))
					{
						elem = (FilterItem)e.ComboBox.Items[i];
						elem.Text = "(" + LanguageSupport.Instance.GetGeneralString("IDS_PMA_ALL") + ")";
					}

					if (((FilterItem)e.ComboBox.Items[i]).Text == GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterBlanks))
					{
						elem = (FilterItem)e.ComboBox.Items[i];
						elem.Text = "(" + LanguageSupport.Instance.GetGeneralString("IDS_PMA_BLANKS") + ")";
					}

					if (((FilterItem)e.ComboBox.Items[i]).Text == GridLocalizer.Active.GetLocalizedString(GridStringId.PopupFilterNonBlanks))
					{
						elem = (FilterItem)e.ComboBox.Items[i];
						elem.Text = "(" + LanguageSupport.Instance.GetGeneralString("IDS_PMA_NON_BLANKS") + ")";
					}
				}				
			}
		}
		#endregion

		#region show filter buttons

		/// <summary>
		/// The stock painter draws the header with the sort and filter element bounds emptied, so
		/// it leaves those spots blank. The custom glyphs are then drawn at the saved bounds, and
		/// Handled stops DevExpress from painting the header a second time over them.
		/// </summary>
		private void grid_CustomDrawColumnHeader(object sender,ColumnHeaderCustomDrawEventArgs e) 
		{
			if (e.Column == null) 
				return;

			ObjectInfoArgs filterInfo=null;
			Rectangle sortBounds = Rectangle.Empty, filterBounds = Rectangle.Empty;
			
			try 
			{
				UpdateInnerElements(e, false, ref sortBounds, ref filterBounds, ref filterInfo);
				e.Painter.DrawObject(e.Info);
			} 
			finally 
			{
				// Restoring in finally puts the real bounds back even if painting throws, so hit
				// testing on the sort and filter areas keeps working.
				UpdateInnerElements(e, true, ref sortBounds, ref filterBounds, ref filterInfo);
			}
			
			if (!sortBounds.IsEmpty) 
				DrawCustomSortedShape(e.Graphics, sortBounds, e.Column.SortOrder, SortingGlyphsImageList);
			if (!filterBounds.IsEmpty && filterInfo!=null) 
				DrawCustomFilterButton(e.Graphics, e.Column, filterInfo, FilterButtonImageList);
			
			e.Handled=true;
		}
		
		/// <summary>
		/// Runs twice per header. The pass with restore false saves each element's bounds and
		/// empties them; the pass with restore true writes the saved bounds back. If the header has
		/// no sort or filter element, its bounds stay Empty and no custom glyph is drawn for it.
		/// </summary>
		private void UpdateInnerElements(ColumnHeaderCustomDrawEventArgs e, bool restore, ref Rectangle sortBounds, ref Rectangle filterBounds, ref ObjectInfoArgs filterInfo) 
		{
			foreach (DrawElementInfo info in e.Info.InnerElements) 
			{
				if (info.ElementPainter is SortedShapeObjectPainter) 
				{
					if (restore)
						info.ElementInfo.Bounds = sortBounds;
					else 
					{
						sortBounds = info.ElementInfo.Bounds;
						info.ElementInfo.Bounds= Rectangle.Empty;
					}
				}
				if(info.ElementPainter is GridFilterButtonPainter) 
				{
					if (restore) 
						info.ElementInfo.Bounds = filterBounds;
					else 
					{
						// The filter element's info is kept for its Hot and Pressed state, which
						// picks the button image.
						filterInfo = info.ElementInfo;
						filterBounds = info.ElementInfo.Bounds;
						info.ElementInfo.Bounds = Rectangle.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Image 0 is the ascending glyph and image 1 the descending one. Unsorted columns get no
		/// glyph.
		/// </summary>
		private void DrawCustomSortedShape(Graphics g,Rectangle r,ColumnSortOrder so, ImageList iml) 
		{
			if (so==ColumnSortOrder.None) 
				return;
			
			int num=0;
			if (so==ColumnSortOrder.Descending) 
				num=1;
			
			Font f=Appearance.HeaderPanel.GetFont();
			
			// The glyph is centred in the sort area. With a 20-pixel-wide area and 16-pixel images
			// it is drawn 2 pixels in from the left edge.
			g.DrawImageUnscaled(iml.Images[num], r.X + (r.Width-iml.ImageSize.Width)/2, r.Y+(r.Height-iml.ImageSize.Height)/2);
		}
	
		/// <summary>
		/// Image index is 0 normal, 1 hot, 2 pressed, plus 3 when the column has an active filter,
		/// so imageList1 must hold six images. Pressed wins over hot, so a pressed button on a
		/// filtered column uses image 5.
		/// </summary>
		private static void DrawCustomFilterButton(Graphics g, GridColumn column, ObjectInfoArgs filterInfo, ImageList iml) 
		{
			int num = 0;
			if ((filterInfo.State & ObjectState.Hot) != 0) 
				num = 1;
			if ((filterInfo.State & ObjectState.Pressed) != 0) 
				num = 2;
			if (column.FilterInfo.Type != ColumnFilterType.None)
				num += 3;
			
			g.DrawImage(iml.Images[num], filterInfo.Bounds);
		}
		
		private ImageList FilterButtonImageList 
		{
			get 
			{
				return imageList1;
			}
		}
		
		private ImageList SortingGlyphsImageList 
		{
			get 
			{
				return imageList2;
			}
		}

		#endregion

		#region init and get columns

		/// <summary>
		/// init the grid's columns , order by index
		/// </summary>
		public void InitColumns(ArrayList aColumns, int iColumnIndexOffset)
		{
			// On a null or empty list the grid is left untouched.
			if (aColumns == null || aColumns.Count == 0)
			{
				Log.Error(PackageID.WND, "Invalid array of columns\n");
				return;
			}

			// A negative offset rebuilds the grid from scratch. Otherwise the columns are added to
			// the existing ones, and the offset shifts each column's visible position.
			if (iColumnIndexOffset  < 0) 
			{
				Columns.Clear();
			}
			
			WNDGrid_Column[] aSortedColumns = new WNDGrid_Column[NUM_OF_RESOLUTIONS];

			for(int i=0; i<aColumns.Count; i++)
			{
				WNDGrid_Column pCol = (WNDGrid_Column)aColumns[i];
				add_column(pCol, iColumnIndexOffset);
				// nSortIndex is 1-based. Only values from 1 to NUM_OF_RESOLUTIONS-1 get a sort
				// slot, and slot n-1 holds the column.
				if (pCol.nSortIndex > 0 && pCol.nSortIndex < NUM_OF_RESOLUTIONS)
				{
					aSortedColumns[pCol.nSortIndex-1] = pCol;
				}
			}
			//now sort them by index
			BeginSort();
			try
			{
				ClearSorting();
				for(int i=0; i<NUM_OF_RESOLUTIONS; i++)
				{
					WNDGrid_Column pCol = aSortedColumns[i];

					if (pCol?.sQueryField != null) 
					{
						// The slot number becomes DevExpress's 0-based SortIndex. This lookup
						// needs add_column to have set Name to the query field.
						Columns.ColumnByName(pCol.sQueryField).SortIndex = i;
						if (pCol.eSortOrder == SORT_ORDER.ORDER_DESC)
						{
							Columns.ColumnByName(pCol.sQueryField).SortOrder = ColumnSortOrder.Descending;
						}
						else
						{
							Columns.ColumnByName(pCol.sQueryField).SortOrder = ColumnSortOrder.Ascending;
						}
					}
				}
			}
			finally
			{
				EndSort();
			}
		}
		//----------------------------------------------------------------------------------------

		/// <summary>
		/// grab the columns details
		/// note : sort orders has index number from the user point of view
		/// but from the Devexpress perspective they start from 0
		/// </summary>
		/// <returns></returns>
		public virtual ArrayList GetColumns()
		{
			// Builds the saved layout in the form InitColumns reads back. Only visible columns and
			// those offered in the column chooser are included. Positions and sort indexes are
			// 1-based here, while DevExpress counts from 0.
			ArrayList aColumns = new ArrayList();

			for(int i=0; i<Columns.Count; i++)
			{
				GridColumn pDevexpressCol = Columns[i];
				if (pDevexpressCol.Visible == true || pDevexpressCol.OptionsColumn.ShowInCustomizationForm == true)
				{
					WNDGrid_Column pSetClassCol = new WNDGrid_Column();
					pSetClassCol.sQueryField = pDevexpressCol.Name;
					
					//get us the proper column visible index
					if (pDevexpressCol.VisibleIndex < 0)
					{
						//this will imply that the column is hidden from user by the column chooser
						pSetClassCol.nPosition = WND_BaseGridView.NO_POSITION;
					}
					else
					{
						// For example, VisibleIndex 0 is saved as position 1.
						pSetClassCol.nPosition = pDevexpressCol.VisibleIndex + 1;
					}
					
					pSetClassCol.nSize = pDevexpressCol.Width;
					if (pDevexpressCol.SortOrder == ColumnSortOrder.Ascending)
					{
						pSetClassCol.eSortOrder = SORT_ORDER.ORDER_ASC;
					}
					else if (pDevexpressCol.SortOrder == ColumnSortOrder.Descending)
					{
						pSetClassCol.eSortOrder = SORT_ORDER.ORDER_DESC;
					}
					else 
					{
						// An unsorted column is still reported as ascending; nSortIndex -1 is what
						// marks it unsorted.
						pSetClassCol.eSortOrder = SORT_ORDER.ORDER_ASC;
					}

					if (pDevexpressCol.SortOrder == ColumnSortOrder.None) 
					{
						pSetClassCol.nSortIndex = -1;
					}
					else if (pDevexpressCol.SortIndex < 0) 
					{
						// A sorted column with no sort index is reported as first in the sort.
						pSetClassCol.nSortIndex = 1;
					}
					else
					{
						pSetClassCol.nSortIndex = pDevexpressCol.SortIndex+1;
					}
					aColumns.Add(pSetClassCol);
				}
			}
			return aColumns;
		}

		#endregion
		//=====================================================================
		#region add_header_popup support

		protected virtual GridColumn add_column(WNDGrid_Column pCol, int iColumnIndexOffset)
		{
			// Name, FieldName and Tag all take the query field. Lookups by ColumnByName in this
			// class depend on Name matching it.
			GridColumn pGridCol = Columns.AddField(pCol.sQueryField);
			pGridCol.Caption = pCol.sCaption;
			pGridCol.FieldName = pCol.sQueryField;
			pGridCol.Name = pCol.sQueryField;
			pGridCol.ToolTip = pCol.sCaption;
			pGridCol.OptionsColumn.AllowEdit = pCol.bEditable;
			pGridCol.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;
			pGridCol.OptionsColumn.AllowFocus = false;
			if (!pCol.bAllowSort)
			{
				// Sorting not allowd so disable it
				pGridCol.OptionsColumn.AllowSort = DefaultBoolean.False;
			}
			else
			{
				// Sorting is allowed so enable it
				pGridCol.OptionsColumn.AllowSort = DefaultBoolean.True;
			}
			
			pGridCol.Tag = pCol.sQueryField;
			pGridCol.OptionsColumn.ShowInCustomizationForm = pCol.bShowInFieldChooser;
			
			if (!pCol.bBound) 
			{
				//DevExpress.XtraGrid.Columns.UnboundColumnType.UnboundColumnType.Object will take the type of the column and then
				//try to find the type of the DB field instead of taking the type we pass to the command
				pGridCol.UnboundType = DevExpress.Data.UnboundColumnType.String; 
			}
			else 
			{
				pGridCol.UnboundType = DevExpress.Data.UnboundColumnType.Bound;
			}

			if (pCol.eType == DATA_TYPE.ICON_TYPE) 
			{
				//this column will hold icons
				pGridCol.ImageAlignment = StringAlignment.Center;
				pGridCol.MinWidth = 24;
				pGridCol.OptionsColumn.AllowEdit = false;
				pGridCol.OptionsColumn.ShowCaption = false;
				pGridCol.OptionsFilter.AllowAutoFilter = false;
				// Icon columns sort by the underlying value, not by display text.
				pGridCol.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
			}
			else if (pCol.eType == DATA_TYPE.DATE_TYPE) 
			{
				pGridCol.DisplayFormat.FormatString = "d";
				pGridCol.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
				pGridCol.SummaryItem.DisplayFormat = "{0} Studies";
				pGridCol.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			}
			else if (pCol.eType == DATA_TYPE.NUMERIC_TYPE && !pCol.bBound) 
			{
				pGridCol.UnboundType = DevExpress.Data.UnboundColumnType.Integer;
			}
				
			if (pCol.nPosition != WND_BaseGridView.NO_POSITION)
			{
				pGridCol.Visible = true;
				// For example, position 3 with offset 1 gives VisibleIndex 4. NO_POSITION hides
				// the column instead.
				pGridCol.VisibleIndex = pCol.nPosition + iColumnIndexOffset;
			}
			else
			{
				pGridCol.Visible = false;
				pGridCol.VisibleIndex = -1;
			}
			
			if (pCol.eFixed == FIXED_TYPE.FIXED_TO_LEFT)
			{
				//this column should not be allowed to change it's position
				pGridCol.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
			}
			else if (pCol.eFixed == FIXED_TYPE.FIXED_TO_RIGHT)
			{
				pGridCol.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Right;
			}
			
			pGridCol.Width = pCol.nSize;

			return pGridCol;
		}

		#endregion


		/// <summary>
		/// If the grid control has no tooltip controller, one is created here so tooltips use the
		/// same font. GridControl must already be assigned.
		/// </summary>
		public virtual void ApplyFont(Font font)
		{
			Appearance.FilterPanel.Font = font;
			Appearance.FocusedCell.Font = font;
			Appearance.FocusedRow.Font = font;
			Appearance.HeaderPanel.Font = font;
			Appearance.HideSelectionRow.Font = font;
			Appearance.Row.Font = font;
			Appearance.EvenRow.Font = font;
			Appearance.OddRow.Font = font;
			Appearance.SelectedRow.Font = font;
			Appearance.GroupRow.Font = font;
			
			if (GridControl.ToolTipController == null) 
			{
				GridControl.ToolTipController = new DevExpress.Utils.ToolTipController();
			}
			GridControl.ToolTipController.Appearance.Font = font;	
		}

		public virtual void ApplyColors(MONITOR_TYPE eType)
		{
			// With no colour table the current colours are kept.
			if (m_hashColors == null || m_hashColors.Count == 0) 
			{
				Log.Debug(PackageID.WND, "Can not apply colors on the grid. Structure is null\n");
				return;
			}

			// Uses slot 0 for rows, 2 for empty space and 3 for text, as laid out in the colour
			// table. Selected-row text is always white.
			Color[] aColors = (Color[])m_hashColors[eType];

			Appearance.EvenRow.BackColor	= aColors[0];
			Appearance.OddRow.BackColor		= aColors[0];
			Appearance.Empty.BackColor		= aColors[2];

			//selected rows text color
			Appearance.SelectedRow.ForeColor =	Color.White;

			//fonts color
			Appearance.Row.ForeColor			= aColors[3];
			Appearance.HeaderPanel.ForeColor	= aColors[3];
			Appearance.GroupRow.ForeColor		= aColors[3];
		}

		//====================================================================
		#region Indexes , visible rows ...Funcs
		//====================================================================
		/// <summary>
		/// Get the rows that needs to be highlighted.
		///	The logic goes like this :
		///		I have two arrays. One holds the huids of the studies and one of the rhuids
		///		In the end I built a new array that holds the indexes of the rows in the grid
		///		And then I only tell the grid to mark those indexes so the input to this function is the indexes in the grid
		///		That way we avoid going over the huids of the studies that displayed.
		///		We can have thousands of rows showing. If we hold 30 huids and need to find all the matching rows that having this 
		///		huid I would need to go the the whole list 30 times which is indeed losing a lot of time.
		///		Think about it , for each index you would pass over all the rows again and again ==> N*D where N is the array size and D the
		///		number of rows which can be thousands.
		///		I just sending for selection the indexes whom I found to be matching not anymore need to send the whole list of studies rhuids.
		///		Just send the indexes.
		///		That also means that searching the item to highlight is faster because we only going over each row once , the first time we call it.
		/// </summary>
		/// <param name="pList">array of integers hold indexes</param>
		public virtual bool SelectRows(ArrayList pList)
		{
			// Entries are datasource indexes. A null or empty list returns false and leaves the
			// current selection as it is.
			if (pList == null || pList.Count == 0) 
			{
				return false;
			}

			bool bAnyRowFound=false;

			// Any non-empty list clears the old selection first, even if none of its indexes match
			// a row. Begin and EndSelection batch the selection change.
			ClearSelection();

			BeginSelection();

			foreach (int nRow in pList)
			{
				if (nRow < 0)
				{
					continue;
				}
				//translate the datasource index to the row handle in the grid
				int nDevExpressRow = GetRowHandle(nRow);
				// Invalid handles are skipped, for example rows that are filtered out.
				if ((IsValidRowHandle(nDevExpressRow) == true))
				{
					bAnyRowFound = true;
					SelectRow(nDevExpressRow);
					// Each match is scrolled to the top, so the last valid index in the list ends
					// up at the top.
					TopRowIndex = GetVisibleIndex(nDevExpressRow);
				}
			}
			EndSelection  ();
			return bAnyRowFound;
		}

		/// <summary>
		/// Get the first and last visible rows index according to the screen size
		/// I have to do this because DevExpress hold a virtual list of the arrived rows.
		///	So some of the elements might not get filled yet.
		///	By using this function we get back only indexes that holds rows that have
		///	been filled.
		/// </summary>
		/// <returns>list of indexes</returns>
		public ArrayList GetVisibleRows()
		{
			ArrayList aRetVal = new ArrayList();

			// Walks every visible row handle until GetNextVisibleRow returns Int32.MinValue.
			// Handles whose datasource index is negative are left out.
			for (int iRowHandle = GetVisibleRowHandle(0); iRowHandle != Int32.MinValue; iRowHandle = GetNextVisibleRow(iRowHandle)) 
			{
				int iDataSourceRowIndex = GetDataSourceRowIndex(iRowHandle); 
				if (iDataSourceRowIndex >= 0)
				{
					aRetVal.Add(iDataSourceRowIndex);
				}
			}
			return aRetVal;
		}
		//====================================================================
		#endregion
		//==========================================================================
		#region clear filters / column popup 
		protected virtual void clear_filter()
		{
			if (m_sActiveColumn == null || m_sActiveColumn == "") return;

			GridColumn col = Columns.ColumnByName(m_sActiveColumn);
			if (col != null) 
				col.ClearFilter();
			m_sActiveColumn = "";
		}

		protected virtual void restore_default_settings()
		{
		}

		protected virtual void raise_field_chooser()
		{
			// Set field customization window to top of grid
			Point p1 = MousePosition;
			// The column chooser opens at the mouse position, lowered by one header-row height.
			// Its form is styled only after ColumnsCustomization, because that call is what shows
			// the form.
			Point p = new Point(p1.X, MousePosition.Y + ColumnPanelRowHeight);
						
			//Raise the DevExpress native Column Chooser.
			ColumnsCustomization(p);
			
			CustomizationForm.Text = LanguageSupport.Instance.GetGeneralString("IDS_PMA_DRAG_AND_DROP");
			CustomizationForm.FormBorderStyle = FormBorderStyle.Sizable;
			CustomizationForm.BackColor = Color.FromArgb(180,205,235);
			CustomizationForm.Width = 270;
			CustomizationForm.MinimizeBox = false;
			CustomizationForm.MaximizeBox = false;
			
		}
		
		protected virtual void remove_column()
		{
			if (m_sActiveColumn != null && !m_sActiveColumn.Equals(""))
			{
				GridColumn col = Columns.ColumnByName(m_sActiveColumn);
				// Fixed columns can never be hidden from the header menu.
				if(( col != null) && (col.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.None))
					col.Visible=false;
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WND_BaseGridView));
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// imageList2
			// 
			// The image stream art is absent: blank placeholders, one per key below.
			for (int i = 0; i < 2; i++) this.imageList2.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList2.Images.SetKeyName(0, "");
			this.imageList2.Images.SetKeyName(1, "");
			// 
			// imageList1
			// 
			// The image stream art is absent: blank placeholders, one per key below.
			for (int i = 0; i < 6; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		//============================================================
		#region new popup support
		public void SetBarModel(WNDM.WNDM_DefaultBarModel pBarModel)
		{
			// The popup is a single shared instance, so its handlers are added once per view. The
			// flag stops repeated calls from adding duplicate subscriptions.
			m_BarModel = pBarModel;

			if (m_bDoRegisterMenuEvents)
			{
				Wnd_UiServices pServices = Wnd_UiServices.Instance;
				pServices.SharedPopupUserControl.ElementsContainer.Click +=new WNDM.BarClickHandler(HeaderPopupMenuOptionClick);
				pServices.SharedPopupUserControl.ElementsContainer.PopupCreate += new PopupMenuCreateHandler(HeaderPopupBeforeShown);
				m_bDoRegisterMenuEvents = false;
			}
		}
		
		/// <summary>
		/// Does nothing until SetBarModel has been called. hitInfo.Column must not be null. The
		/// stored hit info is what HeaderPopupBeforeShown builds the menu from.
		/// </summary>
		public void RaiseHeaderPopUp(GridHitInfo hitInfo)
		{
			if (m_BarModel == null)
			{
				return;
			}

			ActiveColumn = hitInfo.Column.Name;
			m_hitInfo = hitInfo;

			Wnd_UiServices WndServices = Wnd_UiServices.Instance;
			WndServices.ShowPopup("pmui.studylistheaderpopup");
		}

		private void HeaderPopupMenuOptionClick(object source, WNDM_UiEventArgs eventArgs) 
		{
			// The shared popup delivers clicks from every view. Tool IDs carry the application
			// name as a prefix, so only this application's clicks go further.
			if (!eventArgs.ToolID.StartsWith(m_sApplicationName+".")) 
			{
				return;
			}

			if (eventArgs.ToolID == m_sApplicationName+".studylistheaderpopup.fieldchooser")
			{
				raise_field_chooser();
			}
			else if(eventArgs.ToolID == m_sApplicationName+".studylistheaderpopup.removecolumn")
			{
				remove_column();
			}
			else if(eventArgs.ToolID == m_sApplicationName+".studylistheaderpopup.clearfilter")
			{
				clear_filter();
			}
			// Any click for this application clears the active column, including IDs that match no
			// action.
			m_sActiveColumn = "";
		}

		/// <summary>
		/// The three buttons are rebuilt each time the menu opens. Remove is disabled for fixed
		/// columns and for the last visible column. Clear filter is enabled only when the column
		/// has a filter string.
		/// </summary>
		private void HeaderPopupBeforeShown(object source, WNDM.WNDM_IBarBuilder barBuilder) 
		{
			bool bEnab = false;

			// the bar must be rebuild since the language support is dynamic, and the 'clear filter' caption
			// depends on which > button the user clicked /(which column) - so the clear filter caption will be different.

			Point p = MousePosition;
			GridHitInfo ghi = m_hitInfo;
			if (m_hitInfo == null)
			{
				return;
			}

			GridColumn col  = Columns.ColumnByName(ghi.Column.Name);

			bEnab = true;
			barBuilder.CreateDynamicButton(m_BarModel, 
				                           m_sApplicationName+".studylistheaderpopup.fieldchooser", 
				                           LanguageSupport.Instance.GetGeneralString("IDS_WND_FIELD_CHOOSER"), 
				                           bEnab, false, -1, false, false, null, null);
			
			if (col.Fixed != DevExpress.XtraGrid.Columns.FixedStyle.None || VisibleColumns.Count == 1)
			{
				bEnab = false;
			}
			else
			{
				bEnab = true;
			}
			barBuilder.CreateDynamicButton(m_BarModel, 
				                           m_sApplicationName+".studylistheaderpopup.removecolumn", 
				                           LanguageSupport.Instance.GetGeneralString("IDS_WND_REMOVE_COLUMN"), 
				                           bEnab, false, -1, false, false, null, null);

			if (col != null) 
			{
				if(col.FilterInfo.FilterString.Equals(""))
				{
					bEnab = false;
				}
				else
				{
					bEnab = true;
				}
			}

			barBuilder.CreateDynamicButton(m_BarModel, 
				                           m_sApplicationName+".studylistheaderpopup.clearfilter", 
				                           LanguageSupport.Instance.GetGeneralString("IDS_WND_CLEAR_FILTER"), 
				                           bEnab, false, -1, false, false, null, null);
			// The hit info is used once. A popup not opened through RaiseHeaderPopUp gets no
			// buttons from this view.
			m_hitInfo = null;
		}
		#endregion
	}
}
