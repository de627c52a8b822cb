using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Infra;
using WL = WLLib;
using System.Runtime.InteropServices;
using System.Resources;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;
using System.Drawing;
using REPSTOR;
using DevComponents.DotNetBar;
using CFGLib;
using REPINFRA;

namespace REPUI
{
	/// <summary>
	/// This class implements the Reports Browser logic.
	/// </summary>
    public class Browser : IHistoryBrowser, WL.WL_IUIStatesListener
    {
        /// <summary>
        /// The single browser instance.
        /// </summary>
        public static readonly Browser Instance = new Browser();

        /// <summary>
        /// A struct holding tab parameters.
        /// </summary>
        public struct TabInformation
        {
            public int index;
            public bool canBePrintedFromEditor;
            public string label;
            public Infra.RawData data;

            public TabInformation(int iIndex, bool bcanBePrintedFromEditor, string sLabel,
                Infra.RawData _data)
            {
                index = iIndex;
                canBePrintedFromEditor = bcanBePrintedFromEditor;
                label = sLabel;
                data = _data;
            }
        }

        /// <summary>
        /// Event handler for printing pressed.
        /// </summary>
        public delegate void EditorPrintingPressedHandler(bool bQuickPrinting, Form browserParentForm, Infra.RawData data);
        /// <summary>
        /// An Editor printing event.
        /// </summary>
        public event EditorPrintingPressedHandler EditorPrintingPressed;

        /// <summary>
        /// Reference to dnet storage object
        /// </summary>
        private ReportStorage m_storage;

        /// <summary>
        /// A struct that holds the configuration for one resolution.
        /// </summary>
        [StructLayout(LayoutKind.Auto)]
        public struct LayoutConfiguration
        {
            public double BrowserFontFactor;
            public int FontSize, MaxSize, MinLines;
            public eTabStripAlignment TabAlignment;
        }

        /// <summary>
        /// The layout configurations, indexed by monitor resolution.
        /// </summary>
        private LayoutConfiguration[] m_layoutConfiguration;

        /// <summary>
        /// The controls currently created by the Browser
        /// </summary>
        private List<BrowserControl> m_controls;

        /// <summary>
        /// The control currently used by the Browser
        /// </summary>
        private BrowserControl m_control;

        /// <summary>
        /// The currently selected study 
        /// fixed on this study and will not change when selecting a new study in the worklist
        /// </summary>
        private IOD_MsgWrapper m_selectedStudy;

        /// <summary>
        /// Should we exclude the selected row
        /// </summary>
        private bool m_excludeSelectedStudy;

        private bool m_focusOnLatestReport = true;
        private bool m_focusLatestReportWhenOnlyOrderExist = false;
        private bool m_bFocusOrder = false;
        private string m_tabFormatString = string.Empty;
        private static readonly string m_browserLayoutPath = "reports\\layout\\browser";

        /// <summary>
        /// This is the specific study that should be displayed, the selected study ignored.
        /// </summary>
        private bool m_bLockSpecificStudy = false;


        public static string BrowserLayoutPath
        {
            get
            {
                return m_browserLayoutPath;
            }
        } 

        /// <summary>
        /// Used for internal dictation the browser should not load the editable report into the web control
        /// this count is set in dnet and is dictation software internal.
        /// </summary>
        private string m_sInternalEditorFormat = string.Empty;

        /// <summary>
        /// Should the current procedure be fetched automatically.
        /// </summary>
        private bool m_bAutoFetch;

        /// <summary>
        /// Holds the index of the reports filter which have been focused before fetching reports for
        /// all other report filters
        /// </summary>
        private int m_iAutoFetchFilterIndex = -1;

        /// <summary>
        /// Should the focus be changed to the newly retrieved priors.
        /// </summary>
        private bool m_suspendUpdates;

        /// <summary>
        /// Stores the editor exists value, in case that the browser is initialized from the worklist 
        /// and the editor exists event arrives before the browser initialization is called.
        /// </summary>
        private bool m_bEditorExists;

        /// <summary>
        /// False until the reports browser is initialized and registered.
        /// </summary>
        private bool m_bInitialized;


        /// <summary>
        /// The default bar model is referenced here to be set in new controls.
        /// </summary>
        private WNDM.WNDM_DefaultBarModel m_BarModel;

        /// <summary>
        /// Search "reports\\autodisplay" in configuration
        /// </summary>
        private bool  m_lDefaultAutoView;

        /// <summary>
        /// IUiStates pointer
        /// </summary>
        private WL.WL_IUIStates m_UIStates;

        /// <summary>
        /// Study instance UIDs the browser is locked to
        /// </summary>
        private List<string> m_lstVisibleStudies;

        /// <summary>
        /// Browser Form
        /// </summary>
        private BrowserForm m_Form;

        /// <summary>
        /// Marks if the browser form has been shown for the first time.
        /// </summary>
        private bool m_bShown;

        /// <summary>
        /// Private Ctor
        /// </summary>
        private Browser()
        {
            m_control = null;
            m_controls = new List<BrowserControl>();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="sInternalEditorFormat">Format Constant</param>
        public void InitBrowserFromEditor(Object initData, string sInternalEditorFormat)
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Entered InitBrowserFromEditor");

            // Controls created before the editor announced itself still have EditorExists false;
            // they are updated once, on the first editor notification after initialization.
            if (m_bInitialized && !m_bEditorExists)
            {
                foreach (BrowserControl control in m_controls)
                {
                    control.EditorExists = true;
                }
            }
            // Stored even before InitBrowser runs, so RegisterControl can copy it into controls
            // created later.
            m_bEditorExists = true;
            m_sInternalEditorFormat = sInternalEditorFormat;

            // InitBrowser ignores its data once initialized, so a second call only refreshes the
            // editor flag and format.
            InitBrowser(initData);

            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Left InitBrowserFromEditor");
        }
        /// <summary>
        /// Initialize
        /// </summary>
        public void InitBrowser(Object initData)
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Init() entered");

