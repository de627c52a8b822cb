using System;
using System.Drawing;
using System.Windows.Forms;
using Infra;
using Talredex;
using CFGLib;
using UPLib;
using UILib;
using WNDM;
using COMMON;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;

namespace PMUI
{
    internal class PMUI_MainForm : COMMON.Common_BaseMainForm
    {
        private pmui_ItemPanel pmui_ItemPanel1;
        private WNDM_DefaultBarModel m_BarModel;
        private CFG_ITree m_pOrganizerTree;
        private bool m_bHasReportPermission;
        private bool m_bHasGlobalPriorPermission;
        private bool m_bHasStickNotesPermission;
        private bool m_bHasStickyNotesLicence;
        private bool m_bHasReportLicence;
        private bool m_bInNewStripView;
        private bool m_bAnonymousSession;
        private bool m_bAllowStudyRefresh;
        private FormWindowState m_LastWindowState;

        private long m_lResetFilter = 1;
        private string m_sDefaultFilter = "";
        private long m_lAllowStickNotes = 1;
        private int m_nRecalclayout = -1;

        [DllImport("user32.dll")]
        private static extern int ShowWindow(int hwnd, int nCmdShow);

        private ItemPanelClickHandler m_ItemPanelClick;

        /// <summary>
        /// Handlers are combined under a lock on the form, so subscribing from another thread does
        /// not lose a handler.
        /// </summary>
        public event ItemPanelClickHandler ItemPanelClick
        {
            add
            {
                lock (this)
                {
                    m_ItemPanelClick = (ItemPanelClickHandler)System.Delegate.Combine(m_ItemPanelClick, value);
                }
            }
            remove
            {
                lock (this)
                {
                    m_ItemPanelClick = (ItemPanelClickHandler)System.Delegate.Remove(m_ItemPanelClick, value);
                }
            }
        }

        private ItemButtonClickedHandler m_ItemButtonClicked;

        public event ItemButtonClickedHandler ItemButtonClicked
        {
            add
            {
                lock (this)
                {
                    m_ItemButtonClicked = (ItemButtonClickedHandler)System.Delegate.Combine(m_ItemButtonClicked, value);
                }
            }
            remove
            {
                lock (this)
                {
                    m_ItemButtonClicked = (ItemButtonClickedHandler)System.Delegate.Remove(m_ItemButtonClicked, value);
                }
            }
        }

        private ScrollHandler m_DoScroll;

