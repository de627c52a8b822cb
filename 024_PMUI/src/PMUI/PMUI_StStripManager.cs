using System;
using System.Windows.Forms;
using UILib;
using Talredex;
using PM;
using DevComponents.DotNetBar.Controls;
using COMMON;
using ICN;

namespace PMUI
{
    /// <summary>
    /// Coordinates a fixed set of study strip views that share one studies dictionary and the same
    /// helpers, and re-raises their events tagged with the strip index.
    /// </summary>
    public class PMUI_StStripManager
    {
        private PMUI_StStudiesStripView[] m_pStripStudiesView;
        private PM_BaseNodeBindingWrapper m_pNode;
        private PMUI_StStudiesDictionary m_pStudiesDictionary;
        private PMUI_StudyNodeHelper m_pNodeHelper;
        private PMUI_CFGHelper m_pCFGHelper;
        private WND_AppearanceProperties m_pBigPMAMyAppearanceProperties;
        private int m_nNumOfStripsViews;

        public delegate void SelectionChangedHandler(StripSelectionChangedEventArgs args);
        public delegate void ButtonClickedHandler(object sender, EventArgs e, int nStudyIndex);
        public delegate void ExploreStudyHandler(PM_BaseNodeBindingWrapper node);
        public delegate void LoadStudyHandler(PM_BaseNodeBindingWrapper node);
        public delegate void ShowSeriesGroupViewHandler(int nMonitorID);
        public delegate void HideSeriesGroupViewHandler(int nMonitorID);

        public event SelectionChangedHandler SelectionChanged;
        public event ButtonClickedHandler ButtonClicked;
        public event ExploreStudyHandler ExploreStudy;
        public event LoadStudyHandler LoadStudy;
        public event ShowSeriesGroupViewHandler ShowSeriesGroupView;
        public event HideSeriesGroupViewHandler HideSeriesGroupView;

        public PMUI_StStripManager()
        {
            m_pStudiesDictionary = new PMUI_StStudiesDictionary();
            // Explore and load requests come from the shared dictionary, not from single strips,
            // so they carry no strip index.
            m_pStudiesDictionary.ExploreStudy += new PMUI_StStudiesDictionary.ExploreStudyHandler(m_pStudiesDictionary_ExploreStudy);
            m_pStudiesDictionary.LoadStudy += new PMUI_StStudiesDictionary.LoadStudyHandler(m_pStudiesDictionary_LoadStudy);
        }
        private void m_pStudiesDictionary_LoadStudy(PM_BaseNodeBindingWrapper node)
        {
            if (LoadStudy != null)
                LoadStudy(node);
        }
        private void m_pStudiesDictionary_ExploreStudy(PM_BaseNodeBindingWrapper node)
        {
            if (ExploreStudy != null)
                ExploreStudy(node);
        }

        public PMUI_StStudiesStripView GetStripView(int nIndex)
        {
            if (m_pStripStudiesView == null) 
                return null;

            // Indexes at or past the strip count give null rather than an array exception.
            if (nIndex >= m_nNumOfStripsViews)
                return null;

            return m_pStripStudiesView[nIndex];
        }

        public PMUI_StSeriesGroupThumbView GetSeriesGroupView(int nIndex)
        {
            if (m_pStripStudiesView == null)
                return null;

            if (nIndex >= m_nNumOfStripsViews)
                return null;

            // Same range rules as the strip lookup; the series-group view belongs to that strip.
            return m_pStripStudiesView[nIndex].SeriesGroupThumbView;
        }

        public PM_BaseNodeBindingWrapper Node
        {
            get { return m_pNode; }
            set { m_pNode = value; }
        }

