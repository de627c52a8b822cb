/*
 * Hosts the reporting editor's main window: a ribbon, a status bar and a docking area whose panes
 * (priors browser, auto texts, templates, order) are created in code. ReportingBaseForm keeps the
 * editor and stops host key handling for keys aimed at the editor's own edit controls.
 * ReportingForm builds its UI in Initialize from the constructor and then relies on later calls.
 * SetBarModel binds the ribbon and status bar, LoadLayout and SaveLayout restore and persist
 * layout and position through configuration paths, and UpdatePlaybackControlsVisibility is held
 * back until the form is first shown. A user close hides the form and raises FormHidden.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevComponents.DotNetBar;
using REPUI;
using REPINFRA;
using Infra;
using LNGM;
using WLLib;
using IGALib;
using Talredex;
using WNDM;
using AWINLib;
using Talredex;
using UILib;
using UPLib;
using System.Runtime.InteropServices;
using UTL2Lib;
using CFGLib;

namespace REPEDIT
{
    /// <summary>
    /// ProcessKeyPreview reads Editor on every previewed key, and only the two editor-taking
    /// constructors set it.
    /// </summary>
    public class ReportingBaseForm : WND_BaseRibbonMultiMon
    {
        /// <summary>
        /// Passes true to the base constructor; the one-argument overload uses the base default
        /// instead.
        /// </summary>
        public ReportingBaseForm(IEditor editor, bool bActivate)
            : base(true)
        {
            m_IEditor = editor;
        }

        public ReportingBaseForm(IEditor editor)
        {
            m_IEditor = editor;
        }

        public ReportingBaseForm()
        {
        }

        private IEditor m_IEditor;

        /// <summary>The ribbon of the form.</summary>
        public RibbonControl RibbonControl { get; set; }

        //Gets the IEditor associated with this form.
        public IEditor Editor
        {
            get
            {
                return m_IEditor;
            }
        }

        /// <summary>
        /// ReportingForm's constructor sets it to true; only derived classes can change it.
        /// </summary>
        private bool m_enableChangeToFieldAfterReplacement = false;
        /// <summary>
        /// Is ChangeToField allowed after replacement.
        /// </summary>
        public bool EnableChangeToFieldAfterReplacement
        {
            get { return m_enableChangeToFieldAfterReplacement; }
            protected set { m_enableChangeToFieldAfterReplacement = value; }
        }

        /// When host shortcuts are suppressed, keys of a control (or of a child of a control)
        /// tagged with the editor's edit control ID are not preprocessed by the host.
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {
            // FromChildHandle resolves the window that got the key to the managed control
            // containing it, so native child windows of an edit control are also covered.
            Control ctrlClildWithHandle = Control.FromChildHandle(m.HWnd);

            // When shortcuts are not suppressed, or no managed control owns the window, keys get
            // the normal preview.
            if (Editor.SuppressHostShortcuts && (ctrlClildWithHandle != null))
            {
                if (ctrlClildWithHandle.Tag != null && ctrlClildWithHandle.Tag.Equals(Editor.EditControlID))
                {
                    return false; // we shouldn't touch subnode's keys, an edit box for instance
                }

                // Look back really.. is any of the parents also one of ourselves?
                for (Control pParent = ctrlClildWithHandle.Parent;
                    pParent != null; pParent = pParent.Parent)
                {
                    // The walk goes up to the top-level parent, so a key in a deeply nested child
                    // of a tagged control is also left unpreviewed; returning false lets it reach
                    // that control.
                    if (pParent.Tag != null && pParent.Tag.Equals(Editor.EditControlID))
                    {
                        return false; // we shouldn't touch subnode's keys, an edit box for instance
                    }
                }
            }

            return base.ProcessKeyPreview(ref m);
        }

    }

    /// <summary>
    /// Summary description for ReportingForm.
    /// </summary>
    public class ReportingForm : ReportingBaseForm, WND_IAppearanceListener
    {
        /// <summary>
        /// Fixed identifiers of dock panels that LoadLayout looks up to set localized titles; the
        /// priors pane uses BrowserControl.GUID instead.
        /// </summary>
        public static readonly Guid AutoTextGUID = new Guid(0xF9FF741C, 0x0ADA, 0x43EF, 0x9A, 0x68, 0x48, 0x4B, 0xB0, 0xCC, 0xB2, 0x73);
        public static readonly Guid TemplatesGUID = new Guid(0xD7230CEE, 0xC7D9, 0x401C, 0xA7, 0x35, 0x94, 0x3A, 0x81, 0xFB, 0x5C, 0x56);
        public static readonly Guid OrderGUID = new Guid(0x2165DDF0, 0x18AA, 0x4C5C, 0xA6, 0xA9, 0x22, 0x74, 0x22, 0x6A, 0xF4, 0xCE);

        private DockingFormUtils m_DockingForm;

        private BrowserControl m_BrowserControl;
        private TemplatesControl m_AutoTextControl;
        private TemplatesControl m_TemplatesControl;
        private OrderBrowser m_orderBrowser;

        /// <summary>
        /// Passed to the browser control and the docking helper, and this form listens on it;
        /// Dispose removes the listener.
        /// </summary>
        protected WND_AppearanceProperties m_pMyAppearanceProperties;

        private AddendumControl m_AddendumControl;

        /// <summary>
        /// Guards Dispose so the unsubscription steps run only once.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Turns true on the first Shown event; until then m_sCfg keeps the last path given to
        /// UpdatePlaybackControlsVisibility.
        /// </summary>
        private bool m_bShown = false;
        private string m_sCfg = null;

        private delegate void UpdateLayoutHandler();

        /// <summary>
        /// Raised after a user close has been turned into a hide.
        /// </summary>
        public event System.EventHandler FormHidden;
        

        /// <summary>
        /// Builds the whole UI through Initialize before setting the ChangeToField option.
        /// </summary>
        public ReportingForm(IEditor editor)
            : base(editor, true)
        {
            Initialize();
            this.EnableChangeToFieldAfterReplacement = true;
        }

        /// <summary>
        /// Before the first show, only the path is stored and ReportingFormShown applies it later;
        /// after that, the ribbon is updated at once. Example: calls with paths A then B before
        /// showing apply only B.
        /// </summary>
        public void UpdatePlaybackControlsVisibility(string cfgPath)
        {
            if (m_bShown)
            {
                reportingRibbon1.PlaybackControlVisibile = Utils.GetPlaybackControlsVisibile(cfgPath);
            }
            else
            {
                m_sCfg = cfgPath;
            }
        }

        /// <summary>
        /// The multi-monitor position and the docking layout go to separate configuration paths
        /// chosen by the caller.
        /// </summary>
        public void SaveLayout(string layoutCfgPath, string positionCfgPath, DockingFormUtils.enSaveLayoutType saveLayoutType)
        {
            //Save the position
            m_WndMultiMon.LoadAndSaveBySubtree(positionCfgPath);

            // Save the layout
            m_DockingForm.SaveLayout(layoutCfgPath, saveLayoutType);
        }

        /// <summary>
        /// Hides the form while restoring, and the finally block restores the earlier visibility
        /// even if loading throws. Position and layout come from the same path. The code then
        /// expects GetPanel to return each of the four known panels to retitle.
        /// </summary>
        public void LoadLayout(string cfgPath)
        {
            bool bVisible = Visible;
            Visible = false;
            try
            {

                m_WndMultiMon.LoadAndSaveBySubtree(cfgPath);
                m_DockingForm.LoadLayout(cfgPath);
                DockPanel pnl = m_DockingForm.GetPanel(BrowserControl.GUID);
                // TabText and Text get the same localized string, so the tab and the panel caption
                // match.
                pnl.TabText = pnl.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_PRIORS");
                pnl = m_DockingForm.GetPanel(AutoTextGUID);
                pnl.TabText = pnl.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_AUTOTEXTS");
                pnl = m_DockingForm.GetPanel(TemplatesGUID);
                pnl.TabText = pnl.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_TEMPLATES");
                pnl = m_DockingForm.GetPanel(OrderGUID);
                pnl.TabText = pnl.Text = LanguageSupport.Instance.GetGeneralString("IDS_REP_PANE_ORDER");
            }
            finally
            {
                Visible = bVisible;
            }
        }

        /// <summary>
        /// Write-only: assigning a path makes the multi-monitor window apply that configuration
        /// subtree at once.
        /// </summary>
        public string UICFGPath
        {
            set
            {
                this.m_WndMultiMon.LoadAndSaveBySubtree(value);
            }
        }

        /// <summary>
        /// The ribbon and status bar are bound to the same bar model.
        /// </summary>
        public void SetBarModel(WNDM_IBarModel managedBarModel)
        {
            Log.Notice((PackageID)REPEDIT_TRACK_MASKS.REPEDIT_UI, "SetBarModel started.");

            reportingRibbon1.BarModel = managedBarModel;
            this.statusBar.BarModel = managedBarModel;

            Log.Notice((PackageID)REPEDIT_TRACK_MASKS.REPEDIT_UI, "SetBarModel ended.");
        }

        /// <summary>
        /// Showing expands the ribbon with auto-expand off. Hiding collapses it and turns
        /// auto-expand on; for example, ToggleRibbon(false) sets Expanded false and AutoExpand
        /// true. Suspending layout folds both changes into one relayout.
        /// </summary>
        public void ToggleRibbon(bool bShow)
        {
            SuspendLayout();
            this.Ribbon.reportingRibbonControl.AutoExpand = !bShow;
            this.Ribbon.reportingRibbonControl.Expanded = bShow;
            ResumeLayout();
        }

        public DockingFormUtils dockingForm
        {
            get
            {
                return this.m_DockingForm;
            }
        }

        public ReportingRibbon Ribbon
        {
            get
            {
                return this.reportingRibbon1;
            }
        }

        public BrowserControl browserControl
        {
            get
            {
                return this.m_BrowserControl;
            }
        }

        public TemplatesControl AutoTextsControl
        {
            get
            {
                return this.m_AutoTextControl;
            }
        }

        public TemplatesControl TemplateControl
        {
            get
            {
                return this.m_TemplatesControl;
            }
        }

        public OrderBrowser orderBrowser
        {
            get
            {
                return this.m_orderBrowser;
            }
        }

        public AddendumControl AddendumControl
        {
            get
            {
                return this.m_AddendumControl;
            }
        }

        /// <summary>
        /// Created at field initialization, before the constructor runs Initialize, unlike the
        /// panes built there.
        /// </summary>
        private ContextPaneControl m_ContextPaneControl = new ContextPaneControl();

        public ContextPaneControl ContextPaneControl
        {
            get
            {
                return this.m_ContextPaneControl;
            }
        }

        /// <summary>
        /// The multi-monitor settings are applied before InitializeComponent. RibbonControl can be
        /// taken only after InitializeComponent creates the ribbon. The panes and the docking
        /// helper follow it too, since they need the appearance properties, dockManager1 and the
        /// documents area.
        /// </summary>
        private void Initialize()
        {
            Init();

            DevExpress.UserSkins.OfficeSkins.Register();
            this.CreateHandle();

            this.SuspendLayout();
            try
            {
                this.m_WndMultiMon.Breakable = 1;
                this.m_WndMultiMon.ClippingType = (AWINLib.AWIN_ClippingType)0;
                this.m_WndMultiMon.ManageMultiplePositions = true;
                this.m_WndMultiMon.UIPosition = (UILib.UI_Position)UILib.UI_Position.UI_POSITION_CENTER;

                // Initialize the UI Components (Those things are generated in the designer...)  
                InitializeComponent();

                this.RibbonControl = Ribbon.Ribbon;

                WNDM_ContainersRegistry l_containerRegistry = WNDM_ContainersRegistry.GetInstance();
                l_containerRegistry.RegisterElementsContainer(this.reportingRibbon1.ElementsContainer);
                l_containerRegistry.RegisterElementsContainer(this.statusBar.ElementsContainer);

                m_pMyAppearanceProperties = new WND_AppearanceProperties(this);
                m_pMyAppearanceProperties.AddListener(this);

                m_BrowserControl = new BrowserControl();
                m_BrowserControl.SetAppearanceProperties(m_pMyAppearanceProperties);
                m_AutoTextControl = new TemplatesControl();
                m_TemplatesControl = new TemplatesControl();
                m_orderBrowser = new OrderBrowser();

                this.m_DockingForm = new DockingFormUtils(this.dockManager1, this, this.documentsDockControl1.DocumentManager, this.m_pMyAppearanceProperties);
                this.m_AddendumControl = new AddendumControl();

                //Hideable Ribbon Event Subscriptions
                this.Ribbon.hideRibonBtn.Click += new EventHandler(hideRibonBtn_Click);

                // Template view modes are applied only when the shared configuration reports it is
                // initialized; Dispose removes this handler so the shared instance stops
                // referencing the form.
                REPINFRA.ComponentInfra.Instance.EditorConfigurationInitialized += new EventHandler(EditorConfigurationInitialized);
            }
            finally
            {
                this.ResumeLayout();
            }

            // ReportingFormShown removes this handler itself, so the deferred playback update runs
            // once.
            this.Shown += ReportingFormShown;
        }

        void EditorConfigurationInitialized(object sender, EventArgs e)
        {
            SetTemplateControlView();

        }

        /// <summary>
        /// Templates and auto texts take separate view-mode settings from the appearance
        /// configuration.
        /// </summary>
        void SetTemplateControlView()
        {
            this.m_TemplatesControl.TemplateViewMode = REPINFRA.ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.TemplateViewMode;
            this.m_AutoTextControl.TemplateViewMode = REPINFRA.ComponentInfra.Instance.IEditorConfiguration.AppearanceConfiguration.AutotextViewMode;
        }


        void ReportingFormShown(object sender, EventArgs e)
        {
            this.Shown -= ReportingFormShown;
            m_bShown = true;
            if (m_sCfg != null)
            {
                // m_bShown is now true, so this call updates the ribbon instead of storing the
                // path again.
                UpdatePlaybackControlsVisibility(m_sCfg);
            }
        }

        void hideRibonBtn_Click(object sender, EventArgs e)
        {
            // Flips the current expanded state, so each click alternately shows and hides the
            // ribbon.
            ToggleRibbon(!this.Ribbon.reportingRibbonControl.Expanded);
        }


        /// Hide the form instead of closing
        public void ReportingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user closes are cancelled; other close reasons, such as Windows shutdown or
            // application exit, go through and close the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();

                if (FormHidden != null)
                    FormHidden(this, new System.EventArgs());
            }
        }


        /// <summary>
        /// Appearance callbacks that this form ignores; only UseRootWnd returns a value, and it is
        /// always true.
        /// </summary>
        public void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
        }

        public void MonitorTypeChanged(int nNewMonitor, int nOldMonitor, GRAPHIC_CONTEXT_TYPE eNewType)
        {
        }

        public bool UseRootWnd()
        {
            return true;
        }

        /// <summary>
        /// Designer components are disposed only for an explicit dispose, but the listener and both
        /// event handlers are removed in either path. Removing with a new delegate works because
        /// delegates with the same target and method compare equal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                if (m_pMyAppearanceProperties != null)
                    m_pMyAppearanceProperties.ForceRemoveListener(this);
                this.Ribbon.hideRibonBtn.Click -= new EventHandler(hideRibonBtn_Click);
                REPINFRA.ComponentInfra.Instance.EditorConfigurationInitialized -= new EventHandler(EditorConfigurationInitialized);
                disposed = true;
            }
            base.Dispose(disposing);
        }

        internal void RefreshCommunityUI()
        {
            // Only the templates pane refreshes its community filter; the auto-text pane is left
            // as is.
            this.m_TemplatesControl.RefreshCommunityFilter();
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.DefaultBarAndDockingController defaultBarAndDockingController1;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DocumentsDockControl documentsDockControl1;

        private DevComponents.DotNetBar.ItemContainer appStatusContainer;
        private DevComponents.DotNetBar.LabelItem statusLabel;
        private DevComponents.DotNetBar.ProgressBarItem appStatusProgressBar;
        private ReportingRibbon reportingRibbon1;



        /// <summary>
        /// The dock manager uses the documents area as its host, and TopZIndexControls keeps the
        /// listed ribbon, bar and status bar types above docked panels. AutoScaleMode None keeps
        /// the pixel sizes fixed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.defaultBarAndDockingController1 = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager();
            this.documentsDockControl1 = new REPEDIT.DocumentsDockControl();
            this.appStatusContainer = new DevComponents.DotNetBar.ItemContainer();
            this.statusLabel = new DevComponents.DotNetBar.LabelItem();
            this.appStatusProgressBar = new DevComponents.DotNetBar.ProgressBarItem();
            this.reportingRibbon1 = new REPEDIT.ReportingRibbon();
            this.statusBar = new Talredex.WND_StatusBar(UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM, UPLib.GRAPHIC_CONTEXT_TYPE.GCT_COLOR);
            ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // defaultBarAndDockingController1
            // 
            this.defaultBarAndDockingController1.Controller.LookAndFeel.SkinName = "Office 2007 Blue";
            this.defaultBarAndDockingController1.Controller.LookAndFeel.UseDefaultLookAndFeel = false;
            this.defaultBarAndDockingController1.Controller.PaintStyleName = "Skin";
            // dockManager1
            // 
            this.dockManager1.DockModeVS2005FadeSpeed = 8500;
            this.dockManager1.Form = this.documentsDockControl1;
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "REPUI.ReportingRibbon",
            "DevComponents.DotNetBar.RibbonBar",
            "DevComponents.DotNetBar.Bar",
            "DevComponents.DotNetBar.RibbonControl",
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // documentsDockControl1
            // 
            this.documentsDockControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.documentsDockControl1.Location = new System.Drawing.Point(4, 1);
            this.documentsDockControl1.Name = "documentsDockControl1";
            this.documentsDockControl1.Size = new System.Drawing.Size(990, 634);
            this.documentsDockControl1.TabIndex = 4;
            // 
            // appStatusContainer
            // 
            this.appStatusContainer.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.appStatusContainer.BackgroundStyle.PaddingLeft = 10;
            this.appStatusContainer.Name = "appStatusContainer";
            this.appStatusContainer.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.statusLabel,
            this.appStatusProgressBar});
            this.appStatusContainer.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Width = 750;
            // 
            // appStatusProgressBar
            // 
            this.appStatusProgressBar.ChunkGradientAngle = 0F;
            this.appStatusProgressBar.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.appStatusProgressBar.Name = "appStatusProgressBar";
            this.appStatusProgressBar.RecentlyUsed = false;
            this.appStatusProgressBar.Text = "progressBarItem2";
            // 
            // reportingRibbon1
            // 
            this.reportingRibbon1.AutoSize = true;
            this.reportingRibbon1.BarModel = null;
            this.reportingRibbon1.Dock = System.Windows.Forms.DockStyle.Top;
            this.reportingRibbon1.Location = new System.Drawing.Point(4, 1);
            this.reportingRibbon1.Name = "reportingRibbon1";
            this.reportingRibbon1.Size = new System.Drawing.Size(990, 157);
            this.reportingRibbon1.TabIndex = 15;
            // 
            // statusBar
            // 
            this.statusBar.BarModel = null;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar.Location = new System.Drawing.Point(4, 611);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(990, 24);
            this.statusBar.TabIndex = 17;
            // 
            // ReportingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(998, 637);
            this.ControlBox = true;
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.reportingRibbon1);
            this.Controls.Add(this.documentsDockControl1);
            this.documentsDockControl1.BringToFront(); // the filling documents area docks after the ribbon and status bar
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(250, 250);
            this.Name = "ReportingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController1.Controller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Public and created in InitializeComponent, so SetBarModel and outside callers reach the
        /// status bar directly.
        /// </summary>
        public WND_StatusBar statusBar;

    }
}
