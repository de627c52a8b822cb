using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Globalization;

using WNDM;
using Talredex;
using PM;
using LNGM;
using UILib;
using Infra;
using COMMON;
using UPLib;
using XNODELib;
using CFGLib;
using SECMCOMLib;
using WLLib;

namespace PMUI
{
	public class PMUI_StudyContentCtl : PMUI_SeriesBaseView
	{
#region controls
		public delegate void ExploreEndedHandler(object sender);
		public delegate void ExploreStartedHandler(object sender);
		public delegate void ProduceClickHandler(object sender, EventArgs e);
		private static Hashtable m_hashModalityTag = new Hashtable();
		private static Hashtable m_hashModalitySortingTags = new Hashtable();
		private const int CORNER_DIAMETER = 12;
		private const int HEADER_BOTTOM_MARGIN = 2;
		private bool m_bIsExpand = true;
        private Icon[] m_aIcons = new Icon[(int)HEADER_ICONS.MAX_ICONS];
        private ArrayList m_pSeriesList = new ArrayList();
        private bool m_bSelected;
        private string m_sModality;
        private static int[] m_aTopTitleFontSize;
        private static int[] m_aBottomTitleFontSize;
        private enum HEADER_ICONS
        {
          COLLAPSE_ICON,
          EXPAND_ICON,
          LOAD_ICON,
          SN_ICON,
          REP_ICON,
          ORDER_ICON,
          MAX_ICONS

        };
        private WNDM_DefaultBarModel m_StudyBarModel;
        private pmui_StudyItemPanel pmui_StudyItemPanel;
        private bool m_bHasReportPermission;
        private bool m_bHasStickNotesPermission;
        private bool m_bHasStickyNotesLicence;
        private bool m_bHasReportLicence;
        private bool m_bMouseDownFlag;
        private Point m_pMouseDownPoint;
        private bool m_bAllowStudyRefresh;
        private WL_ISessionContext m_pSessionContext;
		#endregion

        #region construction

		public event ExploreEndedHandler ExploreEnded;
		public event ExploreStartedHandler ExploreStarted;
        public event ProduceClickHandler ProduceClick;
		private IContainer components;
		private FlowLayoutPanel flowIconsPanel;

		public PMUI_StudyContentCtl(PM_BaseNodeBindingWrapper pStudyModel, PM_BaseNodeBindingWrapper pParent, MONITOR_RESOLUTION eCurrRes) : base()
        {
			InitializeComponent();
			Controls.SetChildIndex(flowIconsPanel, 0);
			flowIconsPanel.Margin = new Padding(1);
			flowIconsPanel.Padding = new Padding(1);
			flowIconsPanel.Top = 50;
			flowIconsPanel.Left = 0;
			flowIconsPanel.Width = this.Width;

            m_pParent = pParent;
            m_pNode = pStudyModel;
            BackColor = Color.FromArgb(201, 211, 224);
            ForeColor = Color.FromArgb(75, 75, 75);
			WL_IContextManager spContextManager = new WL_ContextManagerClass();
			m_pSessionContext = spContextManager.SessionContext as WLLib.WL_ISessionContext;
		}
        #endregion
		~PMUI_StudyContentCtl ()
		{
		}
		private void PMUI_StudyContentCtl_Resize(object sender, EventArgs e)
		{
			if (flowIconsPanel.Width != Width)
			{
				flowIconsPanel.SuspendLayout();
				flowIconsPanel.Width = this.Width;
				flowIconsPanel.ResumeLayout();
			}
		}
        /// <summary>
        /// Rebuilds the header panel, for example after a resolution change. Handlers are removed
        /// from the old panel before it is dropped, and m_bSelected is reset and set again so the
        /// new panel gets the selection colours.
        /// </summary>
        private void Init_ItemPanel(MONITOR_RESOLUTION eRes)
        {
            Log.Debug(PackageID.PMUI, "Study Init_ItemPanel");
            PerfLog.Log("PMUI", 1, "Study Init_ItemPanel");
            if (null != pmui_StudyItemPanel)
            {
                pmui_StudyItemPanel.ElementsContainer.Click -= new BarClickHandler(ElementsContainer_Click);
                pmui_StudyItemPanel.ItemPanel.Click -= new EventHandler(ItemPanel_Click);
                pmui_StudyItemPanel.ItemPanel.MouseDown -= new MouseEventHandler(ItemPanel_MouseDown);
                pmui_StudyItemPanel.ItemPanel.MouseMove -= new MouseEventHandler(ItemPanel_MouseMove);
                pmui_StudyItemPanel.ItemPanel.MouseUp -= new MouseEventHandler(ItemPanel_MouseUp);
                pmui_StudyItemPanel.ItemPanel.MouseLeave -= new EventHandler(ItemPanel_MouseLeave);
                pmui_StudyItemPanel.ItemPanel.DoubleClick -= new EventHandler(panel_DoubleClick);
                pmui_StudyItemPanel.Uninitialize();
                Controls.Remove(pmui_StudyItemPanel);
                pmui_StudyItemPanel = null;
            }
            pmui_StudyItemPanel = new pmui_StudyItemPanel((MONITOR_RESOLUTION)eRes);
            pmui_StudyItemPanel.Dock = DockStyle.Top;
            pmui_StudyItemPanel.Init(m_pCFGHelper);
            pmui_StudyItemPanel.BarModel = m_StudyBarModel;
            Controls.Add(pmui_StudyItemPanel);
            // The Selected setter returns early when the value does not change, so the flag is
            // cleared first to force apply_colors on the new panel.
            if (m_bSelected)
            {
                m_bSelected = false;
                Selected = true;
            }
            Log.Debug(PackageID.PMUI, "2 Study Init_ItemPanel\n");
            pmui_StudyItemPanel.ElementsContainer.Click += new BarClickHandler(ElementsContainer_Click);
            pmui_StudyItemPanel.ItemPanel.Click += new EventHandler(ItemPanel_Click);
            pmui_StudyItemPanel.ItemPanel.MouseDown += new MouseEventHandler(ItemPanel_MouseDown);
            pmui_StudyItemPanel.ItemPanel.MouseMove += new MouseEventHandler(ItemPanel_MouseMove);
            pmui_StudyItemPanel.ItemPanel.MouseUp += new MouseEventHandler(ItemPanel_MouseUp);
            pmui_StudyItemPanel.ItemPanel.MouseLeave += new EventHandler(ItemPanel_MouseLeave);
            pmui_StudyItemPanel.ItemPanel.DoubleClick += new EventHandler(panel_DoubleClick);
          
            Log.Debug(PackageID.PMUI, "End Study Init_ItemPanel\n");
            PerfLog.Log("PMUI", -1, "Study Init_ItemPanel");
        }
        private void ElementsContainer_Click(object sender, EventArgs e)
        {
            if (!m_bSelected)
            {
                RaiseStudyHeaderClicked();
            }
            if (ProduceClick != null)
            {
                ProduceClick(sender, e);
            }
        }
        /// <summary>
        /// The new size passes Height as the width and Width as the height, which matters only for
        /// icons that are not square. Example: 32×32 with factor 1.5 becomes 48×48.
        /// </summary>
        private Icon get_icon(Icon ico, double nFactor)
        {
            Image img = ico.ToBitmap();
            Bitmap bmpResized
               = new Bitmap(img, new Size((int)((double)img.Height * nFactor), (int)((double)img.Width * nFactor)));
            img.Dispose();
            IntPtr handle = bmpResized.GetHicon();
            bmpResized.Dispose();
            return Icon.FromHandle(handle);
        }
        /// <summary>
        /// Header bottom plus the height of one child row.
        /// </summary>
        public int StudyHeaderRowHeight
        {
            get
            {
                if (null != pmui_StudyItemPanel)
                {
                    return pmui_StudyItemPanel.Top + pmui_StudyItemPanel.Height + SeriesGroupControlHeight;
                }
                return 0;
            }
        }
        public int SeriesGroupControlHeight
        {
            get
            {
                if (flowIconsPanel.Controls.Count == 0)
                {
                    return 0;
                }

                // All children are taken to be the same height as the first one.
                PMUI_SeriesGroupBaseUnit ctl = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[0];
                return ctl.Height + HEADER_BOTTOM_MARGIN;
            }
        }
        public Size GroupSeriesControlSize
        {
            get
            {
                if (flowIconsPanel.Controls.Count == 0)
                {
                    return new Size(0, 0);
                }

                PMUI_SeriesGroupBaseUnit ctl = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[0];
                return ctl.Size;
            }
        }
        /// <summary>
        /// Rebuilds the header for the new resolution. The loading state is read from the node,
        /// since the panel does not store it and a study that is loading and collapsed must stay
        /// collapsed.
        /// </summary>
        public override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            Log.Debug(PackageID.PMUI, "UIFactorChanged\n");
            Init_ItemPanel(eRes);
            
            //bug fix 3701651 - the states is not stored, so if the study is in loading status and in collapse mode, we should keep it collapsed.
            bool bLoading = false;
            if(null != m_pNode)
            {
                PMUI_StudyNodeHelper helperStudy = (PMUI_StudyNodeHelper)m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE];
                string sStatus = helperStudy.GetFormattedValue("LOADING_STATUS", m_pNode).ToString();
                if (!sStatus.Equals(""))
                {
                    bLoading = true;
                }
            }
            this.pmui_StudyItemPanel.apply_font(eRes, m_bIsExpand,bLoading); // update the font
   			// The icon panel is placed under the header again, because the header height depends
   			// on the font.
   			this.flowIconsPanel.Top = this.pmui_StudyItemPanel.ItemPanel.Height + HEADER_BOTTOM_MARGIN;

