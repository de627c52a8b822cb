/*
 * A strip-row user control with a study details box docked on the left and one study's
 * series-group FlowLayoutPanel borrowed from the studies dictionary beside it. Init checks whether
 * the incoming node belongs to the study already shown by comparing STUDY_INSTANCE_UID values. If
 * it does, Init attaches the flow and refreshes the box in place; if not, it only raises
 * SelectionChanged, and ChangeSelection later swaps the old flow for the new one. Flows go back to
 * the dictionary through return_study_flow, which removes the handlers that get_study_flow added.
 * The CFGHelper and StudiesDictionary setters must run before Init, UIFactorChanged or any flow
 * swap, because those paths use the helpers without null checks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using UTL2Lib;
using PM;
using CFGLib;
using UILib;
using UPLib;
using Infra;
using WLLib;
using Talredex;
using LNGM;
using PMUI;
using WNDM;

namespace PMUI
{
    /// <summary>
    /// Registers itself with the focus manager as a WND_IFocus listener in the constructor, and
    /// forwards mouse-enter, wheel and button events from its children as its own.
    /// </summary>
    public class PMUI_StSeriesGroupThumbView : Talredex.WND_BaseUserControl,  Talredex.WND_IFocus
    {
        /// <summary>
        /// Study box width in pixels for any resolution other than high or medium.
        /// </summary>
        private const int STUDY_BOX_WIDTH = 191;
        /// <summary>
        /// Added both above and below the icon when the row height is computed.
        /// </summary>
        private const int ICON_MARGIN = 8;

        /// <summary>
        /// Init asks this context whether a linked study should be navigated; an answer of 1 forces
        /// a reload even after loading has completed.
        /// </summary>
        public WLLib.WL_ISessionContext m_pSessionContext;

        public delegate void SelectionChangedHandler(StripSelectionChangedEventArgs args);
        /// <summary>
        /// Init raises this instead of switching studies itself when the node belongs to a
        /// different study.
        /// </summary>
        public event SelectionChangedHandler SelectionChanged;

        public delegate void ScrollHandler(object sender, MouseEventArgs e);
        /// <summary>
        /// Raised from the wheel handler with the active flow as sender, so the owner can scroll
        /// that flow.
        /// </summary>
        public event ScrollHandler DoScroll;

        public delegate void OnShowSeriesGroupThumbViewHandler(object sender);
        public event OnShowSeriesGroupThumbViewHandler OnShowSeriesGroupThumbView;
    
        public delegate void OnHideSeriesGroupThumbViewHandler(object sender);
        public event OnHideSeriesGroupThumbViewHandler OnHideSeriesGroupThumbView;

        /// <summary>
        /// Lends out flows and bar models. Flows come from GetStudyFlow and go back through
        /// ReturnStudyFlow, keyed by study UID.
        /// </summary>
        private PMUI_StStudiesDictionary m_pStudiesDictionary;
        private PMUI_StStudyDetailsBox m_pStudyBox;
        /// <summary>
        /// Its STUDY_INSTANCE_UID identifies the study currently shown, and flows are returned
        /// under that UID.
        /// </summary>
        private PM.PM_BaseNodeBindingWrapper m_pNode;
        private PMUI_StudyNodeHelper m_pNodeHelper;
        private PMUI_CFGHelper m_pCFGHelper;
        /// <summary>
        /// Combined with the monitor resolution by the config helper to get the icon height in
        /// pixels.
        /// </summary>
        private COMMON.ICON_SIZE m_eIconSize;


        /// <summary>
        /// Set when the control becomes visible, so the next Paint focuses the flow once more;
        /// Paint clears it after use.
        /// </summary>
        bool m_nDoFocus = false;

        private System.ComponentModel.IContainer components = null;

        //-----------------------------------------------------------------------------------------------------------------
        public PMUI_StSeriesGroupThumbView(Talredex.WND_AppearanceProperties pAppearanceProperties) : base(true)
        {
            InitializeComponent();
            m_bUseRootNode = false;

            // The box is added first. Each flow is later moved to child index 0, and WinForms
            // docks the front-most control last, so the Fill-docked flow takes the space that the
            // left-docked box leaves.
            create_study_box();
            
            this.BackColor = System.Drawing.Color.FromArgb(201, 211, 224);
            this.VisibleChanged += new System.EventHandler(PMUI_StSeriesGroupThumbView_VisibleChanged);
            this.MouseEnter += new System.EventHandler(PMUI_StSeriesGroupThumbView_MouseEnter);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(PMUI_StSeriesGroupThumbView_MouseWheel);
            // The same object is passed both as the control and as the focus listener.
            Wnd_FocusManager.Instance.AddListener(this, this);

            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PMUI_StSeriesGroupThumbView_Paint);
            // The session context comes from a new context manager created here and must exist
            // before Init handles a LOAD_STUDY action.
            WL_IContextManager pContextManager = new WL_ContextManagerClass();
            m_pSessionContext = pContextManager.SessionContext as WL_ISessionContext;

        }

        //------------------------------------------------------------------------------------------------------------------
        private void PMUI_StSeriesGroupThumbView_Paint(object sender, PaintEventArgs e)
        {
            // This is a one-shot retry after a visibility change; later paints do nothing.
            if (m_nDoFocus == true)
            {
                do_focus();
                m_nDoFocus = false;
            }
        }

        //-----------------------------------------------------------------------------------------------------------------
        private Control get_active_flow()
        {
            // Returns the first child whose exact runtime type is FlowLayoutPanel, so the study
            // box and any FlowLayoutPanel subclass are skipped. Returns null when no flow is
            // attached.
            for (int n = 0; n < Controls.Count; n++)
            {
                Type t = this.Controls[n].GetType();
                if (t == typeof(System.Windows.Forms.FlowLayoutPanel) == true)
                    return this.Controls[n] as System.Windows.Forms.FlowLayoutPanel;
            }
            return null;
        }

        //------------------------------------------------------------------------------------------------------------------
        public void SetFocus()
        {
            do_focus();
        }
        //------------------------------------------------------------------------------------------------------------------

        private void do_focus()
        {
            // With no flow attached, nothing gets focus.
            FlowLayoutPanel uGroupsFlow = (FlowLayoutPanel)get_active_flow();
            if (uGroupsFlow != null)
            {
                uGroupsFlow.Focus();
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        public void ScrollDelta(int Delta)
        {
            // Scrolls only while the flow has focus. For example, Value 40 with Delta -60 gives
            // Index -20 and is ignored; Value 40 with Delta 20 sets 60. When Value is 0, a
            // positive Delta is also ignored.
            FlowLayoutPanel uGroupsFlow = (FlowLayoutPanel)get_active_flow();
            if (uGroupsFlow != null)
            {
                if (Wnd_UiServices.Instance.AmIFocused(uGroupsFlow) == true)
                {
                    int Index = uGroupsFlow.VerticalScroll.Value + Delta;
                    if (Index >= 0)
                    {
                        if (!((uGroupsFlow.VerticalScroll.Value == 0) && (Delta > 0)))
                        {
                            uGroupsFlow.VerticalScroll.Value = Index;
                            uGroupsFlow.VerticalScroll.Value = Index;
                        }
                    }
                }
            }
        }
        //----------------------------------------------------------------------------------------------------------------- 
        public void OnMouseWheel(object source, MouseEventArgs e)
        {
            // Focuses the flow only; actual scrolling goes through DoScroll and ScrollDelta.
            do_focus();
        }

        //-----------------------------------------------------------------------------------------------------------------
        private void create_study_box()
        {
            // Uses the appearance properties held by the base class.
            m_pStudyBox = new PMUI_StStudyDetailsBox(this.m_pMyAppearanceProperties);
            Controls.Add(m_pStudyBox);
            m_pStudyBox.Dock = System.Windows.Forms.DockStyle.Left;
            m_pStudyBox.MouseEnter += new EventHandler(PMUI_StSeriesGroupThumbView_MouseEnter);
            m_pStudyBox.ButtonClicked += new WND_BaseUserControl.ButtonClickedHandler(m_pStudyBox_ButtonClicked);
            m_pStudyBox.MouseWheel += new MouseEventHandler(PMUI_StSeriesGroupThumbView_MouseWheel);

            // Only the box's direct children present at creation get mouse-enter forwarding;
            // deeper or later-added controls are not hooked.
            for (int n = 0; n < m_pStudyBox.Controls.Count; n++)
            {
                m_pStudyBox.Controls[n].MouseEnter += new EventHandler(PMUI_StSeriesGroupThumbView_MouseEnter);
            }
        }
        //-----------------------------------------------------------------------------------------------------------------
        void m_pStudyBox_ButtonClicked(object sender, EventArgs e)
        {
            // Re-raises a box button click as this control's own ButtonClicked, keeping the
            // original sender.
            RaiseButtonClicked(sender, e);
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void PMUI_StSeriesGroupThumbView_VisibleChanged(object sender, EventArgs e)
        {
            // Focuses right away and also arms the Paint-time retry through m_nDoFocus.
            if (Visible == true)
            {
                Log.Debug((Infra.PackageID)4790000, "Got visible change for series view visible=true");
                do_focus();
                m_nDoFocus = true;
                if (OnShowSeriesGroupThumbView != null)
                    OnShowSeriesGroupThumbView(this);
            }
            else
            {
                Log.Debug((Infra.PackageID)4790000, "Got visible change for series view visible=false");
                if (OnHideSeriesGroupThumbView != null)
                    OnHideSeriesGroupThumbView(this);
            }
        }

        //-----------------------------------------------------------------------------------------------------------------
        private void set_box_rectangle(UPLib.MONITOR_RESOLUTION eRes)
        {
            int boxWidth;
            // Convert.ToInt32 rounds halves to even, so 286.5 becomes 286 and 248.3 becomes 248.
            if (eRes == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH)
            {
                boxWidth = Convert.ToInt32(286.5);
            }
            else if (eRes == UPLib.MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM)
            {
                boxWidth = Convert.ToInt32(248.3);
            }
            else
            {
                boxWidth = STUDY_BOX_WIDTH;
            }

            int iHeight = this.Height;
            // Resizes the box only when its width or height actually changes.
            if ((boxWidth != m_pStudyBox.Width) || (iHeight != m_pStudyBox.Height))
            {
                m_pStudyBox.SetRectangle(boxWidth, iHeight);
            }
        }

        //-----------------------------------------------------------------------------------------------------------------
        public override void UIFactorChanged(float nFontSize, string sName, UPLib.MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            // Height is margin + icon + horizontal scrollbar + margin. For example, a 96 px icon
            // and a 17 px scrollbar give 8+96+17+8 = 129.
            COMMON.ICON_SIZE eIconSizeEnum = m_eIconSize;
            int iconSizeRes = m_pCFGHelper.GetIconSizePerResolution(eRes, eIconSizeEnum);
            this.Height = ICON_MARGIN + iconSizeRes + SystemInformation.HorizontalScrollBarHeight + ICON_MARGIN;
            set_box_rectangle(eRes);
        }

        //-----------------------------------------------------------------------------------------------------------------
        public void ClearAll()
        {
            // The flow must be returned under the old UID before Node is cleared, because the UID
            // is read from m_pNode.
            if (this.HasSeriesGroupFlowView() == true)
            {
                if (m_pNode != null)
                {
                    string sOldID = m_pNode.GetField("STUDY_INSTANCE_UID", -1);
                    detach_sereis_group_view(sOldID);
                }
            }
            // The Node setter also clears the study box's node.
            this.Node = null;
            m_pStudyBox.ClearAll();
            
        }

        //-----------------------------------------------------------------------------------------------------------------
        public PMUI_StudyNodeHelper NodeHelper
        {
            // The same helper is shared with the study box.
            set { m_pNodeHelper = value; m_pStudyBox.NodeHelper = value; }
        }

        //-----------------------------------------------------------------------------------------------------------------
        public PMUI_CFGHelper CFGHelper
        {
            set { m_pCFGHelper = value; }
        }

        //-----------------------------------------------------------------------------------------------------------------
        public PMUI_StStudiesDictionary StudiesDictionary
        {
            set { m_pStudiesDictionary = value; }
        }

        //-----------------------------------------------------------------------------------------------------------------
        public COMMON.ICON_SIZE IconSize
        {
            set { m_eIconSize = value; }
        }

        //-----------------------------------------------------------------------------------------------------------------
        public PM.PM_BaseNodeBindingWrapper Node
        {
            // Only the node references change here. Flows are not touched, so callers detach first
            // while the old UID can still be read.
            set
            {
                m_pNode = value;
                m_pStudyBox.Node = value;
            }
        }

        //-----------------------------------------------------------------------------------------------------------------
        public bool HasSeriesGroupFlowView()
        {
            // True whenever a flow is attached, whichever study it belongs to.
            FlowLayoutPanel flow = (FlowLayoutPanel)get_active_flow();
            if (flow == null)
                return false;
            return true;
        }

        // Note: changed node can be StudyNode or any other node of the study.
        //-----------------------------------------------------------------------------------------------------------------
        public void Init(PM.PM_BaseNodeBindingWrapper node, COMMON.STUDY_ACTION_TYPE eAction)
        {
            // On the first call the node is adopted, so the UID comparison below matches and the
            // same-study path attaches the flow.
            if (m_pNode == null)
            {
                m_pNode = node;
            }
            
            bool bRefresh = false;
            PMUI_CFGHelper cfg = m_pCFGHelper;
            // The height is recomputed only when appearance properties exist. A change sets
            // bRefresh, which later forces the box to re-initialize.
            if (m_pMyAppearanceProperties != null)
            {
                int iconSizeRes = cfg.GetIconSizePerResolution(m_pMyAppearanceProperties.CurrMonitorResolution, m_eIconSize);
                int nHeight = ICON_MARGIN + iconSizeRes + SystemInformation.HorizontalScrollBarHeight + ICON_MARGIN;
                if (nHeight != this.Height)
                {
                    this.Height = nHeight;
                    set_box_rectangle(m_pMyAppearanceProperties.CurrMonitorResolution);
                    bRefresh = true;
                }
            }

            m_pStudyBox.Visible = true;
            
            if (m_pNode != null)
            {
                string sOldUID = m_pNode.GetField("STUDY_INSTANCE_UID", -1);
                string sNewUID = node.GetField("STUDY_INSTANCE_UID", -1);

                // The node may be the study node or any node of that study. It replaces m_pNode
                // either way, because only the UID is compared.
                if (sOldUID == sNewUID)
                {
                    m_pNode = node;
                    if (eAction == COMMON.STUDY_ACTION_TYPE.LOAD_STUDY)
                    {
                        string sLoadingStatus;
                        sLoadingStatus = m_pNode.GetField("LOADING_STATUS", -1);
                        string pStudyUID;
                        pStudyUID = m_pNode.GetField("STUDY_INSTANCE_UID", -1);
                        
                        // Reloads when the status is anything other than "loading completed"
                        // (case-insensitive through ToLower) or when the session asks to navigate
                        // the linked study.
                        if ((sLoadingStatus.ToLower() != "loading completed") || (m_pSessionContext.ShouldNavigateLinkedStudy(pStudyUID) == 1))
                        {
                            m_pStudiesDictionary.Loadstudy(node);
                        }
                    }
                    
                    // only in first time
                    if (HasSeriesGroupFlowView() == false)
                    {
                        attach_series_group_view(node, eAction);
                    }

                    // Compares by reference, so a different wrapper for the same study still
                    // re-initializes the box.
                    if ((m_pStudyBox.Node == null) || (m_pStudyBox.Node != node) || (bRefresh == true))
                    {
                        m_pStudyBox.Init(node);
                    }
                    return;
                }
            }

            // For a different study nothing here changes; the event carries the node, the action,
            // -1 and true.
            if (SelectionChanged != null)
            {
                StripSelectionChangedEventArgs changedArgs = new StripSelectionChangedEventArgs(node, eAction, -1, true);
                SelectionChanged(changedArgs);
            }
        }
        
        //-----------------------------------------------------------------------------------------------------------------
        public void ChangeSelection(StripSelectionChangedEventArgs args)
        {
            // Reads the old UID before the Node setter overwrites m_pNode, because detach returns
            // the flow under that UID. m_pNode must be non-null here. Layout is suspended so the
            // swap and box refresh lay out once.
            this.SuspendLayout();
            string sOldID = m_pNode.GetField("STUDY_INSTANCE_UID", -1);
            this.Node = args.StudyNode;
            detach_sereis_group_view(sOldID);
            attach_series_group_view(args.StudyNode, args.StudyAction);
            m_pStudyBox.Init(args.StudyNode);
            this.ResumeLayout();
        }

        //-----------------------------------------------------------------------------------------------------------------
        private void attach_series_group_view(PM.PM_BaseNodeBindingWrapper node, COMMON.STUDY_ACTION_TYPE eAction)
        {
            // When the dictionary has no flow, nothing is attached. When it has no bar model, the
            // box keeps the one it already had.
            System.Windows.Forms.FlowLayoutPanel flow = get_study_flow(node, eAction);
            if (flow != null)
            {
                this.Controls.Add(flow);
                this.Controls.SetChildIndex(flow, 0);
                flow.Visible = true;
                WNDM_DefaultBarModel bar = m_pStudiesDictionary.GetStudyBarModel(node);
                if (bar != null)
                    m_pStudyBox.StudyBarModel = bar;
            }
            return;
        }

        //-----------------------------------------------------------------------------------------------------------------
        private void detach_sereis_group_view(string sOldUID)
        {
            System.Windows.Forms.FlowLayoutPanel flow = null;
            // A count of more than one means there is something besides the study box to look for.
            if (this.Controls.Count > 1)
            {
                for (int n = 0; n < this.Controls.Count; n++)
                {
                    Type t = this.Controls[n].GetType();
                    if (t == typeof(System.Windows.Forms.FlowLayoutPanel) == true)
                    {
                        flow = (System.Windows.Forms.FlowLayoutPanel)this.Controls[n];
                        this.Controls.RemoveAt(n);
                        if (flow != null)
                            return_study_flow(flow, sOldUID);
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------------------------------------------
        public bool IsToolTipVisible()
        {
            // Tooltips are owned by the study box.
            return m_pStudyBox.IsToolTipVisible();
        }

        //-----------------------------------------------------------------------------------------------------------------
        public void BeforeHideStripView()
        {
            // Hands attached flows back under the current UID but keeps the node. A later Init for
            // the same study therefore finds no flow and attaches one again.
            if (m_pNode == null)
            {
                return;
            }
            string sOldID = m_pNode.GetField("STUDY_INSTANCE_UID", -1);
            System.Windows.Forms.FlowLayoutPanel flow = null;
            for (int n = 0; n < this.Controls.Count; n++)
            {
                Type t = this.Controls[n].GetType();
                if (t == typeof(System.Windows.Forms.FlowLayoutPanel) == true)
                {
                    flow = (System.Windows.Forms.FlowLayoutPanel)this.Controls[n];
                    this.Controls.RemoveAt(n);
                    return_study_flow(flow, sOldID);
                }
            }
        }

        //-----------------------------------------------------------------------------------------------------------------
        public bool InDragGroup()
        {
            // Every child of the flow is treated as a series-group unit; any unit with a drag in
            // progress makes this true.
            FlowLayoutPanel flow = (FlowLayoutPanel)get_active_flow();
            if (flow == null)
                return false;

            for (int n = 0; n < flow.Controls.Count; n++)
            {
                PMUI_SeriesGroupBaseUnit unit = (PMUI_SeriesGroupBaseUnit)flow.Controls[n];
                if (unit != null)
                {
                    if (unit.InDragOperation == true)
                    {
                        return true;
                    }
                }
            }
            return false;


        }
        //-----------------------------------------------------------------------------------------------------------------
        public bool IsCursorOutsideWindow()
        {
            // i.e outsde of  this panel (series group) and outside of its study box.
            // Implementaion: check if cursor is outside of series group panel and outside of study box,
            // Those two can't be under the tool-tip (as we don't create tool-tip from there,
            // so tool-tip is the case where the cursor is out, but let's check anyway.

            // on drag we ignore hide at all
            if (this.InDragGroup())
                return false;

            // If the cursor is over neither window and no tooltip is visible, it is outside.
            // Otherwise the result comes from the client rectangles of this control and of the
            // box. A visible tooltip therefore always leads to the rectangle test.
            Point pos = this.PointToClient(System.Windows.Forms.Cursor.Position);
            if (!(Wnd_UiServices.Instance.MouseOnWnd(this) == true) && !(Wnd_UiServices.Instance.MouseOnWnd(m_pStudyBox) == true) && !(m_pStudyBox.IsToolTipVisible()))
                return true;

            Rectangle rect = this.ClientRectangle;
            if (rect.Contains(pos))
                return false;
            pos = m_pStudyBox.PointToClient(System.Windows.Forms.Cursor.Position);
            if (m_pStudyBox.ClientRectangle.Contains(pos))
                return false;

            return true;
        }

        //-----------------------------------------------------------------------------------------------------------------
        private FlowLayoutPanel get_study_flow(PM.PM_BaseNodeBindingWrapper node, COMMON.STUDY_ACTION_TYPE eAction)
        {
            FlowLayoutPanel flow;
            
            // The dictionary supplies the flow. This method hooks the flow and forces a single
            // non-wrapping, auto-scrolling row that fills the space beside the box. Units already
            // in the flow are hooked here; later ones are hooked through ControlAdded.
            flow = m_pStudiesDictionary.GetStudyFlow(node, eAction, this.m_pMyAppearanceProperties);
            if (flow != null)
            {
                flow.ControlAdded += new ControlEventHandler(pFlow_ControlAdded);
                flow.ControlRemoved += new ControlEventHandler(pFlow_ControlRemoved);
                flow.MouseEnter += new EventHandler(PMUI_StSeriesGroupThumbView_MouseEnter);
                flow.MouseWheel += new MouseEventHandler(PMUI_StSeriesGroupThumbView_MouseWheel);
                flow.AutoScroll = true;
                flow.AutoSize = false;
                flow.WrapContents = false;
                flow.Dock = DockStyle.Fill;
                flow.BackColor = System.Drawing.Color.FromArgb(201, 211, 224);

                for (int n = 0; n < flow.Controls.Count; n++)
                {
                    register_series_group_unit_events(flow.Controls[n]);
                }
            }
            return flow;
        }

        //-----------------------------------------------------------------------------------------------------------------
        private void PMUI_StSeriesGroupThumbView_MouseWheel(object sender, MouseEventArgs e)
        {
            // With no flow attached the wheel is swallowed and DoScroll is not raised.
            Control ctl = get_active_flow();
            if (ctl != null)
            {
                DoScroll(ctl, e);
            }
        }

        //-----------------------------------------------------------------------------------------------------------

        private void return_study_flow(FlowLayoutPanel flow, string sOldId)
        {
            // Removes exactly the handlers get_study_flow added; delegate equality by target and
            // method lets a new delegate match. The returned flow then holds no references to this
            // view.
            flow.ControlAdded -= new ControlEventHandler(pFlow_ControlAdded);
            flow.ControlRemoved -= new ControlEventHandler(pFlow_ControlRemoved);
            flow.MouseEnter -= new EventHandler(PMUI_StSeriesGroupThumbView_MouseEnter);
            flow.MouseWheel -= new MouseEventHandler(PMUI_StSeriesGroupThumbView_MouseWheel);

            for (int n = 0; n < flow.Controls.Count; n++)
            {
                unregister_series_group_unit_events(flow.Controls[n]);
            }

            // The flow is returned under the UID of the study it was shown for, not the newly
            // selected one.
            m_pStudiesDictionary.ReturnStudyFlow(flow, sOldId);
        }
        
        //-----------------------------------------------------------------------------------------------------------------
        private void register_series_group_unit_events(Control pCtl)
        {
            // Forwards mouse-enter from each unit to this control.
            pCtl.MouseEnter += new System.EventHandler(this.PMUI_StSeriesGroupThumbView_MouseEnter);
            PMUI_SeriesGroupBaseUnit unit = (PMUI_SeriesGroupBaseUnit)pCtl;
        }
        //-----------------------------------------------------------------------------------------------------------------
        private void unregister_series_group_unit_events(Control pCtl)
        {
            pCtl.MouseEnter -= new System.EventHandler(this.PMUI_StSeriesGroupThumbView_MouseEnter);
            PMUI_SeriesGroupBaseUnit unit = (PMUI_SeriesGroupBaseUnit)pCtl;
        }

        //-----------------------------------------------------------------------------------------------------------------
        private void pFlow_ControlRemoved(object sender, ControlEventArgs e)
        {
            unregister_series_group_unit_events(e.Control);
        }

        private void pFlow_ControlAdded(object sender, ControlEventArgs e)
        {
            // New units get mouse-enter forwarding and this control's current appearance
            // properties.
            register_series_group_unit_events(e.Control);
            PMUI_SeriesGroupBaseUnit unit = (PMUI_SeriesGroupBaseUnit)e.Control;
			if (unit != null)
			{
				unit.SetAppearanceProperties(m_pMyAppearanceProperties, false);
			}
        }
        //------------------------------------------------------------------------------------------------------------------
        private void PMUI_StSeriesGroupThumbView_MouseEnter(object sender, EventArgs e)
        {
            // Re-raises mouse-enter from the box, flow or units as this control's own, with the
            // original sender.
            this.RaiseMouseEnter(sender, e);
        }
        #region Component Designer generated code
        //-----------------------------------------------------------------------------------------------------------
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only designer components are disposed here; borrowed flows belong to the studies
                // dictionary.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //-----------------------------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PMUI_StSeriesGroupThumbView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PMUI_StSeriesGroupThumbView";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Size = new System.Drawing.Size(1128, 143);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
