using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using WNDM;
using WLLib;
using CFGLib;
using UILib;
using Talredex;
using Infra;
using COMMON;
using PM;
using WNDA;

namespace PMUI {

    /// <summary>
    /// Coordinates the patient-manager views (list, thumbnails, monitor sketches, report),
    /// remembers per patient which studies were pressed, and drives the per-monitor strip views.
    /// </summary>
    public class PMUI_Manager : Common_ManagerViews, PM_IListener, WND_IFocus {
        /// <summary>
        /// Key is the patient index as a string; value is an ArrayList of study indices without
        /// duplicates, in the order they were first pressed or loaded.
        /// </summary>
        private Hashtable m_hashPatientPressedStudies;
        /// <summary>
        /// Key is the patient index as a string; value is the first study list reported for that
        /// patient, which is kept until CloseSession clears it.
        /// </summary>
        private Hashtable m_hashPatientAllStudiesList;
        private WNDM_DefaultBarModel m_BarModel;
        private PMUI_StStripManager m_pStripViewManager;
        private VIEW_TYPE m_eViewTypeBeforeStrip;

        public event ClickHandler Click;
        public event ShowStripViewHandler ShowStripView;
        public event DetachStripViewsHandler DetachStripViews;
        public event HideSeriesGroupViewHandler HideSeriesGroupView;
        public event ShowSeriesGroupViewHandler ShowSeriesGroupView;

        /// <summary>
        /// Defaults to 1 and is replaced by the "show_empty_studies" config value in Init;
        /// StartStripSession also hands it to the strip manager.
        /// </summary>
        private int m_lShowOrdersWithNoStudy = 1;

        public PMUI_Manager()
            : base() {
            m_pMainForm = new PMUI_MainForm();

            m_hashPatientPressedStudies = new Hashtable();
            m_hashPatientAllStudiesList = new Hashtable();

            m_pSelectionManager = new PMUI_SelectionManager();
            m_pCFGHelper = new PMUI_CFGHelper();
            m_pNodeHelper[(int)NODES_HELPER_TYPE.STUDY_NODE] = new PMUI_StudyNodeHelper();
            // Slot 2 holds the series helper; slot STUDY_SEL holds the study helper.
            m_pNodeHelper[(int)NODES_HELPER_TYPE.SERIES_NODE] = new PMUI_SeriesNodeHelper();
        }

        public LM2_MSModelRoot MonitorSkecthesModel {
            set {
                PMUI_MiniMonitorsView mm_view = (PMUI_MiniMonitorsView)m_pViews[(int)VIEW_TYPE.Minimonitors];
                mm_view.MonitorSkecthesModel = value;
            }
        }

        public override void Init() {
            PMUI_MainForm mainForm = (PMUI_MainForm)m_pMainForm;
            base.Init();

            // Registers this manager for focus notifications on the main form.
            Wnd_FocusManager.Instance.AddListener(this, (Control)m_pMainForm);

            m_pSelectionManager.CreateSelectionLevel(SELECTION_TYPE.STUDY_SEL);
            m_pSelectionManager.CreateSelectionLevel(SELECTION_TYPE.SERIES_GROUP_SEL);

            // When the "organizer" subtree is missing, the views keep their own sorting and
            // show-empty settings.
            CFG_ITree organizer_tree = m_pUP.get_SubTreeOnlyWithValues("organizer");
            if (organizer_tree != null) {
                m_lShowOrdersWithNoStudy = organizer_tree.get_DefaultIntValue("show_empty_studies", 1);
                int is_ascending_order = organizer_tree.get_DefaultIntValue("ascending", 0);
                // Covers the four views built in create_views.
                for (int i = 0; i < 4; i++) {
                    PMUI_BaseView pm = (PMUI_BaseView)m_pViews[i];
                    // A value of 0 gives descending order and any other value gives ascending
                    // order.
                    if (is_ascending_order == 0) { pm.SortingOrder = SORTING_ORDER.SORT_DESC;} else { pm.SortingOrder = SORTING_ORDER.SORT_ASC; }
                    pm.ShowOrdersWithNoStudy = m_lShowOrdersWithNoStudy;
                }
            }
            // The main form and the thumbnails view both route panel and button clicks into
            // ProduceClick.
            mainForm.ItemPanelClick += new ItemPanelClickHandler(ProduceClick);
            PMUI_SeriesGroupMainView sgView = (PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];
            sgView.ItemPanelClick += new PMUI_SeriesGroupMainView.ItemPanelClickHandler(ProduceClick);
            sgView.ButtonClicked += new WND_BaseUserControl.ButtonClickedHandler(ProduceClick);
            mainForm.ItemButtonClicked += new ItemButtonClickedHandler(ButtonClicked);
            mainForm.DoScroll += new ScrollHandler(DoScroll);
        }