        public PMUI_CFGHelper CFGHelper
        {
            set
            {
                m_pCFGHelper = value;
                // Forwarded to each existing strip; before the strips are created the value is
                // only stored and applied by the strip creation code.
                for (int i = 0; i < m_nNumOfStripsViews; i++)
                {
                    if (m_pStripStudiesView[i] != null)
                    {
                        m_pStripStudiesView[i].CFGHelper = value;
                    }
                }
            }
        }
        public PMUI_StudyNodeHelper NodeHelper
        {
            set
            {
                m_pNodeHelper = value;
                for (int i = 0; i < m_nNumOfStripsViews; i++)
                {
                    if (m_pStripStudiesView[i] != null)
                    {
                        m_pStripStudiesView[i].NodeHelper = value;
                    }
                }
                // The shared dictionary gets the same node helper as the strips.
                m_pStudiesDictionary.NodeHelper = m_pNodeHelper;
            }
        }

        public WND_AppearanceProperties BigPMAAppearanceProperties
        {
            set
            {
                m_pBigPMAMyAppearanceProperties = value;
                m_pStudiesDictionary.BigPMAAppearanceProperties = m_pBigPMAMyAppearanceProperties;
            }
        }
        public PMUI_TableLayoutPanel StudiesTableList
        {
            set
            {
                m_pStudiesDictionary.StudiesTableList = value;
            }
        }
        public virtual Int64 ShowOrdersWithNoStudy
        {
            set
            {
                for (int i = 0; i < m_nNumOfStripsViews; i++)
                {
                    if (m_pStripStudiesView[i] != null)
                        m_pStripStudiesView[i].ShowOrdersWithNoStudy = value;
                }
            }
        }
        public ICON_SIZE IconSize
        {
            set
            {
                for (int i = 0; i < m_nNumOfStripsViews; i++)
                {
                    if (m_pStripStudiesView[i] != null)
                        m_pStripStudiesView[i].IconSize = value;
                }
            }
        }

        public void BeforeHideStripView()
        {
            for (int nViewIndex = 0; nViewIndex < m_nNumOfStripsViews; nViewIndex++)
            {
                if (m_pStripStudiesView[nViewIndex] != null)
                    m_pStripStudiesView[nViewIndex].BeforeHideStripView();
            }
        }

        public int Selected
        {
            get
            {
                // Selection is kept once in the shared dictionary, not per strip.
                return m_pStudiesDictionary.Selected;
            }
        }

        public void StartSession(int nSelected, PM_BaseNodeBindingWrapper node)
        {
            // The dictionary gets the node before any strip starts, since the strips read studies
            // from it.
            m_pStudiesDictionary.Node = node;
            for (int nViewIndex = 0; nViewIndex < m_nNumOfStripsViews; nViewIndex++)
            {
                if (m_pStripStudiesView[nViewIndex] != null)
                    m_pStripStudiesView[nViewIndex].StartSession(nSelected, node);
            }
        }

        public void ClearAll()
        {
            if (m_pStripStudiesView == null)
                return;

            // Series-group views are hidden for every strip first, so listeners get a hide event
            // per strip before the strips and the shared dictionary are emptied.
            for (int i = 0; i < m_nNumOfStripsViews; i++)
            {
                PMUI_StStripManager_HideSeriesGroupView(m_pStripStudiesView[i]);
            }

            for (int i = 0; i < m_nNumOfStripsViews; i++)
            {
                if (m_pStripStudiesView[i] != null)
                    m_pStripStudiesView[i].ClearAll();
            }
            m_pStudiesDictionary.ClearAll();
            // Clears only the stored node; the dictionary keeps whatever node the last session
            // gave it until its own ClearAll.
            Node = null;
        }