            if (!m_bInitialized)
            {
                ReportStorage storage  = (ReportStorage)initData;
                m_Form = new BrowserForm();
                m_Form.FormHidden += new EventHandler(m_Form_FormHidden);
                m_Form.Shown += new EventHandler(m_Form_Shown);
                m_storage = storage;

                CFG_ITree myConfig = new UPLib.UP_ManagerClass();
                CFG_ITree browserAppearanceConfig = myConfig.get_SubTree(m_browserLayoutPath + "\\appearance");

                int configuraionsCount = browserAppearanceConfig.get_SubTreeNum("");
                m_layoutConfiguration = new LayoutConfiguration[configuraionsCount];
                for (int i = 0; i < configuraionsCount; ++i)
                {
                    CFG_ITree subTree = browserAppearanceConfig.get_SubTrees("", i);
                    if (subTree != null)
                    {
                        UPLib.MONITOR_RESOLUTION resolutionEnum;
                        string resolutionAsString = subTree.get_Value("resolution");
                        // A resolution value other than normal, medium or high skips this entry,
                        // leaving the slot for that resolution at its default (all zero fields,
                        // Top alignment) unless another entry fills it.
                        switch (resolutionAsString.ToLower())
                        {
                            case ("normal"):
                                resolutionEnum = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW;
                                break;

                            case ("medium"):
                                resolutionEnum = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM;
                                break;

                            case ("high"):
                                resolutionEnum = UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH;
                                break;

                            default:
                                Infra.Log.Warning(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Browser.Init got unknown resolution" + resolutionAsString + " from CFG");
                                continue;
                        }

                        LayoutConfiguration newLayoutConfiguration = new LayoutConfiguration();
                        // The value is parsed with the invariant culture, so "1.0" is read the
                        // same on any system; a value that fails to parse gives 1.0.
                        if (!double.TryParse(subTree.get_DefaultValue("font\\browser_font_factor", "1.0"), NumberStyles.Float, CultureInfo.InvariantCulture, out newLayoutConfiguration.BrowserFontFactor))
                        {
                            newLayoutConfiguration.BrowserFontFactor = 1.0;
                        }
                        newLayoutConfiguration.FontSize = subTree.get_DefaultIntValue("font\\font_size", 12);
                        newLayoutConfiguration.MinLines = subTree.get_DefaultIntValue("layout\\min_lines", 2);
                        newLayoutConfiguration.MaxSize = subTree.get_DefaultIntValue("layout\\max_size", 200);
                        try
                        {
                            // Enum.Parse is case sensitive here, so any value not matching an
                            // eTabStripAlignment name exactly falls back to Top through the catch.
                            newLayoutConfiguration.TabAlignment = (eTabStripAlignment)Enum.Parse(typeof(eTabStripAlignment), subTree.get_DefaultValue("layout\\tab_alignment", "Top"));
                        }
                        catch (Exception ex)
                        {
                            Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Init() can't parse tab_aligmnent value", ex);
                            newLayoutConfiguration.TabAlignment = eTabStripAlignment.Top;
                        }

                        // The array is sized by the number of config entries but indexed by the
                        // resolution enum value, so fewer entries than the highest enum value
                        // would make this index out of range; a later entry with the same
                        // resolution overwrites an earlier one.
                        m_layoutConfiguration[(int)resolutionEnum] = newLayoutConfiguration;
                    }

                    // These global settings sit inside the loop and are re-read once per
                    // resolution entry; with no entries at all they are never read and keep their
                    // field defaults.
                    m_focusOnLatestReport = Convert.ToBoolean(myConfig.get_DefaultIntValue("reports\\focus_on_latest_report", Convert.ToInt32(true)));
                    Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Init() m_focusOnLatestReport = " + m_focusOnLatestReport.ToString());
                    m_focusLatestReportWhenOnlyOrderExist = Convert.ToBoolean(myConfig.get_DefaultIntValue("reports\\focus_latest_when_only_order_exist", Convert.ToInt32(false)));
                    Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Init() m_focusLatestReportWhenOnlyOrderExist = " + m_focusLatestReportWhenOnlyOrderExist.ToString());
                    m_tabFormatString = myConfig.get_DefaultValue("reports\\tab_template", "#TAMAR_REPORT_VERSION_STATUS|TAMAR_REPORT_STATUS|MODALITIES_IN_STUDY#,#IMAGE_DATE:d|STUDY_DATE:d#");
                    Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Init() m_tabFormatString = " + m_tabFormatString);
                }
                // The listener is registered only after layout and focus settings are loaded, so a
                // StateChanged callback that auto-browses sees a complete configuration.
                m_UIStates = new WL.WL_UIStatesClass();
                m_UIStates.Init();
                m_UIStates.RegisterListener(this);
                // myConfig is still in scope here because it is declared in the same if block as
                // the loop.
                m_lDefaultAutoView = Convert.ToBoolean(myConfig.get_DefaultIntValue("reports\\autodisplay", 0));

                // Set last, so a failure above leaves the browser uninitialized and the next
                // InitBrowser call retries the whole setup.
                m_bInitialized = true;
            }

            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Init() exit");
        }

        void m_Form_Shown(object sender, EventArgs e)
        {
            m_bShown = true;
        }

        /// <summary>
        /// This method handles all the operations needed to close a browser control.
        /// </summary>
        /// <param name="sender">A BrowserControl that its hosting form was closed.</param>
        /// <returns></returns>
        public void Close(BrowserControl sender)
        {
            // Each handler is removed with a new delegate instance; removal matches by target and
            // method, so this undoes the subscriptions made in RegisterControl.
            sender.PriorsSelectionChanged -= new BrowserControl.PriorsSelectionChangedHandler(PriorsSelectionChanged);
            sender.ContextMenuEvent -= new ContextMenuEventHandler(control_ContextMenuEvent);
            sender.HyperlinkEvent -= new HyperlinkEventHandler(control_HyperlinkEvent);
            sender.EditorPrintingPressed -= new BrowserControl.EditorPrintingPressedHandler(control_EditorPrintingPressed);
            // Unbinding with null detaches the grid from the shared procedure list before the
            // control is closed.
            sender.BindProcedureList(null);

            //check if customization layout popup from is currently showing - close the form
            if (sender.priorsGridView != null && sender.priorsGridView.CustomizationForm != null)
            {
                // The grid customization popup is a separate window and would otherwise stay on
                // screen after its control closes.
                sender.priorsGridView.CustomizationForm.Hide(); 
            }
            sender.Close();
            // Once removed, a later Browse or BrowseSpecificReport registers the control again
            // through RegisterControl.
            m_controls.Remove(sender);
            
            // Clearing the study lets the next Browse adopt whatever study it is given.
            m_selectedStudy = null;
            m_excludeSelectedStudy = false;
        }

        /// <summary>
        /// If a report is curretnly being browsed the m_selectedStudy is cleared.
        /// This is needed when closing an editor.
        /// </summary>
        public void Clear()
        {
            // Count is never negative, so this test always passes and the selected study is always
            // cleared.
            if (0 <= m_controls.Count)
            {
                m_selectedStudy = null;
            }
        }

        /// <summary>
        /// Display a reports browser GUI control as a WinForm GUI control
        /// </summary>
        /// <param name="selected_study"></param>
        /// <param name="exclude_selected"></param>
        public void Browse(IOD_MsgWrapper selected_study, bool exclude_selected, BrowserControl control)
        {
            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Browse entered.");

            // Registering binds a null list; the real list is bound when ProceduresArrivedHandler
            // runs.
            RegisterControl(control, null);
            control.RowFilter = null;
            m_excludeSelectedStudy = exclude_selected;
            // A study with the same core as the one already held is kept as is, so the held
            // wrapper is replaced only for a different study.
            if (null == m_selectedStudy || m_selectedStudy.GetCore() != selected_study.GetCore())
            {
                m_selectedStudy = selected_study;
            }
            // Suppresses PriorsSelectionChanged while the grid is rebound and focused;
            // ProceduresArrivedHandler clears it again.
            m_suspendUpdates = true;
            bool patientInStorageCache = m_storage.IsPatientInCache(selected_study);
            // For an uncached patient the grid is cleared and the loading tab is shown only after
            // the load request; for a cached patient the loading tab is shown first, since the
            // load may complete and repaint before the call returns.
            if (!patientInStorageCache)
            {
                m_control.Clear();
            }
            else
            {
                m_control.DisplayLoadingTab();
            }

            // ProceduresArrivedHandler is the continuation; it binds the list, picks the focused
            // row and starts fetching reports.
            m_storage.LoadProcedureList(selected_study, new EventHandler(ProceduresArrivedHandler));

            if (!patientInStorageCache)
            {
                m_control.DisplayLoadingTab();
            }

            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Browse exit.");
        }