        /// <summary>
        /// Blocks the UI after the bar model is set; it is unblocked again once a study selection
        /// is applied.
        /// </summary>
        private void init_buttons() {
            init_icon_size("pmaui\\series_group_unit\\properties");
            m_pMainForm.BlockUI(true);
        }

        /// <summary>
        /// Handles the PMUI-specific tool IDs here and forwards any other tool ID to Click
        /// subscribers.
        /// </summary>
        private void ProduceClick(object sender, EventArgs e) {
            WNDM_UiEventArgs pss_event = e as WNDM_UiEventArgs;
            // Argument types other than WNDM_UiEventArgs are logged and ignored.
            if (pss_event == null) {
                Log.Error(PackageID.PMUI, "OnItemPanelClick got null or invalid event args.");
                return;
            }

            // Uses the current selection, so the (0,0) arguments do not pick a study.
            if (pss_event.ToolID == "pmui.load") {
                OnStudyLoad(0,0);
            }
            else if (pss_event.ToolID == "pmui.study.refresh"){
                OnStudyRefresh();
            }
            else if (pss_event.ToolID == "pmui.sticky.notes") {
                // The sticky-note, report and order tools need a selected study; a negative index
                // means none is selected, and the click is then dropped.
                int nSelIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
                if (nSelIndex >= 0) {
                    OnStickyNoteShow(m_pSelectionManager.CurrentPatient, nSelIndex);
                }
            }
            else if (pss_event.ToolID == "pmui.report") {
                int nSelIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
                if (nSelIndex >= 0) {
                    // The last argument selects what is shown: 0 for the report, 1 for the order.
                    OnReportOrOrderShow(m_pSelectionManager.CurrentPatient, nSelIndex, 0);
                }
            }
            else if (pss_event.ToolID == "pmui.order") {
                int nSelIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
                if (nSelIndex >= 0) {
                    OnReportOrOrderShow(m_pSelectionManager.CurrentPatient, nSelIndex, 1);
                }
            }
            else if (Click != null) {
                Click( pss_event );
            }
        }

        protected override void create_views() {
            // The array is indexed by VIEW_TYPE, and other methods cast each slot to a specific
            // view class, so every slot must hold its matching class.
            m_pViews = new PMUI_BaseView[(int)VIEW_TYPE.Num_Views_Types];

            m_pViews[(int)VIEW_TYPE.StudiesList] = new PMUI_StudiesListView();
            m_pViews[(int)VIEW_TYPE.Thumbnails] = new PMUI_SeriesGroupMainView();
            m_pViews[(int)VIEW_TYPE.Minimonitors] = new PMUI_MiniMonitorsView();
            m_pViews[(int)VIEW_TYPE.Report] = new PMUI_ReportView();

        }

        /// <summary>
        /// Passes the anonymous string to every view, while the form receives only the on/off flag.
        /// </summary>
        public void SetAnonymousSession( string sAnnonString, bool bAnnon  ) {
            for (int i = 0; i < (int)VIEW_TYPE.Num_Views_Types; i++) {
                PMUI_BaseView pm = (PMUI_BaseView)m_pViews[i];
                pm.AnonymousString = sAnnonString;
            }
            PMUI_MainForm Main_form = (PMUI_MainForm)m_pMainForm;
            Main_form.SetAnonymousSession( bAnnon );
        }

        /// <summary>
        /// Must remove exactly the handlers added in register_view_events, or a view would keep
        /// calling into this manager.
        /// </summary>
        protected override void unregister_view_events(Common_BaseView pView) {
            PMUI_BaseView PMview = (PMUI_BaseView)pView;
            PMview.AllContextChanged -= new PMUI_BaseView.AllContextChangedHandler(OnAllContextChanged);
            PMview.PatientChanged -= new PMUI_BaseView.PatientChangedHandler(OnPatientChanged);
            PMview.StudyLoad -= new PMUI_BaseView.StudyLoadHandler(OnStudyLoad);
            PMview.SeriesLoad -= new PMUI_BaseView.SeriesLoadHandler(OnSeriesLoad);
            PMview.GroupDisplay -= new PMUI_BaseView.GroupDisplayHandler(OnGroupDisplay);
            PMview.DoScroll -= new PMUI_BaseView.ScrollHandler(DoScroll);
            PMview.IconCreationFinished -= new PMUI_BaseView.IconCreationFinishedHandler(OnIconCreationFinished);
            base.unregister_view_events(pView);
        }

