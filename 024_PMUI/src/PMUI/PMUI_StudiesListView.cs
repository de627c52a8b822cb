/*
 * Shows one patient's studies in a DevExpress grid and keeps a tab strip with one tab per patient
 * in the session, moving the single grid control into whichever tab is selected. Init reads the
 * column, grouping, font and colour settings. StartSession builds the tabs. init_current_model
 * binds the grid to the current patient's node list and registers the grid and session-context
 * handlers. ClearAll undoes this binding and those registrations. Grid events turn clicks,
 * double-clicks, drags, selection and filter changes into Raise* notifications. A named filter
 * kept in m_sActiveFilter is rebuilt from the current patient's primary study each time it is
 * applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CFGLib;
using COMMON;
using DevComponents.DotNetBar;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Infra;
using LNGM;
using PM;
using PMUI.Properties;
using UILib;
using UPLib;
using Talredex;
using WNDM;
using WLLib;

using UTL2Lib;
using XNODELib;

namespace PMUI
{
	public partial class PMUI_StudiesListView : PMUI_BaseView, WL_ISessionContextListener
	{

		/// <summary>
		/// Guards register_events and unregister_events so each handler is attached at most once;
		/// ClearAll clears it, and StartSession or init_current_model set it again.
		/// </summary>
		private bool		m_bEventsAreRegistered;
		/// <summary>
		/// True only while ClearAll runs, so a tab change fired during teardown does not raise
		/// patient-changed or context-changed notifications.
		/// </summary>
		private bool		m_bInCloseSession;

    /// <summary>
    /// Set by a left button press and cleared on release or when the mouse leaves the grid;
    /// grid_MouseMove starts a drag only while it is set.
    /// </summary>
    private bool m_bMouseDownFlag;
    /// <summary>
    /// Set once a drag has begun, so mouse-up does not treat the end of a drag as a click on an
    /// icon cell.
    /// </summary>
    private bool m_bDragStarted;
    Point m_pMouseDownPoint;

    /// <summary>
    /// Session context taken from a new context manager in the constructor; this view registers
    /// itself as its listener together with the grid handlers.
    /// </summary>
    WL_ISessionContext m_ptrSessionContext;

		public PMUI_StudiesListView()
		{
			InitializeComponent();
			BackColor = Color.FromArgb(224, 224, 224);
      WL_ContextManager CM = new WL_ContextManagerClass();
      m_ptrSessionContext = CM.SessionContext as WL_ISessionContext;
      
    }

    /// <summary>
    /// Attaches all grid, tooltip and session-context handlers as a group; a second call does
    /// nothing until unregister_events has run.
    /// </summary>
    private void register_events()
    {
			if (!m_bEventsAreRegistered)
			{
				gridView1.CustomDrawCell += gridView1_CustomDrawCell;
				gridView1.CustomUnboundColumnData += grid_CustomUnboundColumnData;
				gridView1.SelectionChanged += gridView1_SelectionChanged;
				gridView1.MouseDown += grid_MouseDown;
				gridView1.MouseUp += grid_MouseUp;
				gridView1.MouseMove += grid_MouseMove;
				gridView1.MouseLeave += grid_MouseLeave;
				gridView1.CustomRowFilter += gridView1_CustomRowFilter;
				gridView1.ColumnFilterChanged += grid_ColumnFilterChanged;
				gridStudies.MouseDoubleClick += gridStudies_MouseDoubleClick;
			  gridView1.MouseWheel += gridView1_MouseWheel;
        // A new tooltip controller is created on each registration, and unregister_events later
        // detaches the handler from whichever controller is current.
        gridStudies.ToolTipController = new DevExpress.Utils.ToolTipController();        
        gridStudies.ToolTipController.GetActiveObjectInfo += ToolTipController_GetActiveObjectInfo;
        m_ptrSessionContext.RegisterListener(this);

        m_bEventsAreRegistered = true;
			}
    }

    /// <summary>
    /// Mirror of register_events: it detaches the same handlers and the session listener, and it
    /// does nothing if they are not attached.
    /// </summary>
    private void unregister_events()
    {
			if (m_bEventsAreRegistered)
			{
				gridView1.CustomDrawCell -= gridView1_CustomDrawCell;
				gridView1.CustomUnboundColumnData -= grid_CustomUnboundColumnData;
				gridView1.SelectionChanged -= gridView1_SelectionChanged;
				gridView1.MouseDown -= grid_MouseDown;
				gridView1.MouseUp -= grid_MouseUp;
				gridView1.MouseMove -= grid_MouseMove;
				gridView1.MouseLeave -= grid_MouseLeave;
				gridView1.CustomRowFilter -= gridView1_CustomRowFilter;
				gridView1.ColumnFilterChanged -= grid_ColumnFilterChanged;
				gridStudies.MouseDoubleClick -= gridStudies_MouseDoubleClick;
				gridView1.MouseWheel -= gridView1_MouseWheel;
			  gridStudies.ToolTipController.GetActiveObjectInfo -= ToolTipController_GetActiveObjectInfo;
        m_ptrSessionContext.UnRegisterListener(this);
			  m_bEventsAreRegistered = false;
			}
    }
        
    /// <summary>
    /// Tag 0 on the first tab matches patient index 0, which set_tab_properties and
    /// OnAttachNewPatient later compare against; base.Init runs last, after the grid settings are
    /// in place.
    /// </summary>
    public override void Init()
    {
      tabPrimary.Tag = 0;
      UP_ManagerClass UPManager = new UP_ManagerClass();
      UPManager.get_SubTreeOnlyWithValues("organizer");
      
      gridView1.ApplicationName = "pmui";
      gridView1.OptionsView.EnableAppearanceEvenRow = true;
      gridView1.OptionsView.EnableAppearanceOddRow = true;

      gridView1.DefaultSettingsPath = "imaginet\\system\\applications\\mediprime\\pmaui\\node types\\study\\field types";

      CFG_ITree pTree = UPManager.get_SubTreeOnlyWithValues("pmaui\\node types\\study\\field types");
      base.init_columns(pTree, "pmaui\\node types\\study");

      CFG_ITree pStudieTree = UPManager.get_SubTreeOnlyWithValues("pmaui\\study_list");
      // Grouping by date is on by default: it stays 1 when the study_list subtree is missing or
      // the value is not set, and any other value turns grouping off.
      int nGroupByDate = 1;
	  if (pStudieTree != null)
	  {
        nGroupByDate = pStudieTree.get_DefaultIntValue("properties\\group_by_date", 1);
	  }
      if (nGroupByDate == 1)
      {
        gridView1.GroupByDate("pmaui\\study_list\\dategrouping", "STUDY_DATE");
      }
      else
      {
        gridView1.GroupCount = 0;
      }

      gridView1.ReadFontsFromCFG("pmaui\\appearance\\font");
      gridView1.ReadColorsFromCFG("ae\\appearance\\colors");
      gridView1.ApplyColors(MONITOR_TYPE.PALLETTE_TYPE);

      base.Init();
    }

    /// <summary>
    /// Both arguments are ignored; any change to linked studies only makes the grid re-read and
    /// repaint its current data source.
    /// </summary>
    public void LinkStudiesChanged(UTL2_BSTRVector pRemovedStudiesInstanceUIDs, IntPtr pAddedStudiesIODMsgs)
    {
      gridStudies.RefreshDataSource();
      gridStudies.Refresh();
    }
    
    /// <summary>
    /// Adds the unbound colour strip as a narrow, fixed, left-most column that users cannot edit,
    /// move, group or pick from the customization form; gridView1_CustomDrawCell paints it.
    /// </summary>
    protected override int before_init_columns()
    {
      GridColumn pColor = new GridColumn();
      pColor.Caption = " ";
      pColor.FieldName = "STUDY_COLOR";
      pColor.Name = "STUDY_COLOR";
      pColor.OptionsColumn.AllowEdit = false;
      pColor.OptionsColumn.AllowFocus = false;
      pColor.OptionsColumn.ShowInCustomizationForm = false;
      pColor.OptionsColumn.AllowGroup = DefaultBoolean.False;
      pColor.OptionsColumn.AllowMove = false;
      pColor.OptionsColumn.ReadOnly = true;
      pColor.Tag = "STUDY_COLOR";
      pColor.UnboundType = DevExpress.Data.UnboundColumnType.String;
      pColor.Width = 20;
      pColor.VisibleIndex = 0;
      pColor.Visible = true;
      pColor.Fixed = FixedStyle.Left;

      gridView1.Columns.Add(pColor);

      return 0;
    }

    /// <summary>
    /// Over the colour column this replaces the tooltip info with an empty ToolTipControlInfo;
    /// elsewhere e.Info is left as it is.
    /// </summary>
    private void ToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
    {
      GridView gridView = gridStudies.GetViewAt(e.ControlMousePosition) as GridView;
      if (gridView != null)
      {
        GridHitInfo hitInfo = gridView.CalcHitInfo(e.ControlMousePosition);
        if (hitInfo.Column != null)
        {
          if (hitInfo.Column.Name == "STUDY_COLOR")
          {
            e.Info = new ToolTipControlInfo();
          }
        }
      }
    }

    /// <summary>
    /// Runs once the configured columns exist, and skips any column not found by name. The icon
    /// columns share one picture editor and get image indexes 0 to 3. STUDY_DATE is made the first
    /// group level with a study count. A hidden LoadingStatus column is added that the format rule
    /// and the loaded-only filter depend on.
    /// </summary>
    protected override void after_init_columns()
    {
      PerfLog.Log("PMUI", (int)PerfLog.Action.Start, "PMUI Study List View ===>after_init_columns");
      GridColumn pColumn = gridView1.Columns.ColumnByName("EVVINEX_STUDY_HAS_REPORT");
      if (pColumn != null)
      {
        pColumn.ImageIndex = 0;
        pColumn.ImageAlignment = StringAlignment.Center;
        pColumn.Caption = "";
        pColumn.ColumnEdit = repositoryItemPictureEdit1;                
      }

      pColumn = gridView1.Columns.ColumnByName("STUDY_HAS_ORDER");
      if (pColumn != null)
      {
        pColumn.ImageIndex = 1;
        pColumn.ImageAlignment = StringAlignment.Center;
        pColumn.Caption = "";
        pColumn.ColumnEdit = repositoryItemPictureEdit1;        
      }

      pColumn = gridView1.Columns.ColumnByName("EVVINEX_STUDY_HAS_STICKY_NOTE");
      if (pColumn != null)
      {
        pColumn.ImageIndex = 2;
        pColumn.ImageAlignment = StringAlignment.Center;
        pColumn.Caption = "";
        pColumn.ColumnEdit = repositoryItemPictureEdit1;        
      }

      pColumn = gridView1.Columns.ColumnByName("EVVINEX_STUDY_HAS_KEY_IMAGE");
      if (pColumn != null)
      {
        pColumn.ImageIndex = 3;
        pColumn.ImageAlignment = StringAlignment.Center;
        pColumn.Caption = "";
        pColumn.ColumnEdit = repositoryItemPictureEdit1;        
      }

      pColumn = gridView1.Columns.ColumnByName("STUDY_DATE");
      if (pColumn != null)
      {
        pColumn.DisplayFormat.FormatString = "dd\\\\mm\\\\yyyy hh:mm:ss";
        pColumn.DisplayFormat.FormatType = FormatType.DateTime;
        pColumn.FieldName = "STUDY_DATE";
        pColumn.ColumnEdit = repositoryItemDateEdit1;
        pColumn.GroupIndex = 0;
        pColumn.OptionsColumn.AllowEdit = false;
        pColumn.OptionsColumn.AllowFocus = false;
        pColumn.OptionsColumn.AllowGroup = DefaultBoolean.False;
        pColumn.OptionsColumn.AllowMove = false;
        pColumn.OptionsColumn.ReadOnly = true;
        pColumn.SummaryItem.DisplayFormat = LanguageSupport.Instance.GetGeneralString("IDS_PMA_STUDIES_NUM");
        pColumn.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
        pColumn.Tag = "STUDY_DATE_AND_TIME";        
        pColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
        
        // The colour strip takes the date column's Fixed setting so the two stay pinned on the
        // same side.
        GridColumn pColorColumn = gridView1.Columns.ColumnByName("STUDY_COLOR");
        
        if (pColorColumn != null)
        {                    
          pColorColumn.Fixed = pColumn.Fixed;          
        }
      }
      // VisibleIndex -1 keeps this column out of view, yet its values still feed the bold-row rule
      // below and the "pmui.filter.loadedonly" criteria.
      GridColumn pLoadStatus = new GridColumn();
      pLoadStatus.Caption = "LoadingStatus";
      pLoadStatus.FieldName = "LoadingStatus";
      pLoadStatus.Name = "LoadingStatus";
      pLoadStatus.OptionsColumn.AllowEdit = false;
      pLoadStatus.OptionsColumn.AllowFocus = false;
      pLoadStatus.OptionsColumn.ShowInCustomizationForm = false;
      pLoadStatus.Tag = "LOADING_STATUS";
      pLoadStatus.UnboundType = DevExpress.Data.UnboundColumnType.String;
      pLoadStatus.Width = 105;
      pLoadStatus.VisibleIndex = -1;
      gridView1.Columns.Add(pLoadStatus);

      // The whole row is italic when the modality cell equals the no-study text. get_value appends
      // that text to order rows, so the rule matches when the order's own modality text is empty.
      StyleFormatCondition NoStudyCondition = new StyleFormatCondition();
      NoStudyCondition.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Italic);
      NoStudyCondition.Appearance.ForeColor = Color.Black;
      NoStudyCondition.Appearance.Options.UseFont = true;
      NoStudyCondition.ApplyToRow = true;
      NoStudyCondition.Column = gridView1.Columns.ColumnByName("MODALITIES_IN_STUDY");
      NoStudyCondition.Condition = FormatConditionEnum.Equal;
      NoStudyCondition.Value1 = LanguageSupport.Instance.GetGeneralString("IDS_PMA_NO_STUDY");

      // Any row whose loading status is not empty is drawn bold on grey; apply_font rebuilds this
      // font and the italic one by field name.
      StyleFormatCondition fontCondition = new StyleFormatCondition();
      fontCondition.Appearance.BackColor = Color.FromArgb(224, 224, 224);
      fontCondition.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
      fontCondition.Appearance.Options.UseFont = true;
      fontCondition.ApplyToRow = true;
      fontCondition.Column = gridView1.Columns.ColumnByName("LoadingStatus");
      fontCondition.Condition = FormatConditionEnum.NotEqual;
      fontCondition.Value1 = "";

      gridView1.FormatConditions.AddRange(new StyleFormatCondition[] { NoStudyCondition, fontCondition });

      PerfLog.Log("PMUI", (int)PerfLog.Action.End, "PMUI Study List View ===>after_init_columns");
    }

    public override void SetBarModel(WNDM_IBarModel managedBarModel, WNDM_IBarModel pRootModel)
    {
      base.SetBarModel(managedBarModel, pRootModel);
      grid.SetBarModel(managedBarModel as WNDM_DefaultBarModel);
    }

    /// <summary>
    /// Registers the study popup buttons by the ids that open_popupmenu later enables, relabels and
    /// shows.
    /// </summary>
    protected override void init_buttons()
    {
      m_BarModel.RegisterPushButton("pmui.studypopup.query");
      m_BarModel.RegisterPushButton("pmui.studypopup.loadstudy");
      m_BarModel.RegisterPushButton("pmui.studypopup.loadswitchdp");    
      m_BarModel.RegisterPushButton("pmui.studypopup.loadkeyimage");
      m_BarModel.RegisterPushButton("pmui.studypopup.loadsignificant");    
    }

    /// <summary>
    /// Right-click on a data row: the load item is disabled for "loading completed" and relabelled
    /// for "partially loaded". For a study with a non-DICOM document loaded, the item says open
    /// document, is always enabled, and the query, key-image and significant-series items are
    /// hidden.
    /// </summary>
    protected override void open_popupmenu(GridHitInfo pHitInfo)
    {

	    bool bEnable = true;
      // Group rows have negative handles and clicks outside rows carry no data row, so no menu is
      // shown for them.
      if (!pHitInfo.InRow || pHitInfo.RowHandle < 0)
      {
        return;
      }
      int nDataSourceRowIndex = grid.GetDataSourceRowIndex(pHitInfo.RowHandle);

      string sLoadTitle = LanguageSupport.Instance.GetGeneralString("IDS_PMA_LOAD");

      string sLoadingStatus = m_pCurrentNodeHelper.GetLoadingStatus(nDataSourceRowIndex);

	    if (sLoadingStatus.ToLower() == "loading completed")
      {
        bEnable = false;
      }

		if (sLoadingStatus.ToLower() == "partially loaded")
		{
		    sLoadTitle = LanguageSupport.Instance.GetGeneralString("IDS_PMA_COMPLETE");
		}
      	
	    // The row handle is mapped to a data-source index because grouping and sorting make it
	    // differ from the position in the patient's node list.
	    PM_BaseNodeBindingWrapper pNode = (PM_BaseNodeBindingWrapper)m_pNode[m_pSelectionManager.CurrentPatient][nDataSourceRowIndex];

	    PMUI_StudyNodeHelper pStudyHelper = (PMUI_StudyNodeHelper)m_pCurrentNodeHelper;
	    bool bNonDicom = pStudyHelper != null && pStudyHelper.HasNonDicomLoaded(m_pNode[m_pSelectionManager.CurrentPatient][nDataSourceRowIndex]);  
	    if (bNonDicom)
	    {
		    sLoadTitle = LanguageSupport.Instance.GetGeneralString("IDS_PMA_OPEN_DOCUMENT");
		    bEnable = true;
	    }

      m_BarModel.SetText("pmui.studypopup.loadstudy", sLoadTitle);

      // Query is offered only for a study node that has no children yet, for example one that has
      // not been queried.
      if (pNode.Count == 0)
      {
        m_BarModel.SetEnabled("pmui.studypopup.query", true);        
      }
      else
      {
        m_BarModel.SetEnabled("pmui.studypopup.query", false);        
      }

      m_BarModel.SetEnabled("pmui.studypopup.loadstudy", bEnable);

      // Key images can be loaded only if the study has them, the load item is enabled, and they
      // are not already loaded; the significant-series item below follows the same three tests.
      if ((pStudyHelper).HasKeyImage(pNode)  && bEnable != false && !m_pCurrentNodeHelper.GetLoadedKeyImages(nDataSourceRowIndex))
      {
        m_BarModel.SetEnabled("pmui.studypopup.loadkeyimage", true);        
      }
      else
      {
        m_BarModel.SetEnabled("pmui.studypopup.loadkeyimage", false);        
      }
  
      
      if ((pStudyHelper).HasKeySeriesIndication(pNode) && bEnable != false && !m_pCurrentNodeHelper.GetLoadedSignificantSeries(nDataSourceRowIndex))
      {
        m_BarModel.SetEnabled("pmui.studypopup.loadsignificant", true);
      }
      else
      {
        m_BarModel.SetEnabled("pmui.studypopup.loadsignificant", false);
      }

      // A loaded non-DICOM document disables these three items even when they stay visible.
      if((pStudyHelper).HasNonDicomLoaded(pNode))
	  {
		  m_BarModel.SetEnabled("pmui.studypopup.query", false);
		  m_BarModel.SetEnabled("pmui.studypopup.loadkeyimage", false);
		  m_BarModel.SetEnabled("pmui.studypopup.loadsignificant", false);
	  }

	  if(bNonDicom)
	  {
		  m_BarModel.SetVisible("pmui.studypopup.query", false);
		  m_BarModel.SetVisible("pmui.studypopup.loadkeyimage", false);
		  m_BarModel.SetVisible("pmui.studypopup.loadsignificant", false);
	  }
	  else
	  {
		  m_BarModel.SetVisible("pmui.studypopup.query", true);
		  m_BarModel.SetVisible("pmui.studypopup.loadkeyimage", true);
		  m_BarModel.SetVisible("pmui.studypopup.loadsignificant", true);
	  }
	  
      m_BarModel.SetVisible("pmui.studypopup.loadstudy", true);

      Wnd_UiServices.Instance.ShowPopup("pmui.studypopup");
    }

    /// <summary>
    /// Records the press point for the drag-distance test and clears any previous drag, so each
    /// press starts a new click-or-drag decision.
    /// </summary>
    protected override void left_mouse_down(object sender, GridHitInfo hitInfo, MouseEventArgs e)
    {
      // save last mouse down so we can determine start position of drag
      m_bMouseDownFlag = true;
      m_pMouseDownPoint = new Point(e.X, e.Y);
      m_bDragStarted = false;
    }

    /// <summary>
    /// A left release that did not end a drag acts as a click on the report, order or sticky-note
    /// icon cells, and it opens that item only if the study has one. The mouse state is cleared in
    /// every case.
    /// </summary>
    private void left_mouse_up(object sender, GridHitInfo hitInfo)
    {
      if (!m_bDragStarted && hitInfo.Column != null)
      {
        GridView view = (GridView)sender;
        int nDataSourceRowIndex = view.GetDataSourceRowIndex(hitInfo.RowHandle);
        string sFieldName = hitInfo.Column.FieldName.ToUpper();

        if (sFieldName == "EVVINEX_STUDY_HAS_STICKY_NOTE" || sFieldName == "STUDY_HAS_ORDER" || sFieldName == "EVVINEX_STUDY_HAS_REPORT")
        {
          PM_BaseNodeBindingWrapper pNode = (PM_BaseNodeBindingWrapper)view.GetRow(hitInfo.RowHandle);
          if (pNode != null)
          {
            Common_StudyNodeHelper pCommonStudyNodeHelper = (Common_StudyNodeHelper)m_pCurrentNodeHelper;
            switch (sFieldName)
            {
              case "EVVINEX_STUDY_HAS_REPORT":
                if (pCommonStudyNodeHelper.HasReport(pNode))
                {
                  // The last argument picks the kind to show: 0 for the report, 1 for the order.
                  RaiseReportOrOrderShow(m_pSelectionManager.CurrentPatient, nDataSourceRowIndex, 0);
                }
                
                break;
              case "STUDY_HAS_ORDER":
                if (pCommonStudyNodeHelper.HasOrder(pNode))
                {
                  RaiseReportOrOrderShow(m_pSelectionManager.CurrentPatient, nDataSourceRowIndex, 1);
                }

                break;
              case "EVVINEX_STUDY_HAS_STICKY_NOTE":
                if (pCommonStudyNodeHelper.HasStickyNote(pNode))
                {
                  RaiseStickyNoteShow(m_pSelectionManager.CurrentPatient, nDataSourceRowIndex);
                }
                
                break;
              default:
                break;
            }
          }
        }
      }

      m_bMouseDownFlag = false;
      m_pMouseDownPoint = Point.Empty;
    }

    private void grid_MouseUp(object sender, MouseEventArgs e)
    {
      Point pt = new Point(e.X, e.Y);
      GridHitInfo hitInfo = grid.CalcHitInfo(pt);
      
      if (e.Button == MouseButtons.Left)
      {
        left_mouse_up(sender, hitInfo);
      }
    }

    /// <summary>
    /// A drag begins once the pointer is more than 3 pixels from the press point. For example,
    /// pressing at (10,10) and moving to (12,13) gives dx 2, dy 3 and a distance of about 3.61, so
    /// the drag starts.
    /// </summary>
    private void grid_MouseMove(object sender, MouseEventArgs e)
    {
      // start drag after we moved n pixels
      if (m_bMouseDownFlag && !m_bDragStarted)
      {
        Point pt = new Point(e.X, e.Y);
        GridHitInfo hitInfo = grid.CalcHitInfo(pt);
        double dx = pt.X - m_pMouseDownPoint.X;
        double dy = pt.Y - m_pMouseDownPoint.Y;
        double fDist = System.Math.Sqrt(dx * dx + dy * dy);
        if(fDist > 3)
        {
          StartDragAndDrop(sender, hitInfo);
          m_bDragStarted = true;
        }
      }
    }
    
    /// <summary>
    /// Clearing the press flag here means that moving back into the grid with the button still held
    /// does not start a drag.
    /// </summary>
    private void grid_MouseLeave(object sender, EventArgs e)
    {
      m_bMouseDownFlag = false;
      m_pMouseDownPoint = Point.Empty;
    }

    /// <summary>
    /// Drags only rows that wrap a node and have a non-empty study instance UID; group rows and
    /// empty UIDs produce no drag.
    /// </summary>
    private void StartDragAndDrop(object sender, GridHitInfo hitInfo)
    {
      DataObject ddd = new DataObject();

      PM_BaseNodeBindingWrapper pNode = (PM_BaseNodeBindingWrapper)((GridView)sender).GetRow(hitInfo.RowHandle);
      if (pNode != null)
      {
        string sStudyInstanceUID = (m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("STUDY_INSTANCE_UID", pNode)).ToString();
        Log.Debug(PackageID.PMUI, "StartDragAndDrop from study list, study uid=" + sStudyInstanceUID + "\n");
        if (!string.IsNullOrEmpty(sStudyInstanceUID))
        {
          // The UID travels as plain text, and a second entry keyed by the string type's name
          // carries the "MPStudyFormat" marker, so a drop target can tell a study drag from other
          // text.
          ddd.SetText(sStudyInstanceUID);
          string sDragTagString = "MPStudyFormat";
          ddd.SetData(sDragTagString.GetType(), sDragTagString);
          DoDragDrop(ddd, DragDropEffects.Move);
        }
      }
    }

    /// <summary>
    /// Clearing m_pCurrentDataSource is what lets the next init_current_model rebind instead of
    /// returning early.
    /// </summary>
    private void reset_grid_data_source()
		{
			gridStudies.DataSource = null;
			m_pCurrentDataSource = null;
		}

    public override void BeforeDestroingModel()
    {
      base.BeforeDestroingModel();
    }

    private ComponentResourceManager get_resources()
    {
      return new ComponentResourceManager(typeof(PMUI_StudiesListView));
    }

    /// <summary>
    /// Column layout is saved before the base teardown while the columns still exist.
    /// </summary>
    public override void Uninitialize()
    {
      Log.Debug(PackageID.PMUI, "Save columns settings to CFG\n");
      gridView1.SaveColumns();
      base.Uninitialize();
    }

	/// <summary>
	/// Setting a new model clears the current data source so init_current_model binds the grid to
	/// the new node instead of keeping the old patient.
	/// </summary>
	public override PM_BaseNodeBindingWrapper Node
	{
	  get { return m_pNode; }
	  set 
      {
        Log.Debug(PackageID.PMUI, " studies list - set model \n");
        m_pNode = value;
        m_pCurrentDataSource = null;

        init_current_model();
        Log.Debug(PackageID.PMUI, "studies list - finish set model \n");
      }
	}

    /// <summary>
    /// Binds the grid to the current patient's studies. It returns true right away if already
    /// bound, returns false if the model has no patients, and otherwise registers the events and
    /// picks the study helper. It then sets m_pCurrentDataSource before calling FilterChanged,
    /// because FilterChanged needs it, and finally assigns the grid data source, scrolls to the
    /// top, clears the selection and refreshes.
    /// </summary>
    protected override bool init_current_model()
    {
	    PerfLog.Log("PMUI", (int)PerfLog.Action.Start, "PMUI Study List View ===>init_current_model");
      if(m_pCurrentDataSource != null) //current patient is already set
      {
        return true;
      }

      long lCount = m_pNode.Count;

      if (lCount > 0)
      {
        //enable init only if node is set - in the close session the event are unregister
        if (!m_bEventsAreRegistered)
        {
          register_events();
        }
        if (m_pNodeHelpers != null)
        {
          m_pCurrentNodeHelper = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE];
        }

        Log.Debug(PackageID.PMUI, " study list setting current patient \n");
        m_pCurrentDataSource = m_pNode[m_pSelectionManager.CurrentPatient];

        gridStudies.ForceInitialize();

        Log.Debug(PackageID.PMUI, " activate filter \n");

        FilterChanged(m_sActiveFilter); //we do filter here because this function activate grid autofilter and i will fail if set together with custom
        Log.Debug(PackageID.PMUI, " finish activate filter curr patient = " + m_pSelectionManager.CurrentPatient.ToString() + "\n");
        gridStudies.DataSource = m_pNode[m_pSelectionManager.CurrentPatient];

        Log.Debug(PackageID.PMUI, " setting top index2 \n");
        gridView1.TopRowIndex = 0;

        Log.Debug(PackageID.PMUI, " RefreshDataSource \n");
        gridView1.ClearSelection();
        gridStudies.RefreshDataSource();
        gridStudies.Refresh();
        Log.Debug(PackageID.PMUI, " finish init_current_model \n");

        PerfLog.Log("PMUI", (int)PerfLog.Action.End, "PMUI Study List View ===>init_current_model");
        return true;
      }

      PerfLog.Log("PMUI", (int)PerfLog.Action.End, "PMUI Study List View ===>init_current_model");
      return false;
    }
    
    /// <summary>
    /// Row height is the font height plus 70 percent of it, rounded. A 13-pixel font gives 13 + 9 =
    /// 22. The two format rules from after_init_columns are found by field name and get the new
    /// size in italic or bold.
    /// </summary>
    private void apply_font(UPLib.MONITOR_RESOLUTION eRes)
    {
      int nSize = gridView1.GetFontSizeByRes(eRes);

      Font fntCurrent = new Font(WND_AppearanceObj.Instance.FontName, nSize);

      gridView1.RowHeight = (int)(fntCurrent.Height) + Convert.ToInt32(fntCurrent.Height * 0.7);

      gridView1.ApplyFont(fntCurrent);
      tabControl1.Font = fntCurrent;
      tabControl1.SelectedTabFont = new Font(WND_AppearanceObj.Instance.FontName, nSize, FontStyle.Bold);

	  for (int i = 0; i < gridView1.FormatConditions.Count; i++)
	  {
		  StyleFormatCondition cond = gridView1.FormatConditions[i];
		  if (cond.Column.FieldName == "MODALITIES_IN_STUDY")
		  {
			  cond.Appearance.Font = new Font(WND_AppearanceObj.Instance.FontName, nSize, FontStyle.Italic);
		  }
		  else if (cond.Column.FieldName == "LoadingStatus")
		  {
			  cond.Appearance.Font = new Font(WND_AppearanceObj.Instance.FontName, nSize, FontStyle.Bold);
		  }
	  }
    }

    public override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eRes,
                                  double nFactor, double nOldFactor, int nMonitor)
    {
      apply_font(eRes);
    }

    /// <summary>
    /// Grayscale monitors use the palette colour set and every other context type uses RGB, the
    /// same choice Init makes for the palette case.
    /// </summary>
    public override void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, UPLib.GRAPHIC_CONTEXT_TYPE eNewType)
    {
      if (eNewType == UPLib.GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
      {
        gridView1.ApplyColors(MONITOR_TYPE.PALLETTE_TYPE);        
      }
      else
      {
        gridView1.ApplyColors(MONITOR_TYPE.RGB_TYPE);
      }
    }

    /// <summary>
    /// Handlers are detached and the grid unbound before the extra tabs are removed, so a tab
    /// change during removal finds m_bInCloseSession set and raises nothing. Tabs are removed from
    /// the end down to index 1, and the first tab is kept for the next session.
    /// </summary>
    public override void ClearAll()
		{
      m_bInCloseSession = true;
      unregister_events();
      reset_grid_data_source();

      Log.Debug(PackageID.PMUI, "Close session\n");
      ColumnView.ClearSelection();
      for (int i = tabControl1.Tabs.Count - 1; i >= 1; i--)
      {
        tabControl1.Tabs.RemoveAt(i);
      }
      Log.Debug(PackageID.PMUI, "End of close session\n");
			base.ClearAll();
      m_bInCloseSession = false;
    }

		/// <summary>
		/// Registers the events, lets the base class start the session, then names tab 0 and
		/// appends one named tab per further patient. If the model is empty, only the event
		/// registration and the base call take effect.
		/// </summary>
		public override void StartSession(long lResetFilter)
		{
      PerfLog.Log("PMUI", (int)PerfLog.Action.Start, "PMUI Study List View ===>StartSession");
      if (!m_bEventsAreRegistered)
      {
          register_events();
      }
      base.StartSession(lResetFilter);

      Log.Debug(PackageID.PMUI, "Start Session\n");

			if (m_pNode == null|| m_pNode.Count == 0)
			{
				return;
			}
      
			set_tab_properties(0);

			for (int i = 1; i < m_pNode.Count; i++)
			{
				add_new_tab(i);
				set_tab_properties(i);
			}
			      
      Log.Debug(PackageID.PMUI, "End of Start Session\n");
      PerfLog.Log("PMUI", (int)PerfLog.Action.End, "PMUI Study List View ===>StartSession");
		}

		/// <summary>
		/// Creates a tab and its panel and appends them at the end of the strip; the nIndex
		/// argument is not used, so the caller must keep patient order and tab order aligned.
		/// </summary>
		private void add_new_tab(int nIndex)
		{
			TabItem pTabItem = new TabItem();
			TabControlPanel pTabPanel = new TabControlPanel();
			pTabPanel.Style.BackColor1.Color = Color.FromArgb(142, 179, 231);
			pTabPanel.Style.BackColor2.Color = Color.FromArgb(223, 237, 254);
			pTabPanel.Style.Border = eBorderType.SingleLine;
			pTabPanel.Style.BorderColor.Color = Color.FromArgb(59, 97, 156);
			pTabPanel.Style.BorderSide = eBorderSide.Left | eBorderSide.Right | eBorderSide.Bottom;
			pTabPanel.Style.GradientAngle = 90;
			tabControl1.Tabs.Add(pTabItem);
			pTabItem.AttachedControl = pTabPanel;
			tabControl1.Controls.Add(pTabPanel);
			pTabPanel.Dock = DockStyle.Fill;
			pTabPanel.TabItem = pTabItem;
		}

		/// <summary>
		/// The tab shows the patient's formatted name. The Tag keeps the patient index, which is
		/// the value tab lookups and tab changes read back.
		/// </summary>
		private void set_tab_properties(int nPtIndex)
		{
			tabControl1.Tabs[nPtIndex].Text = m_pCurrentNodeHelper.GetFormattedValue("PATIENTS_NAME", m_pNode[nPtIndex]).ToString();
			tabControl1.Tabs[nPtIndex].Tag = nPtIndex;
		}

		/// <summary>
		/// Selects the tab whose Tag text matches the patient index; if no tab matches, the
		/// selection is left as it is.
		/// </summary>
		public override void OnAddStudyToExistingPatient(int nPtIndex)
		{
			Log.Debug(PackageID.PMUI, "Select existing Patient\n");
			for (int i = 0; i < tabControl1.Tabs.Count; i++)
      {
				if(tabControl1.Tabs[i].Tag.ToString() == nPtIndex.ToString())
        {
					tabControl1.SelectedTabIndex = i;
					break;
				}
			}
		}

		/// <summary>
		/// Appends and selects a tab only when the index is past the last existing tab; a patient
		/// that already has a tab changes nothing here.
		/// </summary>
		public override void OnAttachNewPatient(int nPtIndex)
		{
			Log.Debug(PackageID.PMUI, "add new patient to the list\n");
			if (m_pNode == null || m_pNode.Count == 0)
			{
				return;
			}

			if (nPtIndex > tabControl1.Tabs.Count -1)
			{
				add_new_tab(nPtIndex);
				if (m_pNode.Count > 0)
				{
					set_tab_properties(nPtIndex);
				}
				tabControl1.SelectedTabIndex = tabControl1.Tabs.Count - 1;
			}
		}

        protected override WND_CFGBaseGridView grid
        {
           get {return gridView1;}
        }

        protected override ColumnView ColumnView
        {
            get {return gridStudies.MainView as ColumnView;}
        }

		/// <summary>
		/// Only additions and refreshes are handled. If more than one row is selected, or a group
		/// row is selected, the grid is set back to the single study the selection manager already
		/// holds, so only one real study row stays selected. Otherwise the first selected row is
		/// reported by its data-source index.
		/// </summary>
		private void gridView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.Action == CollectionChangeAction.Add || e.Action == CollectionChangeAction.Refresh)
			{
				int[] nSelected = ColumnView.GetSelectedRows();
				if (nSelected.Length > 1)
				{
					SelObject pSelectedObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
					if (pSelectedObj.nModelID >= 0)
					{
						ArrayList pSelectedStudy = new ArrayList();
						pSelectedStudy.Add(pSelectedObj.nModelID);
						
						select_rows(pSelectedStudy, false);
					}
					return;
				}

				if (nSelected != null && nSelected.Length > 0)
				{
                    if (((GridView)gridView1).IsGroupRow(nSelected[0]))
					{
						SelObject pSelectedObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
						if (pSelectedObj.nModelID >= 0)
						{
							ArrayList pSelectedStudy = new ArrayList();
							pSelectedStudy.Add(pSelectedObj.nModelID);
							
							select_rows(pSelectedStudy, false);
						}
						return;
					}

					int nDataSourceRowIndex = ColumnView.GetDataSourceRowIndex(nSelected[0]);
					ArrayList pList = new ArrayList();
					pList.Add(nDataSourceRowIndex);

					// m_bDoSelectionWithNoAction is used once and then cleared; it and a
					// right-button selection both report NO_ACTION instead of EXPLORE_STUDY, so
					// choosing a row for a context menu does not explore it.
					if (!m_bDoSelectionWithNoAction)
					{
						if(MouseButtons != MouseButtons.Right)
						{
							RaiseSelectionChanged(this, pList, SELECTION_TYPE.STUDY_SEL, STUDY_ACTION_TYPE.EXPLORE_STUDY);
						}
						else
						{
							Log.Debug(PackageID.PMUI, "gridView1_SelectionChanged -select with no action to do \n");
							RaiseSelectionChanged(this, pList, SELECTION_TYPE.STUDY_SEL, STUDY_ACTION_TYPE.NO_ACTION);
						}
					}
					else
					{
						m_bDoSelectionWithNoAction = false;
						Log.Debug(PackageID.PMUI, "2gridView1_SelectionChanged -select with no action to do \n");
						RaiseSelectionChanged(this, pList, SELECTION_TYPE.STUDY_SEL, STUDY_ACTION_TYPE.NO_ACTION);
					}
				}
			}
		}

		/// <summary>
		/// Ignores notifications this view raised itself, which would otherwise feed its own
		/// selection back into select_rows, and applies only study selections.
		/// </summary>
		public override void SelectChanged(object source, ArrayList pList, SELECTION_TYPE eType)
		{
			if(source == this)
			{
				return;
			}          
		      
			if (eType == SELECTION_TYPE.STUDY_SEL)
			{
				select_rows(pList, true);
			}
		}

		private void gridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
		{
			if (e.Item == gridView1.Columns["STUDY_DATE"].SummaryItem)
			{
                e.TotalValue = "Count=" + ((GridView)gridView1).DataRowCount.ToString();
			}
		}

		/// <summary>
		/// If the user clears the grid's filter panel while a named filter is active, that filter
		/// is applied again. The rows left visible are then sent out as the new context.
		/// </summary>
		private void grid_ColumnFilterChanged(object sender, EventArgs e)
		{
			Log.Debug(PackageID.PMUI, "got ColumnFilterChanged\n");
			
			//filter by modality was clear
            if (ColumnView.FilterPanelText == "" && m_sActiveFilter != "")
			{
				FilterChanged(m_sActiveFilter);
			}

			ArrayList pVisibleRows = grid.GetVisibleRows();

			RaiseAllContextChanged(this, pVisibleRows);
			Log.Debug(PackageID.PMUI, "Finish ColumnFilterChanged\n");
		}

		/// <summary>
		/// Decides a row's visibility before the grid filters run. Indexes outside the patient's
		/// list are left to the grid. When m_lShowOrdersWithNoStudy is 0, order nodes are hidden
		/// and nothing else is checked. Any row with a non-empty loading status is then forced
		/// visible, so loaded studies stay listed under every column filter.
		/// </summary>
		private void gridView1_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
		{
			if (e.ListSourceRow < 0 || e.ListSourceRow >= m_pNode[m_pSelectionManager.CurrentPatient].Count)
			{
				return;
			}
			
			if (m_lShowOrdersWithNoStudy == 0)
			{
				PM_BaseNodeBindingWrapper pNode = (PM_BaseNodeBindingWrapper)m_pNode[m_pSelectionManager.CurrentPatient][e.ListSourceRow];
			   if (pNode != null)
			   {
           if (pNode.NodeType == XNODE_NodeType.XNODE_NT_ORDER) //line with no study
			    {
				  e.Visible = false;
				  e.Handled = true;
			    }
			    else
				  { e.Handled = false; } //use other filters
			   }
			}

			if (!e.Handled)
			{
				PMUI_StudyNodeHelper pStudyHelper = (PMUI_StudyNodeHelper)m_pCurrentNodeHelper;
				string sLoadingStatus = pStudyHelper.GetLoadingStatus(e.ListSourceRow);
				if (sLoadingStatus != "")
				{
					e.Visible = true;
					e.Handled = true;
				}
				else
				{
					e.Handled = false;
				}
			}
		}


		/// <summary>
		/// Ignores tabs without a Tag and reselections of the same patient. Otherwise it moves the
		/// single grid control from the old tab's panel to the new one while layout is suspended,
		/// selects the first loaded visible study if nothing is selected, and raises notifications
		/// only outside ClearAll.
		/// </summary>
		private void tabControl1_SelectedTabChanged(object sender, TabStripTabChangedEventArgs e)
		{
            if (e.NewTab == null || e.NewTab.Tag == null)
            {
                return;
            }

			if (e.OldTab.Tag == e.NewTab.Tag) //runs only when changing the patient
			{
				return;
			}
			Log.Debug(PackageID.PMUI, "got tab changed event - switch patient\n");
			// The Tag is the patient index stored by set_tab_properties, or the 0 set in Init for
			// the first tab.
			int nPTIndex = (int)e.NewTab.Tag;
			SuspendLayout();
			e.OldTab.AttachedControl.Controls.Remove(gridStudies);
            if (!m_bInCloseSession)
            {
                RaisePatientChanged(nPTIndex);
            }

			e.NewTab.AttachedControl.Controls.Add(gridStudies);
			tabControl1.RecalcLayout();
			ResumeLayout();

			ArrayList pVisibleRows = ((WND_BaseGridView)grid).GetVisibleRows();
			select_first_loaded_study(pVisibleRows, true);
			if (!m_bInCloseSession)
            {
               RaiseAllContextChanged(this, pVisibleRows);
			}

		}
        
	    /// <summary>
	    /// The base handler runs first, then the grid is unbound and bound again so it shows the
	    /// newly current patient.
	    /// </summary>
	    public override void OnPatientChanged(int nIndex)
		{
			base.OnPatientChanged(nIndex);
			reset_grid_data_source();
			init_current_model();
		}

		/// <summary>
		/// Order nodes show the no-study text after their formatted modality; every other tag and
		/// node type uses the base value.
		/// </summary>
		protected override object get_value(string sTag, PM_BaseNodeBindingWrapper pNode, DevExpress.Data.UnboundColumnType eType)
		{
			if (sTag == "MODALITIES_IN_STUDY")
			{
				object obj = m_pCurrentNodeHelper.GetFormattedValue(sTag, pNode);
				if (pNode.NodeType == XNODE_NodeType.XNODE_NT_ORDER)
				{
					return obj + LanguageSupport.Instance.GetGeneralString("IDS_PMA_NO_STUDY");
				}
			}
			return base.get_value(sTag, pNode, eType);
		}

		/// <summary>
		/// Stores the filter name and rebuilds the grid's active filter from the current patient's
		/// primary study. It returns without changing the filter when no patient is bound or there
		/// is no primary study. An unknown name just clears the filter, which is how a "no filter"
		/// choice works.
		/// </summary>
		public void FilterChanged(string sFilter)
		{
			if (m_pCurrentDataSource == null)
			{
				Log.Error(PackageID.PMUI, " FilterChanged - no current patient\n");
				return;
			}
			m_sActiveFilter = sFilter;
			Log.Debug(PackageID.PMUI, "filter changed to:" + sFilter + "\n");

			PM_BaseNodeBindingWrapper pNode = m_pCurrentDataSource.GetPrimaryStudy();

			if (pNode == null)
			{
				Log.Error(PackageID.PMUI, " no primary study\n");
				return;
			}

			Log.Debug(PackageID.PMUI, "Active filter:" + sFilter + "\n");
			((IList)ColumnView.ActiveFilter).Clear();

			// Single quotes are doubled so study values stay inside the quoted Like patterns of
			// the criteria strings.
			string sModality = m_pCurrentNodeHelper.GetFormattedValue("MODALITIES_IN_STUDY", pNode).ToString().Replace("'", "''");
			string sBodyPart = m_pCurrentNodeHelper.GetFormattedValue("BODY_PART_EXAMINED", pNode).ToString().Replace("'", "''");
			string sSynonyms = m_pCurrentNodeHelper.GetFormattedValue("BODY_PART_EXAMINED_SYNONYMS", pNode).ToString().Replace("'", "''");
			string sStudyDescription = m_pCurrentNodeHelper.GetFormattedValue("STUDY_DESCRIPTION", pNode).ToString().Replace("'", "''");

			// With body part HEAD and synonyms SKULL this gives ([TAMAR_STUDY_BODY_PART] Like
			// '%HEAD%') OR ([TAMAR_STUDY_BODY_PART] Like '%SKULL%'); with empty synonyms, only the
			// first part is used.
			string sBodyPartFilter = "([TAMAR_STUDY_BODY_PART] Like '%" + sBodyPart + "%')" + (sSynonyms != "" ? " OR ([TAMAR_STUDY_BODY_PART] Like '%" + sSynonyms + "%')" : "");

			// Loaded-only keeps rows whose hidden LoadingStatus is Loading, Loading Completed or
			// Partially Loaded; the comparison here is case-sensitive, unlike the ToLower checks
			// elsewhere.
			if (sFilter == "pmui.filter.loadedonly")
			{
				ColumnView.ActiveFilter.Add(gridView1.Columns["LoadingStatus"], new ColumnFilterInfo
				  ("[LoadingStatus]='Loading' OR [LoadingStatus]='Loading Completed' OR [LoadingStatus]='Partially Loaded'",""));                                           
			}
			else if (sFilter == "pmui.filter.modality")
			{
				ColumnView.ActiveFilter.Add(gridView1.Columns["MODALITIES_IN_STUDY"], new ColumnFilterInfo
					("[MODALITIES_IN_STUDY] Like '%" + sModality + "%'", ""));
			}
			else if (sFilter == "pmui.filter.body_part")
			{
				ColumnView.ActiveFilter.Add(gridView1.Columns["TAMAR_STUDY_BODY_PART"], new ColumnFilterInfo(sBodyPartFilter,""));
			}
			else if (sFilter == "pmui.filter.description")
			{
				ColumnView.ActiveFilter.Add(gridView1.Columns["STUDY_DESCRIPTION"], new ColumnFilterInfo("[STUDY_DESCRIPTION] Like '%" + sStudyDescription + "%'", ""));
			}
			else if (sFilter == "pmui.filter.body_part.and.modality")
			{
				ColumnView.ActiveFilter.Add(gridView1.Columns["TAMAR_STUDY_BODY_PART"], new ColumnFilterInfo(sBodyPartFilter, ""));
				ColumnView.ActiveFilter.Add(gridView1.Columns["MODALITIES_IN_STUDY"], new ColumnFilterInfo
					("[MODALITIES_IN_STUDY] Like '%" + sModality + "%'", ""));
			}
			else if (sFilter == "pmui.filter.description.and.modality")
			{
				ColumnView.ActiveFilter.Add(gridView1.Columns["MODALITIES_IN_STUDY"], new ColumnFilterInfo
					("[MODALITIES_IN_STUDY] Like '%" + sModality + "%'", ""));
				ColumnView.ActiveFilter.Add(gridView1.Columns["STUDY_DESCRIPTION"], new ColumnFilterInfo("[STUDY_DESCRIPTION] Like '%" + sStudyDescription + "%'", ""));
			}

			Log.Debug(PackageID.PMUI, "end of applying new filter\n");
		}

		private void explore_study()
		{
			SelObject pSelectedObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
			if (pSelectedObj.nModelID >= 0)
			{
				RaiseExploreNode(m_pNode[m_pSelectionManager.CurrentPatient][pSelectedObj.nModelID]);
			}
		}

		/// <summary>
		/// Date cells in data rows show the helper's formatted STUDY_DATE, or an empty string when
		/// it is null, and the grid still draws them. Colour cells are drawn entirely here: the
		/// study colour fills the cell if it has one, and the current study also gets an arrow.
		/// </summary>
		private void gridView1_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column.Name == "STUDY_DATE")
			{
				if (e.RowHandle >= 0)
				{
                    int nDataSourceRowIndex = ((GridView)sender).GetDataSourceRowIndex(e.RowHandle);
                    PM_BaseNodeBindingWrapper pNode = (PM_BaseNodeBindingWrapper)((GridView)sender).GetRow(e.RowHandle);
					string sVal = (string)m_pCurrentNodeHelper.GetFormattedValue("STUDY_DATE", pNode);
					if (sVal != null)
					{
						e.DisplayText = sVal;
					}
					else
					{
						e.DisplayText = "";
					}
					return;
				}

			}
            else if (e.Column.Name == "STUDY_COLOR")
            {
                e.DisplayText = string.Empty;
                int nDataSourceRowIndex = ((GridView)sender).GetDataSourceRowIndex(e.RowHandle);
                PMUI_StudyNodeHelper pStudyNodeHelper = m_pCurrentNodeHelper as PMUI_StudyNodeHelper;
                Color color ;

                if (pStudyNodeHelper.GetStudyColor(nDataSourceRowIndex, out color))
                {                    
                    SolidBrush brush = new SolidBrush(color);
                    e.Graphics.FillRectangle(brush, e.Bounds);
                }

                if (pStudyNodeHelper.IsCurrentSelected(nDataSourceRowIndex))
                {
                    // The pen width grows with the UI factor, for example 3 pixels at a factor of
                    // 1.5.
                    using (Pen pen = new Pen(Color.Black, 2 * (float)m_pMyAppearanceProperties.CurrUIFactor))
                    {
                        // The arrow is a horizontal line across 20 to 80 percent of the width at
                        // mid-height, with a triangle whose tip is at the line's end. In a 20 by
                        // 20 cell at the origin, the line runs from (4,10) to (16,10) and the
                        // triangle is (12,8), (12,12), (16,10).
                        int		firstPointY  = (int)(e.Bounds.Top + e.Bounds.Height * 0.5);
		                Point	first  = new Point((int)(e.Bounds.Left + e.Bounds.Width * 0.2),		firstPointY);
		                Point	second = new Point((int)(e.Bounds.Left + e.Bounds.Width * 0.8),		firstPointY);
		                int		thirdPointX  = (int)(e.Bounds.Left + e.Bounds.Width * 0.6);
		                int		thirdOffsetY = (int)(e.Bounds.Height * 0.4);
		                Point	third1 = new Point(thirdPointX,		e.Bounds.Top + thirdOffsetY);	   //third point for triangle
		                Point	third2 = new Point(thirdPointX,		e.Bounds.Top + e.Bounds.Height - thirdOffsetY);	   //third point for triangle

		                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

		                e.Graphics.DrawLine(pen, first, second);

		                Point[] currentSelection =
			                {
				                third1,
				                third2,
				                second
			                };
		                e.Graphics.DrawPolygon(pen, currentSelection);
                    }                	                
                }

                // Marks the colour cell as handled so the grid draws nothing more in it.
                e.Handled = true;
            }
		}

		/// <summary>
		/// Double-clicks below the column header load the study held by the selection manager, not
		/// the row under the cursor. Nothing happens for a study with a non-DICOM document loaded,
		/// or for a fully loaded study that is not set to navigate to a linked study.
		/// </summary>
		private void gridStudies_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Y > gridView1.ColumnPanelRowHeight)
			{
					SelObject pSelectedObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
					PMUI_StudyNodeHelper pStudyHelper = (PMUI_StudyNodeHelper)m_pCurrentNodeHelper;
				if (pStudyHelper != null && pSelectedObj.nModelID >= 0 
                    && pStudyHelper.HasNonDicomLoaded(m_pNode[m_pSelectionManager.CurrentPatient][pSelectedObj.nModelID]))
				{
					return;
				}
					string sLoadingStatus = m_pCurrentNodeHelper.GetLoadingStatus(pSelectedObj.nModelID);
					if (sLoadingStatus.ToLower() == "loading completed" && !((PMUI_StudyNodeHelper)m_pCurrentNodeHelper).GetShouldNavigateLinkedStudy(pSelectedObj.nModelID))
					{
						return;
					}

					RaiseStudyLoad(0, 0);
			}
		}

		private void tabPanel_Click(object sender, EventArgs e)
		{

		}

		public override bool HaveVScroll()
		{
			return gridView1.VisibleVerticalScroll;
		}

		public override void SetFocus()
		{
			gridView1.Focus();
		}

        /// <summary>
        /// Wheel scrolling is passed on through RaiseScroll with the grid view as sender.
        /// </summary>
        private void gridView1_MouseWheel(object sender, MouseEventArgs e)
        {
            RaiseScroll(sender, e);
        }
       
        /// <summary>
        /// pList holds data-source indexes in visible order. The first one whose status is "loading
        /// completed" or "loading" is selected, and if none has either status the first visible row
        /// is selected. With bOnlyWhenNothingSelected true, this happens only when the selection
        /// manager has no current study.
        /// </summary>
        private void select_first_loaded_study(ArrayList pList, bool bOnlyWhenNothingSelected)
        {
            if (pList.Count > 0)
		{
		    SelObject pSelectedObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
		    if (!bOnlyWhenNothingSelected || pSelectedObj.nModelID < 0)
		    {
			    ArrayList pFirstLoadedStudy = new ArrayList();
			    int nRowToSelect = -1;
                PMUI_StudyNodeHelper pStudyNodeHelper = (PMUI_StudyNodeHelper)m_pCurrentNodeHelper;
			    for (int i = 0; i < pList.Count; i++)
			    {
			        string sLoadingStatus = pStudyNodeHelper.GetLoadingStatus((int)pList[i]);
			        if (sLoadingStatus.ToLower() == "loading completed" || sLoadingStatus.ToLower() == "loading")
			        {
			            nRowToSelect = (int)pList[i];
			            break;
			        }
			    }
			    if (nRowToSelect == -1) //if there are no loaded studies select the first study
			    {
			        nRowToSelect = (int)pList[0];
			    }
			    if (nRowToSelect != -1)
			    {
			        pFirstLoadedStudy.Add(nRowToSelect);
			        select_rows(pFirstLoadedStudy, false);
			    }
		    }
		}
        }

        
    }
}
