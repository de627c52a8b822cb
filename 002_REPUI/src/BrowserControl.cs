/*
 * Shows a grid of prior procedures above a tabbed HTML viewer, with a single WebBrowser moved
 * between tab panels to show each report's generated file. The grid binds to the procedure list
 * that the shared ReportStorage publishes through its events, and binding waits for Load. Each
 * focused-row change raises PriorsSelectionChanged, and ShowPriors rebuilds the tabs from a list
 * of reports: one tab per report, the file path in Tag and the (report index, editor-printable)
 * pair in ItemData. Every programmatic navigation first sets m_bInsideNavigateCall, because the
 * Navigating handler cancels any other load and turns hyperlinks into HyperlinkEvent. The context
 * menu's copy, print, save-as and lookup commands act on the browser or are reported to
 * subscribers through events.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using REPSTOR;
using Talredex;
using WNDM;
using UPLib;
using CFGLib;
using Infra;
using LNGM;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using System.Reflection;
using System.Diagnostics;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Security.Permissions;

namespace REPUI
{
    /// <summary>
    /// The splitter between grid and tabs is clamped by calc_splitter_position on resize, on drag
    /// and in each ShowPriors, so the grid keeps a minimum height and never grows taller than its
    /// data rows need.
    /// </summary>
    public class BrowserControl : Talredex.WND_BaseUserControl
    {
        public static readonly System.Guid GUID = new System.Guid("6038FF08-633A-45C4-AEDF-82B723A3C7E9");

        /// <summary>
        /// Raised with the grid row handle of the newly focused row;
        /// priorsGridView_FocusedRowChanged never raises it for the auto-filter row or for
        /// int.MinValue.
        /// </summary>
        public delegate void PriorsSelectionChangedHandler(BrowserControl sender, int row);
        public event PriorsSelectionChangedHandler PriorsSelectionChanged;

        /// <summary>
        /// Raised from priorsWebBrowser_Navigating for URLs that HyperlinkEventArgs.IsLink accepts;
        /// those navigations are always cancelled.
        /// </summary>
        public event REPINFRA.HyperlinkEventHandler HyperlinkEvent;

        /// <summary>
        /// Raised instead of browser printing when CanPrintReportInEditor holds; it carries the
        /// tab's report index, whether quick print was chosen, and this control's parent form.
        /// </summary>
        public delegate void EditorPrintingPressedHandler(int iReportIndex, bool bQuickPrinting, Form browserParentForm);
        public event EditorPrintingPressedHandler EditorPrintingPressed;

        /// <summary>
        /// Replaced by each update_layout; its MinLines, FontSize, TabAlignment and
        /// BrowserFontFactor drive the splitter limits, the tab fonts and the zoom.
        /// </summary>
        Browser.LayoutConfiguration m_layoutConfiguration;

        /// <summary>
        /// Number of tabs AddPrior has filled since the last clear_priors; 0 means the next report
        /// reuses the permanent first tab instead of creating one.
        /// </summary>
        int m_iAvailablePriorTab;
        /// <summary>
        /// The height the user last dragged the splitter to, seeded from the designer position;
        /// calc_splitter_position tries to restore it whenever the limits allow.
        /// </summary>
        int m_userSplitterSize;
        /// <summary>
        /// List-source row hidden by priorsGridView_CustomRowFilter; null hides nothing.
        /// </summary>
        int? m_rowFilter = null;

        /// <summary>
        /// Set to priorsWebBrowser on the first completed document; until then item_Click reads no
        /// selection.
        /// </summary>
        System.Windows.Forms.WebBrowser m_browser = null;

        /// <summary>
        /// True only when the browser's major version is at least 7 and configuration enables zoom;
        /// it gates the optical zoom and the scaling of context-menu positions.
        /// </summary>
        bool m_bZoomSupported = false;
        /// <summary>
        /// Set by the Load event; before that BindProcedureList only stores the list in
        /// m_dataSource.
        /// </summary>
        bool m_loaded;

        /// <summary>
        /// List held back until Load; if several arrive before Load, only the last one is bound.
        /// </summary>
        System.ComponentModel.IBindingList m_dataSource;

        // when the user presses a hyperlink on the browser, we need to launch navigating
        // event, without actually seeing the content of the referenced item. we use this
        // flag to navigate only when need it (webbrowser.navigating is invoked numerous times).
        bool m_bInsideNavigateCall;

        /// <summary>
        /// Colours from configuration applied to every generated page: report files as well as the
        /// no-data and loading texts.
        /// </summary>
        System.Drawing.Color m_BackgroundColor;
        System.Drawing.Color m_PenColor;

        /// <summary>
        /// The shared ReportStorage whose DataSourceChanged, DataSourceRefreshed and
        /// DataSourceCleared events drive the grid.
        /// </summary>
        ReportStorage m_storage = null;
        /// <summary>
        /// Page shown on the no-data and loading tabs; string.Format fills its {0} with a localized
        /// message, and the constructor may replace it from configuration.
        /// </summary>
        string m_NoDataHtmlTemplate = "<html><meta http-equiv='content-Type' content='text/html; charset=utf-8' /><body><span style='font-size:12.0pt;font-family:Arial'><b>{0}</b></span></body></html>";

        /// Stores whether Copy-As-XML feature is disabled.
        bool m_bPreventCopyXmlStructure = true;

        /// The bar model
        WNDM.WNDM_DefaultBarModel m_BarModel = null;

        //used to prevent double disposing
        private bool disposed;

        /// <summary>
        /// Order matters here: designer controls must exist before handlers attach to them, the
        /// grid is force-initialized before columns are read from configuration, and the splitter's
        /// designer position is captured before any resize logic runs.
        /// </summary>
        public BrowserControl()
        {
            Infra.Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "BrowserControl() entered");
            // Creates the temporary directory report_browser through the shared TempFileManager.
            Infra.TempFileManager.Instance.CreateTempDir("report_browser");

            // Binding of a list passed before this point is completed in BrowserControl_Load.
            this.Load += new System.EventHandler(BrowserControl_Load);

            SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();
            // Makes the grid build its view now, so the columns configured below exist at once.
            this.priorsGridControl.ForceInitialize();

            // Seeds the user's preferred grid height with the designer's split position.
            m_userSplitterSize = this.expandableSplitter1.SplitPosition;

            this.priorsGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.priorsGridView_FocusedRowChanged);
            this.priorsGridView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(this.priorsGridView_CustomUnboundColumnData);
            this.priorsGridView.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.priorsGridView_CustomRowFilter);
            this.priorsWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.web_browser_DocumentCompleted);
            // The Navigating handler decides which loads go through, see
            // priorsWebBrowser_Navigating.
            this.priorsWebBrowser.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.priorsWebBrowser_Navigating);
            // Mono's WebBrowser raises no DocumentCompleted and has no document whose ContextMenuShowing
            // opens the menu: there the menu is the web browser control's own.
            this.priorsWebBrowser.ContextMenuStrip = this.contextMenuStrip1;

            this.priorsTabControl.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.priorsTabControl_SelectedTabChanged);

            this.expandableSplitter1.SplitterMoving += new SplitterEventHandler(expandableSplitter1_SplitterMoving);
            this.SizeChanged += new System.EventHandler(BrowserControl_SizeChanged);

            // Right-clicks on column headers open the configured header popup.
            this.priorsGridControl.MouseDown += new MouseEventHandler(priorsGridControl_MouseDown);

            this.priorsGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.priorsGridView.OptionsView.EnableAppearanceOddRow = true;

            // The grid reads its default column settings from this path and is identified as the
            // rep application for its saved settings.
            priorsGridView.DefaultSettingsPath = "imaginet\\system\\applications\\mediprime\\reports\\node types\\study\\field types";
            priorsGridView.ApplicationName = "rep";

            // Only the study field-type nodes that carry values are fetched, and they define the
            // grid's columns.
            UP_IManager up_settings = new UP_ManagerClass();
            CFG_ITree CFG_List = up_settings.get_SubTreeOnlyWithValues("reports\\node types\\study\\field types");
            priorsGridView.InitColumns(CFG_List, "reports\\node types\\study");
            priorsGridView.ReadFontsFromCFG("reports\\appearance\\font");
            priorsGridView.ReadColorsFromCFG("reports\\appearance\\colors");
            priorsGridView.ApplyColors(Talredex.MONITOR_TYPE.PALLETTE_TYPE);
            this.Init();

            m_rowFilter = null;
            // When a STUDY_DATE column is configured, it shows dates in the short date pattern;
            // without that column the step is skipped.
            DevExpress.XtraGrid.Columns.GridColumn studyDateColumn = this.priorsGridView.Columns.ColumnByName("STUDY_DATE");
            if (null != studyDateColumn)
            {
                studyDateColumn.DisplayFormat.FormatString = "d";
                studyDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            }


            // The same preference manager object is read as a configuration tree for the editor
            // colours and flags below.
            CFG_ITree cfg_node_tree = up_settings as CFG_ITree;

            string background_color_name = cfg_node_tree.get_DefaultValue("reports\\editor\\default_background_color", "white");
            // Colour names such as white or black are turned into colours by Color.FromName.
            m_BackgroundColor = System.Drawing.Color.FromName(background_color_name);

            string pen_color_name = cfg_node_tree.get_DefaultValue("reports\\editor\\default_pen_color", "black");
            m_PenColor = System.Drawing.Color.FromName(pen_color_name);

            // An integer flag where nonzero means true; the default 1 keeps Copy-As-XML prevented.
            m_bPreventCopyXmlStructure = Convert.ToBoolean(cfg_node_tree.get_DefaultIntValue("reports\\editor\\prevent_copy_xml_structure", 1));

            // make sure the labels of generic context menu follow the lng file.
            copyToolStripMenuItem1.Text = LanguageSupport.Instance.GetGeneralString("IDS_COPY");
            selectAllToolStripMenuItem1.Text = LanguageSupport.Instance.GetGeneralString("IDS_SELECT_ALL");
            // Print gets an ellipsis because it opens a dialog, unlike Quick Print.
            printToolStripMenuItem1.Text = LanguageSupport.Instance.GetGeneralString("IDS_PRINT") + "...";
            saveAsToolStripMenuItem1.Text = LanguageSupport.Instance.GetGeneralString("IDS_SAVE_AS");
            quickPrintToolStripMenuItem.Text = LanguageSupport.Instance.GetGeneralString("IDS_QUICK_PRINT");
            quickPrintToolStripMenuItem.ToolTipText = LanguageSupport.Instance.GetGeneralString("IDS_QUICK_PRINT_TOOLTIP");

            // initialize the "no data" html template
            m_NoDataHtmlTemplate = cfg_node_tree.get_DefaultValue("imaginet\\system\\applications\\mediprime\\reports\\browser_no_data_html_template",
                                                       m_NoDataHtmlTemplate);

            // Optical zoom needs browser version 7 or later; on older engines zoom stays off
            // whatever configuration says.
            if (priorsWebBrowser.Version.Major >= 7)
            {
                m_bZoomSupported = Convert.ToBoolean(cfg_node_tree.get_DefaultIntValue("reports\\appearance\\enable_browser_zoom", 1));
            }
            else
            {
                m_bZoomSupported = false;
            }

            // Every later change in the shared storage reaches the grid through these three
            // handlers.
            m_storage = ReportStorage.Instance;
            m_storage.DataSourceChanged += new EventHandler(m_storage_DataSourceChanged);
            m_storage.DataSourceRefreshed += new EventHandler(m_storage_DataSourceRefreshed);
            m_storage.DataSourceCleared += new EventHandler(m_storage_DataSourceCleared);

            Infra.Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "BrowserControl() exit");

        }

        // BUG-27125 Overriden to stop Disposing without using.
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated calls release the components and the appearance
            // listener only once, while base.Dispose still runs on every call.
            if (!this.disposed)
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }

                // Removes this control as a listener of its appearance properties, when any were
                // set.
                if (m_pMyAppearanceProperties != null)
                {
                    m_pMyAppearanceProperties.ForceRemoveListener(this);
                }

                this.disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// True once the Load event has run.
        /// </summary>
        public bool IsLoaded
        {
            get { return m_loaded; }
        }

        /// <summary>
        /// Set by the host; only while it is true can print commands go to the editor, see
        /// CanPrintReportInEditor.
        /// </summary>
        bool m_bEditorExists;
        public bool EditorExists
        {
            set { m_bEditorExists = value; }
        }

        /// <summary>
        /// Only a right-click on a column's header cell opens the popup; left-clicks and
        /// right-clicks on the header panel outside any column do nothing here.
        /// </summary>
        private void priorsGridControl_MouseDown(object sender, MouseEventArgs e)
        {
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);

            GridHitInfo oInfo = this.priorsGridView.CalcHitInfo(p);
            if (oInfo.InColumnPanel == true && e.Button == MouseButtons.Right)
            {
                if (oInfo.Column != null)
                {
                    // The bar model is handed over again right before each popup, so the model
                    // from the latest SetBarModel call is used.
                    this.priorsGridView.SetBarModel(m_BarModel);
                    this.priorsGridView.RaiseHeaderPopUp(oInfo);
                }
            }
        }

        /// Sets the bar model
        /// The model
        public void SetBarModel(WNDM.WNDM_IBarModel managedBarModel, WNDM.WNDM_IBarModel pRootModel)
        {
            // The second argument is not used; a model of any type other than WNDM_DefaultBarModel
            // becomes null through the as-cast.
            m_BarModel = managedBarModel as WNDM.WNDM_DefaultBarModel;

            this.priorsGridView.SetBarModel(m_BarModel);
        }

        /// Applies the font.
        /// The e resource.
        private void apply_font(UPLib.MONITOR_RESOLUTION eRes)
        {
            // The font size comes from the grid's per-resolution setting, the font name from the
            // shared appearance object.
            int iFontSize = priorsGridView.GetFontSizeByRes(eRes);
            // Row height below is the font height plus 70 percent of it, rounded by
            // Convert.ToInt32 half to even: a 15-pixel font gives 15 + 10 (from 10.5) = 25, a
            // 16-pixel font 16 + 11 = 27.
            Font objFont = new Font(WND_AppearanceObj.Instance.FontName, iFontSize);

            // This row will update the row heights when switching between resolutions
            this.priorsGridView.RowHeight = objFont.Height + Convert.ToInt32(objFont.Height * 0.7);

            priorsGridView.ApplyFont(objFont);

            this.priorsTabControl.Font = objFont;
            this.priorsTabControl.SelectedTabFont = new Font(WND_AppearanceObj.Instance.FontName, iFontSize, FontStyle.Bold);
            // The header row is made as tall as a data row; calc_splitter_position uses both
            // heights.
            this.priorsGridView.ColumnPanelRowHeight = priorsGridView.RowHeight;
        }

        /// Appearances object changed.
        /// <param name=&quot;nFontSize&quot;>Size of the n font.
        ///@param: sName:string
        ///@param: eRes:UPLib.MONITOR_RESOLUTION
        ///@param: nFactor:Numeric
        ///@param: nOldFactor:Numeric
        ///@param: nMonitor:Integer
        public override void UIFactorChanged(System.Single nFontSize, string sName, UPLib.MONITOR_RESOLUTION eRes, System.Double nFactor, System.Double nOldFactor, int nMonitor)
        {
            // Only the resolution is used; the font is rebuilt from it and the other factors are
            // ignored.
            this.apply_font(eRes);
        }

        /// Monitors the type changed.
        /// <param name=&quot;nNewMonitor&quot;>The new monitor.
        /// <param name=&quot;nOldMonitor&quot;>The old monitor.
        /// <param name=&quot;eNewType&quot;>The new type.
        public override void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, UPLib.GRAPHIC_CONTEXT_TYPE eNewType)
        {
            // Grayscale monitors get the palette colour scheme, every other context type the RGB
            // scheme.
            if (eNewType == UPLib.GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE)
            {
                this.priorsGridView.ApplyColors(Talredex.MONITOR_TYPE.PALLETTE_TYPE);
            }
            else
            {
                this.priorsGridView.ApplyColors(Talredex.MONITOR_TYPE.RGB_TYPE);
            }
        }


        public void SetAppearanceProperties(WND_AppearanceProperties appearanceProperties)
        {
            // Registration goes through the base class's AddListener.
            AddListener(appearanceProperties);
        }

        /// Handles the DataSourceCleared event of the m_storage control.
        /// The source of the event.
        /// The <see cref=&quot;System.EventArgs&quot;/> instance containing the event data.
        void m_storage_DataSourceCleared(object sender, EventArgs e)
        {
            Log.Notice((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceCleared started.");
            try
            {
                // Empties the tabs and blanks the browser; a failure is logged and not passed back
                // to the storage.
                this.Clear();
            }
            catch (Exception ex)
            {
                Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceCleared failed.", ex);
            }
            Log.Notice((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceCleared ended.");
        }

        /// Handles the DataSourceRefreshed event of the m_storage control.
        /// The source of the event.
        /// The <see cref=&quot;System.EventArgs&quot;/> instance containing the event data.
        void m_storage_DataSourceRefreshed(object sender, EventArgs e)
        {
            Log.Notice((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceRefreshed started.");
            try
            {
                // Re-reads row values from the list already bound, without binding a new one.
                this.priorsGridView.RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceRefreshed failed.", ex);
            }
            Log.Notice((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceRefreshed ended.");
        }

        /// Handles the DataSourceChanged event of the m_storage control.
        /// The source of the event.
        /// The <see cref=&quot;System.EventArgs&quot;/> instance containing the event data.
        void m_storage_DataSourceChanged(object sender, EventArgs e)
        {
            Log.Notice((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceChanged started.");
            try
            {
                // The event arguments carry the new procedure list; binding waits for Load if the
                // control isn't loaded yet, and any exception is logged.
                ProceduresChangedEventArgs eventArgs = e as ProceduresChangedEventArgs;

                this.BindProcedureList(eventArgs.procedureList);
            }
            catch (Exception ex)
            {
                Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceChanged failed.", ex);
            }

            Log.Notice((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "m_storage_DataSourceChanged ended.");
        }


        /// Closes this instance.
        public void Close()
        {
            // Saves the grid's current column layout.
            this.priorsGridView.SaveColumns();
        }

        /// Get: Get filter row
        /// Set: Set filter row and refresh
        public int? RowFilter
        {
            get { return m_rowFilter; }

            set
            {
                // Each assignment refreshes the grid so CustomRowFilter runs again with the new
                // row.
                m_rowFilter = value;
                this.priorsGridView.RefreshData();
            }
        }


        private void priorsGridView_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {
            // Hides only the row whose list-source index equals m_rowFilter: with 2, rows 0, 1 and
            // 3 stay visible; every other row leaves Handled false and keeps the grid's own
            // filtering.
            if (m_rowFilter != null && e.ListSourceRow == (int)m_rowFilter)
            {
                e.Visible = false;
                e.Handled = true;
            }
        }

        private void BrowserControl_Load(object sender, EventArgs e)
        {
            // Marks the control loaded first, so the BindProcedureList call below binds at once
            // instead of storing the list again.
            m_loaded = true;

            if (m_dataSource != null)
            {
                this.BindProcedureList(m_dataSource);
            }
            m_dataSource = null;
        }

        private void priorsGridView_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Values are supplied only when the grid reads them; writes are ignored, and the
            // designer makes the grid non-editable.
            if (e.IsGetData == true)
            {
                ProcedureList list = this.priorsGridView.DataSource as ProcedureList;

                if (this.priorsGridView.DataSource != null)
                {
                    // The list-source index maps straight into the bound ProcedureList.
                    Procedure proc = list[e.ListSourceRowIndex];
                    IOD_MsgWrapper tempWrapper = proc.IODMsg;

                    // Each unbound column's Tag holds the name of the message tag whose value it
                    // shows.
                    String tagValue = tempWrapper.GetTag((String)(e.Column.Tag));

                    object convertedValue = tagValue; //default is string

                    switch (e.Column.UnboundType)
                    {
                        case DevExpress.Data.UnboundColumnType.DateTime:
                            // An empty DateTime tag stays an empty string rather than a date;
                            // other text goes through Convert.ToDateTime.
                            if (tagValue.Equals("")) //fix for crash when value is empty
                            {
                                convertedValue = tagValue; //just returns empty string                 
                            }
                            else
                            {
                                convertedValue = Convert.ToDateTime(tagValue);
                            }
                            break;
                        case DevExpress.Data.UnboundColumnType.Integer:
                            // An empty Integer tag shows 0; text such as "42" becomes 42.
                            if (tagValue.Equals("")) //fix for crash when value is empty
                            {
                                convertedValue = 0; //returns 0
                            }
                            else
                            {
                                convertedValue = Convert.ToInt32(tagValue);
                            }
                            break;
                        // Decimal and every other unbound type receive the raw string.
                        case DevExpress.Data.UnboundColumnType.Decimal:
                        default:
                            convertedValue = tagValue;
                            break;
                    }

                    e.Value = convertedValue;
                }
            }
        }

        private void BrowserControl_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // Re-clamps the split position after a resize for the current height and row
                // count; it writes back only when the value changed.
                int newSplitterValue = calc_splitter_position(this.expandableSplitter1.SplitPosition);
                if (newSplitterValue != this.expandableSplitter1.SplitPosition)
                {
                    this.expandableSplitter1.SplitPosition = newSplitterValue;
                }
            }
            catch (Exception ex)
            {
                Infra.Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "BrowserControl_SizeChanged error", ex);
            }
        }

        private void expandableSplitter1_SplitterMoving(object sender, SplitterEventArgs e)
        {
            try
            {
                // The requested height is remembered before clamping, so a later resize or a
                // longer list can grow the grid back to it.
                m_userSplitterSize = e.SplitY;
                e.SplitY = calc_splitter_position(e.SplitY);
            }
            catch (Exception ex)
            {
                Infra.Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "expandableSplitter1_SplitterMoving error", ex);
            }
        }

        /// <summary>
        /// Returns a height between a minimum of MinLines + 1 rows and a maximum of DataRowCount +
        /// 1 rows, each row being RowHeight + 1 plus header height + 8. With header 20, row 20,
        /// MinLines 3, 5 data rows: min 20+8+21*4 = 112, max 20+8+21*6 = 154; a user height of 100
        /// becomes 112, 130 stays 130, 200 becomes 154. With 1 data row the max is 70, and min
        /// drops to 70 as well.
        /// </summary>
        private int calc_splitter_position(int splitPosition)
        {
            int newSplitPosition = splitPosition;

            // Before the control has any height the position is returned unchanged.
            if (this.Height > 0)
            {
                int rowCount = m_layoutConfiguration.MinLines;

                int min = this.priorsGridView.ColumnPanelRowHeight + 8 +
                      (this.priorsGridView.RowHeight + 1) * (rowCount + 1);

                // On resize this picks the larger of the remembered height and the current one;
                // during a drag both are the dragged height.
                int userSplitterSize = Math.Max(m_userSplitterSize, splitPosition);

                int maxSplitter =
                    this.priorsGridView.ColumnPanelRowHeight + 8 +
                    (this.priorsGridView.RowHeight + 1) * (this.priorsGridView.DataRowCount + 1);

                min = Math.Min(min, maxSplitter); // splitter cannot exceed max (do not show non-existent lines)

                newSplitPosition = Math.Min(maxSplitter, userSplitterSize);
                newSplitPosition = Math.Max(newSplitPosition, min);
            }
            return newSplitPosition;
        }

        /// Binds the list of procedures to the browser.
        /// The procedure list.
        public void BindProcedureList(System.ComponentModel.IBindingList procedureList)
        {
            // Before Load the list is only stored; BrowserControl_Load binds it.
            if (m_loaded)
            {
                priorsGridControl.DataSource = procedureList;
            }
            else
            {
                m_dataSource = procedureList;
            }
        }

        public void AddNoDataTab()
        {
            // The public entry point always refreshes the layout first.
            AddNoDataTab(false);
        }

        private void AddNoDataTab(bool skip_layout_update)
        {
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "AddNoDataTab entered");
            // ShowPriors passes true because it has just run update_layout.
            if (!skip_layout_update)
            {
                update_layout();
            }

            // arrange label
            DevComponents.DotNetBar.TabItem tab_item = this.priorsTabControl.Tabs[0];
            // The first tab becomes the no-data tab: its empty Tag makes a later switch to it show
            // the loading text, and the key -999 keeps SelectedTabDataIndex at -999 and
            // CanPrintReportInEditor false.
            tab_item.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_TAB_NO_DATA");
            tab_item.Tag = string.Empty;
            tab_item.ItemData = new KeyValuePair<int, bool>(-999, false);

            // arrange content
            m_bInsideNavigateCall = true;
            // The navigation flag set just before lets this DocumentText load pass
            // priorsWebBrowser_Navigating.
            priorsWebBrowser.DocumentText = Utils.AddBackgroundColor(string.Format(m_NoDataHtmlTemplate, LanguageSupport.Instance.GetGeneralString("IDS_REP_NO_DATA_AVAILABLE")), m_BackgroundColor, m_PenColor);
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "AddNoDataTab exit");
        }

        /// Adds the prior.
        /// The label.
        /// The data.
        private void AddPrior(Browser.TabInformation entry)
        {
            DevComponents.DotNetBar.TabItem tab_item;

            // determine tab label text
            string label = entry.label;
            if (label == null || label == "")
            {
                // A missing label is logged and replaced by the tab's position in angle brackets,
                // for example <2> for the third report.
                Infra.Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "AddPrior(): Tab label is empty or null.");

                label = "<" + Convert.ToString(m_iAvailablePriorTab) + ">";
            }

            // determine tab content
            if (m_iAvailablePriorTab > 0)
            {
                tab_item = this.priorsTabControl.CreateTab(label);
            }
            else
            {
                tab_item = this.priorsTabControl.Tabs[0];
            }

            // ItemData pairs the report index with whether the editor may print it; the print
            // commands and SelectedTabDataIndex read it.
            tab_item.ItemData = new KeyValuePair<int, bool>(entry.index, entry.canBePrintedFromEditor);

            tab_item.Text = label;
            // The page file is built with the current colours, the zoom and copy-XML flags, and
            // the layout configuration that ShowPriors refreshed just before calling this.
            tab_item.Tag = Utils.CreateBrowserFile(entry.data,
                                                   m_BackgroundColor,
                                                   m_PenColor,
                                                   m_layoutConfiguration,
                                                   m_bZoomSupported,
                                                   m_bPreventCopyXmlStructure);

            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "AddPrior() label = " + tab_item.Text + " tag = " + tab_item.Tag);
            // Counted after the tab is filled, so the next report creates a new tab.
            ++m_iAvailablePriorTab;
        }

        /// Shows the priors tabs.
        /// The report list.
        public void ShowPriors(System.Collections.Generic.List<Browser.TabInformation> reportList, int selected_index)
        {
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors entered, selected_index = " + selected_index.ToString());
            Uri selected_tab_uri = null;

            // Blanks the browser before the tabs are torn down.
            priorsWebBrowser.Navigate("about:blank"); // what Url = null does; Mono's WebBrowser fails on a null Url
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors after setting browser's URL to null");

            SuspendLayout();
            // The single browser is detached while tabs are removed and rebuilt, then reattached
            // to the selected tab's panel below.
            priorsWebBrowser.Parent = null;
            clear_priors();
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors after resetting ui");

            // Re-reads the layout configuration that AddPrior and the splitter calculation use.
            update_layout();

            foreach (Browser.TabInformation tab_info in reportList)
            {
                AddPrior(tab_info);
            }

            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors all entries were added");
            priorsWebBrowser.Parent = priorsTabControl.SelectedTab.AttachedControl;

            // the navigate event on the tabcontrol is raised every time the selected
            // report index is set. therefore, we set the selected report index for
            // reasons to minimize the amount of HTML needed to be displayed.
            if (reportList.Count > 0)
            {
                // SelectTab falls back to 0 for an out-of-range index; the browser then loads the
                // selected tab's file with the navigation flag set.
                SelectTab(selected_index);
                selected_tab_uri = new Uri("file://" + priorsTabControl.SelectedTab.Tag);
                m_bInsideNavigateCall = true;
                priorsWebBrowser.Url = selected_tab_uri;
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors() priorsWebBrowser.Url = " + selected_tab_uri.OriginalString);
            }
            else
            {
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors() - no data, adding empty tab");
                // With no reports the first tab becomes the no-data tab; the layout was refreshed
                // above, hence true.
                AddNoDataTab(true);
            }

            // after clearing & updating the tab collection,
            // the web browser should display the report which was clicked.
            // we don't wait for the tab change navigation
            // event, as it might raise the event before
            // the selected report index is set.
            priorsTabControl.RecalcLayout(); // no control repaint is required, we're doing that later on.

            // perform an initial splitter calculation
            int new_splitter_position = calc_splitter_position(this.expandableSplitter1.SplitPosition);
            // Clamps the split once for the new row count; a failure to set it is logged and the
            // refresh goes on.
            if (new_splitter_position != this.expandableSplitter1.SplitPosition)
            {
                try
                {
                    this.expandableSplitter1.SplitPosition = new_splitter_position;
                }
                catch (Exception e)
                {
                    Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors failed updaing splitter position", e);
                }
            }
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors after changing splitter position");

            ResumeLayout();
            // Focus returns to the grid once the tabs are rebuilt.
            priorsGridControl.Focus();
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ShowPriors exit");
        }

        /// Selects the tab.
        /// The index to select.
        public void SelectTab(int index)
        {
            // An index outside 0 to Count - 1 is logged and replaced by 0: 5 with three tabs
            // selects the first tab.
            if (index >= this.priorsTabControl.Tabs.Count ||
                0 > index)
            {
                Log.Warning((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL,
                                    "ShowPriors selected index " + index + " out of bounds (0," + this.priorsTabControl.Tabs.Count + ")");
                index = 0;
            }

            this.priorsTabControl.SelectedTabIndex = index;
        }

        ///This function sets the selected prior row in the grid and returns the data-row index
        /// The row.
        public int SelectRow(int row)
        {
            // ProcedureList.NOT_FOUND focuses row handle 0 without a lookup; either way the return
            // value is the data-source index of the row now focused.
            int rowHandle = 0;

            if (row != ProcedureList.NOT_FOUND)
            {
                rowHandle = this.priorsGridView.GetRowHandle(row);
            }
            this.priorsGridView.FocusedRowHandle = rowHandle;

            int err = this.priorsGridView.GetDataSourceRowIndex(rowHandle);
            return err;
        }
        /// Get: Get the selected data row index.
        public int SelectedRow
        {
            get
            {
                // Maps the focused grid row back to its index in the bound list.
                int datarowhandle = this.priorsGridView.FocusedRowHandle;
                int rowptr = this.priorsGridView.GetDataSourceRowIndex(datarowhandle);
                return rowptr;
            }
        }
        /// Get: Get the selected tab index.
        public int SelectedTab
        {
            get { return this.priorsTabControl.SelectedTabIndex; }
        }

        /// Get: Get the selected tab data index.
        public int SelectedTabDataIndex
        {
            get
            {
                // -999 is returned when ItemData is missing, and the no-data tab stores that same
                // key.
                if (this.priorsTabControl.SelectedTab.ItemData != null)
                {
                    return ((KeyValuePair<int, bool>)this.priorsTabControl.SelectedTab.ItemData).Key;
                }
                else
                {
                    return -999;
                }
            }
        }

        /// Restores the priors to it's initial state.
        private void clear_priors()
        {
            // Counts down from the last tab to 1, so each removal leaves the indices still to
            // remove unchanged; tab 0 is always kept for reuse.
            this.m_iAvailablePriorTab = 0;
            for (int i = this.priorsTabControl.Tabs.Count - 1; i > 0; --i)
            {
                this.priorsTabControl.Tabs.RemoveAt(i);
            }
        }

        /// <summary>
        /// True only while Clear runs; priorsTabControl_SelectedTabChanged returns early while it
        /// is set, so removing tabs starts no navigation.
        /// </summary>
        bool m_performing_clear;
        /// Restores the priors to it's initial state, and shows an empty template.
        public void Clear()
        {
            Log.Notice((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "Clear Started.");

            // flag satisfies no-unnecessary-code troubles
            m_performing_clear = true;

            // After clear_priors only tab 0 can remain, so the check below holds whenever the tab
            // control had any tab.
            clear_priors();

            // for clear mode display "no data" tab
            if (this.priorsTabControl.Tabs.Count == 1)
            {
                DevComponents.DotNetBar.TabItem tab_item = this.priorsTabControl.Tabs[0];
                // Empty text and tag; the empty Tag makes a later switch to this tab show the
                // loading text.
                tab_item.Text = string.Empty;
                tab_item.Tag = string.Empty;
            }

            // arrange content
            m_bInsideNavigateCall = true;
            // The flag set just before lets priorsWebBrowser_Navigating admit this blank page.
            priorsWebBrowser.Navigate("about:blank"); // what Url = null does; Mono's WebBrowser fails on a null Url

            // flag disable
            m_performing_clear = false;

            Log.Notice((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "Clear Ended.");
        }


        /// Sets the order.
        /// The data.
        public void SetOrder(RawData data)
        {
            //obsolete
        }

        /// Sets the selected prior row.
        /// The row.
        public void SetSelectedPriorRow(int row)
        {
            // row is a list-source index, translated to the grid's row handle before it is
            // focused; a focus change raises FocusedRowChanged.
            int datarowhandle = this.priorsGridView.GetRowHandle(row);
            this.priorsGridView.FocusedRowHandle = datarowhandle;
        }

        /// Handles the selected prior changed event.
        /// The sender.
        /// The <see cref=&quot;DevComponents.DotNetBar.TabStripTabChangedEventArgs&quot;/> instance containing the event data.
        private void priorsTabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsTabControl_SelectedTabChanged entered");
            // Without a new tab or its tag there is nothing to load.
            if (e.NewTab == null || e.NewTab.Tag == null)
            {
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsTabControl_SelectedTabChanged exit (no new data available)");
                return;
            }

            // Tags are compared as objects; a match means the browser already shows that file.
            if (e.OldTab.Tag == e.NewTab.Tag)
            {
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsTabControl_SelectedTabChanged exit (old and new data are equal)");
                return;
            }

            // m_performing_clear satisfies no-unnecessary-code trouble
            if (m_performing_clear)
            {
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsTabControl_SelectedTabChanged exit (called while clear is in progress)");
                return;
            }

            // detach priors-web-browser from old tab
            SuspendLayout();
            // The browser leaves the old tab's panel and is parented to the new one below; one
            // instance serves every tab.
            e.OldTab.AttachedControl.Controls.Remove(priorsWebBrowser);

            // An empty Tag, as on the no-data or cleared tab, shows the loading text instead of a
            // file.
            if (string.Empty == (string)e.NewTab.Tag)
            {
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsTabControl_SelectedTabChanged data is empty, displaying 'no data' instead");
                DisplayLoadingTab();
            }
            else
            {
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsTabControl_SelectedTabChanged displaying file " + e.NewTab.Tag);
                // arrange content for new tab
                m_bInsideNavigateCall = true;
                // The flag set just before lets priorsWebBrowser_Navigating admit this file URL
                // built from the tab's path.
                priorsWebBrowser.Url = new Uri("file://" + e.NewTab.Tag);
            }

            // attach priors-web-browser to new tab
            priorsWebBrowser.Parent = e.NewTab.AttachedControl;
            // no need to update every control in the layout hierarchy
            priorsTabControl.RecalcLayout();
            ResumeLayout();

            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsTabControl_SelectedTabChanged exit");
        }

        /// <summary>
        /// Shows the localized loading message in the no-data template, with the report colours.
        /// </summary>
        public void DisplayLoadingTab()
        {
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "DisplayLoadingTab entered");
            m_bInsideNavigateCall = true;

            priorsWebBrowser.DocumentText = Utils.AddBackgroundColor(
                string.Format(m_NoDataHtmlTemplate, LanguageSupport.Instance.GetGeneralString("IDS_PMA_LOADING")),
                m_BackgroundColor,
                m_PenColor);

            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "DisplayLoadingTab exit");
        }

        /// Handles the FocusedRowChanged event of the priorsGridView control.
        /// The source of the event.
        /// The <see cref="DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArg" /> instance containing the event data.
        private void priorsGridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsGridView_FocusedRowChanged entered, focused-row-handle = " + e.FocusedRowHandle);
            // stop in case of filter row selection
            if (-999997 == e.FocusedRowHandle)
            {
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsGridView_FocusedRowChanged AutoFilter row is selected, exiting");
                return;
            }

            // update UI if row is valid
            if (e.FocusedRowHandle != int.MinValue)
            {
                // Any handle other than int.MinValue is passed on as is, a grid row handle rather
                // than a list index; int.MinValue empties the tabs instead.
                Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsGridView_FocusedRowChanged raising OnPriorsSelectionChanged");
                this.OnPriorsSelectionChanged(this, e.FocusedRowHandle);
            }
            else
            {
                ClearOnFocusedRowChanged();
            }
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "priorsGridView_FocusedRowChanged exit");
        }

        /// <summary>
        /// Blanks the browser and removes every tab but the first, reattaching the browser to the
        /// tab that remains selected; unlike Clear, tab 0 keeps its text and tag.
        /// </summary>
        public void ClearOnFocusedRowChanged()
        {
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ClearOnFocusedRowChanged entered");
            m_bInsideNavigateCall = true;
            priorsWebBrowser.Navigate("about:blank"); // what Url = null does; Mono's WebBrowser fails on a null Url

            SuspendLayout();

            // detach priors-web-browser from old tab
            priorsWebBrowser.Parent = null;

            clear_priors();

            // attach priors-web-browser to new tab
            priorsWebBrowser.Parent = priorsTabControl.SelectedTab.AttachedControl;

            priorsTabControl.RecalcLayout();
            ResumeLayout();
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "ClearOnFocusedRowChanged exit");
        }

        /// Executed when [priors selection changed].
        /// The sender.
        /// The row.
        protected void OnPriorsSelectionChanged(BrowserControl sender, int row)
        {
            if (PriorsSelectionChanged != null)
            {
                PriorsSelectionChanged(sender, row);
            }
        }

        protected void FireEditorPrintingPressed(int iReportIndex, bool bQuickPrint)
        {
            if (EditorPrintingPressed != null)
            {
                // ParentForm is null while the control is not on a form.
                EditorPrintingPressed(iReportIndex, bQuickPrint, this.ParentForm);
            }
        }

        /// Handles the DocumentCompleted event of the priorsWebBrowser control.
        /// The sender.
        /// The <see cref=&quot;System.Windows.Forms.WebBrowserDocumentCompletedEventArgs&quot;/> instance containing the event data.
        private void web_browser_DocumentCompleted(object o, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            try
            {
                // register to the context menu show event
                if (m_browser == null)
                {
                    // The browser is cached on the first completed document, because the zoom and
                    // the selection lookup in item_Click need it (Mono's WebBrowser has no ActiveX instance).
                    m_browser = priorsWebBrowser;
                }

                // The zoom percentage is BrowserFontFactor times 100, truncated: 1.25 gives 125,
                // 0.999 gives 99; a factor of 0 or less falls back to 100.
                if (m_bZoomSupported)
                {
                    object _scaleFactor;
                    if (m_layoutConfiguration.BrowserFontFactor > 0)
                    {
                        _scaleFactor = (int)(m_layoutConfiguration.BrowserFontFactor * 100);
                    }
                    else
                    {
                        _scaleFactor = (int)100;
                    }
                    // currently no data is available
                    object _commandData = null;
                    // ExecWB(OLECMDID_OPTICAL_ZOOM = 63, OLECMDEXECOPT_DONTPROMPTUSER = 2) on the ActiveX browser
                    object activeX = m_browser.ActiveXInstance;
                    // Late binding reaches ExecWB on the underlying ActiveX object, which the
                    // managed WebBrowser doesn't expose.
                    activeX.GetType().InvokeMember("ExecWB", BindingFlags.InvokeMethod, null, activeX, new object[] { 63, 2, _scaleFactor, _commandData });
                }

                System.Windows.Forms.HtmlDocument doc = priorsWebBrowser.Document;
                // The context-menu handler is attached to the document of each completed load.
                doc.ContextMenuShowing += new HtmlElementEventHandler(doc_ContextMenuShowing);
            }
            catch (Exception ex)
            {
                // An exception here also skips attaching the context-menu handler for this
                // document.
                Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "Error registering to context menu", ex);
            }
        }

        /// Handles the navigating event of the priorsWebBrowser control.
        /// The sender.
        /// The <see cref=&quot;System.Windows.Forms.WebBrowserNavigatingEventArgs&quot;/> instance containing the event data.
        private void priorsWebBrowser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            // Links that HyperlinkEventArgs.IsLink recognises go to subscribers and are never
            // loaded.
            if (REPINFRA.HyperlinkEventArgs.IsLink(e.Url))
            {
                if (HyperlinkEvent != null)
                {
                    HyperlinkEvent(this, new REPINFRA.HyperlinkEventArgs(e.Url));
                }
                e.Cancel = true;
            }
            else
            {
                // Other URLs load only when code set m_bInsideNavigateCall; the flag is cleared at
                // once, so each setting admits one navigation and loads started from the page
                // itself are cancelled.
                e.Cancel = m_bInsideNavigateCall == false;
                m_bInsideNavigateCall = false;
            }
        }

        /// Handles the ContextMenuShowing event of the doc control.
        /// The source of the event.
        /// The <see cref=&quot;System.Windows.Forms.HtmlElementEventArgs&quot;/> instance containing the event data.
        private void doc_ContextMenuShowing(object sender, System.Windows.Forms.HtmlElementEventArgs e)
        {
            // if the user holds the ctrl or shift keys while right-clicking the mouse,
            // do not raise the context menu, thus allowing the user to view the
            // HTML eample 4 requirements (508).
            if (e.CtrlKeyPressed || e.ShiftKeyPressed)
            {
                // True lets the browser's own menu appear for Ctrl or Shift right-clicks.
                e.ReturnValue = true;
                return;
            }

            // Without zoom the ratio stays 1 and positions are used as reported.
            double _zoomRatio = 1;

            if (m_bZoomSupported)
            {
                _zoomRatio = m_layoutConfiguration.BrowserFontFactor;
            }

            // Mouse coordinates are scaled by the zoom factor before the menu is shown: (100, 40)
            // with a factor of 1.5 opens it at (150, 60).
            System.Drawing.Point p = new System.Drawing.Point((int)(e.MousePosition.X * _zoomRatio), (int)(e.MousePosition.Y * _zoomRatio));

            contextMenuStrip1.Show(priorsWebBrowser, p);
            // False stops the browser's own menu, so only contextMenuStrip1 shows.
            e.ReturnValue = false;
        }

        /// <summary>
        /// Updates light/extended details layout according to viewable height.
        /// </summary>
        private void update_layout()
        {
            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "update_layout enter");
            // A missing parent form is only logged; Utils.GetLayoutConfiguration still receives
            // null.
            if (this.ParentForm == null)
            {
                Log.Warning((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "update_layout ParentForm is null.");
            }

            m_layoutConfiguration = Utils.GetLayoutConfiguration(this, this.ParentForm);

            // Tab fonts use the configured size in one fixed family, bold for the selected tab.
            this.priorsTabControl.SelectedTabFont = new Font("Microsoft Sans Serif", m_layoutConfiguration.FontSize, FontStyle.Bold);
            this.priorsTabControl.Font = new Font("Microsoft Sans Serif", m_layoutConfiguration.FontSize, FontStyle.Regular);
            this.priorsTabControl.TabAlignment = m_layoutConfiguration.TabAlignment;

            Log.Debug((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "update_layout exit");
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The lookup items are added on the first opening only; later openings find the item
            // by name and add nothing.
            ToolStripItem statdx = contextMenuStrip1.Items["STATdx"];

            if (statdx == null)
            {
                contextMenuStrip1.Items.Add(new ToolStripSeparator());

                // Each lookup item's Name identifies it in item_Click, which reports that name
                // with the selected text.
                statdx = contextMenuStrip1.Items.Add("STATdx");
                statdx.Name = "STATdx";
                statdx.Tag = "STATdx";
                statdx.ImageScaling = ToolStripItemImageScaling.None;
                statdx.Image = global::REPUI.Properties.Resources.statdx;
                statdx.Click += new System.EventHandler(this.item_Click);

                statdx = contextMenuStrip1.Items.Add("Yottalook");
                statdx.Name = "Yottalook";
                statdx.Tag = "Yottalook";
                statdx.ImageScaling = ToolStripItemImageScaling.None;
                statdx.Image = global::REPUI.Properties.Resources.yottalook;
                statdx.Click += new System.EventHandler(this.item_Click);

                statdx = contextMenuStrip1.Items.Add("Google");
                statdx.Name = "Google";
                statdx.Tag = "Google";
                statdx.ImageScaling = ToolStripItemImageScaling.None;
                statdx.Image = global::REPUI.Properties.Resources.google;
                statdx.Click += new System.EventHandler(this.item_Click);
            }
        }

        public event REPINFRA.ContextMenuEventHandler ContextMenuEvent;

        private void item_Click(object sender, EventArgs e)
        {
            ToolStripItem statdx = sender as ToolStripItem;

            string menuItemLabel = statdx.Name;
            string selectedText = string.Empty;
            // The selection is read by late-bound calls on the COM document, so the text is only
            // available after a document has completed loading (never on Mono, whose WebBrowser
            // has no document engine here: the look-up then goes without text).
            object selection = m_browser == null || m_browser.Document == null ? null : GetPropertyFrom(m_browser.Document.DomDocument, "selection");

            // createRange on the selection gives a text range whose text property holds the
            // selected words; whenever a step yields null the text stays empty.
            if (selection != null)
            {
                object range = selection.GetType().InvokeMember("createRange", BindingFlags.InvokeMethod, null, selection, new object[0]);
                if (range != null)
                {
                    object selectionText = GetPropertyFrom(range, "text");
                    if (selectionText != null)
                    {
                        selectedText = selectionText as string;
                    }
                }
            }

            // Trims and collapses whitespace runs to single spaces: "  heart\n  failure " becomes
            // "heart failure".
            selectedText = Regex.Replace(selectedText.Trim(), @"\s{1,}", " ");

            if (ContextMenuEvent != null)
            {
                // Subscribers receive the item's name and the cleaned text.
                ContextMenuEvent(this, new REPINFRA.ContextMenuEventArgs(menuItemLabel, selectedText));
            }
        }

        private void contextMenuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object o = null;
            // Mono's WebBrowser has no document engine here: there is nothing to copy.
            if (priorsWebBrowser.Document != null)
            {
                // Copy runs as a document command on the current selection.
                priorsWebBrowser.Document.ExecCommand(@"Copy", false, o);
            }
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object o = null;
            // Mono's WebBrowser has no document engine here: there is nothing to select.
            if (priorsWebBrowser.Document != null)
            {
                priorsWebBrowser.Document.ExecCommand(@"SelectAll", false, o);
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reports the editor may print go there with the tab's report index; all others print
            // from the browser with its dialog.
            if (CanPrintReportInEditor())
            {
                FireEditorPrintingPressed(this.SelectedTabDataIndex, false);
            }
            else
            {
                this.ShowPrintDialog();
            }
        }

        public void ShowPrintDialog()
        {
            try
            {
                // Opens the browser's own print dialog; NotImplementedException selects the
                // plain-text fallback.
                priorsWebBrowser.ShowPrintDialog();
            }
            catch (NotImplementedException)
            {
                // Mono's WebBrowser does not print: the report's text is printed, after the print dialog.
                print_text(true);
            }
        }
        private void quickPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CanPrintReportInEditor())
            {
                // Quick print goes to the editor in quick mode when it can print the report, else
                // to the browser.
                FireEditorPrintingPressed(this.SelectedTabDataIndex, true);
            }
            else
            {
                this.Print();
            }
        }


        public void Print()
        {
            try
            {
                // Prints the loaded page without a dialog.
                priorsWebBrowser.Print();
            }
            catch (NotImplementedException)
            {
                // Mono's WebBrowser does not print: the report's text is printed.
                print_text(false);
            }
        }

        /// <summary>
        /// Prints the text of the selected tab's report (its browser file without markup) page by
        /// page, after the print dialog when bDialog; a failure (e.g. no printer) is logged.
        /// </summary>
        private void print_text(bool bDialog)
        {
            // The selected tab's Tag is its browser file; an empty tag or a missing file prints
            // nothing.
            string file = priorsTabControl.SelectedTab.Tag as string;
            if (string.IsNullOrEmpty(file) || !System.IO.File.Exists(file))
                return;
            // Drops head, style and script blocks, then collapses whitespace before turning br and
            // closing p, div, tr and heading tags into line breaks, so those breaks survive; the
            // rest of the tags are stripped and entities decoded: "<p>a&amp;b</p><br>c" becomes
            // "a&b", two line breaks, "c".
            string html = Regex.Replace(System.IO.File.ReadAllText(file), @"<(head|style|script)\b.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            html = Regex.Replace(Regex.Replace(html, @"\s+", " "), @"<(br|/p|/div|/tr|/h\d)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            string text = System.Net.WebUtility.HtmlDecode(Regex.Replace(html, "<[^>]*>", string.Empty)).Trim();
            // Shared by every page callback, it counts the characters already printed.
            int printed = 0;
            try
            {
                using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
                using (PrintDialog dialog = new PrintDialog())
                {
                    document.PrintPage += delegate(object sender, System.Drawing.Printing.PrintPageEventArgs e)
                    {
                        int chars, lines;
                        // MeasureString reports how many characters fit the margin box; exactly
                        // those are drawn and printed advances by that count.
                        e.Graphics.MeasureString(text.Substring(printed), Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
                        e.Graphics.DrawString(text.Substring(printed, chars), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                        printed += chars;
                        // Stops when all text is out or when not one character fits, which would
                        // otherwise print the same page forever.
                        e.HasMorePages = chars > 0 && printed < text.Length;
                    };
                    dialog.Document = document;
                    // Without bDialog it prints at once; with it, only after OK.
                    if (!bDialog || dialog.ShowDialog(this) == DialogResult.OK)
                        document.Print();
                }
            }
            catch (Exception ex)
            {
                Log.Error((PackageID)REPINFRA.InfraDefs.InfraID.BROWSER_CONTROL, "print_text failed", ex);
            }
        }

        /// <summary>
        /// Editor printing needs an existing editor, a report index of 0 or more (the no-data key
        /// -999 fails) and the tab's printable flag.
        /// </summary>
        private bool CanPrintReportInEditor()
        {
            bool editorPrinting = false;
            if (m_bEditorExists)
            {
                KeyValuePair<int, bool> indexAndPrintingMode = (KeyValuePair<int, bool>)priorsTabControl.SelectedTab.ItemData;

                if (indexAndPrintingMode.Key >= 0 && indexAndPrintingMode.Value)
                {
                    editorPrinting = true;
                }
            }
            return editorPrinting;
        }
        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ContextMenuEvent != null)
            {
                // Saving is left to subscribers, named SaveAs and with no text.
                ContextMenuEvent(this, new REPINFRA.ContextMenuEventArgs("SaveAs", null));
            }
        }
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Reads a property by name through late binding, ignoring case and passing no arguments;
        /// item_Click uses it on COM document objects.
        /// </summary>
        public static object GetPropertyFrom(object target, string name)
        {
            object returnValue = null;

            returnValue = target.GetType().InvokeMember(name,
                BindingFlags.GetProperty | BindingFlags.IgnoreCase,
                null,
                target,
                new object[] { });

            return returnValue;
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.TabControl priorsTabControl;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        /// <summary>
        /// The only browser instance; it is moved between tab panels at run time.
        /// </summary>
        private System.Windows.Forms.WebBrowser priorsWebBrowser;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevExpress.XtraGrid.GridControl priorsGridControl;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem1;
        public System.Windows.Forms.SaveFileDialog saveFileDialog1;
        public Talredex.WND_CFGBaseGridView priorsGridView;
        private System.Windows.Forms.ToolStripMenuItem quickPrintToolStripMenuItem;

        /// <summary>
        /// Designer layout: the grid docks at the top, the splitter beneath it, and panelEx1 fills
        /// the rest with the tab control, whose single initial tab panel hosts the browser; the
        /// controls are added in reverse order, so docking places the grid first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.priorsTabControl = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.priorsWebBrowser = new System.Windows.Forms.WebBrowser();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.priorsGridControl = new DevExpress.XtraGrid.GridControl();
            this.priorsGridView = new Talredex.WND_CFGBaseGridView();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.quickPrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.priorsTabControl)).BeginInit();
            this.priorsTabControl.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.priorsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorsGridView)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // priorsTabControl
            // 
            this.priorsTabControl.BackColor = System.Drawing.Color.Transparent;
            this.priorsTabControl.CanReorderTabs = true;
            this.priorsTabControl.Controls.Add(this.tabControlPanel1);
            this.priorsTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priorsTabControl.Location = new System.Drawing.Point(0, 0);
            this.priorsTabControl.Name = "priorsTabControl";
            this.priorsTabControl.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.priorsTabControl.SelectedTabIndex = 1;
            this.priorsTabControl.Size = new System.Drawing.Size(625, 240);
            this.priorsTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Document;
            this.priorsTabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
            this.priorsTabControl.TabIndex = 0;
            this.priorsTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.priorsTabControl.Tabs.Add(this.tabItem1);
            this.priorsTabControl.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.priorsWebBrowser);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(625, 214);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(253, 253, 254);
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(157, 188, 227);
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(146, 165, 199);
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Top;
            this.tabControlPanel1.Style.GradientAngle = -90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // priorsWebBrowser
            // 
            this.priorsWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.priorsWebBrowser.Location = new System.Drawing.Point(1, 1);
            this.priorsWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.priorsWebBrowser.Name = "priorsWebBrowser";
            this.priorsWebBrowser.Size = new System.Drawing.Size(623, 212);
            this.priorsWebBrowser.TabIndex = 0;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 91);
            this.expandableSplitter1.MinExtra = 12;
            this.expandableSplitter1.MinSize = 12;
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(625, 3);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 0;
            this.expandableSplitter1.TabStop = false;
            // 
            // priorsGridControl
            // 
            this.priorsGridControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.priorsGridControl.Location = new System.Drawing.Point(0, 0);
            this.priorsGridControl.MainView = this.priorsGridView;
            this.priorsGridControl.Name = "priorsGridControl";
            this.priorsGridControl.Size = new System.Drawing.Size(625, 91);
            this.priorsGridControl.TabIndex = 1;
            this.priorsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.priorsGridView});
            // 
            // priorsGridView
            // 
            this.priorsGridView.ActiveColumn = null;
            this.priorsGridView.DefaultSettingsPath = null;
            this.priorsGridView.GridControl = this.priorsGridControl;
            this.priorsGridView.Name = "priorsGridView";
            this.priorsGridView.OptionsBehavior.Editable = false;
            this.priorsGridView.OptionsCustomization.AllowGroup = false;
            this.priorsGridView.OptionsDetail.EnableMasterViewMode = false;
            this.priorsGridView.OptionsFilter.AllowFilterEditor = false;
            this.priorsGridView.OptionsFilter.UseNewCustomFilterDialog = true;
            this.priorsGridView.OptionsMenu.EnableColumnMenu = false;
            this.priorsGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            this.priorsGridView.OptionsView.ShowAutoFilterRow = true;
            this.priorsGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.priorsGridView.OptionsView.ShowGroupPanel = false;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.priorsTabControl);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 94);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(625, 240);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            this.panelEx1.Text = "panelEx1";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem1,
            this.selectAllToolStripMenuItem1,
            this.quickPrintToolStripMenuItem,
            this.printToolStripMenuItem1,
            this.saveAsToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 136);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.copyToolStripMenuItem1.Text = "Copy";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem1
            // 
            this.selectAllToolStripMenuItem1.Name = "selectAllToolStripMenuItem1";
            this.selectAllToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.selectAllToolStripMenuItem1.Text = "Select All";
            this.selectAllToolStripMenuItem1.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.printToolStripMenuItem1.Text = "Print";
            this.printToolStripMenuItem1.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem1
            // 
            this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
            this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.saveAsToolStripMenuItem1.Text = "Save As";
            this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // quickPrintToolStripMenuItem
            // 
            this.quickPrintToolStripMenuItem.Name = "quickPrintToolStripMenuItem";
            this.quickPrintToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.quickPrintToolStripMenuItem.Text = "Quick Print";
            this.quickPrintToolStripMenuItem.ToolTipText = "Send to Default Printer";
            this.quickPrintToolStripMenuItem.Click += new System.EventHandler(this.quickPrintToolStripMenuItem_Click);
            // 
            // BrowserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.priorsGridControl);
            this.Name = "BrowserControl";
            this.Size = new System.Drawing.Size(625, 334);
            this.Tag = "";
            ((System.ComponentModel.ISupportInitialize)(this.priorsTabControl)).EndInit();
            this.priorsTabControl.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.priorsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorsGridView)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