            Log.Debug(PackageID.PMUI, "end UIFactorChanged\n");
        }
        /// <summary>
        /// The font sizes and the modality/sorting tag tables are static and read from config only
        /// once, when they are still null or empty. The first instance's config helper fills them
        /// for all instances.
        /// </summary>
        public override void Init()
        {
            PerfLog.Log("PMUI", 1, "PMUI Study Init");
            Log.Debug(PackageID.PMUI, " start init\n");
            if (m_aTopTitleFontSize == null)
            {
                m_aTopTitleFontSize = m_pCFGHelper.GetPropertyFontSize("pmaui\\appearance\\font", "study_header_top_title");
            }
            if (m_aBottomTitleFontSize == null)
            {
                m_aBottomTitleFontSize = m_pCFGHelper.GetPropertyFontSize("pmaui\\appearance\\font", "study_header_bottom_title");
            }
            CFGLib.CFG_ITree pStudyReplacementReferenceData = m_pCFGHelper.GetSubTreeOnlyWithValues("study_replacement\\pipes\\default\\refresh_study_replacement");
            if (pStudyReplacementReferenceData != null)
            {
                m_bAllowStudyRefresh = true;
            }
            
            if ((m_pCFGHelper != null) && (m_hashModalitySortingTags.Count == 0))
            {
                Log.Debug(PackageID.PMUI, "read modaliTY sorting tag\n");
                PMUI_CFGHelper helper = (PMUI_CFGHelper)m_pCFGHelper;
                helper.ReadSortingTags("pmaui\\sorting_tags", ref m_hashModalitySortingTags, "SERIES_NUMBER");
            }
            if (m_pSelectionManager != null)
            {
                int nModelIndex = ModelIndex;

                if (nModelIndex >= 0)
                {
                    Name = m_pSelectionManager.GetUniqueKey(m_pSelectionManager.CurrentPatient.ToString(), nModelIndex.ToString());
                }
                else
                {
                    Log.Error(PackageID.PMUI, "failed to get model index\n");
                }
            }
            if ((m_pCFGHelper != null) && (m_hashModalityTag.Count == 0))
            {
                Log.Debug(PackageID.PMUI, " read modality tag\n");
                PMUI_CFGHelper helper = (PMUI_CFGHelper)m_pCFGHelper;
                helper.ReadModalityTag("pmaui\\study_header", ref m_hashModalityTag, "ACCESSION_NUMBER");
            }
            if (m_pNode != null)
            {
                string acc = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("ACCESSION_NUMBER", m_pNode).ToString();
                AccessibleName = acc;
                init_buttons();
                update_headers();
                m_pNode.ListChanged += new ListChangedEventHandler(OnListChanged);
                m_pNode.LoadCompleted += new PM_BaseNodeBindingWrapper.LoadCompletedHandler(OnLoadCompleted);
                m_pNode.ExploreEnded += new PM_BaseNodeBindingWrapper.ExploreEndedHandler(OnExploreEnded);
                m_pNode.BeforeItemDeleted += new PM_BaseNodeBindingWrapper.BeforeItemDeletedHandler(OnBeforeItemDeleted);
                m_pNode.Invalidate += new PM_BaseNodeBindingWrapper.InvalidateHandler(OnInvalidate);
                m_pNode.InvalidateIcon += new PM_BaseNodeBindingWrapper.InvalidateIconHandler(OnInvalidateIcon);
                m_pNode.IconCreationFinished += new PM_BaseNodeBindingWrapper.IconCreationFinishedHandler(OnIconCreationFinished);
                PMUI_StudyNodeHelper helper = (PMUI_StudyNodeHelper)m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE];
                bool bHasDoc = helper.HasNonDicomLoaded(m_pNode);
                // Studies with non-DICOM documents have no collapse or expand buttons.
                if ( bHasDoc )
                {
                    m_StudyBarModel.SetVisible("pmui.collapse", false);
                    m_StudyBarModel.SetVisible("pmui.expand", false);
                }
                get_and_draw_childs();
            }
            PerfLog.Log("PMUI", -1, "PMUI Study Init");
            Log.Debug(PackageID.PMUI, "Finish init\n");
        }
        /// <summary>
        /// The control leaves its study node: the handlers Init added come off, so a node shown
        /// again later does not call into this control once it is disposed.
        /// </summary>
        public override void Uninitialize()
        {
            if (m_pNode != null)
            {
                m_pNode.ListChanged -= new ListChangedEventHandler(OnListChanged);
                m_pNode.LoadCompleted -= new PM_BaseNodeBindingWrapper.LoadCompletedHandler(OnLoadCompleted);
                m_pNode.ExploreEnded -= new PM_BaseNodeBindingWrapper.ExploreEndedHandler(OnExploreEnded);
                m_pNode.BeforeItemDeleted -= new PM_BaseNodeBindingWrapper.BeforeItemDeletedHandler(OnBeforeItemDeleted);
                m_pNode.Invalidate -= new PM_BaseNodeBindingWrapper.InvalidateHandler(OnInvalidate);
                m_pNode.InvalidateIcon -= new PM_BaseNodeBindingWrapper.InvalidateIconHandler(OnInvalidateIcon);
                m_pNode.IconCreationFinished -= new PM_BaseNodeBindingWrapper.IconCreationFinishedHandler(OnIconCreationFinished);
            }
            base.Uninitialize();
        }
        /// <summary>
        /// The top line shows modality and body part, and the bottom line shows date, image count,
        /// availability and status. One extra tag per modality (or "default") is added to the
        /// bottom line unless it repeats a field already shown.
        /// </summary>
        private void update_headers()
        {
            PerfLog.Log("PMUI", 1, "PMUI Study update_headers");
            if (m_pNode != null)
            {
                string sTitleTop = "";
                string sTitleBottom = "";
                m_sModality = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("MODALITIES_IN_STUDY", m_pNode).ToString();
                string sBody = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("BODY_PART_EXAMINED", m_pNode).ToString();
                string sDate = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("STUDY_DATE_AND_TIME_NO_SEC", m_pNode).ToString();
                string sImages = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("NUMBER_OF_STUDY_RELATED_IMAGES", m_pNode).ToString();
                string sAvailability = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("EVVINEX_STUDY_AVAILABILITY", m_pNode).ToString();
                string sStatus = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("EVVINEX_STUDY_STATUS", m_pNode).ToString();


                PMUI_StudyNodeHelper helperStudy = (PMUI_StudyNodeHelper)m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE];
                bool bHasDoc = helperStudy.HasNonDicomLoaded(m_pNode);
                
                // Example: "ONLINE" becomes "Online".
                sAvailability = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(sAvailability.ToLower());
                sTitleTop = m_sModality +" "+ sBody ;
                
                
                if (bHasDoc)
                {
                    sTitleTop = "   " + sTitleTop +" "+ LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMUI_EXT_DOC");
                    sTitleBottom = "   ";
                }

                sTitleBottom = sTitleBottom + sDate + ", " + string.Format(LanguageSupport.Instance.GetGeneralString("IDS_PMA_IMAGES_NUM"), sImages) + ", " + sAvailability + ", " + sStatus;
                String sBottomTag;
                string sClearModality = helperStudy.ClearPRSRInModalityStr(m_sModality);
                if ((!sClearModality.Equals("")) && (m_hashModalityTag.ContainsKey(sClearModality.ToLower())))
                {
                    sBottomTag = (string)m_hashModalityTag[sClearModality.ToLower()];
                }
                else
                {
                    sBottomTag = (string)m_hashModalityTag["default"];
                }
                if ((!sBottomTag.Equals("")) &&
                    (sBottomTag.ToUpper() != "EVVINEX_STUDY_STATUS") &&
                    (sBottomTag.ToUpper() != "EVVINEX_STUDY_AVAILABILITY") &&
                    (sBottomTag.ToUpper() != "NUMBER_OF_STUDY_RELATED_IMAGES") &&
                    (sBottomTag.ToUpper() != "BODY_PART_EXAMINED") &&
                    (sBottomTag.ToUpper() != "MODALITIES_IN_STUDY") && //don't need to display them in the same line
                    (sBottomTag.ToUpper() != "EVVINEX_STUDY_BODY_PART") &&
                    (sBottomTag.ToUpper() != "STUDY_DATE_AND_TIME_NO_SEC") &&
                    (sBottomTag.ToUpper() != "EVVINEX_STUDY_BODY_PART"))
                {
                    string sBody2 = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue(sBottomTag.ToUpper(), m_pNode).ToString();
                    sTitleBottom = sTitleBottom + ", " + sBody2.ToLower();
                }
                // An empty study replaces both lines with a "no study" text and the date.
                if (m_pNode.NodeType == XNODE_NodeType.XNODE_NT_STUDY_DUMMY)
                {
                    sTitleTop = LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_NO_STUDY");
                    sTitleBottom = sDate;
                }
                MajorDescription = sTitleTop;
                MinorDescription = sTitleBottom;
            }
            PerfLog.Log("PMUI", -1, "PMUI Study update_headers");
        }
        /// <summary>
        /// Creates the bar model before Init_ItemPanel so the new panel binds to it. Licence checks
        /// hide buttons, while permission checks and anonymous sessions only disable them.
        /// </summary>
        protected override void init_buttons()
        {
            PerfLog.Log("PMUI", 1, "PMUI Study init_buttons");
            m_StudyBarModel = new WNDM.WNDM_DefaultBarModel("PMUI_STUDY");
            Init_ItemPanel(m_pMyAppearanceProperties.CurrMonitorResolution);

            IComSecurityManager spSecurity = new CComSecurityManagerClass();
            m_bHasStickNotesPermission = spSecurity.IsAllow().STICKY_VIEW();
            m_bHasReportPermission = spSecurity.IsAllow().WFLW_VIEW_REPORTS();
            m_bHasReportLicence = spSecurity.IsAllow().FEATURE("VIEW_REPORT");
            m_bHasStickyNotesLicence = spSecurity.IsAllow().FEATURE("STICKY_NOTES");
            m_StudyBarModel.RegisterPushButton("pmui.load");
            m_StudyBarModel.RegisterPushButton("pmui.sticky.notes");
            m_StudyBarModel.RegisterPushButton("pmui.report");
            m_StudyBarModel.RegisterPushButton("pmui.order");
            m_StudyBarModel.RegisterPushButton("pmui.expand");
            m_StudyBarModel.RegisterPushButton("pmui.collapse");
            m_StudyBarModel.RegisterLabelElement("pmui.major.desc");
            m_StudyBarModel.RegisterLabelElement("pmui.minor.desc");
            m_StudyBarModel.RegisterCheckButton("pmui.study.refresh");
            m_StudyBarModel.SetChecked("pmui.study.refresh", false);
            if (m_bIsExpand)
            {
                m_StudyBarModel.SetVisible("pmui.expand", false);
                m_StudyBarModel.SetVisible("pmui.collapse", true);
            }
            else
            {
                m_StudyBarModel.SetVisible("pmui.expand", true);
                m_StudyBarModel.SetVisible("pmui.collapse", false);
            }
            if (m_pNode.NodeType == XNODE_NodeType.XNODE_NT_STUDY_DUMMY)
            {
                m_StudyBarModel.SetEnabled("pmui.load", false);
                m_StudyBarModel.SetEnabled("pmui.sticky.notes", false);
            }
            if (Convert.ToBoolean(m_pNode.IsPrimary()))
            {
                m_StudyBarModel.SetVisible("pmui.study.refresh", true);
            }
            else
            {
                m_StudyBarModel.SetVisible("pmui.study.refresh", false);
            }

            if (!m_bHasStickyNotesLicence)
            {
                m_StudyBarModel.SetVisible("pmui.sticky.notes", false);
            }
            if (!m_bHasReportLicence)
            {
                m_StudyBarModel.SetVisible("pmui.report", false);
                m_StudyBarModel.SetVisible("pmui.order", false);
                m_StudyBarModel.SetVisible("pmui.report.view", false);
            }
            if (!m_bHasStickNotesPermission)
            {
                m_StudyBarModel.SetEnabled("pmui.sticky.notes", false);
            }
            PMUI_StudyNodeHelper helperStudy = (PMUI_StudyNodeHelper)m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE];
            if (!m_bHasReportPermission || helperStudy.IsAnonymousSession(m_pNode))
            {
                m_StudyBarModel.SetEnabled("pmui.report", false);
                m_StudyBarModel.SetEnabled("pmui.order", false);
                m_StudyBarModel.SetEnabled("pmui.report.view", false);
            }
            data_changed();
            PerfLog.Log("PMUI", -1, "PMUI Study init_buttons");
        }
        public void DataChanged()
        {
            data_changed();
        }
        /// <summary>
        /// Refreshes button states and headers from the node. The load button and the double-click
        /// handler follow LOADING_STATUS: disabled while loading, hidden once completed, enabled
        /// when partial.
        /// </summary>
        private void data_changed()
        {
            PerfLog.Log("PMUI", 1, "PMUI Study data changed");
            bool bEmptyStudy = false;
            if (m_pNode.NodeType == XNODE_NodeType.XNODE_NT_STUDY_DUMMY)
            {
                bEmptyStudy = true;
            }
            PMUI_StudyNodeHelper helperStudy = (PMUI_StudyNodeHelper)m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE];
            string sLoadingStatus = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("LOADING_STATUS", m_pNode).ToString();
            m_StudyBarModel.SetEnabled("pmui.order", (helperStudy.HasOrder(m_pNode) && m_bHasReportPermission && !helperStudy.IsAnonymousSession(m_pNode)));
            m_StudyBarModel.SetEnabled("pmui.report", (helperStudy.HasReport(m_pNode) && m_bHasReportPermission && !helperStudy.IsAnonymousSession(m_pNode)));

            if (Convert.ToBoolean(m_pNode.IsPrimary()))
            {
                m_StudyBarModel.SetVisible("pmui.study.refresh", true);
                m_StudyBarModel.SetEnabled("pmui.study.refresh", m_bAllowStudyRefresh);
            }
            else
            {
                m_StudyBarModel.SetVisible("pmui.study.refresh", false);
                m_StudyBarModel.SetEnabled("pmui.study.refresh", false);
            }
            String sBitmap;
            if (helperStudy.HasStickyNote(m_pNode))
            {
                sBitmap = "pmui.sticky.notes.png";
            }
            else
            {
                sBitmap = "pmui.no.sticky.notes.png";
            }
            int sIndex = Wnd_UiServices.Instance.GetMediumImageIndex(m_pMyAppearanceProperties.CurrMonitorResolution, sBitmap);
            m_StudyBarModel.SetImageIndex("pmui.sticky.notes", sIndex);
            m_StudyBarModel.SetEnabled("pmui.sticky.notes", m_bHasStickNotesPermission);
            if (bEmptyStudy)
            {
                m_StudyBarModel.SetText("pmui.load", "N/A");
            }
            else if (helperStudy.HasNonDicomLoaded(m_pNode) == true)
            {
                m_StudyBarModel.SetTooltip("pmui.load", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_LOAD"));
                m_StudyBarModel.SetVisible("pmui.load", true);
                // The handler is removed before it is added again, as in Init_ItemPanel, so
                // repeated data changes add it only once.
                pmui_StudyItemPanel.ItemPanel.DoubleClick -= new EventHandler(panel_DoubleClick);
                pmui_StudyItemPanel.ItemPanel.DoubleClick += new EventHandler(panel_DoubleClick);
            }
            else
            {
                if (sLoadingStatus.ToLower() == "loading")
                {
                    m_StudyBarModel.SetTooltip("pmui.load", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_LOADING"));
                    m_StudyBarModel.SetEnabled("pmui.load", false);
                    pmui_StudyItemPanel.ItemPanel.DoubleClick -= new EventHandler(panel_DoubleClick);
                    m_StudyBarModel.SetEnabled("pmui.study.refresh", false);
                }
                
                else if (sLoadingStatus.ToLower() == "loading completed")
                {
                    m_StudyBarModel.SetTooltip("pmui.load", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_LOADED"));
                    m_StudyBarModel.SetVisible("pmui.load", false);
                    pmui_StudyItemPanel.ItemPanel.DoubleClick -= new EventHandler(panel_DoubleClick);
                }
                
                else if (sLoadingStatus.ToLower() == "partially loaded")
                {
                    m_StudyBarModel.SetTooltip("pmui.load", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_COMPLETE"));
                    m_StudyBarModel.SetEnabled("pmui.load", true);
                    pmui_StudyItemPanel.ItemPanel.DoubleClick -= new EventHandler(panel_DoubleClick);
                    pmui_StudyItemPanel.ItemPanel.DoubleClick += new EventHandler(panel_DoubleClick);
                }
                else
                {
                    m_StudyBarModel.SetTooltip("pmui.load", LNGM.LanguageSupport.Instance.GetGeneralString("IDS_PMA_LOAD"));
                }
                WND_AppearanceObj appear = WND_AppearanceObj.Instance;
                //bug fix 3674136
                if (!sLoadingStatus.Equals(""))//set bold for loading status
                {
                    m_StudyBarModel.SetBoldFont("pmui.major.desc", true);
                    m_StudyBarModel.SetBoldFont("pmui.minor.desc", true);
                }

            }
            update_headers();
            PerfLog.Log("PMUI", -1, "PMUI Study data changed");
        }
        private void get_and_draw_childs()
        {
            // An empty node has nothing to draw.
            if (m_pNode.Count == 0)
            {
                return;
            }
            foreach (PM_BaseNodeBindingWrapper pChild in m_pNode)
            {
                add_series_or_group(m_pNode.IndexOf(pChild));
            }
        }
        /// <summary>
        /// Control names are "group"+GROUP_ID or "series"+SERIES_INSTANCE_UID. find_control and the
        /// selection manager both depend on this scheme, so these names must stay unique within one
        /// study.
        /// </summary>
        private string get_name(PM_BaseNodeBindingWrapper pChild)
        {
            if (pChild.NodeType == XNODE_NodeType.XNODE_NT_SERIES_GROUP)
            {
                return "group" + pChild.GetField("GROUP_ID", 0);
            }
            else
            {
                return "series" + pChild.GetField("SERIES_INSTANCE_UID", 0);
            }
        }

        /// <summary>
        /// True for any of the three loading states, including one still in progress.
        /// </summary>
        public bool IsLoaded
        {
            get
            {
                string sStatus = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("LOADING_STATUS", m_pNode).ToString();


                if ((sStatus.ToLower() == "loading") ||
                    (sStatus.ToLower() == "loading completed") ||
                    (sStatus.ToLower() == "partially loaded"))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Loads only the series units that are selected; group units are skipped.
        /// </summary>
        private void OnSeriesLoad()
        {
            ArrayList aSelectedModels = new ArrayList();
            foreach (PMUI_SeriesGroupBaseUnit itm in flowIconsPanel.Controls)
            {
                if ((itm.IsItAGroup == false) && (itm.Selected == true))
                {
                    aSelectedModels.Add(itm.Node);
                }
            }
            int nModelIndex = ModelIndex;

            if (nModelIndex >= 0)
            {
                RaiseSeriesLoad(m_pSelectionManager.CurrentPatient, nModelIndex, aSelectedModels, true);
            }
            else
            {
                Log.Error(PackageID.PMUI, "OnSeriesLoad Failed to get model index\n");
            }   
        }
        private void OnGroupDisplay()
        {
            ArrayList aSelectedModels = new ArrayList();
            foreach (PMUI_SeriesGroupBaseUnit itm in flowIconsPanel.Controls)
            {
                if ((itm.IsItAGroup == true) && (itm.Selected == true))
                {
                    aSelectedModels.Add(itm.Node);
                }
            }
            int nModelIndex = ModelIndex; 
            
            if (nModelIndex >= 0)
            {
                RaiseGroupDisplay(m_pSelectionManager.CurrentPatient, nModelIndex, aSelectedModels);
            }
            else
            {
                Log.Error(PackageID.PMUI, "OnGroupDisplay Failed to get model index\n");
            }
        }
        /// <summary>
        /// Asks for a load of all series units, whether or not they are selected, and only when
        /// there is at least one.
        /// </summary>
        public void CompleteLoad()
        {
            ArrayList aSelectedModels = new ArrayList();
            foreach (PMUI_SeriesGroupBaseUnit itm in flowIconsPanel.Controls)
            {
                if (itm.IsItAGroup == false)
                {
                    aSelectedModels.Add(itm.Node);
                }
            }
            if (aSelectedModels.Count > 0)
            {
                int nModelIndex = ModelIndex;
                if (nModelIndex >= 0)
                {
                    RaiseSeriesLoad(m_pSelectionManager.CurrentPatient,nModelIndex, aSelectedModels, false);
                }
                else
                {
                    Log.Error(PackageID.PMUI, "failed to get study model index\n");
                }
            }
        }
        public void ChangeRefreshMode()
        {
            bool bValue = m_StudyBarModel.GetChecked("pmui.study.refresh");
            m_StudyBarModel.SetChecked("pmui.study.refresh", !bValue);
        }
        private void OnChildUnitResized(object sender)
        {
            flowIconsPanel.Refresh();
            RaiseUnitResized();
        }
        public bool HasChilds()
        {
            return (this.flowIconsPanel.Controls.Count > 0);
        }
        private void OnChildUnitClicked(object parent, object sc, Boolean bCtrlDown, MouseButtons button)
		{
			PMUI_SeriesGroupBaseUnit ctl = (PMUI_SeriesGroupBaseUnit)sc;
			RaiseSeriesGroupClicked(sc, button);
		}
        /// <summary>
        /// Handlers are detached first and the controls are disposed in reverse order, so removing
        /// a control never changes the index of one not yet visited. The panel and the control are
        /// hidden during the work to avoid repaints.
        /// </summary>
        public override void ClearAll()
        {
            SuspendLayout();
            Visible = false;
            flowIconsPanel.Visible = false;
            flowIconsPanel.SuspendLayout();
            Log.Debug(PackageID.PMUI, "before clear");
            foreach (PMUI_SeriesGroupBaseUnit pChild in this.flowIconsPanel.Controls)
            {
                pChild._SeriesLoad -= new PMUI_SeriesGroupBaseUnit._SeriesLoadHandler(OnSeriesLoad);
                pChild._GroupDisplay -= new PMUI_SeriesGroupBaseUnit._GroupDisplayHandler(OnGroupDisplay);
                pChild.SeriesGroupClicked -= new PMUI_SeriesGroupBaseUnit.SeriesGroupClickedHandler(OnChildUnitClicked);
                pChild.UnitResized -= new WND_BaseUserControl.UnitResizedHandler(OnChildUnitResized);
                pChild.Visible = false;
                pChild.ClearAll();
                pChild.RemoveListener(m_pMyAppearanceProperties);
                pChild.Uninitialize();
            }
            for (int i = (flowIconsPanel.Controls.Count - 1); i >= 0; i--)
            {
                Control c = flowIconsPanel.Controls[i];
                flowIconsPanel.Controls.Remove(c);
                c.Dispose();
            }
            flowIconsPanel.Controls.Clear();

            Log.Debug(PackageID.PMUI, "after clear");

            flowIconsPanel.ResumeLayout();
            base.ClearAll();
            Visible = true;
            flowIconsPanel.Visible = true;
            ResumeLayout();

        }
        public void ClearAllSelected(string sExceptName)
        {
            foreach (PMUI_SeriesGroupBaseUnit ctl in this.flowIconsPanel.Controls)
            {
                if (ctl.Name != sExceptName)
                {
                    ctl.Selected = false;
                }
            }
        }
        public override ICON_SIZE IconSize
        {
            set
            {
                Log.Debug(PackageID.PMUI, "IconSize changed");
                if (m_eIconSize != value)
                {
                    m_eIconSize = value;
                    foreach (PMUI_SeriesGroupBaseUnit ctl in this.flowIconsPanel.Controls)
                    {
                        ctl.IconSize = m_eIconSize;
                    }
                 }
            }
        }
        public override void IconSizeChanged()
        {
            flowIconsPanel.SuspendLayout();
            bool bHiden = false;
            if (this.flowIconsPanel.Visible)
            {
                this.flowIconsPanel.Visible = false;
                bHiden = true;
            }
            foreach (PMUI_SeriesGroupBaseUnit ctl in this.flowIconsPanel.Controls)
            {
                ctl.IconSizeChanged();
            }
            if (bHiden)
            {
                this.flowIconsPanel.Visible = true;
            }
            flowIconsPanel.ResumeLayout();
        }
        /// <summary>
        /// Switching between icon and text units means rebuilding every child. LockWindowUpdate
        /// stops drawing of the window until the rebuild is done.
        /// </summary>
        public override VIEW_TYPE ViewMode
        {
            set
            {
                if (m_eViewMode != value)
                {
                    Wnd_Win32NativeServices.LockWindowUpdate(this.Handle);
                    m_eViewMode = value;
                    ClearAll();
                    foreach (PM_BaseNodeBindingWrapper pChild in m_pNode)
                    {
                        add_series_or_group(m_pNode.IndexOf(pChild));
                    }
                    Wnd_Win32NativeServices.LockWindowUpdate(IntPtr.Zero);
                }
            }
        }
		public int SelectedGroup
		{
			get
			{
				foreach (PMUI_SeriesGroupBaseUnit pChild in this.flowIconsPanel.Controls)
				{
					if ((pChild.Selected) && (pChild.IsItAGroup))
					{
						return pChild.GroupID;
					}
				}
				return -1;
			}
		}
       /// <summary>
       /// When a group node arrives for a series that is already shown, the existing series control
       /// is reused for the group. Its name, node and selection entry are carried over, so no
       /// flicker or lost selection results.
       /// </summary>
       private bool merge_nodes(int nUID)
        {
            PerfLog.Log("PMUI", 1, "PMUI study ===> merge_nodes");
            PM_BaseNodeBindingWrapper pChild = (PM_BaseNodeBindingWrapper)m_pNode[nUID];

            PMUI_SeriesGroupBaseUnit ctl = null;
            if (pChild.XNode.Type != XNODELib.XNODE_NodeType.XNODE_NT_SERIES)
            {
                ctl = find_matching_series(nUID);
                if (ctl != null)
                {
                    string sGroupName = get_name(pChild);
                    // The selection is keyed by control name, so the entry is moved from the
                    // series name to the group name before the control is renamed.
                    if (m_pSelectionManager.IsSelected(Name, ctl.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL))
                    {
                        m_pSelectionManager.RemoveSelection(Name, ctl.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL);

                        SelObject sel = default(SelObject);
                        sel.sNameUnique = sGroupName;
                        sel.nModelID = nUID;
                        m_pSelectionManager.AddSelection(Name, sel, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL, false);
                    }
                    Log.Debug(PackageID.PMUI, "MERGE = " + ctl.Name+ " and group id="+sGroupName);
                    ctl.Name = sGroupName;
                    ctl.Node = (PM_BaseNodeBindingWrapper)m_pNode[nUID];
                    ctl.DataChanged();
                    PerfLog.Log("PMUI", -1, "PMUI study ===> merge_nodes");
                    return true;
                }
            }
            PerfLog.Log("PMUI", -1, "PMUI study ===> merge_nodes");
            return false;
        }
        /// <summary>
        /// Creates a child unit for the node at nUID and places it in sorted order. A unit that
        /// already exists is left as it is. A group that takes over the control of its matching
        /// series is re-positioned instead of created.
        /// </summary>
        private void add_series_or_group(int nUID)
        {
            PerfLog.Log("PMUI", 1, "PMUI study ===>add_series_or_group");
            PMUI_SeriesGroupBaseUnit ctl = find_control(nUID);
            if (ctl != null)
            {
                return;
            }
            PM_BaseNodeBindingWrapper pMod = (PM_BaseNodeBindingWrapper)m_pNode[nUID];
            if ((pMod.NodeType == XNODE_NodeType.XNODE_NT_SERIES_GROUP) && (merge_nodes(nUID)))
            {
                ctl = find_control(nUID);
                int index = get_group_series_pos(ctl);
                int nPos = flowIconsPanel.Controls.IndexOf(ctl);
                
                // get_group_series_pos gives 0 for an all-in-one group, and the code sets it to 1
                // so that index-1 stays 0 and never becomes -1. The merged control is also already
                // counted in the panel, which is why one is subtracted.
                if(index == 0) // fixed bug 3651891
                {
                    index = 1; // get_group_series_pos function return 0 in case all in one group arrive to the pma
                }
                if (nPos != index - 1)
                {
                    flowIconsPanel.Controls.SetChildIndex(ctl, index - 1);
                }
                return;
            }
            if (m_eViewMode == VIEW_TYPE.Thumbnails)
            {
                ctl = new PMUI_SeriesGroupIconUnit();
            }
            else
            {
                ctl = new PMUI_SeriesGroupTextUnit();
            }
            // Kept hidden until it is inserted, so the half-initialised unit never paints at the
            // end of the panel.
            ctl.Visible = false;
            ctl.CFGHelper = m_pCFGHelper;
            ctl.AddListener(m_pMyAppearanceProperties);
            ctl.InitUI();
            ctl.InNewStripView = m_bInNewStripView;
            ctl.NodeHelpers = this.m_pNodeHelpers;
            ctl.Init(pMod, m_sModality);
            ctl.IconSize = m_eIconSize;
            ctl.SelectedBackColor = Color.FromArgb(49, 106, 197);
            ctl.RefreshedFrameColor = System.Drawing.Color.OrangeRed;
            ctl.BarModel = BarModel;
            // On a monochrome monitor the refreshed frame is drawn differently, since colour alone
            // would not show there.
            ctl.ChangeRefreshedFrameType = WND_BaseUserControl.m_pUI.get_MonitorType(m_pMyAppearanceProperties.CurrMonitor) == GRAPHIC_CONTEXT_TYPE.GCT_GRAYSCALE;
            if (pMod != null)
            {
                ctl.Name = get_name(pMod);
                // The selection state comes from the selection manager, so a unit that is rebuilt
                // after a view-mode or resolution change stays selected.
                ctl.Selected = (m_pSelectionManager.IsSelected(Name.ToString(), ctl.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL));
            }
            ctl._SeriesLoad += new PMUI_SeriesGroupBaseUnit._SeriesLoadHandler(OnSeriesLoad);
            ctl._GroupDisplay += new PMUI_SeriesGroupBaseUnit._GroupDisplayHandler(OnGroupDisplay);
            ctl.SeriesGroupClicked += new PMUI_SeriesGroupBaseUnit.SeriesGroupClickedHandler(OnChildUnitClicked);
            ctl.UnitResized += new WND_BaseUserControl.UnitResizedHandler(OnChildUnitResized);
    		int index2 = get_group_series_pos(ctl);
			insert_at(ctl, index2);
			ctl.Visible = true;
            PerfLog.Log("PMUI", -1, "PMUI study ===>add_series_or_group");
        }
        /// <summary>
        /// Inserts by appending and then shifting content rather than by reordering child controls.
        /// Each control from nPos onward takes on the node, name and bitmaps of its left neighbour,
        /// and the new unit's data is then written into slot nPos.
        /// </summary>
        private void insert_at(Control pCtl, int nPos)
        {
			if ((this.flowIconsPanel.Controls.Count == 0) || (nPos == this.flowIconsPanel.Controls.Count))
			{
				Log.Debug(PackageID.PMUI, "Insertting node in the end\n");

                PerfLog.Log("PMUI", 1, "PMUI study ===>FlowPanel add to the end ");
				flowIconsPanel.SuspendLayout();
				flowIconsPanel.Controls.Add(pCtl);
				flowIconsPanel.ResumeLayout();
                PerfLog.Log("PMUI", -1, "PMUI study ===>FlowPanel add to the end ");

				return;
			}
			// The new control's identity is saved before the append, because the shift loop
			// overwrites the control at the end, and that control is pCtl itself.
			PMUI_SeriesGroupBaseUnit ctl = (PMUI_SeriesGroupBaseUnit)pCtl;
			PM_BaseNodeBindingWrapper pMod = ctl.Node;
			string sName = ctl.Name;
            Bitmap icon = ctl.IconBitmap;
            Hashtable hash = ctl.BitmapsCollection;
            bool bSelected = ctl.Selected;
            PerfLog.Log("PMUI", 1, "PMUI study ===>FlowPanel add to the end 1");

            flowIconsPanel.SuspendLayout();
            flowIconsPanel.Controls.Add(pCtl);
            flowIconsPanel.ResumeLayout();
            PerfLog.Log("PMUI", -1, "PMUI study ===>FlowPanel add to the end 1");

            PerfLog.Log("PMUI", 1, "PMUI study ===>copy control");
            // Runs from the end toward nPos so every source is read before it is overwritten.
            // Example: Count 4 after the append with nPos 1 copies 2→3, then 1→2, then 0→1 is not
            // done; slot 1 then gets the new data.
            for (int i = flowIconsPanel.Controls.Count - 1; i > nPos; i--)
            {

                PMUI_SeriesGroupBaseUnit dest = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[i];
                PMUI_SeriesGroupBaseUnit source = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[i - 1];
                copy_control(ref dest, source);
            }
            PMUI_SeriesGroupBaseUnit destLocation = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[nPos];
            destLocation.BitmapsCollection = hash;
            destLocation.IconBitmap = icon;
            destLocation.Selected = bSelected;
            // Init and DataChanged are required here as well as the bitmap copy; otherwise slot
            // nPos keeps showing the node that was shifted out.
            destLocation.Init(pMod, m_sModality); //added for fix 3676488
            destLocation.DataChanged(); //added for fix 3676488
            destLocation.Name = sName;
            PerfLog.Log("PMUI", -1, "PMUI study ===>copy control");


        }
        /// <summary>
        /// Makes pDest show pSrc's node. The name comes from the node instead of pSrc.Name, so the
        /// control can still be found by find_control after the shift.
        /// </summary>
        private void copy_control(ref PMUI_SeriesGroupBaseUnit pDest, PMUI_SeriesGroupBaseUnit pSrc)
        {
            pDest.Init(pSrc.Node, m_sModality);
            pDest.DataChanged();
            pDest.Name = get_name(pSrc.Node);
            pDest.BitmapsCollection = pSrc.BitmapsCollection;
            pDest.IconBitmap = pSrc.IconBitmap;
            pDest.InDragOperation = pSrc.InDragOperation;
            pDest.Selected = pSrc.Selected;
        }
        /// <summary>
        /// Returns the zero-based slot in flowIconsPanel where pCtl should be placed. pCtl is not
        /// yet in the panel when this is called from add_series_or_group.
        /// </summary>
        private int default_get_group_series_pos(PMUI_SeriesGroupBaseUnit pCtl)
        {
			string sSeriesIndex = pCtl.Node.GetField("SERIES_NUMBER", -1);
			int nPos;
			if (this.flowIconsPanel.Controls.Count == 0)
			{
				return 0;
			}
			// All-in-one groups and series always take the first slot; key groups are always
			// appended.
			if (pCtl.IsAllInOneGroup)
			{
				return 0;
			}
			if (pCtl.IsAllInOneSeries)
			{
				return 0;
			}
			if (pCtl.IsKeyGroup)
			{
				return flowIconsPanel.Controls.Count;
			}
			// A unit with no numeric series number goes after the last non-key unit, which leaves
			// key groups at the tail. When every unit is a key group the result is 0.
			if ((sSeriesIndex.Equals("")) || (!Wnd_UiServices.Instance.IsNumeric(sSeriesIndex)))
			{
				nPos = 0;
				for (int i = flowIconsPanel.Controls.Count - 1; i >= 0; i--)
				{
					PMUI_SeriesGroupBaseUnit ctl = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[i];
					if (ctl.IsKeyGroup == false)
					{
						nPos = i + 1;
						break;
					}
				}
				return nPos;
			}
			// Default sort by SERIES_NUMBER. The starting value Count means "append" when no unit
			// sorts after this one.
			nPos = flowIconsPanel.Controls.Count;
			int j = 0;
			// Slot 0 is kept for an all-in-one group or series, so the scan starts at 1 when one
			// is already there.
			PMUI_SeriesGroupBaseUnit ctl2 = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[0];
			if ((ctl2.IsAllInOneGroup) || (ctl2.IsAllInOneSeries))
			{
				j++;
			}
			for (int i = j; i < flowIconsPanel.Controls.Count; i++)
			{
                Control currCtl = this.flowIconsPanel.Controls[i];
                if (currCtl == null)
                    break;
                PMUI_SeriesGroupBaseUnit ctl = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[i];
				// Key groups always sit at the end, so a numbered unit must come before the first
				// key group.
				if (ctl.IsKeyGroup)
				{
					nPos = i;
					break;
				}
				string sTestedSeriesIndex = ctl.Node.GetField("SERIES_NUMBER", -1);
				// Units without a numeric series number come after all numbered ones. A numbered
				// unit stops in front of the first of them.
				if ((sTestedSeriesIndex.Equals("")) || (!Wnd_UiServices.Instance.IsNumeric(sTestedSeriesIndex)))
				{
					nPos = i;
					break;
				}
				// Compare tags values
				string sNodeGroupIndexInSeries = pCtl.Node.GetField("GROUP_INDEX_IN_SERIES", -1);
				string sCtlGroupIndexInSeries = ctl.Node.GetField("GROUP_INDEX_IN_SERIES", -1);
				if (double.Parse(sTestedSeriesIndex) == double.Parse(sSeriesIndex))
				{
					if ((sNodeGroupIndexInSeries.Equals("")) || (double.Parse(sNodeGroupIndexInSeries) == -1) || (sCtlGroupIndexInSeries.Equals("")) || (double.Parse(sCtlGroupIndexInSeries) == -1))
					{
						continue;
					}
					// Equal or lower existing indices are passed over; the new unit stops in front
					// of the first unit whose index is strictly higher. Example: indices 1,2,4
					// with a new 3 give position 2.
					if (double.Parse(sCtlGroupIndexInSeries) <= double.Parse(sNodeGroupIndexInSeries))
					{
						continue;
					}
					nPos = i;
					break;
				}
				// Series numbers are compared as doubles, so "10" sorts after "9". The first
				// existing unit with a larger number gives the insertion slot.
				if (double.Parse(sTestedSeriesIndex) > double.Parse(sSeriesIndex))
				{
					nPos = i;
					break;
				}
			}
			Log.Debug(PackageID.PMUI, "Series Number= " + sSeriesIndex + " Position=" + nPos.ToString());
			return nPos;
        }
        /// <summary>
        /// Chooses the sort tag by the node's modality, using the "default" entry when that
        /// modality is not configured. With no sorting tags loaded, or with SERIES_NUMBER chosen,
        /// the numeric default ordering is used.
        /// </summary>
        private int get_group_series_pos(PMUI_SeriesGroupBaseUnit pCtl)
        {
            string sSortByTag = "SERIES_NUMBER";
            string sSortTag = sSortByTag;
            if (m_hashModalitySortingTags.Count > 0)
            {
                // GetField is called with -1 here and in the sorting code. Lookups are done on
                // lowercase keys, which matches how the modality keys are looked up elsewhere.
                string sModalityName = pCtl.Node.GetField("MODALITY", -1).ToLower();
                if ((!sModalityName.Equals("")) && (m_hashModalitySortingTags.ContainsKey(sModalityName.ToLower())))
                {
                    sSortTag = (string)m_hashModalitySortingTags[sModalityName.ToLower()];
                }
                else
                {
                    sSortTag = (string)m_hashModalitySortingTags["default"];
                }
            }
            if (sSortTag.Equals(sSortByTag))
            {
                return default_get_group_series_pos(pCtl);
            }
            if (this.flowIconsPanel.Controls.Count == 0)
            {
                return 0;
            }
            if (pCtl.IsAllInOneGroup)
            {
                return 0;
            }
            if (pCtl.IsAllInOneSeries)
            {
                return 0;
            }
            if (pCtl.IsKeyGroup)
            {
                return flowIconsPanel.Controls.Count;
            }
            // A unit whose node lacks the sort tag goes after the last non-key unit, so untagged
            // units collect at the end of the sorted run and key groups still stay last.
            if (!pCtl.Node.CheckTag(sSortTag))
            {
                int nLastPos = 0;
                for (int i = this.flowIconsPanel.Controls.Count - 1; i >= 0; i--)
                {
                    PMUI_SeriesGroupBaseUnit ctl = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[i];
                    if (ctl.IsKeyGroup == false)
                    {
                        nLastPos = i + 1;
                        break;
                    }
                }
                return nLastPos;
            }
            int nPos = flowIconsPanel.Controls.Count;
            int j = 0;
            PMUI_SeriesGroupBaseUnit ctl2 = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[0];
            if ((ctl2.IsAllInOneGroup) || (ctl2.IsAllInOneSeries))
            {
                j++;
            }
            for (int i = j; i < flowIconsPanel.Controls.Count; i++)
            {
                Control currCtl = this.flowIconsPanel.Controls[i];
                if (currCtl == null)
                    break;
                PMUI_SeriesGroupBaseUnit ctl = (PMUI_SeriesGroupBaseUnit)this.flowIconsPanel.Controls[i];
                if (ctl.IsKeyGroup)
                {
                    nPos = i;
                    break;
                }
                if (!ctl.Node.CheckTag(sSortTag))
                {
                    nPos = i;
                    break;
                }
                long lEval = pCtl.Node.CompareByTag(ctl.Node, sSortTag);

                // Compare tags values
                if (lEval == 0)
                {
                    // Sorting by a configured tag: CompareByTag orders the new unit against each
                    // existing one; a result of zero means the same tag value, and then
                    // GROUP_INDEX_IN_SERIES breaks the tie as in the series-number path.
                    string sNodeGroupIndexInSeries = pCtl.Node.GetField("GROUP_INDEX_IN_SERIES", -1);
                    string sCtlGroupIndexInSeries = ctl.Node.GetField("GROUP_INDEX_IN_SERIES", -1);
                    if ((sNodeGroupIndexInSeries.Equals("")) || (double.Parse(sNodeGroupIndexInSeries) == -1) || (sCtlGroupIndexInSeries.Equals("")) || (double.Parse(sCtlGroupIndexInSeries) == -1))
                    {
                        continue;
                    }
                    if (double.Parse(sCtlGroupIndexInSeries) <= double.Parse(sNodeGroupIndexInSeries))
                    {
                        continue;
                    }
                    nPos = i;
                    break;
                }
                else if (lEval <= -1)
                {
                    nPos = i;
                    break;
                }
            }
            string sSeriesIndex = pCtl.Node.GetField(sSortTag, -1);
            Log.Debug(PackageID.PMUI, "Series = " + sSeriesIndex + " Position=" + nPos.ToString() + " - sorting by tag: " + sSortTag);
            return nPos;
        }
		/// <summary>
		/// Deselecting also deselects every child and clears this study's series and group
		/// selection. Setting the same value does nothing.
		/// </summary>
		public bool Selected
		{
			get { return m_bSelected; }
			set
			{
				if (m_bSelected == value)
					return;

				m_bSelected = value;
				if (m_bSelected)
				{
					Log.Debug(PackageID.PMUI, "apply color");
                    apply_colors(Color.FromArgb(49, 106, 197),
                                 Color.FromArgb(49, 106, 197),
                                 Color.White);
					Log.Debug(PackageID.PMUI, "end apply color");
				}
				else
				{
					Log.Debug(PackageID.PMUI, "apply un select color");
                    apply_colors(Color.FromArgb(229, 229, 229),
                                 Color.FromArgb(229, 229, 229),
                                 Color.FromArgb(75, 75, 75));
					Log.Debug(PackageID.PMUI, "apply un select color");
					foreach (PMUI_SeriesGroupBaseUnit ctl in this.flowIconsPanel.Controls)
					{
						ctl.Selected = Selected;
					}					
					m_pSelectionManager.ClearSelection(Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL);
				}
			}
		}
        private void apply_colors(Color clrBack, Color clrBack2, Color clrFore)
        {
            this.pmui_StudyItemPanel.apply_colors(clrBack, clrBack2, clrFore);
        }
        private void lblDescMajor_Click(object sender, EventArgs e)
        {
            if (!m_bSelected)
            {
                RaiseStudyHeaderClicked();
            }
        }
        private void lblDescMinor_Click(object sender, EventArgs e)
        {
            if (!m_bSelected)
            {
                RaiseStudyHeaderClicked();
            }
        }

        private void ItemPanel_Click(object sender, EventArgs e)
        {
            MouseEventArgs mouseE = (MouseEventArgs)e;
            if (!m_bSelected)
            {
                RaiseStudyHeaderClicked();
            }
        }
		/// <summary>
		/// Marks the mouse button down flag as true and saves the position of the mouse in
		/// m_pMouseDownPoint.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ItemPanel_MouseDown(object sender, MouseEventArgs e)
		{
			this.m_bMouseDownFlag = true;
			this.m_pMouseDownPoint = new Point(e.X, e.Y);
		}

		/// <summary>
		/// If the mouse button is held down and the mouse has moved more than 3 pixels since the
		/// mouse down notification, selects the study if it is not selected and starts a drag and drop procedure.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ItemPanel_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.m_bMouseDownFlag)
			{
				Point currPoint = new Point(e.X, e.Y);
				double nX = (double)currPoint.X - m_pMouseDownPoint.X;
				double nY = (double)currPoint.Y - m_pMouseDownPoint.Y;
				double nDiff = Math.Sqrt(nX * nX + nY * nY);
				if (nDiff > 3)
				{
					if (!this.m_bSelected)
					{
						this.RaiseStudyHeaderClicked();
					}
					StartDragAndDrop();
				}
			}
		}

		/// <summary>
		/// Marks the mouse button down flag as false and resets the position of the mouse.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ItemPanel_MouseUp(object sender, MouseEventArgs e)
		{
			m_bMouseDownFlag = false;
			m_pMouseDownPoint = Point.Empty;
		}

		/// <summary>
		/// Marks the mouse button down flag as false and resets the position of the mouse.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ItemPanel_MouseLeave(object sender, EventArgs e)
		{
			m_bMouseDownFlag = false;
			m_pMouseDownPoint = Point.Empty;
		}

		/// <summary>
		/// This function activates the DoDragDrop() function, but before doing this it creates a
		/// DataObject instance and populates it with the unique identifier of the study, so the target
		/// control can know what study to load into the view;
		/// </summary>
		private void StartDragAndDrop()
		{
			DataObject d = new DataObject();
			string sID = m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("STUDY_INSTANCE_UID", m_pNode).ToString();
			if (!sID.Equals(""))
			{
				Log.Debug(PackageID.PMUI, "StartDragAndDrop study uid=" + sID + "\n");
				d.SetText(sID);
				string sType = "MPStudyFormat";
				d.SetData(sType.GetType(), sType);
				DoDragDrop(d, DragDropEffects.Move);
			}

		}
		public void DoSelect()
		{
			Selected = !Selected;
		}
        /// <summary>
        /// Finds a unit by the name built from the node at nUID. The nUID index must be valid in
        /// m_pNode.
        /// </summary>
        private PMUI_SeriesGroupBaseUnit find_control(int nUID)
        {
            PM_BaseNodeBindingWrapper pMod = (PM_BaseNodeBindingWrapper)m_pNode[nUID];
            string sName = get_name(pMod);
            if (flowIconsPanel != null)
            {
                Control[] ctls = flowIconsPanel.Controls.Find(sName, true);
                if (ctls.GetLength(0) > 0)
                {
                    return (PMUI_SeriesGroupBaseUnit)ctls[0];
                }
            }
            return null;
        }

        private PMUI_SeriesGroupBaseUnit find_matching_group(int nUID) 
        {
            PM_BaseNodeBindingWrapper pMod = (PM_BaseNodeBindingWrapper)m_pNode[nUID];
            string sSeriesNumber = pMod.GetField("SERIES_NUMBER", -1);
            if (sSeriesNumber.Equals(""))
            {
                return null;
            }
            foreach (PMUI_SeriesGroupBaseUnit pChild in this.flowIconsPanel.Controls)
            {
                if ((pChild.IsItAGroup) && (pChild.Node.GetField("GROUP_TYPE", -1) != "PM_GROUP_ALL") &&(sSeriesNumber == pChild.Node.GetField("SERIES_NUMBER", -1)))
                {
                    return pChild;
                }
            }
            return null;
        }
            
        /// <summary>
        /// For an all-in-one group, returns the all-in-one series unit. Otherwise returns the
        /// non-group unit with the same SERIES_INSTANCE_UID. An empty UID gives null.
        /// </summary>
        private PMUI_SeriesGroupBaseUnit find_matching_series(int nUID)
        {
            PM_BaseNodeBindingWrapper pMod = (PM_BaseNodeBindingWrapper)m_pNode[nUID];
            if (pMod.GetField("GROUP_TYPE", -1) == "PM_GROUP_ALL")
            {
                foreach (PMUI_SeriesGroupBaseUnit pChild in this.flowIconsPanel.Controls)
                {
                    if (pChild.IsAllInOneSeries)
                    {
                       return pChild;
                    }
                }
            }

            string sSeriesUID = pMod.GetField("SERIES_INSTANCE_UID", -1);
            if (sSeriesUID.Equals(""))
            {
                return null;
            }
            foreach (PMUI_SeriesGroupBaseUnit pChild in this.flowIconsPanel.Controls)
            {
                if ((!pChild.IsItAGroup) && (sSeriesUID == pChild.Node.GetField("SERIES_INSTANCE_UID", -1)))
                {
                    return pChild;
                }
            }
            return null;

        }
        /// <summary>
        /// Detaches the handlers, drops the selection and disposes the unit before the model
        /// removes the item. nIndex must still resolve in m_pNode at this point.
        /// </summary>
        private void OnBeforeItemDeleted(int nIndex)
        {
            PerfLog.Log("PMUI", 1, "PMUI study ===>OnBeforeItemDeleted");
            PMUI_SeriesGroupBaseUnit ctl = find_control(nIndex);
            if (ctl != null)
            {
                PMUI_SeriesGroupBaseUnit pChild = ctl;
                pChild._SeriesLoad -= new PMUI_SeriesGroupBaseUnit._SeriesLoadHandler(OnSeriesLoad);
                pChild._GroupDisplay -= new PMUI_SeriesGroupBaseUnit._GroupDisplayHandler(OnGroupDisplay);
                pChild.SeriesGroupClicked -= new PMUI_SeriesGroupBaseUnit.SeriesGroupClickedHandler(OnChildUnitClicked);
                pChild.UnitResized -= new WND_BaseUserControl.UnitResizedHandler(OnChildUnitResized);

                pChild.Uninitialize();
 
                Wnd_Win32NativeServices.LockWindowUpdate(this.Handle);
                bool bSelected = m_pSelectionManager.IsSelected(this.Name.ToString(), pChild.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL);
                if (bSelected)
                {
                    m_pSelectionManager.RemoveSelection(this.Name.ToString(), pChild.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL);
                }
                flowIconsPanel.Controls.Remove(ctl);
                ctl.Visible = false;
                ctl.ClearAll();
                ctl.RemoveListener(m_pMyAppearanceProperties);
                ctl.Uninitialize();
                ctl.Dispose();
                Wnd_Win32NativeServices.LockWindowUpdate(IntPtr.Zero);
            }
            PerfLog.Log("PMUI", -1, "PMUI study ===>OnBeforeItemDeleted");
        }
        /// <summary>
        /// Matches the suspend done in OnListChanged when the first series arrived.
        /// </summary>
        private void OnExploreEnded(int nIndex)
        {
            flowIconsPanel.Visible = true;
            
            Log.Debug(PackageID.PMUI, "Query Ended.Number of series " + m_pSeriesList.Count.ToString());

            flowIconsPanel.ResumeLayout();
            
            ResumeLayout();
            
            m_pSeriesList.Clear();
            if (ExploreEnded != null)
            {
                ExploreEnded(this);
            }
        }
        
        /// <summary>
        /// Load completion can arrive for a node that has no unit yet, and in that case one is
        /// created.
        /// </summary>
        private void OnLoadCompleted(int nIndex)
        {
            PerfLog.Log("PMUI", 1, "PMUI study ===>OnLoadCompleted");
            PMUI_SeriesGroupBaseUnit ctl = find_control(nIndex);
            if (ctl == null)
            {
                add_series_or_group(nIndex);

                Log.Debug(PackageID.PMUI, "got Load complete and group not found\n");
            }
            else
            {
                ctl.LoadCompleted();
            }
            PerfLog.Log("PMUI", -1, "PMUI study ===>OnLoadCompleted");
        }
        
        /// <summary>
        /// Series arriving for a non-primary study are counted in m_pSeriesList. The first one
        /// suspends layout and hides the panel, and OnExploreEnded resumes the layout and clears
        /// the list. These two calls must stay paired.
        /// </summary>
        private void OnListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemAdded)
            {
                PM_BaseNodeBindingWrapper pMod = (PM_BaseNodeBindingWrapper)m_pNode[e.NewIndex];
                if (pMod.NodeType == XNODE_NodeType.XNODE_NT_SERIES)
                {
                    if (Convert.ToBoolean(m_pNode.IsPrimary()) == false)
                    {
                        Log.Debug(PackageID.PMUI, "insert series");
                        m_pSeriesList.Add(e.NewIndex);
                        if (m_pSeriesList.Count == 1)
                        {

                            Log.Debug(PackageID.PMUI, "First series arrived");
                            flowIconsPanel.Visible = false;

                            flowIconsPanel.SuspendLayout();

                            SuspendLayout();
                            if (ExploreStarted != null)
                            {
                                ExploreStarted(this);
                            }
                        }
                    }
                }
                else
                {
                    Log.Debug(PackageID.PMUI, "insert group");
                }


				add_series_or_group(e.NewIndex);
				return;
			}
			if (e.ListChangedType == ListChangedType.ItemChanged)
			{
                PerfLog.Log("PMUI", 1, "PMUI study ===>ItemChanged");
				PMUI_SeriesGroupBaseUnit ctl = find_control(e.NewIndex);
				if (ctl == null)
                {
					add_series_or_group(e.NewIndex);
				}
				else
				{
                    Log.Debug(PackageID.PMUI, "data changed");
					Wnd_Win32NativeServices.LockWindowUpdate(this.Handle);
					ctl.DataChanged();
					Wnd_Win32NativeServices.LockWindowUpdate(IntPtr.Zero);
				}
                PerfLog.Log("PMUI", -1, "PMUI study ===>ItemChanged");
				return;
			}
            // Deletion shifts model indexes, so the stored nModelID of each selected unit is
            // rebuilt from the unit's current position.
            if (e.ListChangedType == ListChangedType.ItemDeleted)
            {
                sync_selection();
            }
        }
		/// <summary>
		/// Removes and adds back each selected unit so that its nModelID matches m_pNode.IndexOf
		/// after items were removed. The names stay the same.
		/// </summary>
		private void sync_selection()
		{
            PerfLog.Log("PMUI", 1, "PMUI study ===>sync_selection");
            ArrayList aSelectedCtls = m_pSelectionManager.GetSelected(Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL);
            if ((aSelectedCtls != null) && (aSelectedCtls.Count > 0))
            {
                foreach (PMUI_SeriesGroupBaseUnit pChild in this.flowIconsPanel.Controls)
                {
                    PM_BaseNodeBindingWrapper pMod = pChild.Node;
                    int nUniqueKey = m_pNode.IndexOf(pMod);
                    if (m_pSelectionManager.IsSelected(Name, pChild.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL))
                    {
                        m_pSelectionManager.RemoveSelection(Name, pChild.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL);
                        SelObject sel = default(SelObject);
                        sel.sNameUnique = pChild.Name;
                        sel.nModelID = nUniqueKey;
                        m_pSelectionManager.AddSelection(Name, sel, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL, false);
                    }
                }
            }
            PerfLog.Log("PMUI", -1, "PMUI study ===>sync_selection");
		}
		#region Collapse / Expand
		public void Collapse()
		{
			m_bIsExpand = false;
			this.m_StudyBarModel.SetVisible("pmui.expand", true);
			this.m_StudyBarModel.SetVisible("pmui.collapse", false);
			flowIconsPanel.Visible = false;
		}
		public void Expand()
		{
			m_bIsExpand = true;
			this.m_StudyBarModel.SetVisible("pmui.expand", false);
			this.m_StudyBarModel.SetVisible("pmui.collapse", true);
			this.flowIconsPanel.Visible = true;
		}
		/// <summary>
		/// Flips the stored state and then applies it. Expand and Collapse only set the state; they
		/// do not toggle it.
		/// </summary>
		public void UpdateCollapseExpandStatus()
		{
			this.m_bIsExpand = !this.m_bIsExpand;
			if (this.m_bIsExpand)
			{
				Expand();
			}
			else
			{
				Collapse();
			}
            pmui_StudyItemPanel.ItemPanel.RecalcLayout();
            Refresh();
		}
		public bool IsExpand
		{
			get
			{
				return m_bIsExpand;
			}
		}
		#endregion
        public string MajorDescription
        {
            get
            {
                return pmui_StudyItemPanel.MajorDescription;
            }
            set
            {
                this.m_StudyBarModel.SetText("pmui.major.desc", value);
            }
        }
        public string MinorDescription
        {
            get
            {
                return pmui_StudyItemPanel.MinorDescription;
            }
            set
            {
                this.m_StudyBarModel.SetText("pmui.minor.desc", value);
            }
        }

		public override bool DragAcceptted
		{
			set
			{
				foreach (PMUI_SeriesGroupBaseUnit pChild in this.flowIconsPanel.Controls)
				{
					pChild.DragAcceptted = value;
				}
			}
		}

		public string StudyDateAndTime
		{
			get
			{
				return m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("STUDY_DATE_AND_TIME", m_pNode).ToString();
			}
		}
		private void flowIconsPanel_Click(object sender, EventArgs e)
		{
			Focus();
		}
     /// <summary>
     /// A study that has finished loading is loaded again only when its session context asks to
     /// navigate to a linked study.
     /// </summary>
     private void panel_DoubleClick(object sender, EventArgs e)
        {
            PMUI_StudyNodeHelper helperStudy = (PMUI_StudyNodeHelper)m_pNodeHelpers[(int)NODES_HELPER_TYPE.STUDY_NODE];
            string sLoadingStatus = helperStudy.GetFormattedValue("LOADING_STATUS", m_pNode).ToString();
			string sStudyInstanceUID = m_pNode.GetField("STUDY_INSTANCE_UID", -1);
            if ((sLoadingStatus.ToLower() == "loading completed") && (m_pSessionContext.ShouldNavigateLinkedStudy(sStudyInstanceUID) != 1))
            {
                return;
            }
            RaiseStudyLoad(0, 0);
        }
        public MONITOR_RESOLUTION Resolution
        {
            get
            {
                return m_pMyAppearanceProperties.CurrMonitorResolution;
            }
		}
		private void OnInvalidate(int nIndex)
		{
			PMUI_SeriesGroupBaseUnit ctl = find_control(nIndex);
			if (ctl != null)
			{
				ctl.Invalidate();
			}
		}
		/// <summary>
		/// The panel is added to Controls again and brought to the front, then placed under the
		/// header, or at 50 when no header exists yet.
		/// </summary>
		private void set_flow_control_properties_when_in_big_pma()
		{
			this.flowIconsPanel.Visible = false;

			this.Controls.Add(flowIconsPanel);
			this.Controls.SetChildIndex(flowIconsPanel, 0);


			flowIconsPanel.WrapContents = true;
			flowIconsPanel.AutoScroll = false;
			flowIconsPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
			flowIconsPanel.AutoSize = true;
			flowIconsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			if (this.pmui_StudyItemPanel != null)
			{
				this.flowIconsPanel.Top = this.pmui_StudyItemPanel.ItemPanel.Height + HEADER_BOTTOM_MARGIN; 
			}
			else
			{
				this.flowIconsPanel.Top = 50;
			}
			this.flowIconsPanel.Left = 0;
			this.flowIconsPanel.Width = this.Width;
			this.flowIconsPanel.Visible = true;

			if (this.IsExpand)
			{
				this.Expand();
			}
			else
			{
				this.Collapse();
			}
		}
		public override bool InNewStripView
		{
			set
			{
				if (!value)
				{
					set_flow_control_properties_when_in_big_pma();
				}
				base.InNewStripView = value;
				foreach (PMUI_SeriesGroupBaseUnit pChild in flowIconsPanel.Controls)
				{
					pChild.InNewStripView = value;
				}
			}
		}
		public FlowLayoutPanel FlowView
		{
			get
			{
				return this.flowIconsPanel;
			}
			set
			{
				this.flowIconsPanel = value;
			}
		}
        public WNDM_DefaultBarModel StudyBarModel
        {
            get
            {
                return this.m_StudyBarModel;
            }
        }
        private void OnInvalidateIcon(int nIndex)
        {
            PMUI_SeriesGroupBaseUnit ctl = find_control(nIndex);
            if (ctl != null)
            {
                ctl.InvalidateIcon();
            }
        }

        private void OnIconCreationFinished()
        {
            RaiseIconCreationFinished();
        }
        /// <summary>
        /// Sets the appearance properties object.
        /// </summary>
        /// <param name="pValue">a reference to the Appearance properties object</param>
        /// <param name="bUseRootWnd">Flag that denotes, if the window that will be using Appearance parameters will be a 
        /// root window or not.</param>
        public void SetAppearanceProperties(WND_AppearanceProperties pValue, bool bUseRootWnd)
        {
            if (m_pMyAppearanceProperties != pValue)
            {
                m_bUseRootNode = bUseRootWnd;
                if (m_pMyAppearanceProperties != null)
                {
                    this.RemoveListener(this.m_pMyAppearanceProperties);
                }
                m_pMyAppearanceProperties = pValue;
                AddListener(m_pMyAppearanceProperties);
                foreach (PMUI_SeriesGroupBaseUnit pChild in flowIconsPanel.Controls)
                {
                    pChild.SetAppearanceProperties(pValue, bUseRootWnd);
                }
            }

        }
        #region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The item panel and the flow panel are disposed only when components is not null.
				if(components != null)
				{
					components.Dispose();
                    if(pmui_StudyItemPanel!=null)
                    {
                        pmui_StudyItemPanel.Dispose();
                        pmui_StudyItemPanel = null;
                    }
                    if (flowIconsPanel != null)
                    {
                        this.flowIconsPanel.Dispose();
                        this.flowIconsPanel = null;
                    }
   				}
			}
			base.Dispose( disposing );
		}
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.flowIconsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.Resize += new System.EventHandler(this.PMUI_StudyContentCtl_Resize);
			this.SuspendLayout();
			// 
			// flowIconsPanel
			// 
			this.flowIconsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.flowIconsPanel.AutoSize = true;
			this.flowIconsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowIconsPanel.BackColor = System.Drawing.Color.Transparent;
			this.flowIconsPanel.Location = new System.Drawing.Point(0, 60);
			this.flowIconsPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.flowIconsPanel.Name = "flowIconsPanel";
			this.flowIconsPanel.Size = new System.Drawing.Size(512, 0);
			this.flowIconsPanel.TabIndex = 7;
			this.flowIconsPanel.Click += new System.EventHandler(this.flowIconsPanel_Click);
			// 
			// PMUI_StudyContentCtl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(205)))), ((int)(((byte)(235)))));
			this.Controls.Add(this.flowIconsPanel);
			this.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
			this.Name = "PMUI_StudyContentCtl";
			this.Size = new System.Drawing.Size(578, 481);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