        public event ScrollHandler DoScroll
        {
            add
            {
                lock (this)
                {
                    m_DoScroll = (ScrollHandler)System.Delegate.Combine(m_DoScroll, value);
                }
            }
            remove
            {
                lock (this)
                {
                    m_DoScroll = (ScrollHandler)System.Delegate.Remove(m_DoScroll, value);
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(793, 602);
            this.Name = "PMUI_MainForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.PMUI_MainForm_Load);
            this.ResumeLayout(false);
            this.SizeChanged += new System.EventHandler(this.PMUI_MainForm_Form1_SizeChanged);
            this.VisibleChanged += new System.EventHandler(this.PMUI_MainForm_VisibleChanged);
        }

        private void PMUI_MainForm_Form1_SizeChanged(object sender, System.EventArgs e)
        {
            // Layout is recalculated only when the window state changes (normal, minimized,
            // maximized), not on every resize step.
            if (m_LastWindowState != this.WindowState)
            {
                PMUI_SeriesGroupMainView view = this.m_pViews[(int)VIEW_TYPE.Thumbnails] as PMUI_SeriesGroupMainView;
                view.RecalcLayout();
                m_LastWindowState = this.WindowState;
            }
        }

        private void PMUI_MainForm_VisibleChanged(object sender, System.EventArgs e)
        {
            // Recalculation is deferred until the form is visible; m_nRecalclayout is set back to
            // -1 so it runs once per strip exit.
            if (this.Visible && m_nRecalclayout == 1)
            {
                PMUI_SeriesGroupMainView view = this.m_pViews[(int)VIEW_TYPE.Thumbnails] as PMUI_SeriesGroupMainView;
                view.RecalcLayout();
                m_nRecalclayout = -1;
            }
            if (this.Visible && !m_WndMultiMon.LoadFromConfiguration)
                m_WndMultiMon.LoadFromConfiguration = true;
        }

        public PMUI_MainForm()
            : base(true)
        {
            this.MinimizeBox = true;
            m_WndMultiMon.Breakable = 1;
            m_WndMultiMon.ClippingType = AWINLib.AWIN_ClippingType.AWIN_NO_CLIP;
            m_WndMultiMon.ReadDialogDimensionFromCfg = false;

            m_WndMultiMon.LoadAndSaveBySubtree("pmaui");
            m_WndMultiMon.UIPosition = UI_Position.UI_POSITION_CENTER;
            DateTime Start = DateTime.Now;
            this.InitializeComponent();
            // Only the milliseconds component of the elapsed time is logged, so a duration over
            // one second wraps.
            Log.Debug(PackageID.PMUI, "=====>Load of PMUI Main view = " + Convert.ToString((DateTime.Now - Start).Milliseconds) + "\n");

            m_sPath = "pmaui";
            this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_PMA_TITLE");
        }


        protected override void WndProc(ref Message m)
        {
            switch ((uint)m.Msg)
            {
                case 0x0112: // WM_SYSCOMMAND
                    // WParam of WM_SYSCOMMAND carries the command in its upper bits; the low four
                    // bits are used by the system, so they are masked off before comparing with
                    // SC_MAXIMIZE.
                    int flags = m.WParam.ToInt32() & 0xFFF0;
                    // Maximize is intercepted: instead of maximizing, the "pmui.strip" button is
                    // raised to listeners and the message is swallowed, so the base window
                    // procedure never sees it.
                    if (flags == 0xF030) // SC_MAXIMIZE
                    {
                        ButtonClicked("pmui.strip");
                        return;
                    }
                    break;
            }
            base.WndProc(ref m);
        }

        protected override void UpdateCurrentViewType()
        {
            if (this.m_pViews[(int)VIEW_TYPE.Report].Visible)
                this.m_eCurrentViewType = VIEW_TYPE.Report;
            else
            {
                PMUI_SeriesGroupMainView view = this.m_pViews[(int)VIEW_TYPE.Thumbnails] as PMUI_SeriesGroupMainView;
                this.m_eCurrentViewType = view.ViewMode;
            }
        }

        public override bool Init()
        {
            DateTime Start = DateTime.Now;
            // The organizer tree must be loaded before base.Init and before SetBarModel, which
            // reads the filter settings from it.
            this.m_pOrganizerTree = WND_BaseForm.m_pUP.get_SubTreeOnlyWithValues("organizer");
            this.init_series_view_mode("organizer\\properties");

            base.Init();

            PMUI_SeriesGroupMainView view = this.m_pViews[(int)VIEW_TYPE.Thumbnails] as PMUI_SeriesGroupMainView;
            // The series view takes the configured mode unless it is Report, which the series view
            // does not hold.
            if (this.m_eCurrentViewType != VIEW_TYPE.Report)
                view.ViewMode = this.m_eCurrentViewType;

            Log.Debug(PackageID.PMUI, "=====>Init of PMUI main form= " + Convert.ToString((DateTime.Now - Start).Milliseconds));

            CFG_ITree pTree = WND_BaseForm.m_pUP.get_SubTreeOnlyWithValues("study_replacement\\pipes\\default\\refresh_study_replacement");
            // Refresh is allowed only when this configuration subtree exists and has values; its
            // content is not read.
            if (pTree != null)
                m_bAllowStudyRefresh = true;

            return true;
        }

        /// <summary>
        /// Rebuilds the item panel for a monitor resolution, keeping the old panel's visibility.
        /// Handlers are attached to the new instance only.
        /// </summary>
        private void Init_ItemPanel(MONITOR_RESOLUTION eRes)
        {
            bool bVisible = true;
            if (pmui_ItemPanel1 != null)
            {
                bVisible = this.pmui_ItemPanel1.Visible;
                pmui_ItemPanel1.Uninitialize();
            }

            pmui_ItemPanel1 = null;
            pmui_ItemPanel1 = new pmui_ItemPanel(eRes);
            pmui_ItemPanel1.AddListener(m_pMyAppearanceProperties);
            pmui_ItemPanel1.InitUI();
            pmui_ItemPanel1.Dock = DockStyle.Top;
            pmui_ItemPanel1.Visible = bVisible;

            pmui_ItemPanel1.BarModel = m_BarModel;
            pmui_ItemPanel1.ElementsContainer.Click += new BarClickHandler(this.ProduceClick);
            pmui_ItemPanel1.ButtonClicked += new pmui_ItemPanel.ButtonClickedHandler(this.ButtonClicked);
            this.pmui_ItemPanel1.MouseWheel += new MouseEventHandler(ItemPanel_MouseWheel);
        }

        void ProduceClick(object sender, EventArgs e)
        {
            if (m_ItemPanelClick != null)
                m_ItemPanelClick(sender, e);
        }

        void ButtonClicked(string Button_ID)
        {
            if (m_ItemButtonClicked != null)
                m_ItemButtonClicked(Button_ID);
        }

        private bool m_bWasOnStrip = false;
        public bool InNewStripView
        {
            get { return m_bInNewStripView; }
            set
            {
                // Leaving the strip view (true to false) asks for a series layout recalculation on
                // the next time the form becomes visible, and marks that the form was on the strip
                // so Load skips blocking the UI.
                if (m_bInNewStripView == true && value == false)
                {
                    m_nRecalclayout = 1;
                    m_bWasOnStrip = true;
                }
                m_bInNewStripView = value;
            }
        }

        public override void SaveAllLayouts(bool bWriteToCFG, string sCurrentLayout)
        {
            base.SaveAllLayouts(bWriteToCFG, sCurrentLayout);
        }

        public override string LayoutInNormalView()
        {
            return m_pLayoutManager.CurrentLayout;
        }

        public override void UpdateView()
        {
            if (m_BarModel.GetChecked("pmui.report.view"))
                this.ChangeView(VIEW_TYPE.Report, this.m_pViews[(int)VIEW_TYPE.Report]);
            else
            {
                if (m_BarModel.GetChecked("pmui.thumbnails.view"))
                    this.ChangeView(VIEW_TYPE.Thumbnails, this.m_pViews[(int)VIEW_TYPE.Thumbnails]);
                else
                    this.ChangeView(VIEW_TYPE.Text, this.m_pViews[(int)VIEW_TYPE.Thumbnails]);
            }
        }

        private void init_buttons()
        {
            SECMCOMLib.IComSecurityManager pCommonMgr = new SECMCOMLib.CComSecurityManagerClass();
            m_bHasStickNotesPermission = (bool)pCommonMgr.IsAllow().STICKY_VIEW();
            m_bHasReportPermission = (bool)pCommonMgr.IsAllow().WFLW_VIEW_REPORTS();
            m_bHasGlobalPriorPermission = (bool)pCommonMgr.IsAllow().WFLW_VIEW_GLOBAL_PRIOR();

            m_bHasReportLicence = (bool)pCommonMgr.IsAllow().FEATURE("VIEW_REPORT");
            m_bHasStickyNotesLicence = (bool)pCommonMgr.IsAllow().FEATURE("STICKY_NOTES");

            if (!m_bHasStickyNotesLicence)
                m_BarModel.SetVisible("pmui.sticky.notes", false);

            if (!m_bHasReportLicence)
            {
                m_BarModel.SetVisible("pmui.report", false);
                m_BarModel.SetVisible("pmui.order", false);
                m_BarModel.SetVisible("pmui.report.view", false);
            }

            // Licence controls visibility and permission controls enablement; an anonymous session
            // disables report, order and report view even with permission.
            if (!m_bHasReportPermission || m_bAnonymousSession)
            {
                m_BarModel.SetEnabled("pmui.report", false);
                m_BarModel.SetEnabled("pmui.order", false);
                m_BarModel.SetEnabled("pmui.report.view", false);
            }

            this.init_filters();
            m_BarModel.SetTooltip("pmui.report", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMUI_OPEN_REPORT_FOR_SELECTED_STUDY"));
            m_BarModel.SetTooltip("pmui.order", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMUI_OPEN_ORDER_FOR_SELECTED_STUDY"));
            m_BarModel.SetTooltip("pmui.sticky.notes", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMUI_OPEN_SN_FOR_SELECTED_STUDY"));
            m_BarModel.SetTooltip("pmui.load", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMUI_LOAD_SELECTED_STUDY"));

            // The global prior button starts hidden; SetGlobalQuery shows it once the query scope
            // is known.
            m_BarModel.SetVisible("pmui.global.prior", false);
        }

        private void PMUI_MainForm_Load(object sender, System.EventArgs e)
        {
            this.ControlAdded += new ControlEventHandler(PMUI_MainForm_ControlAdded);

            this.Init_ItemPanel(m_pMyAppearanceProperties.CurrMonitorResolution);
            this.init_form_layout(pmui_ItemPanel1, "PMAUI\\layout");
            init_toggle_layouts("PMAUI\\layout");

            this.set_window_pos("pmaui\\position");

            if (!m_bWasOnStrip)
                this.BlockUI(true);

            m_BarModel.SetEnabled("pmui.print", false);
            update_view_mode_buttons();
        }

        void PMUI_MainForm_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control is ExpandableSplitter)
            {
                ExpandableSplitter pCont = e.Control as ExpandableSplitter;
                pCont.ExpandedChanged += new ExpandChangeEventHandler(ExpandableSplitter_ExpandedChanged);
            }
        }

        void ExpandableSplitter_ExpandedChanged(object sender, EventArgs e)
        {
            PMUI_SeriesGroupMainView pView = this.m_pViews[(int)VIEW_TYPE.Thumbnails] as PMUI_SeriesGroupMainView;
            pView.RecalcLayout();
        }

        public void DragAccepted(long lAccept)
        {

        }

        public override void CloseSession()
        {
            Log.Debug(PackageID.PMUI, "Start close session - save form layout\n");
            base.CloseSession();
            Log.Debug(PackageID.PMUI, " End of close session\n");
        }

        public void StartSession(long lResetFilter, long lAllowStickNotes)
        {
            // Any nonzero value enables sticky notes, but BlockStudyUI re-enables them only when
            // the stored value is exactly 1.
            if (lAllowStickNotes == 0)
                m_BarModel.SetEnabled("pmui.sticky.notes", false);
            else
                m_BarModel.SetEnabled("pmui.sticky.notes", true);
            m_lAllowStickNotes = lAllowStickNotes;

            m_lResetFilter = lResetFilter;
            // Only a reset value of exactly 1 reapplies the filter, and only once the item panel
            // exists. The selection is set in the combo and a click is also raised, so listeners
            // apply the filter, not just the display.
            if (lResetFilter == 1 && ItemPanel != null)
            {
                // An empty default filter means init_filters has not run yet; "all studies" is
                // used instead.
                if (m_sDefaultFilter != "")
                {
                    m_BarModel.SetComboBoxSelection("pmui.filter", m_sDefaultFilter);
                    this.ItemPanel.RaiseClickEvent(m_sDefaultFilter);
                }
                else
                {
                    m_BarModel.SetComboBoxSelection("pmui.filter", "pmui.filter.all_studies");
                    this.ItemPanel.RaiseClickEvent("pmui.filter.all_studies");
                }
            }
            base.StartSession();
        }

        protected override void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, GRAPHIC_CONTEXT_TYPE nNewType)
        {
            // Assumes exactly four views in m_pViews, as the loops in init_filters and SetBarModel
            // also do.
            for (int index = 0; index < 4; ++index)
                m_pViews[index].MonitorTypeChanged(nNewMonitor, nOldMonitor, nNewType);
        }

        public void SetResolutionDependantProperties(MONITOR_RESOLUTION eRes)
        {

        }

        protected override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eNewRes, double nCurrFactor, double nOldFactor, int nMonitor)
        {
            // The layout is changed before the item panel is rebuilt, and the new panel then
            // replaces the old bar in the layout manager.
            this.change_form_layout(eNewRes, "PMAUI\\layout");
            this.Init_ItemPanel(eNewRes);
            this.m_pLayoutManager.ReplaceBar(this.pmui_ItemPanel1);
        }

        private void init_filters()
        {
            int bShowByBodyPart = m_pOrganizerTree.get_DefaultIntValue("show_filter_by_body_part", 1);
            int bShowByStudyDescription = m_pOrganizerTree.get_DefaultIntValue("show_filter_by_study_description", 0);
            int bShowByModality = m_pOrganizerTree.get_DefaultIntValue("show_filter_by_modality", 0);

            m_BarModel.AddComboItem("pmui.filter", "pmui.filter.loadedonly", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_LOADED_ONLY"), IntPtr.Zero);
            if (bShowByBodyPart == 1)
            {
                m_BarModel.AddComboItem("pmui.filter", "pmui.filter.body_part", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_SAME_BODY_PART"), IntPtr.Zero);
                m_BarModel.AddComboItem("pmui.filter", "pmui.filter.body_part.and.modality", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_SAME_BODY_PART_AND_MODALITY"), IntPtr.Zero);
            }
            if (bShowByStudyDescription == 1)
            {
                m_BarModel.AddComboItem("pmui.filter", "pmui.filter.description", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_SIMILAR_STUDY_DESCRIPTION"), IntPtr.Zero);
                m_BarModel.AddComboItem("pmui.filter", "pmui.filter.description.and.modality", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_SIMILAR_STUDY_DESCRIPTION_AND_MODALITY"), IntPtr.Zero);
            }
            if (bShowByModality == 1)
                m_BarModel.AddComboItem("pmui.filter", "pmui.filter.modality", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_SAME_MODALITY"), IntPtr.Zero);
            m_BarModel.AddComboItem("pmui.filter", "pmui.filter.all_studies", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_ALL_STUDIES"), IntPtr.Zero);

            int index = m_pOrganizerTree.get_DefaultIntValue("default_filter", 1);
            // Only 0 to 6 map to a filter below; any other configured value falls back to 1, the
            // same default used when the key is absent.
            if (index < 0 || index > 6)
                index = 1;

            // Each choice falls back to a filter that was actually added to the combo above. For
            // example, default_filter 4 with description filters hidden but body part shown yields
            // "pmui.filter.body_part"; with both hidden it yields "pmui.filter.all_studies", which
            // is always added.
            switch (index)
            {
                case 0:
                    m_sDefaultFilter = "pmui.filter.loadedonly";
                    break;
                case 1:
                    if (bShowByBodyPart == 1)
                        m_sDefaultFilter = "pmui.filter.body_part";
                    else
                    {
                        if (bShowByStudyDescription == 1)
                            m_sDefaultFilter = "pmui.filter.description";
                        else
                            m_sDefaultFilter = "pmui.filter.all_studies";
                    }
                    break;
                case 2:
                    if (bShowByBodyPart == 1)
                        m_sDefaultFilter = "pmui.filter.body_part.and.modality";
                    else
                    {
                        if (bShowByStudyDescription == 1)
                            m_sDefaultFilter = "pmui.filter.description.and.modality";
                        else
                            m_sDefaultFilter = "pmui.filter.all_studies";
                    }
                    break;
                case 3:
                    m_sDefaultFilter = "pmui.filter.all_studies";
                    break;
                case 4:
                    if (bShowByStudyDescription == 1)
                        m_sDefaultFilter = "pmui.filter.description";
                    else
                    {
                        if (bShowByBodyPart == 1)
                            m_sDefaultFilter = "pmui.filter.body_part";
                        else
                            m_sDefaultFilter = "pmui.filter.all_studies";
                    }
                    break;
                case 5:
                    if (bShowByStudyDescription == 1)
                        m_sDefaultFilter = "pmui.filter.description.and.modality";
                    else
                    {
                        if (bShowByBodyPart == 1)
                            m_sDefaultFilter = "pmui.filter.body_part.and.modality";
                        else
                            m_sDefaultFilter = "pmui.filter.all_studies";
                    }
                    break;
                case 6:
                    if (bShowByModality == 1)
                        m_sDefaultFilter = "pmui.filter.modality";
                    else
                        m_sDefaultFilter = "pmui.filter.all_studies";
                    break;
            }
            m_BarModel.SetComboBoxSelection("pmui.filter", m_sDefaultFilter);
            // The first four views all receive the same filter; each is cast to PMUI_BaseView, so
            // every one of them must derive from it or the cast yields null.
            for (int i = 0; i < 4; ++i)
            {
                PMUI_BaseView pView = (this.m_pViews[i] as PMUI_BaseView);
                pView.ActiveFilter = m_sDefaultFilter;
            }
        }

        void SetComboBoxSelection(string Filter)
        {
            m_BarModel.SetComboBoxSelection("pmui.filter", Filter);
            for (int i = 0; i < 4; ++i)
            {
                PMUI_BaseView pView = (this.m_pViews[i] as PMUI_BaseView);
                pView.ActiveFilter = Filter;
            }
        }

        public void UpdateUIAccordingToSelection(int nIndex, PMUI_StudyNodeHelper pHelper, PM.PM_BaseNodeBindingWrapper pNode)
        {
            string sIconName;
            if (pHelper.HasStickyNote(pNode))
                sIconName = "pmui.sticky.notes.png";
            else
                sIconName = "pmui.no.sticky.notes.png";

            int nIndexImage = Wnd_UiServices.Instance.GetSemiLargeImageIndex(m_pMyAppearanceProperties.CurrMonitorResolution, sIconName);
            m_BarModel.SetImageIndex("pmui.sticky.notes", nIndexImage);

            // Without report permission these buttons are left as init_buttons set them, so a
            // selection never enables them.
            if (m_bHasReportPermission)
            {
                m_BarModel.SetEnabled("pmui.report", pHelper.HasReport(pNode) && !m_bAnonymousSession);
                m_BarModel.SetEnabled("pmui.order", pHelper.HasOrder(pNode) && !m_bAnonymousSession);
            }

            string sLoadingStatus = pHelper.GetFormattedValue("LOADING_STATUS", pNode).ToString();
            // The status text is compared case-insensitively against these two literal values; any
            // other text, including a localized one, leaves Load enabled.
            if (sLoadingStatus.ToLower() == "loading completed" || sLoadingStatus.ToLower() == "loading")
                m_BarModel.SetEnabled("pmui.load", false);
            else
                m_BarModel.SetEnabled("pmui.load", true);

            // Refresh is offered only on the primary study, and is disabled while it is still
            // loading even when refresh is allowed.
            if (Convert.ToBoolean(pNode.IsPrimary()) == true)
            {
                m_BarModel.SetVisible("pmui.study.refresh", true);
                if (sLoadingStatus.ToLower() == "loading")
                    m_BarModel.SetEnabled("pmui.study.refresh", false);
                else
                    m_BarModel.SetEnabled("pmui.study.refresh", this.m_bAllowStudyRefresh);
            }
            else
                m_BarModel.SetVisible("pmui.study.refresh", false);

            // Studies with non-DICOM content loaded disable printing and all series display
            // controls.
            m_BarModel.SetEnabled("pmui.print", !pHelper.HasNonDicomLoaded(pNode) && this.PrinterExists);
            m_BarModel.SetEnabled("pmui.thumbnails.view", !pHelper.HasNonDicomLoaded(pNode));
            m_BarModel.SetEnabled("pmui.icon.small", !pHelper.HasNonDicomLoaded(pNode));
            m_BarModel.SetEnabled("pmui.icon.standard", !pHelper.HasNonDicomLoaded(pNode));
            m_BarModel.SetEnabled("pmui.text.view", !pHelper.HasNonDicomLoaded(pNode));
            m_BarModel.SetEnabled("pmui.icon.large", !pHelper.HasNonDicomLoaded(pNode));
            m_BarModel.SetEnabled("pmui.collapse.all", !pHelper.HasNonDicomLoaded(pNode));
            m_BarModel.SetEnabled("pmui.expand.all", !pHelper.HasNonDicomLoaded(pNode));
        }

        public override void ChangeRefreshMode()
        {
            bool bRefresh = m_BarModel.GetChecked("pmui.study.refresh");
            m_BarModel.SetChecked("pmui.study.refresh", !bRefresh);
        }

        #region block_ui
        /// <summary>
        /// Print follows the block state only when a printer exists; otherwise it is left as it is.
        /// </summary>
        public override void BlockUI(bool block)
        {
            BlockStudyUI(block);
            if (this.PrinterExists)
                m_BarModel.SetEnabled("pmui.print", !block);

            base.BlockUI(block);
        }

        public override void BlockStudyUI(bool block)
        {
            m_BarModel.SetEnabled("pmui.load", !block);
            // Sticky notes are re-enabled only when the session allowed them, so unblocking cannot
            // override StartSession.
            if (m_lAllowStickNotes == 1)
                m_BarModel.SetEnabled("pmui.sticky.notes", !block);
            if (this.m_bHasReportPermission && !this.m_bAnonymousSession)
            {
                m_BarModel.SetEnabled("pmui.report", !block);
                m_BarModel.SetEnabled("pmui.order", !block);
                m_BarModel.SetEnabled("pmui.report.view", !block);
            }

            base.BlockStudyUI(block);
        }
        #endregion block_ui

        #region Series_View_Operations
        public override ICON_SIZE GetIconSize()
        {
            // Standard is checked first, then small; if neither is checked, large is assumed.
            if (m_BarModel.GetChecked("pmui.icon.standard"))
                return ICON_SIZE.STANDARD_ICON;
            if (m_BarModel.GetChecked("pmui.icon.small"))
                return ICON_SIZE.SMALL_ICON;
            return ICON_SIZE.LARGE_ICON;
        }

        public override void ChangeIconSize(ICON_SIZE eIcon)
        {
            m_BarModel.SetChecked("pmui.icon.small", eIcon == ICON_SIZE.SMALL_ICON);
            m_BarModel.SetChecked("pmui.icon.standard", eIcon == ICON_SIZE.STANDARD_ICON);
            m_BarModel.SetChecked("pmui.icon.large", eIcon == ICON_SIZE.LARGE_ICON);
        }

        protected override void update_view_mode_buttons()
        {
            m_BarModel.SetChecked("pmui.text.view", m_eCurrentViewType == VIEW_TYPE.Text);
            m_BarModel.SetChecked("pmui.thumbnails.view", m_eCurrentViewType == VIEW_TYPE.Thumbnails);
            m_BarModel.SetChecked("pmui.report.view", m_eCurrentViewType == VIEW_TYPE.Report);
        }

        public override void ChangeView(VIEW_TYPE eViewMode, Common_BaseView pView)
        {
            // Requesting the view already shown does nothing, so BeforeShow and the button update
            // are not repeated.
            if (eViewMode == this.m_eCurrentViewType)
                return;

            PanelEx pnl = null;
            // The panel hosting the views is found through whichever view is currently parented to
            // it: the series view, or else the report view.
            if (m_pViews[1].Parent is PanelEx)
                pnl = (PanelEx)m_pViews[1].Parent;
            if (pnl == null)
                pnl = (PanelEx)m_pViews[(int)VIEW_TYPE.Report].Parent;

            // The view being replaced is the series view unless the report view is current;
            // m_eCurrentViewType must still hold the old type at this point.
            if (m_eCurrentViewType != VIEW_TYPE.Report)
                this.change_view(pView, pnl, eViewMode, this.m_pViews[1]);
            else
                this.change_view(pView, pnl, eViewMode, this.m_pViews[3]);

            if (eViewMode != VIEW_TYPE.Report)
                EnableSeriesViewButtons(true);
            else
                EnableSeriesViewButtons(false);
            PMUI_SeriesGroupMainView view = this.m_pViews[(int)VIEW_TYPE.Thumbnails] as PMUI_SeriesGroupMainView;

            // The report type is never written to the series view's mode, so it keeps its last
            // text or thumbnail mode for when the report view is left.
            if (eViewMode != VIEW_TYPE.Report)
                view.ViewMode = eViewMode;
        }

        public override void EnableSeriesViewButtons(bool bEnable)
        {
            m_BarModel.SetEnabled("pmui.collapse.all", bEnable);
            m_BarModel.SetEnabled("pmui.expand.all", bEnable);
            m_BarModel.SetEnabled("pmui.show.loaded.only", bEnable);
            // Icon size is enabled only in thumbnail mode, read from the current type, which
            // ChangeView has already updated by this point.
            m_BarModel.SetEnabled("pmui.icon.size", (m_eCurrentViewType == VIEW_TYPE.Thumbnails) ? true : false);
        }
        #endregion Series_view_operations


        public void SetBarModel(WNDM_IBarModel managedBarModel, WNDM_IBarModel pRootModel)
        {
            // The cast yields null if the supplied model is not a WNDM_DefaultBarModel, and every
            // later button call uses this field.
            m_BarModel = managedBarModel as WNDM_DefaultBarModel;
            for (int index = 0; index < 4; ++index)
            {
                PMUI_BaseView pView = (this.m_pViews[index] as PMUI_BaseView);
                pView.SetBarModel(m_BarModel, pRootModel);
            }
            // Buttons and filters are initialized here because they need the bar model; Init must
            // have run first, since init_filters reads the organizer tree.
            this.init_buttons();
        }

        protected void change_view(Common_BaseView pView, PanelEx pnl, VIEW_TYPE eViewMode, Common_BaseView pCurr)
        {
            // Swapping happens only when the target differs from the current view; BeforeShow and
            // Show run in either case.
            if (pCurr.ViewID != pView.ViewID)
            {
                pnl.Controls.Remove(pCurr);
                pCurr.BeforeHide();
                pCurr.Visible = false;

                pView.Dock = DockStyle.Fill;
                pnl.Controls.Add(pView);
            }

            pView.BeforeShow();
            pView.Show();
            m_eCurrentViewType = eViewMode;
            this.update_view_mode_buttons();

        }

        public pmui_ItemPanel ItemPanel
        {
            get { return pmui_ItemPanel1; }
        }

        void ItemPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // The scroll event is raised only when a subscriber is attached.
            if (m_DoScroll != null)
                m_DoScroll(sender, e);
        }

        protected override void before_show(bool bLoadFromConfiguration)
        {
            if (bLoadFromConfiguration)
            {
                m_WndMultiMon.LoadFromConfiguration = true;
                m_WndMultiMon.PositionWindow();
            }
            else
            {
                int nMonitor = 0;
                m_pUI.MonitorFromLongitude(ref nMonitor, System.Windows.Forms.Control.MousePosition.X);
                m_WndMultiMon.Monitor = (UILib.UI_SpecialMonitors)nMonitor;
                m_WndMultiMon.LoadFromConfiguration = false;
                // A maximized window is restored (nCmdShow 1) before it is positioned on the
                // monitor under the mouse.
                if (this.WindowState == FormWindowState.Maximized)
                    ShowWindow(this.Handle.ToInt32(), 1);
                m_WndMultiMon.PositionWindow();
            }
        }

        public void SetGlobalQuery(int lIsGlobal)
        {
            // Without global prior permission the button is hidden and the title reset whatever
            // the scope.
            if (!m_bHasGlobalPriorPermission)
            {
                m_BarModel.SetVisible("pmui.global.prior", false);
                this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_PMA_TITLE");
                return;
            }

            string sIconName;
            // Values 0 and 2 use the error icon and 1 the normal one; any other value hides the
            // button and shows the plain title.
            if (lIsGlobal == 0 || lIsGlobal == 2)
                sIconName = "pmui.global.prior.error.png";
            else
                sIconName = "pmui.global.prior.png";

            if (lIsGlobal == 0 || lIsGlobal == 1 || lIsGlobal == 2)
            {
                int nIndexImage = Wnd_UiServices.Instance.GetSemiLargeImageIndex(m_pMyAppearanceProperties.CurrMonitorResolution, sIconName);
                m_BarModel.SetVisible("pmui.global.prior", true);
                m_BarModel.SetImageIndex("pmui.global.prior", nIndexImage);
            }
            else
                m_BarModel.SetVisible("pmui.global.prior", false);

            if (lIsGlobal == 2)
            {
                this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_PMA_TITLE") + " - " + LNGM.LanguageSupport.Instance.GetGeneralString("IDC_SCN_GLOBAL_HISTORY")
                    + "-" + LNGM.LanguageSupport.Instance.GetGeneralString("IDC_SCN_PARTIAL_REPORTS") ;

                m_BarModel.SetTooltip("pmui.global.prior", LNGM.LanguageSupport.Instance.GetGeneralString("IDC_SCN_GLOBAL_HISTORY") + "-" + LNGM.LanguageSupport.Instance.GetGeneralString("IDC_SCN_PARTIAL_REPORTS"));
            }
            else if (lIsGlobal == 0)
            {
                this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_PMA_TITLE") + " - " + LNGM.LanguageSupport.Instance.GetGeneralString("IDC_SCN_LOCAL_HISTORY");
                m_BarModel.SetTooltip("pmui.global.prior", LNGM.LanguageSupport.Instance.GetGeneralString("IDC_SCN_LOCAL_HISTORY"));
            }
            else if (lIsGlobal == 1)
            {
                this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_PMA_TITLE") + " - " + LNGM.LanguageSupport.Instance.GetGeneralString("IDC_SCN_GLOBAL_HISTORY");
                m_BarModel.SetTooltip("pmui.global.prior", LNGM.LanguageSupport.Instance.GetGeneralString("IDC_SCN_GLOBAL_HISTORY"));
            }
            else
                this.Text = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_PMA_TITLE");
        }

        public void SetAnonymousSession(bool bAnnon)
        {
            this.m_bAnonymousSession = bAnnon;
        }

        public override void ToggleLayout()
        {
            base.ToggleLayout();
            PMUI_SeriesGroupMainView view = this.m_pViews[(int)VIEW_TYPE.Thumbnails] as PMUI_SeriesGroupMainView;
            view.RecalcLayout();
        }
    }
}