        public void CreateStripViews(int nNumOfStrips)
        {
            // Strips are built only once; later calls with a different count keep the existing
            // array and count.
            if (m_pStripStudiesView == null)
            {
                m_nNumOfStripsViews = nNumOfStrips;
                m_pStripStudiesView = new PMUI_StStudiesStripView[nNumOfStrips];
                for (int i = 0; i < m_nNumOfStripsViews; i++)
                {
                    if (m_pStripStudiesView[i] == null)
                    {
                        m_pStripStudiesView[i] = new PMUI_StStudiesStripView();
                        // Every strip shares the one studies dictionary, so study data, selection
                        // and explore or load requests are common to all strips.
                        m_pStripStudiesView[i].StudiesDictionary = m_pStudiesDictionary;
                        // Helpers set before this call are handed on here; helpers set later reach
                        // the strips through the property setters.
                        m_pStripStudiesView[i].CFGHelper = m_pCFGHelper;
                        m_pStripStudiesView[i].NodeHelper = m_pNodeHelper;
                        m_pStripStudiesView[i].ShowSeriesGroupView += new PMUI_StStudiesStripView.ShowSeriesGroupViewHandler(PMUI_StStripManager_ShowSeriesGroupView);
                        m_pStripStudiesView[i].HideSeriesGroupView += new PMUI_StStudiesStripView.HideSeriesGroupViewHandler(PMUI_StStripManager_HideSeriesGroupView);
                        m_pStripStudiesView[i].SelectionChanged += new PMUI_StStudiesStripView.SelectionChangedHandler(PMUI_StStripManager_SelectionChanged);
                        m_pStripStudiesView[i].ButtonClicked += new WND_BaseUserControl.ButtonClickedHandler(PMUI_StStripManager_ButtonClicked);
                    }
                }
            }
        }

        private void PMUI_StStripManager_ButtonClicked(object sender, EventArgs e)
        {
            int viewIndex = get_view_index(sender);
            int selectedStudy = m_pStripStudiesView[viewIndex].GetSelectedStudy;
            if (ButtonClicked != null)
                ButtonClicked(sender, e, selectedStudy);
        }

        private void PMUI_StStripManager_SelectionChanged(object sender, StripSelectionChangedEventArgs args)
        {
            if (SelectionChanged != null)
            {
                int viewIndex = get_view_index(sender);
                // The strip's own args are filled in with its index before being passed on, so
                // listeners see which strip changed.
                args.ViewIndex = viewIndex;
                SelectionChanged(args);
            }
        }
        /// <summary>
        /// Maps an event sender back to its position in the strip array, so outgoing events can
        /// carry the strip index instead of the view object.
        /// </summary>
        private int get_view_index(object sender)
        {
            if (m_pStripStudiesView != null)
            {

                for (int i = 0; i < m_nNumOfStripsViews; i++)
                {
                    // The cast makes this a reference comparison against each strip, so only the
                    // exact view instances created here are matched.
                    if (m_pStripStudiesView[i] != null && (PMUI_StStudiesStripView)sender == m_pStripStudiesView[i])
                        return i;
                }
            }
            // Returned when the strips are not created yet or the sender is not one of them;
            // callers that raise events check for it before forwarding.
            return -1;
        }
        private void PMUI_StStripManager_HideSeriesGroupView(object sender)
        {
            int viewIndex = get_view_index(sender);
            if (HideSeriesGroupView != null && viewIndex != -1)
            {
                // Listeners are told before the strip itself prepares to hide, and the strip is
                // only prepared when a listener exists and the sender is a known strip.
                HideSeriesGroupView(viewIndex);
                PMUI_StStudiesStripView studiesView = (PMUI_StStudiesStripView)sender;
                if (studiesView != null)
                    studiesView.BeforeHideStripView();
            }
        }

        private void PMUI_StStripManager_ShowSeriesGroupView(object sender)
        {
            int viewIndex = get_view_index(sender);
            if (ShowSeriesGroupView != null && viewIndex != -1)
                ShowSeriesGroupView(viewIndex);
        }

        public void ChangeSelection(StripSelectionChangedEventArgs args)
        {
            // The strip is picked by the index in the args, which must be a valid strip index.
            m_pStripStudiesView[args.ViewIndex].ChangeSelection(args);
        }
    }
}
