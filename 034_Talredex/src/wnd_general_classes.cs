using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Collections;
using System.Runtime.Serialization;
using UPLib;
using CFGLib;
using WNDM; // for enums
using Infra;
using DevExpress.XtraEditors;
using System.Text.RegularExpressions;
using System.Collections.Generic;
namespace Talredex
{
#region WND_CFGBaseGridView
	public class WND_CFGBaseGridView:WND_BaseGridView
	{
		private CFG_ITree			m_cfgCurrentColumns;
		private CFG_ITree			m_cfgSavedColumns;
		private UP_IManager		m_pUP = null;
		private  CFG_ITree		m_pCFG = null;
		private string            m_sPath;
		private string			m_sDefaultSettingsPath;
        private long m_lOffestToFirstDayOfWeek;
        private List<WND_DateGrouping> m_lstDateGrouping;

        private const string CURRENT_DAY = "CURRENT_DAY";
        private const string CURRENT_WEEK = "CURRENT_WEEK";
        private const string CURRENT_MONTH = "CURRENT_MONTH";
        private const string CURRENT_YEAR = "CURRENT_YEAR";
        private const string FUTURE = "FUTURE";

		private static readonly string m_sAllFieldsPath = "AE\\field types";
		private static CFG_ITree m_cfgAllFields = null;

        public WND_CFGBaseGridView()
            : base()
        {
        }