        /// <summary>
        /// This method returns a struct containing the configuration for the requested resolution.
        /// </summary>
        /// <param name="resolutionIndex"></param>
        /// <returns></returns>
        public LayoutConfiguration GetLayoutConfiguration(UPLib.MONITOR_RESOLUTION resolutionIndex)
        {
            // Throws if the resolution slot is beyond the array, and returns an all-zero
            // configuration for a resolution that no entry filled.
            return m_layoutConfiguration[(int)resolutionIndex];
        }

        /// <summary>
        /// Display a reports browser GUI control as a WinForm GUI control
        /// in a specific report
        /// </summary>
        /// <param name="selected_study"></param>
        public void Browse(
           string AccessionNumber,
           string StudyInstanceUID,
           bool bFocusOrder,
           BrowserControl control)
        {

            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, String.Format("Browse entered for acc#: {0}, study-uid: {1}, focus order = {2}",
                AccessionNumber, StudyInstanceUID, bFocusOrder.ToString()));

            BrowseSpecificReport(AccessionNumber, StudyInstanceUID, bFocusOrder, control, false);
            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Browse ended");
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="selected_study"></param>
        /// <param name="exclude_selected"></param>
        public void Browse(IOD_MsgWrapper selected_study, bool exclude_selected)
        {
            // Layout is suspended so the first show and the rebinding happen without intermediate
            // redraws.
            m_Form.SuspendLayout();
            Clear();
            // The form is shown before browsing only the very first time, so the grid exists with
            // its real size when the procedures arrive.
            if (!m_bShown && !m_Form.Visible)
            {
                m_Form.Show();
            }

            // The exclude_selected argument is ignored here; the form always browses with the
            // selected study included.
            Browse(selected_study, false, m_Form.browserControl);
            m_Form.ResumeLayout();
            // Shown again after layout resumes for the case where the form had been shown before
            // and later hidden.
            if (!m_Form.Visible)
            {
                m_Form.Show();
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="AccessionNumber"></param>
        /// <param name="StudyInstanceUID"></param>
        /// <param name="bFocusOrder"></param>
        public void Browse(
            string AccessionNumber,
            string StudyInstanceUID, 
            string PatientID, 
            bool bFocusOrder)
        {

            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, String.Format("Browse entered for acc#: {0}, study-uid: {1}, focus order = {2}",
                AccessionNumber, StudyInstanceUID, bFocusOrder.ToString()));
            // PatientID is not used; the lookup is by accession number and study UID only.
            BrowseSpecificReport(AccessionNumber, StudyInstanceUID, bFocusOrder, m_Form.browserControl, true);
            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Browse specific ended");
        }

        /// <summary>
        /// Select a specific report from the priors grid.
        /// </summary>
        private void BrowseSpecificReport(
           string AccessionNumber,
           string StudyInstanceUID,
           bool bFocusOrder,
           BrowserControl control,
           bool bShowForm)
        {
            // Procedures can still be null when no procedure list has been loaded yet, so there is
            // nothing to focus.
            if (m_storage.Procedures == null)
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "BrowseSpecificReport no procedures in storage.");
                //Procedures can be null if the PAC get procedure arrived after the editor is closed.
                return;
            }