        protected override void register_view_events(Common_BaseView pView) {
            PMUI_BaseView PMview = (PMUI_BaseView)pView;
            PMview.AllContextChanged += new PMUI_BaseView.AllContextChangedHandler(OnAllContextChanged);
            PMview.PatientChanged += new PMUI_BaseView.PatientChangedHandler(OnPatientChanged);
            PMview.StudyLoad += new PMUI_BaseView.StudyLoadHandler(OnStudyLoad);
            PMview.SeriesLoad += new PMUI_BaseView.SeriesLoadHandler(OnSeriesLoad);
            PMview.GroupDisplay += new PMUI_BaseView.GroupDisplayHandler(OnGroupDisplay);
            PMview.DoScroll += new PMUI_BaseView.ScrollHandler(DoScroll);
            PMview.IconCreationFinished += new PMUI_BaseView.IconCreationFinishedHandler(OnIconCreationFinished);
            base.register_view_events(pView);
        }

        void Control_MouseWheel(object sender, MouseEventArgs e) {
            DoScroll(sender, e);
        }

        /// <summary>
        /// Inside the main form, the wheel goes to the view under the mouse if that view can scroll
        /// vertically, then to whichever of thumbnails or list can scroll. Outside the form, it is
        /// forwarded to the window under the cursor.
        /// </summary>
        public void DoScroll(object sender, MouseEventArgs e) {
            PMUI_SeriesGroupMainView pm = (PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];
            PMUI_StudiesListView sl = (PMUI_StudiesListView)m_pViews[(int)VIEW_TYPE.StudiesList];
            if (Wnd_UiServices.Instance.MouseOnWnd((Control)m_pMainForm)) {
                if (Wnd_UiServices.Instance.MouseOnWnd(pm) && pm.HaveVScroll()) {
                    SetFocus(pm, e);
                }
                else if (Wnd_UiServices.Instance.MouseOnWnd(sl) && sl.HaveVScroll()) {
                    SetFocus(sl, e);
                }
                else if (pm.HaveVScroll()) {
                    SetFocus(pm, e);
                }
                else if (sl.HaveVScroll()) {
                    SetFocus(sl, e);
                }
            } else {
                Wnd_BaseWnd pWndFromCursor = WndA_Utils.WndAFromCursor();
                if (pWndFromCursor != null) {
                    // The event is re-raised on another control, so a new args object carries the
                    // same button, clicks, position and delta.
                    MouseEventArgs pNewArgs = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                    Wnd_BaseWndImpl pView = (Wnd_BaseWndImpl)pWndFromCursor.ContentView;
                    // Acts only when the target is not yet focused; once the target has focus, it
                    // receives the wheel directly.
                    if (!pView.Focused) {
                        // The delta is applied to the thumbnails view while it still has focus,
                        // before focus moves to the target.
                        scroll_back(e.Delta);
                        pView.Focus();
                        pView.RaiseMouseWheel(pNewArgs);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when the view already has focus, so the wheel scrolls it normally.
        /// </summary>
        private void SetFocus(PMUI_BaseView FocusView, MouseEventArgs e) {
            if (!Wnd_UiServices.Instance.AmIFocused(FocusView)) {
                scroll_back(e.Delta);
                FocusView.SetFocus();
            }
        }

        /// <summary>
        /// Has an effect only when the thumbnails view is the focused one.
        /// </summary>
        private void scroll_back(int delta) {
            PMUI_SeriesGroupMainView pm = (PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];
            if (Wnd_UiServices.Instance.AmIFocused(pm)) pm.ScrollDelta(delta);
        }

        public override void Uninitialize() {
            // Stores the icon size before base teardown runs.
            save_icon_size("pmaui\\series_group_unit\\properties\\icon_size");
            base.Uninitialize();
        }

        public void OnMouseWheel(Object source, MouseEventArgs e) {
            DoScroll( source,(MouseEventArgs)e);
        }

        public void OnAddNewPatient(int nIndex) {
            for(int i=0;i < (int)VIEW_TYPE.Num_Views_Types; i++){
                PMUI_BaseView pm = (PMUI_BaseView)m_pViews[i];
                pm.OnAttachNewPatient(nIndex);
            }
            PMUI_MainForm pf = (PMUI_MainForm)m_pMainForm;
            // The report view cannot stay in front when a new patient arrives, so the form
            // switches to thumbnails.
            if (pf.CurrentViewType == VIEW_TYPE.Report) {
                pf.ChangeView(VIEW_TYPE.Thumbnails, m_pViews[(int)VIEW_TYPE.Thumbnails]);
            }
        }

        /// <summary>
        /// Records the study as pressed for the patient before telling the views, so views that
        /// query the pressed set already see it.
        /// </summary>
        public void OnLoadingStarted(int nPTIndex ,int nIndex ) {
            if (!m_hashPatientPressedStudies.ContainsKey(nPTIndex.ToString())) {
                ArrayList list = new ArrayList();
                list.Add(nIndex);

                m_hashPatientPressedStudies.Add(nPTIndex.ToString(), list);
            }
            else {
                ArrayList list = (ArrayList)m_hashPatientPressedStudies[nPTIndex.ToString()];
                if (!list.Contains(nIndex)) {
                    list.Add(nIndex);
                }
            }
            for (int i = 0; i < (int)VIEW_TYPE.Num_Views_Types; i++) {
                PMUI_BaseView pm = (PMUI_BaseView)m_pViews[i];
                pm.OnLoadingstarted(nPTIndex, nIndex);
            }
        }

        public void OnAddStudyToExistingPatient(int nIndex) {
            for (int i = 0; i < (int)VIEW_TYPE.Num_Views_Types; i++) {
                PMUI_BaseView pm = (PMUI_BaseView)m_pViews[i];
                pm.OnAddStudyToExistingPatient(nIndex);
            }
        }

        /// <summary>
        /// Blocks the UI until a study selection is applied again in OnAllContextChanged or
        /// sel_change.
        /// </summary>
        public void OnPatientChanged(int nIndex) {
            m_pSelectionManager.CurrentPatient = nIndex;
            m_pMainForm.BlockUI(true );

            for (int i = 0; i < (int)VIEW_TYPE.Num_Views_Types; i++) {
                PMUI_BaseView pm = (PMUI_BaseView)m_pViews[(int)i];
                pm.OnPatientChanged(nIndex);
            }
        }

        public void OnAllContextChanged(object source, ArrayList pList) {
            Log.Debug(PackageID.PMUI, "start OnAllContextChanged\n");
            PMUI_BaseView viewSource = (PMUI_BaseView)source;
            // Only the first list for a patient is stored; the else branch reads the stored list
            // but changes nothing.
            if (!m_hashPatientAllStudiesList.ContainsKey(m_pSelectionManager.CurrentPatient.ToString())) {
                ArrayList arrList = new ArrayList();
                arrList = pList;
                m_hashPatientAllStudiesList.Add(m_pSelectionManager.CurrentPatient.ToString(), arrList);
            }
            else {
                ArrayList arrList = (ArrayList)m_hashPatientAllStudiesList[m_pSelectionManager.CurrentPatient.ToString()];
            }
            ArrayList listStudyPressed = new ArrayList();

            // Pressed studies are filtered to those still present in the new list. For example,
            // pressed {1,4} with a new list {0,1,2} passes only {1}.
            if (m_hashPatientPressedStudies.ContainsKey(m_pSelectionManager.CurrentPatient.ToString())) {
                ArrayList arressed = (ArrayList)m_hashPatientPressedStudies[m_pSelectionManager.CurrentPatient.ToString()];
                for (int j = 0; j < arressed.Count; j++) {
                    if (pList.Contains(arressed[j])) {
                        listStudyPressed.Add(arressed[j]);
                    }
                }
            }
            for (int i = 0; i < (int)VIEW_TYPE.Num_Views_Types; i++) {
                PMUI_BaseView pView = (PMUI_BaseView)m_pViews[(int)i];
                // The view that raised the change is skipped because it already holds the new
                // context.
                if (viewSource != pView) {
                    pView.OnAllContextChanged(listStudyPressed);
                }
            }
            // Reapplies the first selected study to each of the four views, then unblocks the UI
            // and refreshes the form for it.
            for (int n =0 ; n < 4; n++) {
                if (m_pSelectionManager.ContainsKey(SELECTION_TYPE.STUDY_SEL, m_pSelectionManager.CurrentPatient)) {
                    ArrayList selStudies = m_pSelectionManager.GetSelected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
                    if (selStudies != null && selStudies.Count > 0) {
                        SelObject obj = (SelObject)selStudies[0];
                        ArrayList listTest = new ArrayList();
                        listTest.Add(obj.nModelID);
                        m_pViews[n].SelectChanged(this, listTest, SELECTION_TYPE.STUDY_SEL);
                        m_pMainForm.BlockUI(false);
                        update_ui_according_to_selection(obj.nModelID);
                    }
                }
            }
            PMUI_MainForm MainForm = (PMUI_MainForm)m_pMainForm;
            // A running strip session is rebuilt so it shows the new context.
            if (MainForm.InNewStripView && m_pStripViewManager != null) {
                m_pStripViewManager.ClearAll();
                StartStripSession();
            }
            Log.Debug(PackageID.PMUI, "finish OnAllContextChanged\n");
        }

        private void update_ui_according_to_selection(int nIndex) {
            m_pMainForm.BlockUI(false);
            PMUI_MainForm mainForm = (PMUI_MainForm)m_pMainForm;
            mainForm.UpdateUIAccordingToSelection(nIndex, (PMUI_StudyNodeHelper)m_pNodeHelper[(int)NODES_HELPER_TYPE.STUDY_NODE], m_pModel[m_pSelectionManager.CurrentPatient][nIndex]);
        }

        public bool IsInFront() {
            return (m_pMainForm.Visible && WndA_Utils.IsInFront( (Form)m_pMainForm ));
        }

        public System.Drawing.Rectangle GetPMUIBounds() {
             return m_pMainForm.Bounds;
        }

        /// <summary>
        /// Returns false only when a non-DICOM study redirects the selection into a load; every
        /// other path accepts it.
        /// </summary>
        protected override bool sel_change(Object source, ArrayList pList, SELECTION_TYPE eType, STUDY_ACTION_TYPE eAction) {
            Log.Debug(PackageID.PMUI, "got selection change command\n");
            PMUI_MainForm mainForm = (PMUI_MainForm)m_pMainForm;

            // Series-group selections are accepted without being tracked here.
            if (eType == SELECTION_TYPE.SERIES_GROUP_SEL) { return true; }

            if (pList == null || pList.Count == 0) { return true; }

            // Only the first selected index is recorded and acted on.
            int nSelIndex = (int)pList[0];

            if (!m_hashPatientPressedStudies.ContainsKey(m_pSelectionManager.CurrentPatient.ToString())) {
                ArrayList list = new ArrayList();
                list.Add(nSelIndex);

                m_hashPatientPressedStudies.Add(m_pSelectionManager.CurrentPatient.ToString(), list);
            }
            else {
                ArrayList list = (ArrayList)m_hashPatientPressedStudies[m_pSelectionManager.CurrentPatient.ToString()];
                if (!list.Contains(nSelIndex)) {
                    list.Add(nSelIndex);
                }
            }

            add_selection(source, nSelIndex, true);

            // Any earlier subscription is removed first, so each handler is held once however
            // often this point is reached.
            m_pModel[m_pSelectionManager.CurrentPatient].ExploreEnded -= new PM_BaseNodeBindingWrapper.ExploreEndedHandler(PMUI_Manager_ExploreEnded);
            m_pModel[m_pSelectionManager.CurrentPatient].ListChanged -= new ListChangedEventHandler(OnListChanged);
            m_pModel[m_pSelectionManager.CurrentPatient].LoadCompleted -= new PM_BaseNodeBindingWrapper.LoadCompletedHandler(OnLoadCompleted);
            m_pModel[m_pSelectionManager.CurrentPatient].ExploreEnded += new PM_BaseNodeBindingWrapper.ExploreEndedHandler(PMUI_Manager_ExploreEnded);
            m_pModel[m_pSelectionManager.CurrentPatient].ListChanged += new ListChangedEventHandler(OnListChanged);
            m_pModel[m_pSelectionManager.CurrentPatient].LoadCompleted += new PM_BaseNodeBindingWrapper.LoadCompletedHandler(OnLoadCompleted);

            if (eAction != STUDY_ACTION_TYPE.NO_ACTION) {

                PMUI_StudyNodeHelper sHelper = (PMUI_StudyNodeHelper)m_pNodeHelper[(int)NODES_HELPER_TYPE.STUDY_NODE];
                // If the study has non-DICOM content loaded, any action other than a right-button
                // press loads it directly and skips explore.
                if (sHelper != null &&
                    sHelper.HasNonDicomLoaded(m_pModel[m_pSelectionManager.CurrentPatient][nSelIndex])) {
                    if (Control.MouseButtons != MouseButtons.Right) {
                        OnStudyLoad(0, 0);
                        return false;
                    }

                }

                if (eAction == STUDY_ACTION_TYPE.EXPLORE_STUDY) {
                    explore_study();
                }
                else if (eAction == STUDY_ACTION_TYPE.LOAD_STUDY) {
                    OnStudyLoad(0, 0);
                }
                else {
                    Log.Debug(PackageID.PMUI, "No action for this selection\n");
                }
            }
            update_ui_according_to_selection(nSelIndex);

            return true;
        }

        private void PMUI_Manager_ExploreEnded(int nIndex) {

        }

        /// <summary>
        /// Ignores the change details and refreshes the UI for the current first selected study.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e) {
            for (int n = 0; n < 4; n++) {
                if (m_pSelectionManager.ContainsKey(SELECTION_TYPE.STUDY_SEL, m_pSelectionManager.CurrentPatient)) {
                    ArrayList selStudies = m_pSelectionManager.GetSelected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
                    if (selStudies != null && selStudies.Count > 0) {
                        SelObject obj = (SelObject)selStudies[0];
                        update_ui_according_to_selection(obj.nModelID);
                    }
                }
            }

        }

        public void OnStudyDataChanged() {

        }

        private void OnLoadCompleted(int nIndex) {
            update_ui_according_to_selection(nIndex);

        }



        /// <summary>
        /// Events are registered before the views start, so notifications raised during startup
        /// reach this manager.
        /// </summary>
        public void StartSession( long lResetFilter, long lAllowStickNotes ) {
            PMUI_MainForm mainForm = (PMUI_MainForm)m_pMainForm;
            Log.Debug(PackageID.PMUI, "call start session in all views\n");
            register_events();
            for (int n = 0; n < (int)VIEW_TYPE.Num_Views_Types; n++) {
                PMUI_BaseView pView = (PMUI_BaseView)m_pViews[n];
                pView.StartSession( lResetFilter );
            }
            mainForm.StartSession(lResetFilter, lAllowStickNotes);
            Log.Debug(PackageID.PMUI, "finish start session in all views\n");
        }

        /// <summary>
        /// Leaves the report view first, clears strips and views, saves the layout, closes and
        /// unregisters, hides the form, and only then drops the per-patient tracking and the
        /// selection.
        /// </summary>
        public void CloseSession() {
            PMUI_MainForm MainForm = ( PMUI_MainForm )m_pMainForm;
            if (MainForm.CurrentViewType == VIEW_TYPE.Report) {
                m_pMainForm.ChangeView(VIEW_TYPE.Thumbnails, m_pViews[(int)VIEW_TYPE.Thumbnails]);
            }
            Log.Debug(PackageID.PMUI, " Start close session \n");
            if (m_pStripViewManager != null) {
                Log.Debug(PackageID.PMUI, "Before clear all in strip PMA \n");
                m_pStripViewManager.ClearAll();
                Log.Debug(PackageID.PMUI, "After clear all in strip PMA \n");
            }

            Log.Debug(PackageID.PMUI, "Before clear all in the views \n");
            for (int n = 0; n < (int)VIEW_TYPE.Num_Views_Types; n++) {
                PMUI_BaseView pView = (PMUI_BaseView)m_pViews[n];
                pView.ClearAll();
            }
            Log.Debug(PackageID.PMUI, "After clear all in the views \n");
            m_pMainForm.SaveLayout(false);
            m_pMainForm.CloseSession();
            unregister_events();
            Log.Debug(PackageID.PMUI, " Start close session - hide form\n");
            CloseForm();
            m_hashPatientPressedStudies.Clear();
            m_hashPatientAllStudiesList.Clear();
            m_pSelectionManager.Reset();
            Log.Debug(PackageID.PMUI, " End of close session\n");
            
        }

        public void DragAccepted( long lAccept ) {

        }
        public void SetBarModel( WNDM_IBarModel managedBarModel, WNDM_IBarModel pRootModel)
        {
            m_BarModel = managedBarModel as WNDM_DefaultBarModel;
            PMUI_MainForm mainForm = (PMUI_MainForm)m_pMainForm;
            mainForm.SetBarModel( managedBarModel, pRootModel );
            init_buttons();
        }

        /// <summary>
        /// Nothing is changed when no printer exists, so the buttons keep whatever state they had.
        /// </summary>
        protected override void update_print_button_status() {
            Common_BaseMainForm mainForm = (Common_BaseMainForm)m_pMainForm;
            if (!mainForm.PrinterExists) {
                Log.Debug(PackageID.PMUI, "No printer exists. No need to update print buttons\n");
                return;
            }

            ArrayList selItems = GetSelectedGroupsForPrinting();
            // "pmui.print" is only ever enabled in this method, never disabled.
            if (selItems == null || selItems.Count == 0) {
                m_BarModel.SetEnabled( "pmui.print.group", false);
                m_BarModel.SetEnabled( "pmui.print.group.immediately", false);
            }
            else {
                m_BarModel.SetEnabled( "pmui.print.group", true);
                m_BarModel.SetEnabled( "pmui.print.group.immediately", true);
                m_BarModel.SetEnabled( "pmui.print", true);
            }

            SelObject objStudy = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);

            ArrayList all_groups_for_printing = GetAllCandidateGroupsForPrinting();
            // An empty unique study name, or having no candidate groups, disables all group and
            // study print buttons.
            if ( objStudy.sNameUnique.Equals("") || all_groups_for_printing.Count == 0) {
                m_BarModel.SetEnabled( "pmui.print.group", false);
                m_BarModel.SetEnabled( "pmui.print.group.immediately", false);
                m_BarModel.SetEnabled( "pmui.print.study", false);
                m_BarModel.SetEnabled( "pmui.print.study.immediately", false);
                return;
            }
            m_BarModel.SetEnabled( "pmui.print.study", true);
            m_BarModel.SetEnabled( "pmui.print.study.immediately", true);
            m_BarModel.SetEnabled( "pmui.print", true);
        }

        public virtual void SetGlobalQuery( int states ) {
            PMUI_MainForm Main_Form = ( PMUI_MainForm )m_pMainForm;
            Main_Form.SetGlobalQuery(states);
        }

        // Strip manager stuff
        public Control GetStudiesStripView( int nIndex) {
            PMUI_StStudiesStripView pv = m_pStripViewManager.GetStripView(nIndex);
            return pv;
        }

        public Control GetSeriesGroupView(int nIndex) {
            PMUI_StSeriesGroupThumbView pv = m_pStripViewManager.GetSeriesGroupView(nIndex);
            return pv;
        }

        public void HidePMAStripView() {
            if (m_pStripViewManager != null) {

                // The selection is read before BeforeHideStripView runs, and is restored into the
                // thumbnails view afterwards.
                int nSelStudy = m_pStripViewManager.Selected;

                m_pStripViewManager.BeforeHideStripView();

                if (DetachStripViews != null) {
                    DetachStripViews();
                }
                // A stale or negative index is skipped instead of being selected.
                if (nSelStudy >= 0 && nSelStudy < m_pModel[m_pSelectionManager.CurrentPatient].Count) {
                    PMUI_SeriesGroupMainView sgView = (PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];
                    sgView.SelectStudyAndNotify(nSelStudy, STUDY_ACTION_TYPE.NO_ACTION);
                }
                PMUI_MainForm PF = (PMUI_MainForm)m_pMainForm;
                // A studies list saved at strip start was never switched away, so nothing needs to
                // be restored.
                if (m_eViewTypeBeforeStrip != VIEW_TYPE.StudiesList) {
                    if (m_eViewTypeBeforeStrip == COMMON.VIEW_TYPE.Report) {
                        m_pMainForm.ChangeView(m_eViewTypeBeforeStrip, m_pViews[(int)COMMON.VIEW_TYPE.Report]);
                    } else {
                        m_pMainForm.ChangeView( m_eViewTypeBeforeStrip, m_pViews[ (int )COMMON.VIEW_TYPE.Thumbnails ] );
                    }
                }
                PF.InNewStripView = false;
                // Clears the strip flag on the four views, mirroring StartStripSession.
                for (int i = 0; i < 4; i++) {

                    PMUI_BaseView pView = (PMUI_BaseView)m_pViews[i];
                    pView.InNewStripView = false;
                }
            }

        }

        public void StartStripSession()
        {
            PMUI_MainForm MainForm = (PMUI_MainForm)m_pMainForm;

            // Saved so HidePMAStripView can return to this view.
            m_eViewTypeBeforeStrip = MainForm.CurrentViewType;

            // Every view except the studies list is replaced by thumbnails while the strip is
            // shown.
            if (MainForm.CurrentViewType != VIEW_TYPE.StudiesList) {
                m_pMainForm.ChangeView( VIEW_TYPE.Thumbnails, m_pViews[(int)COMMON.VIEW_TYPE.Thumbnails] );
            }

            PMUI_SeriesGroupMainView sgView = (PMUI_SeriesGroupMainView)m_pViews[ (int)VIEW_TYPE.Thumbnails ];
            // The strip works on the same studies table as the thumbnails view.
            m_pStripViewManager.StudiesTableList = sgView.StudiesTableList;

            MainForm.InNewStripView = true;
            for (int i = 0; i < (int)VIEW_TYPE.Num_Views_Types; i++) {
                PMUI_BaseView pView = (PMUI_BaseView)m_pViews[i];
                pView.InNewStripView = true;
            }

            m_pStripViewManager.IconSize = sgView.IconSize;
            m_pStripViewManager.ShowOrdersWithNoStudy = m_lShowOrdersWithNoStudy;

            int nIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
            // Needs m_pStripViewManager to exist; a negative index means no study is selected.
            m_pStripViewManager.StartSession(nIndex, m_pModel[m_pSelectionManager.CurrentPatient]);
        }

        public void CreateStripViews( int nNumOfMonitors )
        {
            // The manager and its handlers are set up once; later calls only rebuild the views for
            // the new monitor count.
            if (m_pStripViewManager == null) {
                m_pStripViewManager = new PMUI_StStripManager();
                m_pStripViewManager.BigPMAAppearanceProperties = ((WND_BaseForm)m_pMainForm).MyAppearanceProperties;
                m_pStripViewManager.NodeHelper = (PMUI_StudyNodeHelper)m_pNodeHelper[(int)NODES_HELPER_TYPE.STUDY_NODE];
                m_pStripViewManager.CFGHelper = (PMUI_CFGHelper)m_pCFGHelper;
                m_pStripViewManager.ExploreStudy += new PMUI_StStripManager.ExploreStudyHandler(m_pStripViewManager_ExploreStudy);
                m_pStripViewManager.LoadStudy += new PMUI_StStripManager.LoadStudyHandler(m_pStripViewManager_LoadStudy);
                m_pStripViewManager.ShowSeriesGroupView += new PMUI_StStripManager.ShowSeriesGroupViewHandler(m_pStripViewManager_ShowSeriesGroupView);
                m_pStripViewManager.HideSeriesGroupView += new PMUI_StStripManager.HideSeriesGroupViewHandler(m_pStripViewManager_HideSeriesGroupView);
                m_pStripViewManager.SelectionChanged += new PMUI_StStripManager.SelectionChangedHandler(m_pStripViewManager_SelectionChanged);
                m_pStripViewManager.ButtonClicked += new PMUI_StStripManager.ButtonClickedHandler(m_pStripViewManager_ButtonClicked);
            }
            m_pStripViewManager.CreateStripViews(nNumOfMonitors); 
        }

        /// <summary>
        /// nId is a study index in the current patient's model; a negative value drops the report,
        /// notes and order actions.
        /// </summary>
        void m_pStripViewManager_ButtonClicked(object sender, EventArgs e, int nId) {
            WNDM_UiEventArgs pss_event = e as WNDM_UiEventArgs;
            if (pss_event == null) {
                Log.Error(PackageID.PMUI, "OnItemPanelClick got null or invalid event args.");
                return;
            }

            if (pss_event.ToolID == "pmui.report") {
                if (nId >= 0) {
                    OnReportOrOrderShow(m_pSelectionManager.CurrentPatient, nId, 0);
                }
            } else if (pss_event.ToolID == "pmui.sticky.notes") {
                if (nId >= 0) {
                    OnStickyNoteShow(m_pSelectionManager.CurrentPatient, nId);
                }
            } else if (pss_event.ToolID == "pmui.order") {
                if (nId >= 0) {
                    OnReportOrOrderShow(m_pSelectionManager.CurrentPatient, nId, 1);
                }
            } else if (pss_event.ToolID == "pmui.study.refresh") {
                OnStudyRefresh();
            }
        }

        void m_pStripViewManager_SelectionChanged(StripSelectionChangedEventArgs args) {
            OnStripSelectionChanged(args);
        }

        void m_pStripViewManager_ShowSeriesGroupView(int nMonitorID) {
            if (ShowSeriesGroupView != null) {
                ShowSeriesGroupView(nMonitorID);
            }
        }

        void m_pStripViewManager_HideSeriesGroupView(int nMonitorID) {
            if (HideSeriesGroupView != null) {
                HideSeriesGroupView(nMonitorID);
            }
        }

        protected override void ChangeToStripPMUI() {
            if (ShowStripView != null) {
                ShowStripView();
            }
        }

        void m_pStripViewManager_ExploreStudy(PM_BaseNodeBindingWrapper node) {
            PMUI_SeriesGroupMainView sgView = (PMUI_SeriesGroupMainView)m_pViews[ (int)VIEW_TYPE.Thumbnails ] ;
            sgView.AddAndExploreStudy(m_pModel[m_pSelectionManager.CurrentPatient].IndexOf(node));


        }

        void m_pStripViewManager_LoadStudy(PM_BaseNodeBindingWrapper node)
        {
            // IndexOf gives a negative value when the node is not in the current patient's model,
            // and that case is logged.
            int nIndex = m_pModel[ m_pSelectionManager.CurrentPatient ].IndexOf( node );
            PMUI_StudyNodeHelper hStudyHelper = (PMUI_StudyNodeHelper) m_pNodeHelper[(int)NODES_HELPER_TYPE.STUDY_NODE];
            // Studies without non-DICOM content load through the thumbnails view; the rest go
            // through the strip load path.
            if (!hStudyHelper.HasNonDicomLoaded(node)) {
                if (nIndex >= 0) {
                    PMUI_SeriesGroupMainView sgView = (PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];
                    sgView.AddAndLoadStudy(nIndex);
                } else {
                    Log.Error(PackageID.PMUI, "Load study: Invalid node index ");
                }
            } else {
                if (nIndex >= 0) {
                    LoadStudyEventArgs args = new LoadStudyEventArgs(m_pModel[m_pSelectionManager.CurrentPatient][nIndex].XNode, 0, 0);
                    OnStripLoadStudy(args);
                } else {
                    Log.Error(PackageID.PMUI, "Load study: Invalid node index");
                }
            }
        }

        public override void strip_selection_changed(StripSelectionChangedEventArgs args) {
            //In strip mode the series groups in the monitor view are the selection. In 
            //PMUI we still need the a selection for the study, So we set it here
            ArrayList pListPmua = new ArrayList(1);
            // A node missing from the model yields -1, and validate_sel decides whether it is
            // accepted.
            int nIndex = m_pModel[m_pSelectionManager.CurrentPatient].IndexOf(args.StudyNode);
            pListPmua.Add(nIndex);
            if (validate_sel(null, pListPmua, SELECTION_TYPE.STUDY_SEL)) {
                add_selection(null, nIndex, true);
            }
            // The strip is updated only when the event asks for it.
            if (args.UpdateStrip) {
                m_pStripViewManager.ChangeSelection(args);
            }
        }
    }

}