        #region Group by date
        /// <summary>
        /// Hooks the custom group and sort handlers; the handlers only act on the STUDY_DATE field,
        /// regardless of col_name. Calling it twice subscribes the handlers twice.
        /// </summary>
        public void GroupByDate(string cfg_path, string col_name)
        {
            read_date_grouping(cfg_path);
            this.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(gridView_CustomDrawGroupRow);
            this.CustomColumnGroup += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(gridView_CustomColumnGroup);
            this.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(gridView_CustomColumnSort);
            DevExpress.XtraGrid.Columns.GridColumn col = this.Columns.ColumnByName(col_name);
            if (col != null)
            {
                col.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            }
        }
        private void read_date_grouping(string date_grouping_path)
        {
            InitUPManager();
            m_lstDateGrouping = null;
            m_lstDateGrouping = new List<WND_DateGrouping>();
            CFGLib.CFG_ITree pDateGroupTree = m_pUP.get_SubTreeOnlyWithValues(date_grouping_path);
            if (pDateGroupTree != null)
            {
                int nDateGroupCnt = pDateGroupTree.get_SubTreeNum("");
                for (int i = 0; i < nDateGroupCnt; i++)
                {
                    WND_DateGrouping DateGrouping = new WND_DateGrouping();
                    CFG_ITree pDateGrouping = pDateGroupTree.get_SubTrees("", i);
                    DateGrouping.m_sName = pDateGrouping.get_Value("name");
                    string sValue = pDateGrouping.get_Value("range");
                    DateGrouping.m_sRange = sValue.Replace(" ", "");
                    // The range is written as "BASE-N", e.g. "CURRENT_DAY-1" gives base
                    // CURRENT_DAY and offset 1; without "-N" the offset is 0. A non-numeric offset
                    // throws.
                    string[] aRange = DateGrouping.m_sRange.Split('-');
                    DateGrouping.m_sBaseRange = aRange[0];
                    DateGrouping.m_lOffset = 0;
                    if (aRange.Length == 2)
                    {
                        DateGrouping.m_lOffset = Convert.ToInt32(aRange[1]);
                    }
                    add_date_grouping(DateGrouping);
                }
                // Only read when the date grouping tree exists; otherwise the week offset keeps
                // its previous value (zero on a new view).
                int nFirstDayOfWeek = pDateGroupTree.get_DefaultIntValue("first_day_of_week", -1);
                if (nFirstDayOfWeek == -1)
                {
                    nFirstDayOfWeek = Convert.ToInt32(Thread.CurrentThread.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
                }
                else
                {
                    nFirstDayOfWeek--;
                }
                // Sunday-based numbering puts the configured Saturday at 6; it is stored as -1 so
                // that, in the week test, the current week starts the day before Sunday. The
                // config value is 1-based, hence the decrement above; the culture value is already
                // 0-based.
                if (nFirstDayOfWeek == 6)
                {
                    this.m_lOffestToFirstDayOfWeek = -1;
                }
                else
                {
			        this.m_lOffestToFirstDayOfWeek = nFirstDayOfWeek;
			    }
            }
            
            // adding the future group
            WND_DateGrouping FutureGroup = new WND_DateGrouping();
            FutureGroup.m_sName = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_FUTURE");            
            FutureGroup.m_sRange = FUTURE;
            FutureGroup.m_sBaseRange = FUTURE;
            FutureGroup.m_lOffset = 0;
            // Future must be first so dates after today never fall into a day, week or month
            // group, all of which also match future dates.
            m_lstDateGrouping.Insert(0, FutureGroup);            

            // adding the older group            
            WND_DateGrouping Older = new WND_DateGrouping();
            Older.m_sName = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_WND_OLDER");
            Older.m_sRange = "Older";
            Older.m_sBaseRange = "Older";
            Older.m_lOffset = 0;
            // Older is last; get_GroupDate falls back to the last entry when nothing matches, so
            // every date belongs to some group.
            m_lstDateGrouping.Add(Older);            
        }
         /// <summary>
         /// Inserts a period so the list stays ordered from narrowest to widest: days, then weeks,
         /// then months, then years, each by ascending offset. get_GroupDate returns the first
         /// match, so this order decides which group wins when periods overlap.
         /// </summary>
         private void add_date_grouping(WND_DateGrouping DateGrouping)
		{
			int i = 0;
            bool bAdd = true;
			if (DateGrouping.m_sBaseRange == CURRENT_DAY)
			{
				for(i = 0; i < m_lstDateGrouping.Count; i++)
				{
					// Stops at the first non-day entry or at a day entry with a larger offset, so
					// equal offsets keep their config order.
					if ((m_lstDateGrouping[i].m_sBaseRange != CURRENT_DAY) || (m_lstDateGrouping[i].m_lOffset > DateGrouping.m_lOffset))
						break;
				}
			}
			else if (DateGrouping.m_sBaseRange == CURRENT_WEEK)
			{
				for(i = 0; i < m_lstDateGrouping.Count; i++)
				{					
					if (((m_lstDateGrouping[i].m_sBaseRange != CURRENT_DAY) && (m_lstDateGrouping[i].m_sBaseRange != CURRENT_WEEK)) 
                        || ((m_lstDateGrouping[i].m_sBaseRange == CURRENT_WEEK) && (m_lstDateGrouping[i].m_lOffset > DateGrouping.m_lOffset)))
						break;
				}
			}
			else if (DateGrouping.m_sBaseRange == CURRENT_MONTH)
			{
				 for(i = 0; i < m_lstDateGrouping.Count; i++)
				{
					// Month entries go after days and weeks and before any year entry.
					if ((m_lstDateGrouping[i].m_sBaseRange == CURRENT_YEAR) || 
                        ((m_lstDateGrouping[i].m_sBaseRange == CURRENT_MONTH) && (m_lstDateGrouping[i].m_lOffset > DateGrouping.m_lOffset)))
						break;
				}
			}
			else if (DateGrouping.m_sBaseRange == CURRENT_YEAR)
			{
				for(i = 0; i < m_lstDateGrouping.Count; i++)
				{
					if ((m_lstDateGrouping[i].m_sBaseRange == CURRENT_YEAR) && (m_lstDateGrouping[i].m_lOffset > DateGrouping.m_lOffset))
						break;
				}
			}
            else
            {
                // An unknown range is logged and dropped, so it never appears as a group.
                Log.Error(PackageID.WND, "Unknown Date Grouping: " + DateGrouping.m_sBaseRange + ".\n");
                bAdd = false;
            }
            if (bAdd)
            {
			    m_lstDateGrouping.Insert(i, DateGrouping);
            }
		}
        #endregion

        /// <summary>
        /// Lists every field in the shared field pool, skipping fields with no origin. Uses a fresh
        /// manager only to load the pool if it was not loaded yet.
        /// </summary>
        public static List<WNDGrid_Column> GetColumnsList()
        {
            UP_IManager managerRef = new UP_ManagerClass();
            InitAllFieldsCFGTree(managerRef);
            List<WNDGrid_Column> fields = new List<WNDGrid_Column>();
            int nNumOfFields = m_cfgAllFields.get_SubTreeNum("");
            for (int i = 0; i < nNumOfFields; i++)
            {
                WNDGrid_Column columnRec = new WNDGrid_Column();
                CFG_ITree pField = m_cfgAllFields.get_SubTrees("", i);
                string sQueryField = pField.KeyName;
                columnRec.sOrigin = pField.get_Value("Field Origin");
                if (columnRec.sOrigin == "")
                {
                    Log.Error(PackageID.WND, "Invalid origin - field " + sQueryField + " is not define\n");
                    continue;
                }
                columnRec.sCaption = pField.get_Value("Name");
                columnRec.sQueryField = sQueryField.ToUpper();
                columnRec.eType = DataTypeFromStringToEnum(pField.get_Value("Field type"));
                columnRec.bEditable = Convert.ToBoolean(pField.get_IntValue("Editable"));
                columnRec.eFilterType = FilterTypeFromStringToEnum(pField.get_Value("Filter type"));
                fields.Add(columnRec);
            }
            return fields;
        }

		public void ReadColorsFromCFG(string sPath)
		{
			InitUPManager();
			CFG_ITree pColorsTree = m_pUP.get_SubTreeOnlyWithValues(sPath);
			if (pColorsTree != null)
			{
				int nColorNum = pColorsTree.get_SubTreeNum("");
				for (int i = 0; i < nColorNum; i++)
				{
					CFG_ITree pColorTree = pColorsTree.get_SubTrees("", i);
					if (pColorTree != null)
					{
						string sType = pColorTree.get_Value("type");
						CFG_ITree pDataTree = pColorTree.get_SubTree("data");
						if (pDataTree != null)
						{
							// Array slots: 0 and 1 hold the two alternating row colours (note
							// backcolor 2 goes in slot 0), 2 the background and 3 the foreground.
							Color[] actoValues = new Color[4];
							string sValue = pDataTree.get_Value("grid row backcolor 1");
							actoValues[1] = get_color_from_string(sValue);
							sValue = pDataTree.get_Value("grid row backcolor 2");
							actoValues[0] = get_color_from_string(sValue);
							sValue = pDataTree.get_Value("foreground color");
							actoValues[3] = get_color_from_string(sValue);
							sValue = pDataTree.get_Value("background color");
							actoValues[2] = get_color_from_string(sValue);
							// Any type other than "rgb" is taken as palette. Adding the same type
							// twice throws, since the hashtable rejects duplicate keys.
							if (sType.ToLower() == "rgb")
								m_hashColors.Add(MONITOR_TYPE.RGB_TYPE, actoValues);
							else
								m_hashColors.Add(MONITOR_TYPE.PALLETTE_TYPE, actoValues);
						}
					}
				}
			}
		}

		private Color get_color_from_string(string sClr)
		{
			// Expects "R,G,B"; fewer than three parts or non-numbers throw.
			string[] asClr = sClr.Split(',');
			return Color.FromArgb(Convert.ToInt32(asClr[0]), Convert.ToInt32(asClr[1]), Convert.ToInt32(asClr[2]));
		}

		private void InitUPManager()
		{
			if (m_pUP == null)
				m_pUP = new UPLib.UP_ManagerClass();
		}

		public void ReadFontsFromCFG(string sPath)
		{
			InitUPManager();
			CFG_ITree pFontsTree = m_pUP.get_SubTreeOnlyWithValues(sPath);
			if (pFontsTree != null)
			{
				int nFontNum = pFontsTree.get_SubTreeNum("");
				for (int i = 0; i < nFontNum; i++)
				{
					CFG_ITree pFontTree = pFontsTree.get_SubTrees("", i);
					if (pFontTree != null)
					{
						string sResolution = pFontTree.get_Value("resolution");
						int nFontSize = pFontTree.get_DefaultIntValue("list_font_size", 10);
						if (sResolution.ToLower() == "normal")
							m_aFontsSize[0] = nFontSize;
						else if (sResolution.ToLower() == "high")
							m_aFontsSize[1] = nFontSize;
						else
							m_aFontsSize[2] = nFontSize;
					}
				}
			}
			// Missing sizes fall back in a chain: normal to 10, medium to normal, high to medium.
			// Medium is filled first so high can take it.
			if (m_aFontsSize[0] == 0)
			{
				Log.Error(PackageID.WND, "No Normal CFG font size");
				m_aFontsSize[0] = 10;
			}
			if (m_aFontsSize[2] == 0)
			{
				Log.Error(PackageID.WND, "No Medium CFG font size. Take normal font for the medium");
				m_aFontsSize[2] = m_aFontsSize[0];
			}
			if (m_aFontsSize[1] == 0)
			{
				Log.Error(PackageID.WND, "No HIGH_5MP CFG font size");
				m_aFontsSize[1] = m_aFontsSize[2];
			}
		}

		/// <summary>
		/// Reloads columns from DefaultSettingsPath but keeps the current save path, so saving
		/// afterwards overwrites the user layout.
		/// </summary>
		public void RestoreDefaultSettings()
		{
			if (m_pCFG == null)
				m_pCFG = new CFG_CFGClass();
			CFG_ITree pDefaultColumnsTree = m_pCFG.get_SubTree(m_sDefaultSettingsPath);
			if (pDefaultColumnsTree == null)
			{
				Log.Error(PackageID.WND, "failed to restore defualt settings. CFG tree not found\n");
				return;
			}
			InitColumns(pDefaultColumnsTree, m_sPath);
		}

		public void InitColumns(CFG_ITree pColumnsTree, string sPath)
		{
			InitColumns(pColumnsTree, sPath, -1);
		}
		public void InitColumns(CFG_ITree pColumnsTree, string sPath, int iColumnIndexOffset)
		{
			if (pColumnsTree == null)
			{
				Log.Error(PackageID.WND, "CFG tree is null\n");
				return;
			}
			m_sPath = sPath;
			m_cfgCurrentColumns = pColumnsTree;
			int nNumOfColumns = m_cfgCurrentColumns.get_SubTreeNum("");
			Log.Debug(PackageID.WND, "Num of columns=" + nNumOfColumns.ToString() + " " + sPath);
			m_aColumns = new System.Collections.ArrayList();
			InitUPManager();
			InitAllFieldsCFGTree(m_pUP);
			for (int i = 0; i < nNumOfColumns; i++)
			{
				WNDGrid_Column columnRec = new WNDGrid_Column();
				CFG_ITree pColumn =  m_cfgCurrentColumns.get_SubTrees("", i);
				string sQueryField = pColumn.KeyName;
				CFG_ITree	pField =  m_cfgAllFields == null ? null : m_cfgAllFields.get_SubTree(sQueryField);
				if (pField == null)
				{
					Log.Debug(PackageID.WND, "Failed to get field from the ae pool fields (field=" + sQueryField + ")\n");
					continue;
				}
				columnRec.sCaption = pField.get_Value("Name");
				columnRec.sQueryField = sQueryField.ToUpper();
				columnRec.eType = DataTypeFromStringToEnum(pField.get_Value("Field type"));
				columnRec.bEditable = Convert.ToBoolean(pField.get_IntValue("Editable"));
                columnRec.eFilterType = FilterTypeFromStringToEnum(pField.get_Value("Filter type"));
                columnRec.sIcon = pField.get_Value("Icon");
				columnRec.sOrigin = pField.get_Value("Field Origin");
				if (columnRec.sOrigin == "")
				{
					Log.Error(PackageID.WND, "Invalid origin - field " + sQueryField + " is not define\n");
					continue;
				}
				columnRec.eSortOrder	= SortOrderFromStringToEnum(pColumn.get_Value("Sort order"));
				columnRec.nSortIndex	= pColumn.get_DefaultIntValue("Sort index", -1);
				// Only sort indices 0 to 3 are kept; anything else means the column is unsorted.
				if ((columnRec.nSortIndex < 0) || (columnRec.nSortIndex > 3))
					columnRec.nSortIndex = -1;
				columnRec.nSize			= pColumn.get_DefaultIntValue("Size", 100);
				columnRec.nPosition		= pColumn.get_DefaultIntValue("Position", -1);
				// Column settings override the field pool; -1 means "not set on the column". The
				// same variable is reused for allow_sort and bound.
				int i4ShowInFieldChooser = -1;
				i4ShowInFieldChooser = pColumn.get_DefaultIntValue("show_in_field_chooser", -1);
				if (i4ShowInFieldChooser == -1)
					i4ShowInFieldChooser = pField.get_DefaultIntValue("show_in_field_chooser", 1);
				columnRec.bShowInFieldChooser = Convert.ToBoolean(i4ShowInFieldChooser);
				i4ShowInFieldChooser = pColumn.get_DefaultIntValue("allow_sort", -1);
				if (i4ShowInFieldChooser == -1)
					i4ShowInFieldChooser = pField.get_DefaultIntValue("allow_sort", 1);
				columnRec.bAllowSort = Convert.ToBoolean(i4ShowInFieldChooser);
				string sFixed = pColumn.get_DefaultValue("fixed", "-1");
				if (sFixed == "-1")
					sFixed = pField.get_DefaultValue("fixed", "none");
				columnRec.eFixed = FixedTypeFromStringToEnum(sFixed);
				// Positions of zero or less become NO_POSITION so ColumnComparer puts them
				// wherever that constant sorts.
				if (columnRec.nPosition <= 0)
					columnRec.nPosition = NO_POSITION;
				i4ShowInFieldChooser = pColumn.get_DefaultIntValue("bound", -1);
				if (i4ShowInFieldChooser == -1)
					i4ShowInFieldChooser = pField.get_DefaultIntValue("bound", 0);
				columnRec.bBound = Convert.ToBoolean(i4ShowInFieldChooser);
				m_aColumns.Add(columnRec);
			}						

			// Columns are ordered by position before being handed to the base view.
			m_aColumns.Sort(new ColumnComparer());			
			InitColumns(m_aColumns, iColumnIndexOffset);
		}

		/// <summary>
		/// The field pool is static and read once per process; later config changes are not seen.
		/// If the read returns null, it is retried on the next call.
		/// </summary>
		private static void InitAllFieldsCFGTree(UP_IManager pUP)
		{
			if (m_cfgAllFields == null)
			{
				Log.Debug(PackageID.WND, "Reading all fields\n");
				m_cfgAllFields = pUP.get_SubTreeOnlyWithValues(m_sAllFieldsPath);
			}
		}

		/// <summary>
		/// Writes position, size and sort state of each column, then writes back only differences
		/// against the loaded column tree. Nothing is written if InitColumns was never called.
		/// </summary>
		public void SaveColumns()
		{
			if (m_cfgSavedColumns == null)
			{
				m_cfgSavedColumns = new CFG_SubTreeClass();
				m_cfgSavedColumns.InitEmptyTree();
				m_cfgSavedColumns.RenameKey("", "Field types");
			}
			ArrayList aColumns = this.GetColumns();
			for (int i = 0; i < aColumns.Count; i++)
			{
				WNDGrid_Column columnRec = (WNDGrid_Column)aColumns[i];
				// NO_POSITION is saved as -1, matching the "Position" default read in InitColumns.
				if (columnRec.nPosition == NO_POSITION)
					columnRec.nPosition = -1;
				m_cfgSavedColumns.set_IntValue(columnRec.sQueryField + "\\position", columnRec.nPosition);
				m_cfgSavedColumns.set_IntValue(columnRec.sQueryField + "\\size", columnRec.nSize);
				m_cfgSavedColumns.set_IntValue(columnRec.sQueryField + "\\Sort index", columnRec.nSortIndex);
				m_cfgSavedColumns.set_Value(columnRec.sQueryField + "\\Sort order", this.SortOrderEnumToString(columnRec.eSortOrder));
			}
			if (m_cfgCurrentColumns != null)
			{
				m_pUP.CompareSubsAndChangeRepository(m_cfgSavedColumns, m_cfgCurrentColumns, m_sPath);
			}
		}

		public string DefaultSettingsPath
		{
			get
			{
				return m_sDefaultSettingsPath;
			}
			set
			{
				m_sDefaultSettingsPath = value;
			}
		}
		private FIXED_TYPE FixedTypeFromStringToEnum(string sData)
		{
			switch (sData.ToLower())
			{
				case "left":
					return FIXED_TYPE.FIXED_TO_LEFT;
				case "right":
					return FIXED_TYPE.FIXED_TO_RIGHT;
				default:/* none */	
					return FIXED_TYPE.FIXED_TO_NONE;					
			}
		}
		private static DATA_TYPE DataTypeFromStringToEnum(string sData)
		{
			switch (sData.ToLower())
			{
				case "string":
					return DATA_TYPE.STRING_TYPE;
				case "numeric":
					return DATA_TYPE.NUMERIC_TYPE;
				case "date":
					return DATA_TYPE.DATE_TYPE;
				case "icon":
					return DATA_TYPE.ICON_TYPE;
				default :
					return DATA_TYPE.STRING_TYPE;
			}
		}
		private SORT_ORDER SortOrderFromStringToEnum(string sOrder)
		{
			switch (sOrder.ToLower())
			{
				case "asc":
					return SORT_ORDER.ORDER_ASC;
				case "desc":
					return SORT_ORDER.ORDER_DESC;
				default:
					return SORT_ORDER.ORDER_ASC;
			}
		}
		private string SortOrderEnumToString(SORT_ORDER eOrder)
		{
			switch (eOrder)
			{
				case SORT_ORDER.ORDER_ASC:
					return "Asc";
				case SORT_ORDER.ORDER_DESC:
					return "Desc";
				default :
					return "Asc";
			}
		}
		private static FILTER_TYPE FilterTypeFromStringToEnum(string sFilter)
		{
			switch (sFilter.ToLower())
			{
				case "filter edit":
					return FILTER_TYPE.FILTER_EDIT;
				case "filter list":
					return FILTER_TYPE.FILTER_LIST;
				case "filter list sex":
					return FILTER_TYPE.FILTER_LIST_SEX;
				case "filter list availability":
					return FILTER_TYPE.FILTER_LIST_AVAILABILITY;
				case "filter list date":
					return FILTER_TYPE.FILTER_LIST_DATE;
				case "filter time":
					return FILTER_TYPE.FILTER_TIME;
				case "filter date range":
					return FILTER_TYPE.FILTER_DATE_RANGE_ONLY;
				case "filter list priority":
					return FILTER_TYPE.FILTER_LIST_PRIORITY;
				case "filter list status":
					return FILTER_TYPE.FILTER_LIST_STATUS;
                case "filter list radiologist":
                    return FILTER_TYPE.FILTER_LIST_RADIOLOGIST;
				case "filter list onoff":
					return FILTER_TYPE.FILTER_LIST_ONOFF;
				case "filter age":
					return FILTER_TYPE.FILTER_AGE;
				default:
					return FILTER_TYPE.FILTER_NONE;
			}
		}

        #region Group by date
        private void gridView_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = ((DevExpress.XtraGrid.Views.Base.CustomDrawObjectEventArgs)e).Info as DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo;
            if (info == null)
                return;

            if (info.Column.FieldName == "STUDY_DATE")
            {
                DateTime val = Convert.ToDateTime(GetGroupRowValue(info.RowHandle));
                WND_DateGrouping dateGroup = get_GroupDate(val);
                string sText = GetGroupSummaryText(info.RowHandle);
                info.GroupText = dateGroup.m_sName + " " + sText;
            }
        }
        private void gridView_CustomColumnGroup(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "STUDY_DATE")
            {
                DateTime val1 = Convert.ToDateTime(e.Value1);
                DateTime val2 = Convert.ToDateTime(e.Value2);
                int r;
                WND_DateGrouping g1 = get_GroupDate(val1);
                WND_DateGrouping g2 = get_GroupDate(val2);
                // Rows are treated as one group only when they fall in the same period; any other
                // pair returns 1 regardless of order, so group order comes from the custom sort
                // below.
                if (g1.m_sRange == g2.m_sRange)
                    r = 0;
                else
                    r = 1;

                e.Result = r;
                e.Handled = true;
            }
        }
        private void gridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "STUDY_DATE")
            {
                DateTime val1 = Convert.ToDateTime(e.Value1);
                DateTime val2 = Convert.ToDateTime(e.Value2);

                // Sorting uses the full date-time, so rows inside a period stay in date order.
                int r = System.Collections.Comparer.Default.Compare(val1, val2);

                e.Handled = true;
                e.Result = r;
            }
        }
        /// <summary>
        /// Returns the first group whose period contains the date, walking the list in the order
        /// add_date_grouping built. Uses the current clock, so the same row can move to another
        /// group as days pass.
        /// </summary>
        private WND_DateGrouping get_GroupDate(DateTime studyDate)
        {
            DateTime now = System.DateTime.Now;
            for (int i = 0; i < m_lstDateGrouping.Count; i++)
            {
                if (m_lstDateGrouping[i].m_sBaseRange == FUTURE)
                {
                    if (studyDate.Date > now.Date)
                        return m_lstDateGrouping[i];
                }
				else if (m_lstDateGrouping[i].m_sBaseRange == CURRENT_DAY)
				{
					// A day group with offset N matches dates from N days ago up to today.
					DateTime date = studyDate.AddDays(m_lstDateGrouping[i].m_lOffset);
                    if (date.Date >= now.Date)
						return m_lstDateGrouping[i];
				}
				else if (m_lstDateGrouping[i].m_sBaseRange == CURRENT_WEEK)
				{
                    // The period ends on the last day of the current week: the date is shifted by
                    // whole weeks plus today's offset from the first day of the week, then
                    // compared to today. Example with week start Monday (offset 1) on a Wednesday
                    // (3) and offset 0: a date is shifted by 2 days, so Monday of this week lands
                    // on today and matches.
                    DateTime dt = studyDate.AddDays(m_lstDateGrouping[i].m_lOffset * 7 + ((((byte)now.DayOfWeek - m_lOffestToFirstDayOfWeek) % 7) + 7) % 7);
					DateTime date = dt.Date;
                    if (date.Date >= now.Date)
						return m_lstDateGrouping[i];
				}
				else if (m_lstDateGrouping[i].m_sBaseRange == CURRENT_MONTH)
				{
					DateTime dt = studyDate.AddMonths(m_lstDateGrouping[i].m_lOffset);
					DateTime date = dt.Date;
                    // Compares year and month together, so a shifted date in a later year
                    // still matches.
                    if ((date.Year * 12 + date.Month) >= (now.Year * 12 + now.Month))
						return m_lstDateGrouping[i];
				}
				else if (m_lstDateGrouping[i].m_sBaseRange == CURRENT_YEAR)
				{
                    DateTime date = studyDate.AddYears(m_lstDateGrouping[i].m_lOffset).Date;
                    if (date.Year >= now.Year)
						return m_lstDateGrouping[i];
				}
            }
            return m_lstDateGrouping[m_lstDateGrouping.Count - 1];
        }
        #endregion

        public bool VisibleVerticalScroll
        {
            get
            {
                return this.ScrollInfo.VScroll.Visible;
            }
        }

		/// <summary>
		/// Orders columns by position only; equal positions compare as equal, and ArrayList.Sort is
		/// not stable, so their order may change.
		/// </summary>
		public class ColumnComparer : System.Collections.IComparer  
		{
			int System.Collections.IComparer.Compare(Object x, Object y)
			{
				if (x == null && y == null)
					return 0;
				if (x == null && y != null)
					return -1;
				if (x != null && y == null)
					return 1;
				WNDGrid_Column recx = (WNDGrid_Column)x;
				WNDGrid_Column recy = (WNDGrid_Column)y;
				if (recx.nPosition > recy.nPosition)
					return 1;
				if (recx.nPosition == recy.nPosition)
					return 0;
				return -1;
			}
		}		
	}