            // When the study being edited is excluded, a request for that same study is dropped
            // before the form is shown or laid out.
            if (m_excludeSelectedStudy)
            {   
                // basically a way to even skip bringing forward the report browser
                // we clearly don't want to show the browser as no report is there
                if (m_selectedStudy != null)
                {
                    string studyUID = m_selectedStudy.GetTag(eTags.STUDY_INSTANCE_UID);
                    if (studyUID != null && studyUID == StudyInstanceUID)
                    {
                        Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "BrowseSpecificReport was called for the study being edited.");
                        return;
                    }
                }
                else
                {
                    Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "BrowseSpecificReport selected study is null.");
                }
            }

            // Layout is suspended only for the form owned by the browser; an external control is
            // left alone.
            if (bShowForm)
            {
                m_Form.SuspendLayout();
            }
            RegisterControl(control, m_storage.Procedures);

            Procedure fetchedProcedure = null;
            // Find returns the data source index of the matching procedure, or
            // ProcedureList.NOT_FOUND.
            int index = m_storage.Procedures.Find(
                 AccessionNumber,
                 StudyInstanceUID,
                 ref fetchedProcedure);
            if (index == ProcedureList.NOT_FOUND)
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "BrowseSpecificReport requested procedure not found.");
                if (bShowForm)
                {
                    m_Form.ResumeLayout();
                }
                return;
            }

            // The second exclusion test compares grid rows: if the found row is the filtered-out
            // edited row, nothing is fetched or focused.
            if (m_excludeSelectedStudy)
            {   // basically a way to even skip bringing forward the report browser
                // we clearly don't want to show the window as no report is there
                if (control.RowFilter == index)
                {
                    Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "BrowseSpecificReport request for currently edited report, ignoring request");
                    // Returning here after SuspendLayout leaves the form layout suspended when
                    // bShowForm is true.
                    return;
                }
            }

            // m_bFocusOrder is read by ReportsArrivedHandler when the reports arrive and then
            // reset, so it applies to this fetch only.
            m_suspendUpdates = true;
            m_bFocusOrder = bFocusOrder;
            // Reports are fetched before the row is focused; with updates suspended, the focus
            // change below does not start a second fetch through PriorsSelectionChanged.
            m_storage.FetchReports(
              index,
              new EventHandler(ReportsArrivedHandler));

            if (bShowForm)
            {
                if (!m_Form.Visible)
                {
                    m_Form.Show();
                }
            }
            // The grid may be sorted, so the data source index is converted to a row handle before
            // focusing.
            int rowHandle = control.priorsGridView.GetRowHandle(index);
            control.priorsGridView.FocusedRowHandle = rowHandle;
            if (bShowForm)
            {
                m_Form.ResumeLayout();
            }
            m_suspendUpdates = false;
        }

        /// <summary>
        /// Should be called when closing the application.
        /// </summary>
        public void CloseBrowser()
        {
            if (m_Form != null)
            {
                if (m_Form.browserControl != null)
                {
                    Close(m_Form.browserControl);
                }
                m_Form.Uninitialize();
            }

            // m_UIStates is created only in InitBrowser, so this call expects the browser to have
            // been initialized.
            m_UIStates.UnRegisterListener(this); 
        }



        /// <summary>
        /// Gets if the browser is visible to the user.
        /// </summary>
        public bool IsBrowserVisible
        {
            get
            {
                return m_Form.Visible;
            }
        }

        /// <summary>
        /// Show the browser.
        /// </summary>
        public void ShowBrowser()
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ShowBrowser entered");
            m_Form.Show();
            m_Form.Focus();
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ShowBrowser exit");
        }

        /// <summary>
        /// Hide the browser.
        /// </summary>
        public void HideBrowser()
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "HideBrowser entered");
            if (m_Form.Visible)
            {
                Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "HideBrowser before hide");
                if (m_Form.browserControl.priorsGridView != null && 
                    m_Form.browserControl.priorsGridView.CustomizationForm != null) 
                {
                    m_Form.browserControl.priorsGridView.CustomizationForm.Hide();
                }
                m_Form.Hide();
            }

            // Hiding also closes the control, so the next Browse registers and binds it again.
            if (m_controls.Contains(m_Form.browserControl))
            {
                Close(m_Form.browserControl);
            }
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "HideBrowser exit");
        }

        /// <summary>
        /// Hide the browser if it is visible, show it if hidden.
        /// </summary>
        public void ToggleBrowser()
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ToggleBrowser entered");
            // A visible form that is behind other windows is brought forward rather than hidden.
            if (m_Form.Visible && WNDA.WndA_Utils.IsInFront(m_Form))
            {
                HideBrowser();
            }
            else
            {
                ShowBrowser();
            }

            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ToggleBrowser exit");
        }

        /// <summary>
        /// Get the browser bounds, or empty reactangle if it is hidden.
        /// </summary>
        public Rectangle GetBrowserBounds()
        {
            // An empty rectangle (all zero) tells the caller that the browser is hidden.
            Rectangle r = new Rectangle();
            if (m_Form.Visible)
            {
                r = m_Form.Bounds;
            }
            return r;
        }
        /// <summary>
        /// This event is raised when the browser is shown.
        /// The event is raised only if the browser was auto-shown when study was auto-retrieved
        /// and NOT if the browser was shown due to user click (Browse method)
        /// </summary>
        public event EventHandler BrowserShown;
        /// <summary>
        /// This event is raised when the browser is hidden.
        /// </summary>
        public event EventHandler BrowserHidden;

        /// <summary>
        /// This event indicate that a new context menu is about to be displayed to the user.
        /// </summary>
        public event ContextMenuEventHandler ContextMenuEvent;

        /// <summary>
        /// This event is raised when the browser user click on hyperlink included in the data shown
        /// at the viewer. The calling application should interpret the URL and decide what to do.
        /// </summary>
        public event HyperlinkEventHandler HyperlinkEvent;

        /// <summary>
        /// Expose the form containing the browser.
        /// </summary>
        public Form Form
        {
            get
            {
                return m_Form;
            }
        }

        public string UICFGPath
        {
            set
            {
                if (m_Form != null)
                {
                    m_Form.UICFGPath = value;
                }
            }
        }

        /// <summary>
        /// Returns the index into the tab list, not into the report list. Focusing on an order that
        /// exists gives 0, the order tab. Otherwise, with the configured sort direction set, it
        /// gives the last tab, for example 3 of 4 tabs gives 3. Otherwise it gives 1 when the order
        /// tab is present, so the first report is selected, and 0 when it is not.
        /// </summary>
        private int GetSelectedTab(Procedure procedure, bool bFocusOrder, int iShownReportsCount)
        {
            int result = 0;

            //There are two variants to evaluate selected tab
            // 1. Notifications coming from PACS surgery
            // 2. Notifications coming from workflow
            // For 1st option both order and reports might be available. We should display order if asked to focs on order,
            // else check which report is required to display. 
            // For 2nd option only report should be evaluated
            if (!bFocusOrder || procedure.order == null)
            {
                // With the reversed direction and no tabs, iShownReportsCount - 1 is -1.
                if (ReportStorageConfigurationImp.Instance.ReportListSortDirection)
                {
                    result = iShownReportsCount - 1;
                }
                else
                {
                    // This mirrors the test used when building the order tab, so the offset of one
                    // matches only when that tab was actually added.
                    if (procedure.order != null &&
                        !(procedure.order.TextData == null) &&
                        !(procedure.order.TextData == RawData.Empty))
                    {
                        ++result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Set the barModel to be used with the reports browser
        /// </summary>
        /// <param name="managedBarModel">"The managed model the browser will use to control the toolbar."</param>
        public void SetBarModel(WNDM.WNDM_IBarModel managedBarModel)
        {
            m_BarModel = managedBarModel as WNDM.WNDM_DefaultBarModel;
        }

        private void RegisterControl(BrowserControl control, System.ComponentModel.IBindingList procedureList)
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Entered RegisterControl");
            // A control is wired only once; repeated Browse calls with the same control do not
            // stack handlers.
            if (!m_controls.Contains(control))
            {
                m_controls.Add(control);
                control.PriorsSelectionChanged += new BrowserControl.PriorsSelectionChangedHandler(PriorsSelectionChanged);
                control.ContextMenuEvent += new ContextMenuEventHandler(control_ContextMenuEvent);
                control.EditorPrintingPressed += new BrowserControl.EditorPrintingPressedHandler(control_EditorPrintingPressed);
                control.HyperlinkEvent += new HyperlinkEventHandler(control_HyperlinkEvent);
                control.BindProcedureList(procedureList);
                //we need to set the control also here in case the procedure arrives before the priors arrive
                m_control = control;
                m_control.EditorExists = m_bEditorExists;
                // Controls registered before SetBarModel was called get a null bar model.
                m_control.SetBarModel(m_BarModel, null);
            }
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Left RegisterControl");
        }

        /// <summary>
        /// One of the registered BrowserControl's notifies us it needs to print the editor data. It means
        /// that the original size of the editor should be resumed.
        /// Next we get the priors only, not the active report that resides in the deditor app
        /// </summary>
        /// <param name="sender">A BrowserControl.</param>
        private void control_EditorPrintingPressed(int iReportIndex, bool bQuickPrinting,
            Form browserParentForm)
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Entered EditorPrintingPressed");
            //Locate the current report
            int indexOfReport = m_control.priorsGridView.GetDataSourceRowIndex(
                  m_control.priorsGridView.FocusedRowHandle);
            //Update the reports list
            m_storage.FetchReports(
                  indexOfReport,
                  new EventHandler(PrintingReportsArrivedHandler), 
                  true, 
                  new UpdateReportsBrowserInfo(bQuickPrinting, iReportIndex, browserParentForm)); 
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Left EditorPrintingPressed");
        }

        /// <summary>
        /// When all the required reports arrive from the server
        /// 
        /// Here, we handle the printing. We get the edit report XML, and the browser pass the report to the VueReport
        /// for printing, after marking it for NOT editing.
        /// </summary>
        /// <param name="sender">Not defined</param>
        /// <param name="e">A ReportsFetchedEventArgs containing the fetched reports.</param>
        private void PrintingReportsArrivedHandler(object sender, EventArgs e)
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Entered PrintingReportsArrivedHandler");
            Infra.RawData rawDataToPrint;

            ///we will send the currnet editor 
            ReportsFetchedEventArgs er =  ((ReportsFetchedEventArgs)(e));
            int indexOfReportToPrint = er.BrowserInfoForUpdateReports.ReportToPrintIndex;
            Procedure procedure = (Procedure)er.FetchedProcedure;
            // Get the correct report
            ReportList reports = procedure.reportList;
            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "PrintingReportsArrivedHandler() entered, processing procedure with acc#: " +
                procedure.Accession + " having " + reports.Count + " reports.");
            // An index outside the report list falls through to printing from the web view.
            if (indexOfReportToPrint < 0 || indexOfReportToPrint >= reports.Count)
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "PrintingReportsArrivedHandler received for printing of an out of range index- " + indexOfReportToPrint);
            }
            else
            {
                Report report = reports[indexOfReportToPrint];
                rawDataToPrint = report.XmlData;

                // The report is handed to the editor only when it has XML data; otherwise printing
                // falls back to the web view below.
                if (rawDataToPrint != null &&
                    rawDataToPrint != RawData.Empty)
                {
                    //Report the edit report data to the registered event handler to take care of the printing/quick printing
                    FireEditorPrintingPressed(er.BrowserInfoForUpdateReports.QuickPrint,
                        er.BrowserInfoForUpdateReports.OwnerForm, rawDataToPrint);
                    // Returns so the web view does not print as well.
                    return;
                }
                
            }
            //resume the original web printing
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "PrintingReportsArrivedHandler - re-routing printing to web browser");
            // Quick print prints directly; otherwise the print dialog is shown.
            if (er.BrowserInfoForUpdateReports.QuickPrint)
            {
                m_control.Print();
            }
            else
            {
                m_control.ShowPrintDialog();
            }
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Left PrintingReportsArrivedHandler");
        }

        /// <summary>
        /// Raise the EditorPrintingPressed event so the editor app will get the edit report and print it
        /// </summary>
        /// <param name="bNeedPreview"></param>
        /// <param name="parentForm"></param>
        /// <param name="importedData"></param>
        protected void FireEditorPrintingPressed(bool bQuickPrintStorage,
            Form parentForm, Infra.RawData data)
        {
            if (EditorPrintingPressed != null)
            {
                EditorPrintingPressed(bQuickPrintStorage, parentForm, data);
            }
        }

        /// <summary>
        /// We convert the file extension to the file type
        /// </summary>
        /// <param name="fileType">The requested file type</param>
        /// <param name="fallbackFilter">A filter name that will be used if the fileType is not recognized</param>
        /// <returns>The converted file type</returns>
        private string FileType2Filter(string fileType, string fallbackFilter)
        {
            // The mht test comes before htm so "mhtml" is not taken as HTML; "html" and "htm" both
            // match the htm test because StartsWith is used.
            string fileTypeLower = fileType.ToLower();
            string filter = null;

            if (fileTypeLower.StartsWith("mht"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_MHTML");
            }
            else if (fileTypeLower.StartsWith("htm"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_HTML");
            }
            else if (fileTypeLower.Equals("doc"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_WORD");
            }
            else if (fileTypeLower.Equals("xml"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_WORD_ML");
            }
            else if (fileTypeLower.Equals("pdf"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_PDF");
            }
            else if (fileTypeLower.Equals("docx"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_DOCX");
            }
            else if (fileTypeLower.Equals("dicom"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_DICOM");
            }
            else if (fileTypeLower.Equals("pipe_dicom"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_PIPE_DICOM");
            }
            else if (fileTypeLower.Equals("wav"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_AUDIO");
            }
            else if (fileTypeLower.Equals("zip"))
            {
                filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_ZIP");
            }
            else
            {
                filter = fallbackFilter;
            }


            return filter;
        }

        /// <summary>
        /// Display a file saveing option dialog box.
        /// 
        /// Reorganized for 1.3 release, to support more data types.
        /// </summary>
        /// <param name="sender">A BrowserControl that notified us that the user requested a special url from the browser.</param>
        /// <param name="e">A ContextMenuEventArgs containing the context menu info.</param>
        private void control_ContextMenuEvent(object o, ContextMenuEventArgs e)
        {
            // SelectedRow is used directly as an index into the storage list; the range test
            // guards against a missing or stale row.
            int rowIndex = m_control.SelectedRow;
            if (rowIndex < 0 || rowIndex >= m_storage.Procedures.Count)
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Invalid procedure index " + rowIndex);
                return;
            }
            Procedure procedure = m_storage.Procedures[rowIndex];

            int tabIndex = m_control.SelectedTabDataIndex;

            RawData data = null;
            // Tab data index -1 is the order tab, matching the index given to the order in
            // ReportsArrivedHandler.
            if (tabIndex == -1)
            {
                Order order = procedure.order;
                if (order != null &&
                    order.TextData != null &&
                    order.TextData != RawData.Empty &&
                    order.TextData.data != null &&
                    order.TextData.length > 0)
                {
                    data = order.TextData;
                    // e.Msg carries the order or report to ContextMenuEvent subscribers for
                    // commands other than SaveAs.
                    e.Msg = order;
                }
                else
                {
                    Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Order is empty.");
                    return;
                }
            }
            else if (tabIndex >= 0 && tabIndex < procedure.reportList.Count)
            {
                Report report = procedure.reportList[tabIndex];
                if (report != null &&
                    report.ExportedTextData != null &&
                    report.ExportedTextData != RawData.Empty &&
                    report.ExportedTextData.data != null &&
                    report.ExportedTextData.length > 0)
                {
                    data = report.ExportedTextData;
                    e.Msg = report;
                }
                else
                {
                    Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Report is empty.");
                    return;
                }
            }
            else
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Invalid report index " + tabIndex);
                return;
            }


            if (e.Command == "SaveAs")
            {
                // An order is saved at once from its text data; a report needs its full data
                // fetched first, so saving continues in SavingReportsArrivedHandler.
                if (tabIndex == -1)
                {
                    m_control.saveFileDialog1.Title = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_REPORT_AS_TITLE");
                    m_control.saveFileDialog1.FileName = string.Empty;
                    m_control.saveFileDialog1.Filter = FileType2Filter(data.FileType,
                        LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_DISPLAY"));
                    if (m_control.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        data.Save(m_control.saveFileDialog1.FileName);
                    }
                }
                else
                {
                    //Locate the current report
                    int indexOfReport = m_control.priorsGridView.GetDataSourceRowIndex(
                     m_control.priorsGridView.FocusedRowHandle);
                    //Update the reports list
                    m_storage.FetchReports(
                          indexOfReport,
                          new EventHandler(SavingReportsArrivedHandler),
                          true, new UpdateReportsBrowserInfo(false, tabIndex, null) 
                          ); 
                }                
            }
            else
            {
                if (ContextMenuEvent != null)
                {
                    ContextMenuEvent(this, e);
                }
            }
        }

        /// <summary>
        /// Values double as indexes into the filter-to-type table in SavingReportsArrivedHandler;
        /// NUM_OF_FILE_TYPES sizes that table and must stay last.
        /// </summary>
        private enum SavingFileType
        {
            NOT_DEFINED = 0,
            MHTML = 1,
            DCM = 2,
            PDF = 3,
            DOCX = 4,
            WAV = 5,
            ZIP = 6,
            NUM_OF_FILE_TYPES = 7
        }

        /// <summary>
        /// When the required reports arrive from the server - let the user save the selected report.
        /// </summary>
        private void SavingReportsArrivedHandler(object sender, EventArgs e)
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Entered SavingReportsArrivedHandler");
            
            ReportsFetchedEventArgs er = ((ReportsFetchedEventArgs)(e));
            int indexOfReportToPrint = er.BrowserInfoForUpdateReports.ReportToPrintIndex;
            Procedure procedure = (Procedure)er.FetchedProcedure;
            // Get the correct report
            ReportList reports = procedure.reportList;
            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "SavingReportsArrivedHandler() entered, processing procedure with acc#: " +
                procedure.Accession + " having " + reports.Count + " reports.");
            if (indexOfReportToPrint < 0 || indexOfReportToPrint >= reports.Count)
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "SavingReportsArrivedHandler received for saving of an out of range index- " + indexOfReportToPrint);
            }
            else
            {
                Report report = reports[indexOfReportToPrint];
                if (report != null)
                {
                    m_control.saveFileDialog1.Title = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_SAVE_REPORT_AS_TITLE");
                    // The suggested name is "<patient id>_<accession>"; a missing tag becomes an
                    // empty part, giving for example "_A123".
                    string suggestedFileName = report.GetTag(eTags.PATIENT_ID) + '_' + report.GetTag(eTags.ACCESSION_NUMBER);

                    m_control.saveFileDialog1.FileName = suggestedFileName;

                    // Filters in save as dialog box
                    SavingFileType[] filterToDataTypeConverter = new SavingFileType[(int)SavingFileType.NUM_OF_FILE_TYPES];
                    int numOfTypes = 0;

                    if (report.ExportedTextData != null && 
                        report.ExportedTextData != RawData.Empty && 
                        report.ExportedTextData.data != null && 
                        report.ExportedTextData.length > 0)
                    {
                        // The first filter is assigned rather than appended, which clears any
                        // filter string left from an earlier save.
                        m_control.saveFileDialog1.Filter = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_MHTML");
                        filterToDataTypeConverter[numOfTypes++] = SavingFileType.MHTML;
                    }
                    
                    // When MHTML was added the DICOM filter needs a leading separator; when it is
                    // first the string without the separator is used, and since it is appended it
                    // joins the previous filter text.
                    if (numOfTypes > 0)
                    {
                        m_control.saveFileDialog1.Filter +=LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_PIPE_DICOM");
                    }
                    else
                    {
                        m_control.saveFileDialog1.Filter +=LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_DICOM");
                    }
                    // DICOM is always offered, so the table has at least one entry and FilterIndex
                    // 1 is always valid.
                    filterToDataTypeConverter[numOfTypes++] = SavingFileType.DCM;

                    if (report.RenderedPDFData != null &&
                        report.RenderedPDFData  != RawData.Empty &&
                        report.RenderedPDFData.data != null &&
                        report.RenderedPDFData.length > 0)
                    {
                        m_control.saveFileDialog1.Filter +=LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_PDF");
                        filterToDataTypeConverter[numOfTypes++] = SavingFileType.PDF;
                    }

                    if (report.XmlData != null &&
                        report.XmlData != RawData.Empty &&
                        report.XmlData.data != null &&
                        report.XmlData.length > 0)
                    {
                        m_control.saveFileDialog1.Filter += LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_DOCX");
                        filterToDataTypeConverter[numOfTypes++] = SavingFileType.DOCX;
                    }

                    // With this flag true the audio condition is always false, so WAV is never
                    // offered.
                    bool fSkipWaveFile = true;
                    if (report.ExportedAudioData != null &&
                        report.AudioData != RawData.Empty &&
                        report.AudioData.data != null &&
                        report.AudioData.length > 0 &&
                        !fSkipWaveFile)
                    {
                        m_control.saveFileDialog1.Filter += LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_FILE_TYPE_AUDIO");
                        filterToDataTypeConverter[numOfTypes++] = SavingFileType.WAV;
                    }

                    //select the first file type
                    m_control.saveFileDialog1.FilterIndex = 1;
                    if (m_control.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // FilterIndex is one-based: choosing the second filter reads entry 1.
                        SavingFileType fileType = filterToDataTypeConverter[m_control.saveFileDialog1.FilterIndex - 1];
                        if (fileType == SavingFileType.MHTML)
                        {
                            RawData data = report.ExportedTextData;
                            data.Save(m_control.saveFileDialog1.FileName);

                        }
                        else if (fileType == SavingFileType.DCM)
                        {
                            int dcmPos = m_control.saveFileDialog1.FileName.LastIndexOf(".dcm");
                            if (dcmPos != -1)
                            {
                                string fileNameWithoutExtension = m_control.saveFileDialog1.FileName.Substring(0,dcmPos);
                            }
                            // fPopup is always 'false'. If the code will be changed then
                            // the duplicated popup windows problem will be resolved by setting 'string show' parameter
                            bool fPopup = false;
                            // fPopup is passed as false, as the comment above notes.
                            report.SaveToDcm(m_control.saveFileDialog1.FileName, fPopup);
                        }
                        else if (fileType == SavingFileType.PDF)
                        {
                            RawData data = report.RenderedPDFData;
                            data.Save(m_control.saveFileDialog1.FileName);

                        }
                        else if (fileType == SavingFileType.DOCX)
                        {
                            RawData data = report.XmlData;
                            data.Save(m_control.saveFileDialog1.FileName);
                        }
                        else if (fileType == SavingFileType.WAV)
                        {
                            RawData data = report.AudioData;
                            data.Save(m_control.saveFileDialog1.FileName);
                        }
                    }
                }
            }

            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Left SavingReportsArrivedHandler");
        }

        /// <summary>
        /// This method is used by the Study viewer and/or either Dictation to lock the browser to show only specific study/studies or not
        /// </summary>
        /// <param name="sUIDs">Study Instance UID of the displayed studies</param>
        public void SetLockSpecificStudyMode(string sUIDs)
        {           
            char[] delimiter = { '\\' } ;
            string[] splitUids;           
            // Study UIDs are separated by backslashes, for example "1.2.3\4.5.6" gives two
            // entries. Empty entries are dropped, so an empty string yields no UIDs.
            splitUids = sUIDs.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);
            m_lstVisibleStudies = new List<string>(splitUids);
            // With no UIDs the lock is turned off.
            if (m_lstVisibleStudies.Count > 0)
            {
                m_bLockSpecificStudy = true;
            }
            else
            {
                m_bLockSpecificStudy = false;
            }
        }

        /// <summary>
        /// Fire an event to anyone registered that a hyperlink needs to be processed.
        /// </summary>
        /// <param name="sender">A BrowserControl that notified us that the user requested a special url from the browser.</param>
        /// <param name="e">A HyperLinkEventArgs containing the url.</param>
        private void control_HyperlinkEvent(object o, HyperlinkEventArgs e)
        {
            if (HyperlinkEvent != null)
            {
                HyperlinkEvent(o, e);
            }
        }

        /// <summary>
        /// Get a list of procedures and store it in an IBindingList so the GridView will be able to display it.
        /// </summary>
        /// <param name="sender">Not defined.</param>
        /// <param name="e">A ProceduresArrivedEventArgs containing the procedures.</param>
        private void ProceduresArrivedHandler(object sender, EventArgs e)
        {
            try
            {
                ProceduresArrivedEventArgs args = e as ProceduresArrivedEventArgs;


                // Select studies if LockSpecificStudy is on
                if (m_bLockSpecificStudy)
                {
                    ProcedureList filteredProcedures = new ProcedureList();
                    // Iterates backwards so RemoveAt does not shift the entries still to be
                    // visited. The procedure list from the event is filtered in place; the new
                    // list above is not used.
                    for (int i = args.listOfProcedures.Count - 1; i >= 0; i--)
                    {
                        if (!m_lstVisibleStudies.Contains(args.listOfProcedures[i].StudyInstanceUID))
                        {
                            args.listOfProcedures.RemoveAt(i);
                        }

                    }
                }

                // The list is bound before the empty check so an empty result still clears the
                // grid.
                m_control.BindProcedureList(args.listOfProcedures);

                ProcedureList procedures = args.listOfProcedures;
                Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ProceduresArrivedHandler() processing " + procedures.Count + " procedures");
                if (procedures.Count <= 0)
                {
                    m_control.AddNoDataTab();
                    // Updates are resumed on the empty path too; otherwise grid selection changes
                    // would be ignored afterwards.
                    m_suspendUpdates = false;
                    return;
                }

                // [ #5439 ] - Browser only displays 1 report
                m_control.priorsGridView.ActiveFilterString = string.Empty;
                int  selectedRowIndex  = 0;

                if (m_selectedStudy != null)
                {
                    Procedure fetchedProcedure = null;
                    // The study is found in the storage list, which is assumed to be the same list
                    // as the one just bound so that the index matches the grid.
                    int index = m_storage.Procedures.Find(null, m_selectedStudy.GetTag(eTags.STUDY_INSTANCE_UID), ref fetchedProcedure);
                    if (index != ProcedureList.NOT_FOUND)
                    {
                        // When excluding, the edited study's row is filtered out and focus stays
                        // at row handle 0 rather than that row.
                        if (m_excludeSelectedStudy)
                        {
                            m_control.RowFilter = index;
                        }
                        else
                        {
                            selectedRowIndex = m_control.priorsGridView.GetRowHandle(index);
                        }
                    }
                    else
                    {
                        Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ProceduresArrivedHandler Selected study for browsing not found in procedure list.");

                        // selected study has not priors, show if there is one

                        //Get the procedure index that has latest procedure date and time
                        if (m_focusOnLatestReport == true)
                        {
                            // When the selected study is not in the list, the latest procedure is
                            // focused instead, if configured; otherwise row handle 0 is kept.
                            index = m_storage.Procedures.GetLatest(DateTime.MinValue, true, m_focusLatestReportWhenOnlyOrderExist, ref fetchedProcedure);
                            if (index != ProcedureList.NOT_FOUND)
                            {
                                selectedRowIndex = m_control.priorsGridView.GetRowHandle(index);
                            }
                        }
                    }
                }

                // Updates are still suspended here, so focusing does not fire a fetch of its own;
                // the fetch below is the only one.
                m_control.priorsGridView.FocusedRowHandle = selectedRowIndex;
                Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ProceduresArrivedHandler setting focused row = " + selectedRowIndex.ToString());

                // Converts the focused row handle back to the data source index that storage
                // expects.
                int index2 = m_control.priorsGridView.GetDataSourceRowIndex(selectedRowIndex);
                Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ProceduresArrivedHandler fetching reports, index = " + index2.ToString());
                fetch_reports(index2, procedures);
                Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ProceduresArrivedHandler after fetch_reports");
                m_suspendUpdates = false;

                Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ProceduresArrivedHandler() exit");
            }
            catch (Exception ex)
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ProceduresArrivedHandler failed.", ex);
            }
        }

        /// <summary>
        /// Fetch the reports for a specific item from the procedures list.
        /// </summary>
        /// <param name="index">A non negative integer that identifies a procedure in the procedure list.</param>
        /// <param name="procedures">That procedure list.</param>
        private void fetch_reports(int index, ProcedureList procedures)
        {
            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "fetch_reports entered.");
            
            m_storage.FetchReports(
                index,
                new EventHandler(ReportsArrivedHandler));

            // With auto fetch, the first fetch is remembered so handle_auto_fetch skips it when
            // fetching the rest.
            if (m_storage.AutoFetch)
            {
                m_bAutoFetch = true;
                m_iAutoFetchFilterIndex = index;
            }
        
            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "fetch_reports exit.");
        }

        /// <summary>
        /// Ask the report storage to automatically fetch reports of all procedures.
        /// </summary>
        private void handle_auto_fetch()
        {
            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "handle_auto_fetch entered.");
            // Runs once after the first reports arrive; the flag is cleared so later arrivals do
            // not fetch all procedures again.
            if (m_bAutoFetch)
            {
                //Fetch the reports of all the other procedures
                for (int i = 0; i < m_storage.Procedures.Count; i++)
                {
                    if (i != m_iAutoFetchFilterIndex)
                    {
                        // Fetched with no callback, so these reports do not change the displayed
                        // tabs.
                        m_storage.FetchReports(i, null);
                    }
                }
                m_bAutoFetch = false;
                m_iAutoFetchFilterIndex = -1;
            }

            Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "handle_auto_fetch exit.");
        }

        /// <summary>
        /// When all the required reports arrive from the server - display them.
        /// </summary>
        /// <param name="sender">Not defined</param>
        /// <param name="e">A ReportsFetchedEventArgs containing the fetched reports.</param>
        private void ReportsArrivedHandler(object sender, EventArgs e)
        {
            try
            {
                Procedure procedure = ((ReportsFetchedEventArgs)(e)).FetchedProcedure;
                ReportList reports = procedure.reportList;
                Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ReportsArrivedHandler() entered, processing procedure with acc#: " +
                    procedure.Accession + " having " + reports.Count + " reports.");

                List<TabInformation> tabsToDisplay = new List<TabInformation>();

                //We add the order - only if it if not null and it actually contains some text. 
                if (procedure.order != null)
                {
                    Infra.RawData orderData = procedure.order.TextData;
                    // An order tab is added when its text data is present; it takes report index
                    // -1, which the context menu uses to tell the order apart.
                    if (orderData != null && orderData != RawData.Empty)
                    {
                        tabsToDisplay.Add(new TabInformation(
                            -1,
                            false,
                            LNGM.LanguageSupport.Instance.GetGeneralString("IDS_REP_ORDER_DATA_TAB"),
                            orderData));
                        Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ReportsArrivedHandler order data was added");
                    }
                }

                // Get the report from the procedure containing the current editor document
                for (int i = 0; i < reports.Count; ++i)
                {
                    Report report = reports[i];
                    // If not sealed, do not show the webData - we will show only order
                    if (report.IsSealed)
                    {
                        Infra.RawData reportData = report.ExportedTextData;
                        if (reportData != null && reportData != RawData.Empty)
                        {
                            string reportTab = CreateReportTab(report);
                            tabsToDisplay.Add(new TabInformation(
                                i,
                                (report.IsCurrentDictationReport && report.IsDataTypeMatch(m_sInternalEditorFormat)),
                                reportTab,
                                reportData));
                            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ReportsArrivedHandler entry added - " + reportTab);
                        }
                        else
                        {
                            Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "Report does not contain any displayable data");
                        }
                    }
                    else
                    {
                        Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, string.Format("ReportsArrivedHandler report #{0} is a draft, do not show it.", i));
                    }
                }



                // If we are not in Edit Mode - reports might come from PACS. In this case we want to focus on the latest report which is located in the middle (for study without order) or what comes from report list
                // If we are in the Edit Mode we want to view the order
                // We have to find out the tab to select because of the following reasons
                // 1. We can switch to the tab all the time and set the same font in the tab plus all reports will be marked as read -> if we want to focus on order the order tab would be one to display the data
                // 2. We can reset the whole list to ignore that the report was viewed before. Not the best way to work because we have to reset all the controls -> can be slow
                // 3. Analyze that we want to focus on order too.
                int iSelectedTab = GetSelectedTab(procedure, m_bFocusOrder, tabsToDisplay.Count);

                // With no current control the tabs go to every registered control.
                if (m_control == null)
                {
                    Infra.Log.Warning(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ReportsArrivedHandler m_control is null, calling ShowPriors on all controls on m_controls list");
                    foreach (BrowserControl control in m_controls)
                    {
                        control.ShowPriors(tabsToDisplay, iSelectedTab);
                    }
                }
                else
                {
                    m_control.ShowPriors(tabsToDisplay, iSelectedTab); 
                }
                // The report tabs' data are copies made for these tabs and are disposed once
                // ShowPriors has finished with them; the order's data stays with its procedure.
                foreach (TabInformation info in tabsToDisplay)
                {
                    if (info.index != -1)
                        info.data.Dispose();
                }

                // Do not want to define all thee time what view to focus on. We will reset it once
                m_bFocusOrder = false;


                // Called after the first tabs are shown so the display is not delayed by the other
                // fetches.
                handle_auto_fetch();
                Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ReportsArrivedHandler() exit.");
            }
            catch (Exception ex)
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "ReportsArrivedHandler failed.", ex);
            }
        }

        /// <summary>
        /// What happens if user clicks button on web page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonClickedHandler(object sender, System.EventArgs e)
        {
        }
        
        /// <summary>
        /// If the status of the priors was changed assume that the selected index is different
        /// from the former one, and fetch new reports for it.
        /// </summary>
        /// <param name="sender">A BrowserControl that notified us that the selected row has changed.</param>
        /// <param name="handle">The new row handle (may be different from the old one after sorting)</param>
        private void PriorsSelectionChanged(BrowserControl sender, int handle)
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, String.Format("PriorsSelectionChanged entered for handle {0}", handle));
            // Selection changes made by the browser itself while it rebinds or focuses are
            // ignored.
            if (!m_suspendUpdates)
            {
                //we need to set the control because all the controls are regiesterd on the all Browser's priors selection changed
                m_control = sender;
                m_control.ClearOnFocusedRowChanged();
                m_control.DisplayLoadingTab();

                // Get the procedure from the storage object, for the selected row
                int index = m_control.priorsGridView.GetDataSourceRowIndex(handle);

                Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, String.Format("PriorsSelectionChanged fetching reports, index = {0}", index));
                // Fetch the procedure reports
                m_storage.FetchReports(
                     index,
                     new EventHandler(ReportsArrivedHandler));
            }

            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "PriorsSelectionChanged ended");
        }

        private string CreateReportTab(Report report)
        {
            string reportTab = string.Empty;
            Infra.Status status = TextReplaceUtil.ReplaceTags(m_tabFormatString, report, out reportTab);
            // Formatting counts as failed also when the result equals the template, meaning no tag
            // was replaced.
            if ((status != Infra.Status.SUCCESS) || (reportTab.CompareTo(m_tabFormatString) == 0))
            {
                Infra.Log.Warning(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "CreateReportTab failed to format tab string.");
                // [ #6689 ] -tab status is wrong (Record Signed instead of Archived)
                reportTab = report.GetTag("TAMAR_REPORT_VERSION_STATUS");

                if (reportTab == null || reportTab == string.Empty)
               {
                   Infra.Log.Warning(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "CreateReportTab failed to get report status, use study status.");
                   reportTab = report.GetTag(eTags.TAMAR_STUDY_STATUS);
                }
                

                // A status is shown as its workflow display name; the study date is used as is.
                if (reportTab != null && reportTab != string.Empty)
                {
                    reportTab = Workflow.Workflow.Instance.GetDisplayName(reportTab);
                }
                else
                {
                    Infra.Log.Warning(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "CreateReportTab failed to get report status, use study date.");
                    reportTab = report.GetTag(eTags.STUDY_DATE);
                    if (reportTab == null)
                    {
                        reportTab = string.Empty;
                        Infra.Log.Warning(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "CreateReportTab failed to get report date.");
                    }
                }
            }

            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "CreateReportTab() tab = " + reportTab);
            return reportTab;
        }

        /// <summary>
        /// When the main form gets hidden we close the browser control.
        /// </summary>
        private void m_Form_FormHidden(object sender, EventArgs e)
        {
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "m_Form_FormHidden entered");

            try
            {
                if (m_Form.browserControl.priorsGridView != null &&
                    m_Form.browserControl.priorsGridView.CustomizationForm != null)
                {
                    m_Form.browserControl.priorsGridView.CustomizationForm.Hide();
                }

                // Closing only a registered control keeps this from closing twice when HideBrowser
                // has already closed it.
                if (m_controls.Contains(m_Form.browserControl))
                {
                    Close(m_Form.browserControl);
                }

                if (BrowserHidden != null)
                {
                    BrowserHidden(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "m_Form_FormHidden failed.", ex);
            }
            Infra.Log.Debug(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "m_Form_FormHidden exit");
        }   
        
        #region Implementation of WLLib.WL_IUIStatesListener

        void WL.WL_IUIStatesListener.InitializationFinished()
        {
        }

        void WL.WL_IUIStatesListener.OperationFinished(WL.WL_OperationType op, int bSuccess, int reason_code, string reason_str)
        {
        }

        void WL.WL_IUIStatesListener.OperationStarted(WL.WL_OperationType op)
        {
        }

        void WL.WL_IUIStatesListener.StateChanged(WL.WL_ApplicationState state)
        {
            // The browser opens automatically only when the application reaches the ready state
            // and autodisplay is set.
            if (state == WL.WL_ApplicationState.WL_APP_STUDY_LOADED) 
            {
                if (m_lDefaultAutoView)
                {
                    try
                    {
                        Infra.Log.Notice(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "StateChanged automatically show the browser.");
                        WL.WL_IContextManager contextManager = new WL.WL_ContextManagerClass();
                        WL.WL_ISessionContext context = (WL.WL_ISessionContext)contextManager.SessionContext;

                        if (context != null)
                        {
                            IntPtr studyPtr = context.PrimaryStudy;
                            if (studyPtr != IntPtr.Zero)
                            {
                                IOD_MsgWrapper selected_study = new IOD_MsgWrapper(studyPtr);
                                // This always calls the two-argument Browse, which shows the form,
                                // so BrowserShown is raised only for this automatic path.
                                Browse(selected_study, false);
                                if (this.BrowserShown != null)
                                {
                                    this.BrowserShown(this, EventArgs.Empty);
                                }
                            }
                            else
                            {
                                Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "StateChanged session context returned null study.");
                            }
                        }
                        else
                        {
                            Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "StateChanged session context is null.");
                        }
                    }
                    catch (Exception ex)
                    {
                        Infra.Log.Error(PackageIDs.DIAG_ID_NOTICE_INFO_ERROR_WARNING_DEBUG_PACKAGE, "StateChanged show browser failed.", ex);
                    }
                }
            }
        }
        #endregion        

    }
}