#endregion // WND_CFGBaseGridView

#region Wnd_ColorFadedForm
    /// <summary>
    /// Summary description for Wnd_ColorFadedForm.
    /// </summary>
    public class Wnd_ColorFadedForm : System.Windows.Forms.Form
    {
        public const double DEFAULT_OPACITY = 0.25;

        protected Wnd_BaseWndImpl m_contextWnd = null;
        protected bool m_hideOnDragLeave = false;

        public Wnd_ColorFadedForm()
            : base()
        {
            MinimizeBox = false;
            MaximizeBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Text = ""; // Title bar incase border style allows it
            ControlBox = false; // Keep system menu/control box off
            AllowDrop = true; // Will receive drag/drop events
            Opacity = DEFAULT_OPACITY;	// 25% opacity
            m_hideOnDragLeave = true;
            TopLevel = true;
            TopMost = true;
        }

        /// <summary>
        /// A click on the overlay hides it and ends the drag context as if the drag had left.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Visible = false;
            ContextWnd = null;
            OnDragLeave(new EventArgs());
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            if (m_contextWnd != null)
                m_contextWnd.OnDragOver_Delegate(this, drgevent);
            // Move is always allowed, whatever the context window did with the event.
            drgevent.Effect = DragDropEffects.Move;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            if (m_contextWnd != null)
            {
                m_contextWnd.OnDragDrop_Delegate(this, drgevent);
            }
        }

        protected override void OnDragLeave(EventArgs e)
        {
            // Kept before clearing ContextWnd so the former context still gets the leave
            // notification.
            Wnd_BaseWndImpl tmpCtxWnd = m_contextWnd;
            if (m_hideOnDragLeave)
            {
                this.Visible = false;
                ContextWnd = null;
            }
            if (tmpCtxWnd != null)
                tmpCtxWnd.OnDragLeave_Delegate(this, e);
        }

        public Wnd_BaseWndImpl ContextWnd
        {
            get
            {
                return m_contextWnd;
            }
            // Keeps IsDragDropContextWnd true on at most one window: the old one is cleared before
            // the new one is set.
            set
            {
                if (m_contextWnd != null)
                    m_contextWnd.IsDragDropContextWnd = false;
                m_contextWnd = value;
                if (m_contextWnd != null)
                    m_contextWnd.IsDragDropContextWnd = true;
            }
        }
        public bool HideOnDragLeave
        {
            get
            {
                return m_hideOnDragLeave;
            }
            set
            {
                m_hideOnDragLeave = value;
            }
        }
    }
#endregion // Wnd_ColorFadedForm
}
