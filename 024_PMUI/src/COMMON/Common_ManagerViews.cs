using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Infra;
using UILib;
using UPLib;
using PM;
using PMUI;
using XNODELib;
using REPINFRA;
using WLLib;
using Talredex;

namespace COMMON
{
    /**
	 * @ingroup ManagerPMUI
	 * @brief handle views and there events
	 */
    public class Common_ManagerViews
    {
        /**
         * @brief will be fire when main form is closing. (to clean manager)
         * 
         *  @sa
         *  ManagerPMUI::Window_onClose
         */
        public event WindowClosingHandler WindowClosing;

        /**
         * @brief will be fire when view command event happen
         * 
         * @sa
         * ManagerPMUI::onCommand
         */
        public event ProduceCommandHandler ProduceCommand;

        protected Common_BaseMainForm m_pMainForm;

        protected Common_BaseSelectionManager m_pSelectionManager;

        protected PM_BaseNodeBindingWrapper m_pModel;

        protected Common_CFGHelper m_pCFGHelper;

        protected UP_IManager m_pUP = new UP_ManagerClass();

        protected UI_IUI m_pUI = new UI_UIClass();

        protected Common_BaseView[] m_pViews;

        protected Common_NodeHelper[] m_pNodeHelper = new Common_NodeHelper[(int)VIEW_TYPE.Num_Views_Types];

        private string m_sOrgIconSize;

        /**
         * @brief turn on all manager
         * @sa
		 * ::Tcl_PMUI_Init
         */
        public virtual void Init()
        {
            Log.Debug(PackageID.PMUI, "Start init common manager\n");

            // The selection manager is initialized first because the node helpers and views are
            // handed it below and may use it in their own Init.
            m_pSelectionManager.Init();

            Log.Debug(PackageID.PMUI, "Before creating all views\n");
            DateTime pStartDT = System.DateTime.Now;
            create_views();
            // TimeSpan.Milliseconds is only the milliseconds component (0-999), not the total, so
            // a creation taking 1.25 s logs 250.
            Log.Debug(PackageID.PMUI, "=====>Creation of views= " + System.Convert.ToString((System.DateTime.Now - pStartDT).Milliseconds) + "\n");
            Log.Debug(PackageID.PMUI, "After creating all views\n");

            // The views array must exist here, so create_views has to fill m_pViews before the
            // main form gets it; the base create_views leaves it unset.
            m_pMainForm.Views = m_pViews;
            m_pMainForm.Init();
            
            for (int nV = 0; nV < (int)VIEW_TYPE.Num_Views_Types; nV++)
            {
                // Node helper slots may stay null, so each is checked; the views below are not
                // checked and every slot up to TAB_NUM must hold a view.
                if (m_pNodeHelper[nV] != null)
                    m_pNodeHelper[nV].SelectionManager = m_pSelectionManager;
            }

			// All views get listener, UI, selection manager, config helper and node helpers before
			// any view's Init runs in the next loop, so Init can rely on every view being wired.
			for (int nV = 0; nV < (int)VIEW_TYPE.Num_Views_Types; nV++)
			{
				m_pViews[nV].AddListener(m_pMainForm.MyAppearanceProperties);
				m_pViews[nV].InitUI();
				m_pViews[nV].SelectionManager = m_pSelectionManager;
				m_pViews[nV].CFGHelper = m_pCFGHelper;
				m_pViews[nV].NodeHelpers = m_pNodeHelper;
            }

			for (int nV = 0; nV < (int)VIEW_TYPE.Num_Views_Types; nV++)
				m_pViews[nV].Init();

            Log.Debug(PackageID.PMUI, "Finish init common manager\n");
        }

        /**
         * @brief free all manager
         * @sa
         * ::Tcl_PMUI_Free
         */
        public virtual void Uninitialize()
        {
            // Layouts are saved before any view is uninitialized, while the views still hold their
            // state.
            m_pMainForm.SaveAllLayouts(true, m_pMainForm.LayoutInNormalView());

            //call uninit on each view to enable the views to clean up as well.
            for (int nV = 0; nV < (int)VIEW_TYPE.Num_Views_Types; nV++)
                m_pViews[nV].Uninitialize();

            //main form clean-up follows view cleaning so that the views
            //are clean before being removed entirely
            m_pMainForm.Uninitialize();
        }

        protected virtual void ChangeToStripPMUI() { }

        /**
         * @brief create all views in PMUI
         * 
         *  @sa
         *  COMMON::Common_ManagerViews::create_views
         */
        protected virtual void create_views() { }

        /**
         * @brief register all the events in view
         * @param pView - view
         */
        protected virtual void register_view_events(Common_BaseView pView)
        {
            pView.ShowReportOrOrder += new Common_BaseView.ShowReportOrOrderHandler(OnReportOrOrderShow);
            pView.ShowStickyNote += new Common_BaseView.ShowStickyNoteHandler(OnStickyNoteShow);
            pView.SelectionChanged += new Common_BaseView.SelectionChangedHandler(OnSelectionChanged);
            pView.ExploreNode += new Common_BaseView.ExploreNodeHandler(OnExploreNode);
        }

        protected virtual void OnExploreNode(object sender, PM_BaseNodeBindingWrapper pNode)
        {
            pNode.Explore();
        }

        protected virtual void save_icon_size(string sPath)
        {
            UP_ITree pUP = new UP_ManagerClass();
            PMUI.PMUI_SeriesGroupMainView pSGView = (PMUI.PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];
            ICON_SIZE eSize = m_pMainForm.GetIconSize();
            string sValue = pUP.get_Value(sPath);
            // The icon size is written back only if the stored value still matches the one read at
            // startup, so a value changed elsewhere meanwhile is not overwritten.
            if (sValue == m_sOrgIconSize)
            {
                if (eSize == ICON_SIZE.STANDARD_ICON)
                    pUP.set_Value(sPath, "standard");
                else if (eSize == ICON_SIZE.LARGE_ICON)
                    pUP.set_Value(sPath, "large");
                else
                    pUP.set_Value(sPath, "small");
            }
        }

        protected virtual void init_icon_size(string sPath)
        {
            UP_ITree pUP = m_pUP.get_SubTreeOnlyWithValues(sPath);
            if(pUP != null)
            {
                // If the subtree has no "icon_size" value and get_Value returns null, ToLower
                // throws here.
                string sValue = pUP.get_Value("icon_size");
                m_sOrgIconSize = sValue;
                // Any value other than "standard" or "small", case-insensitive, falls back to
                // large icons.
                if (sValue.ToLower() == "standard")
                    change_icon_size(ICON_SIZE.STANDARD_ICON);
                else if (sValue.ToLower() == "small")
                    change_icon_size(ICON_SIZE.SMALL_ICON);
                else
                    change_icon_size(ICON_SIZE.LARGE_ICON);
            }
            else
				Log.Error(PackageID.PMUI, "Can't init icon size sPath=" + sPath+" doesn't exist" + "\n");
		}

        protected virtual bool validate_study_sel(object source, ArrayList pList)
        {
            if (pList == null || pList.Count == 0)
                return false;

            // Only the first list entry is checked; it is the study model index for the current
            // patient.
            int nStudyModelID = (int)pList[0];
            if (m_pModel == null || m_pModel.Count == 0)
                return false;
            // The current patient must index into the model, e.g. with 3 patients only 0 to 2
            // pass.
            if (m_pSelectionManager.CurrentPatient >= m_pModel.Count ||
               m_pSelectionManager.CurrentPatient  < 0)
                return false;
            
            if(nStudyModelID >= m_pModel[m_pSelectionManager.CurrentPatient].Count ||
               nStudyModelID < 0)
            {
                Log.Error(PackageID.PMUI, " study selection is invalid - index out of range" + "\n");
                // An out-of-range study index blocks the study UI in addition to rejecting the
                // selection; the earlier failures return false without blocking.
                m_pMainForm.BlockStudyUI(true);     
                return false;     
            }

            return true;
        }

        protected virtual bool validate_sel(object source, ArrayList pList, SELECTION_TYPE eType)
        {
            if(eType == SELECTION_TYPE.STUDY_SEL)
                return validate_study_sel(source, pList);
            return true;
        }

        protected virtual void add_selection(object source, int nIndex, bool bClearSel)
        {
            // The unique key combines the current patient and the study index, so the same study
            // index under another patient yields another key.
            string sNameUnique = m_pSelectionManager.GetUniqueKey(m_pSelectionManager.CurrentPatient.ToString(),nIndex.ToString());

            SelObject newObj;
            newObj.nModelID = nIndex;
            newObj.sNameUnique = sNameUnique;
            m_pSelectionManager.AddSelection(m_pSelectionManager.CurrentPatient.ToString(), newObj, SELECTION_TYPE.STUDY_SEL,bClearSel);
        }

        /**
         * @param source
         * @param pList - list selected index in PMUI::PMUI_ListViewControl
         * @param eType
         * @param eAction
         */
        protected virtual bool sel_change(object source, ArrayList pList, SELECTION_TYPE eType, STUDY_ACTION_TYPE eAction)
        {
            return true;
        }

        //There are two conditions wherein this event handler is invoked.
        //1) user selects a different node from the tree or clicks on list view item or
        //   calls DisplaySeries.  Call this a true selection
        //2) programmatically changed - i.e., the selection manager does a "reset" selection".
        protected void OnSelectionChanged(object source, ArrayList pList, SELECTION_TYPE eType, STUDY_ACTION_TYPE eActionType)
        {
            SelectionEventArgs args = new SelectionEventArgs(source, pList, eType, eActionType);
            if (ProduceCommand!=null)
                ProduceCommand(args);
        }


        protected void OnStripSelectionChanged(StripSelectionChangedEventArgs args)
        {
            if (ProduceCommand!=null)
                ProduceCommand(args);
        }

        protected void OnStripLoadStudy(LoadStudyEventArgs args)
        {
            if (ProduceCommand != null)
                ProduceCommand(args);
        }

        protected void OnIconCreationFinished()
        {
            IconCreationFinished args = new IconCreationFinished();
            if (ProduceCommand != null)
                ProduceCommand(args);
        }

        // handle load click - studies and series
        protected void OnStudyLoad(int nLoadKeyImage, int nLoadSigSeries)
        {
            // A negative index means no study is selected, and then no load command is raised.
            int nIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
            if (nIndex >=0)
            {
                LoadStudyEventArgs args = new LoadStudyEventArgs(m_pModel[m_pSelectionManager.CurrentPatient][nIndex].XNode, nLoadKeyImage, nLoadSigSeries);
                if (ProduceCommand!=null)
                    ProduceCommand(args);
            }
        }

        protected void OnStudyRefresh()
        {
            int nIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
            if (nIndex >= 0)
            {
                RefreshStudyEventArgs args = new RefreshStudyEventArgs(m_pModel[m_pSelectionManager.CurrentPatient][nIndex].XNode);
                if (ProduceCommand != null)
                    ProduceCommand(args);
            }
        }
        
        //this one is called from the series group view for explicit load
        public void OnSeriesLoad(int nPtIndex, int nStIndex, ArrayList aSeries, bool bExplicitRequest)
        {
            // An empty series list raises no command.
            if (aSeries.Count == 0)
                return;
            ArrayList aSeriesNodes = new ArrayList();
            for (int i = 0; i < aSeries.Count; i++)
            {
                PM_BaseNodeBindingWrapper pNode = (PM_BaseNodeBindingWrapper)aSeries[i];
                XNODE_INode pNewNode = pNode.XNode;
                aSeriesNodes.Add(pNewNode);
            }
            // The study node is looked up by the given patient and study indices, not the current
            // selection.
            LoadSeriesEventArgs args = new LoadSeriesEventArgs(aSeriesNodes, m_pModel[nPtIndex][nStIndex].XNode);
            args.ExplicitRequest = bExplicitRequest;
            if (ProduceCommand != null)
                ProduceCommand(args);
        }

        //this one is necessary to achieve the ordering of load to match the display ordering.
        //this handler deals with the group name element in the mclv which does not incur the
        //load but instead requests display (which incurs the load of what is displayed in the 
        //group).
        public void OnGroupDisplay(int nPtIndex, int nStIndex, ArrayList aSeries)
        {
            if (aSeries.Count == 0)
                return;
            ArrayList aSeriesNodes = new ArrayList();
            for (int i = 0; i < aSeries.Count; i++)
            {
                PM_BaseNodeBindingWrapper pNode = (PM_BaseNodeBindingWrapper)aSeries[i];
                XNODE_INode pNewNode = pNode.XNode;
                aSeriesNodes.Add(pNewNode);
            }
            LoadSeriesEventArgs args = new LoadSeriesEventArgs(aSeriesNodes, m_pModel[nPtIndex][nStIndex].XNode);
            // NO_ACTION with ExplicitRequest set asks for display rather than a load, so loading
            // follows the display order of the group.
            args.Action = STUDY_ACTION_TYPE.NO_ACTION;
            args.ExplicitRequest = true;

            if (ProduceCommand != null)
                ProduceCommand(args);
        }


        //
        // Button is clicked on widgets
        //
        protected virtual void ButtonClicked(string Button_ID)
        {
            BaseEventArgs args = new BaseEventArgs(Button_ID);
            if (ProduceCommand!=null)
                ProduceCommand(args);
        }


		protected virtual void unregister_view_events(Common_BaseView pView)
		{
			// Each removal uses a new delegate over the same method and target, which compares
			// equal to the one added in register_view_events.
			pView.ShowReportOrOrder -= new Common_BaseView.ShowReportOrOrderHandler(OnReportOrOrderShow);
			pView.ShowStickyNote -= new Common_BaseView.ShowStickyNoteHandler(OnStickyNoteShow);
			pView.SelectionChanged -= new Common_BaseView.SelectionChangedHandler(OnSelectionChanged);
			pView.ExploreNode -= new Common_BaseView.ExploreNodeHandler(OnExploreNode);
        }

        protected virtual int get_selected(object pParent,SELECTION_TYPE eType)
        {
            // Only a null result means no selection; an empty list would fail on index 0.
            ArrayList alSel = m_pSelectionManager.GetSelected(pParent, eType);
            if (alSel == null)
                return -1;

            // With several selections only the first entry's model index is returned.
            return ((SelObject)(alSel[0])).nModelID;
        }

        protected virtual void update_print_button_status() { }
                
        private void change_icon_size(ICON_SIZE eSize)
        {           
            // The casts assume the concrete PMUI main form and series group view types; any other
            // type makes them throw.
            PMUI.PMUI_MainForm pMain = (PMUI.PMUI_MainForm)m_pMainForm;
            PMUI.PMUI_SeriesGroupMainView pSGView = (PMUI.PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];

            if(pSGView != null)
                pSGView.IconSize = eSize;
			pMain.ChangeIconSize(eSize);
        }

        protected virtual void register_events()
        {
            for(int nV=0;nV < (int)VIEW_TYPE.Num_Views_Types;nV++)
                register_view_events(m_pViews[nV]);

            m_pMainForm.WindowClosing += new Common_BaseMainForm.WindowClosingHandler(OnWindowClosing);
        }

        /**
         * @brief unregister all the events in view
         */
        protected virtual void unregister_events()
        {
            for (int nV = 0; nV < (int)VIEW_TYPE.Num_Views_Types; nV++)
                unregister_view_events(m_pViews[nV]);
            m_pMainForm.WindowClosing -= new Common_BaseMainForm.WindowClosingHandler(OnWindowClosing);
        }
    
        public virtual void OnWindowClosing(object sender)
        {
            // Layout is saved before WindowClosing is raised, so listeners cleaning up the manager
            // see it already stored.
            m_pMainForm.SaveLayout(false);
            if (WindowClosing != null)
                WindowClosing();
        }

        public virtual void OnReportOrOrderShow(int nPtIndex,int nStIndex, int nIsOrder)
        {
            // Only 1 selects an order; every other value opens a report.
            if(nIsOrder == 1)
            {
                OrderEventArgs args = new OrderEventArgs(m_pModel[nPtIndex][nStIndex].XNode);
                if(ProduceCommand!=null)
                    ProduceCommand(args);
            }
            else
            {
			    ReportEventArgs args = new ReportEventArgs(m_pModel[nPtIndex][nStIndex].XNode);
			     if (ProduceCommand!=null)
				    ProduceCommand(args);
            }
		}

		public virtual void OnStickyNoteShow(int nPtIndex,int nStIndex)
		{
			ShowStickyNoteEventArgs args = new ShowStickyNoteEventArgs(m_pModel[nPtIndex][nStIndex].XNode);
			if(ProduceCommand!=null)
				ProduceCommand(args);
		}

        //
        // set model manager
        //
        public virtual PM_BaseNodeBindingWrapper ModelManager
        {
            get { return m_pModel; }
            set 
            { 
				// Node helpers get the model before the views, and m_pModel is set last, so during
				// the view assignments the field still holds the previous model.
				for (int nV=0;nV<(int)VIEW_TYPE.Num_Views_Types;nV++)
				{
					if (m_pNodeHelper[nV] != null)
						m_pNodeHelper[nV].Model = value;
				}
				Log.Debug(PackageID.PMUI, " setting Model manager" + "\n");
			    for(int nV=0;nV<(int)VIEW_TYPE.Num_Views_Types;nV++)
					m_pViews[nV].Node = value;

				m_pModel = value;
				Log.Debug(PackageID.PMUI, " finish setting Model manager" + "\n");
			}
        }
       
        //
        // move PMUI window
        //
        public virtual void SetWindowLocation(int X, int Y)
        {
            m_pMainForm.Location = new System.Drawing.Point(X, Y);
        }

        //
        // property for PMUI Window X position
        //
        public virtual int WindowXLocation
        {
            get
            {
                return m_pMainForm.Location.X;
            }
            set
            {
                m_pMainForm.Location = new Point(value, m_pMainForm.Location.Y);
            }
        }

        //
        // property for PMUI Window Y position
        //
        public virtual int WindowYLocation
        {
            get
            {
                return m_pMainForm.Location.Y;
            }
            set
            {
                m_pMainForm.Location = new Point(m_pMainForm.Location.X, value);
            }
        }

        public virtual bool PrinterExists
        {
            set
            {
                m_pMainForm.PrinterExists = value;
            }
        }

        //
        // true iff PMUI window maximized
        //
        public virtual bool IsWindowMaximize()
        {
            bool bResult = false;
            if (m_pMainForm.WindowState == FormWindowState.Maximized)
                bResult = true;
            return bResult;
        }

        //
        // property for PMUI Window width
        //
        public virtual int WindowWidth
        {
            get
            {
                return m_pMainForm.Width;
            }
            set
            {
                m_pMainForm.Width = value;
            }
        }

        //
        // property for PMUI Window height
        //
        public virtual int WindowHeight
        {
            get
            {
                return m_pMainForm.Height;
            }
            set
            {
                m_pMainForm.Height = value;
            }
        }

        //
        // true iff PMUI is window visible
        //
        public virtual long Visible
        {
            get
            {
                // Convert gives 1 for visible and 0 for hidden.
                return Convert.ToInt64(m_pMainForm.Visible);
            }
        }

        //
        // open form
        //
        public virtual void OpenForm(bool bLoadFromConfiguration)
        {
            // Opening only when hidden keeps a second call from reloading configuration; focus is
            // given either way.
            if (!m_pMainForm.Visible)
            {
                Log.Debug(PackageID.PMUI, "Before showing pmui" + "\n");
                m_pMainForm.OpenForm(bLoadFromConfiguration);
            }
            m_pMainForm.Focus();
        }

        //
        // close form
        //
        public virtual void CloseForm()
        {
            if (m_pMainForm.Visible)
            {
                Log.Debug(PackageID.PMUI, "Before hiding pmui" + "\n");
                m_pMainForm.CloseForm();
            }
        }

        //
        // return window handle
        //
        public virtual IntPtr GetWindowHandle()
        {
            return m_pMainForm.Handle;
        }

        //
        // iter over all the groups of the selected study get the id array
        //
        public System.Collections.ArrayList GetAllCandidateGroupsForPrinting()
        {
            ArrayList alResult = new ArrayList();
            // Only the first selected study is scanned, and every group in it is a candidate
            // whatever the series selection.
            ArrayList alSelModelIDs = m_pSelectionManager.GetSelectedModelIds((int)m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
            if (alSelModelIDs == null || alSelModelIDs.Count == 0)
                return alResult;

            // run over all groups
            for (int nSeg = 0; nSeg < m_pModel[m_pSelectionManager.CurrentPatient][(int)alSelModelIDs[0]].Count; nSeg++)
            {
                PM_BaseNodeBindingWrapper pCurrNode = ( m_pModel[m_pSelectionManager.CurrentPatient][(int)alSelModelIDs[0]])[nSeg];
                if (pCurrNode == null || pCurrNode.NodeType != XNODE_NodeType.XNODE_NT_SERIES_GROUP)
                {
                    continue;
                }
                string sGrpId = pCurrNode.GetField("GROUP_ID", -1);
                string sType = pCurrNode.GetField("GROUP_TYPE", -1);
                // skip all and tissue groups
                if (sType == "PM_GROUP_ALL" || sType == "PM_GROUP_TISSUE")
                    continue;
                // check that the id is numeric
                if (Wnd_UiServices.Instance.IsNumeric(sGrpId))
                {
                    // Int32.Parse still throws if IsNumeric accepts a value outside the int range.
                    alResult.Add(Int32.Parse(sGrpId));
                }
                else
                {
                    Log.Debug(PackageID.PMUI, "Invalid group id" + "\n");
                }
            }
            return alResult;
        }

		public virtual ArrayList get_selected_groups_model_ids()
		{
			SelObject pSeleObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
			// The first selected study must index into the current patient's studies, otherwise
			// null is returned and callers return empty results.
			if (pSeleObj.nModelID >= 0 && pSeleObj.nModelID < m_pModel[m_pSelectionManager.CurrentPatient].Count)
			{
				// Group selections are keyed by the study's unique name, the key built in
				// add_selection.
				ArrayList alSelModelIDs = m_pSelectionManager.GetSelectedModelIds(pSeleObj.sNameUnique, SELECTION_TYPE.SERIES_GROUP_SEL);
                return alSelModelIDs;
			}
            return null;
		}


        //iter over all the selected series is a specific study (the study is the first study in the selected order). - get the id array.
        public System.Collections.ArrayList GetSelectedGroupsForPrinting()
        {
            ArrayList alResult = new ArrayList();
			SelObject pSeleObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
            ArrayList alSelModelIDs = get_selected_groups_model_ids();
			if (alSelModelIDs != null)
			{
				for (int nJ = 0; nJ < alSelModelIDs.Count; nJ++)
				{
					int nS = (int)alSelModelIDs[nJ];
					PM_BaseNodeBindingWrapper pCurrNode = m_pModel[m_pSelectionManager.CurrentPatient][pSeleObj.nModelID][nS];
					string sGrpId = pCurrNode.GetField("GROUP_ID", -1);
					string sType = pCurrNode.GetField("GROUP_TYPE", -1);
					// Same filter as GetAllCandidateGroupsForPrinting, but limited to the selected
					// groups.
					if (pCurrNode.NodeType == XNODELib.XNODE_NodeType.XNODE_NT_SERIES_GROUP && (sType != "PM_GROUP_ALL" && sType != "PM_GROUP_TISSUE") && Wnd_UiServices.Instance.IsNumeric(sGrpId))
					{
						alResult.Add(Int32.Parse(sGrpId));
					}
				}
			}
            return alResult;
        }

        //iter over all the selected series is a specific study (the study is the first study in the selected order). - get the id array.
		public virtual ArrayList GetSelectedGroups()
        {
            ArrayList alResult = new ArrayList();
			SelObject pSeleObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
			ArrayList alSelModelIDs = get_selected_groups_model_ids();
			if (alSelModelIDs != null)
			{
				for (int nJ = 0; nJ < alSelModelIDs.Count; nJ++)
				{
					int nS = (int)alSelModelIDs[nJ];
					PM_BaseNodeBindingWrapper pCurrNode = m_pModel[m_pSelectionManager.CurrentPatient][pSeleObj.nModelID][nS];
					string sGrpId = pCurrNode.GetField("GROUP_ID", -1);
					// Unlike the printing variant, node type and group type are not filtered here;
					// any selected node with a numeric id is included.
					if (Wnd_UiServices.Instance.IsNumeric(sGrpId))
					{
						alResult.Add(Int32.Parse(sGrpId));
					}
				}
			}
            return alResult;
		}

        public virtual void HandleCommand(string cmdId)
        {
            PMUI.PMUI_SeriesGroupMainView pSGView = (PMUI.PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];
            PMUI.PMUI_StudiesListView pSLView = (PMUI.PMUI_StudiesListView)m_pViews[(int)VIEW_TYPE.StudiesList];
            PMUI.PMUI_MainForm pMain = (PMUI.PMUI_MainForm)m_pMainForm;
            
            // Any command beginning with "pmui.filter" goes to the studies view, which receives
            // the full id.
            if (cmdId.StartsWith("pmui.filter"))
            {
                if(pSLView != null)
                    pSLView.FilterChanged(cmdId);
            }
            else if (cmdId == "pmui.layout")
                m_pMainForm.ToggleLayout();
            else if (cmdId == "pmui.report.view")
                m_pMainForm.ChangeView(VIEW_TYPE.Report, m_pViews[(int)VIEW_TYPE.Report]);
            else if (cmdId == "pmui.strip")
                ChangeToStripPMUI();
            else if (cmdId == "pmui.thumbnails.view")
                m_pMainForm.ChangeView(VIEW_TYPE.Thumbnails, m_pViews[(int)VIEW_TYPE.Thumbnails]);
            else if (cmdId == "pmui.text.view")
                m_pMainForm.ChangeView(VIEW_TYPE.Text, m_pViews[(int)VIEW_TYPE.Thumbnails]);
            else if (cmdId == "pmui.expand.all")
            {
                if(pSGView != null)
                   pSGView.ExpandAll();
            }
            else if (cmdId == "pmui.collapse.all")
            {
                if(pSGView != null)
                    pSGView.CollapseAll();
            }
            else if (cmdId == "pmui.show.loaded.only")
            {
                if(pSGView != null)
                    pSGView.ShowLoadedOnly();
            }

			else if (cmdId == "pmui.icon.small")
                change_icon_size(ICON_SIZE.SMALL_ICON);
			else if (cmdId == "pmui.icon.standard")
                change_icon_size(ICON_SIZE.STANDARD_ICON);
			else if (cmdId == "pmui.icon.large")
                change_icon_size(ICON_SIZE.LARGE_ICON);
            else if (cmdId == "pmui.expand")
            {
                // These branches do not check pSGView for null, unlike the ones above.
                pSGView.ExpandStudy();
            }
            else if (cmdId == "pmui.studypopup.query")
            {
                explore_study();
            }
            else if (cmdId == "pmui.collapse")
            {
                pSGView.CollapseStudy();
            }
            else if (cmdId == "pmui.completeloadstudy")
            {
                pSGView.CompleteLoadStudy();
            }
            else if (cmdId == "pmui.study.refresh")
            {
				// Main form and series view switch refresh mode together so they stay in step.
				m_pMainForm.ChangeRefreshMode();

				pSGView.ChangeRefreshMode();
			}
        }

        public virtual void HandleCommand(BaseEventArgs e)
        {
            switch(e.cmdId)
            {
                case "pmui.selection_changed":
                    HandleSelectionChanged(e);
                    break;
                case "pmui.print":
                    update_print_button_status();
                    break;
                case "pmui.strip_selection_changed":
                    strip_selection_changed((StripSelectionChangedEventArgs)e);
                    break;

                default:
                    // Any id not handled here falls to the string overload; ids it does not know
                    // are ignored.
                    HandleCommand(e.cmdId);
                    break;
            }
        }

        public virtual void strip_selection_changed(StripSelectionChangedEventArgs args) {}

        public virtual void explore_study()
        {
			int nIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
			// A negative index from get_selected when nothing is selected makes this lookup fail.
			XNODE_NodeType eType = m_pModel[m_pSelectionManager.CurrentPatient][nIndex].XNode.Type;
            // Dummy studies are not explored.
            if (eType != XNODE_NodeType.XNODE_NT_STUDY_DUMMY)
                m_pModel[m_pSelectionManager.CurrentPatient][nIndex].Explore();
        }

        //
        // get selected study node, null when no study is selected
        //
        public virtual XNODELib.XNODE_INode get_SelectedStudy()
        {
            int nIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
            Log.Debug(PackageID.PMUI, "Selected study id=" + nIndex.ToString());
            if (nIndex < 0)
                return null;
			return m_pModel[m_pSelectionManager.CurrentPatient][nIndex].XNode;
        }

		public virtual XNODELib.XNODE_INode get_selected_study()
		{
			int nIndex = get_selected(m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
			if (nIndex < 0)
				return null;
			return m_pModel[m_pSelectionManager.CurrentPatient][nIndex].XNode;
		}

        //iter over all the selected series is a specific study (the study is the first study in the selected order). - get the id array.
        public virtual System.Collections.ArrayList GetSelectedSeries()
        {
            ArrayList alResult = new ArrayList();
            SelObject pSeleObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
			ArrayList alSelModelIDs = get_selected_groups_model_ids();
			if (alSelModelIDs != null)
			{
				for (int nS = 0; nS < alSelModelIDs.Count; nS++)
				{
					int nV = (int)alSelModelIDs[nS];
					PM_BaseNodeBindingWrapper pCurrNode = m_pModel[m_pSelectionManager.CurrentPatient][pSeleObj.nModelID][nV];
					if (pCurrNode.NodeType == XNODELib.XNODE_NodeType.XNODE_NT_SERIES)
					{
						alResult.Add(pCurrNode.XNode);
					}
				}
			}
            return alResult;
        }

        //iter over all the selected series is a specific study (the study is the first study in the selected order). - get the id array.
        public virtual System.Collections.ArrayList GetSelectedSeriesUID()
        {
            ArrayList alResult = new ArrayList();
            SelObject pSeleObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);
            ArrayList alSelModelIDs = get_selected_groups_model_ids();
            if (alSelModelIDs != null)
            {
                for (int nS = 0; nS < alSelModelIDs.Count; nS++)
                {
                    int nV = (int)alSelModelIDs[nS];
                    PM_BaseNodeBindingWrapper pCurrNode = m_pModel[m_pSelectionManager.CurrentPatient][pSeleObj.nModelID][nV];
                    if (pCurrNode.NodeType == XNODELib.XNODE_NodeType.XNODE_NT_SERIES)
                    {
                        string sVal = pCurrNode.GetField("SERIES_INSTANCE_UID", -1);
                        alResult.Add(sVal);
                    }
                }
            }
            return alResult;
        }

        public virtual bool IsAllInOneSeriesSelected()
        {
            SelObject pSeleObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);

            ArrayList alSelModelIDs = get_selected_groups_model_ids();
			if (alSelModelIDs != null)
			{
				for (int nS = 0; nS < alSelModelIDs.Count; nS++)
				{
					int nV = (int)alSelModelIDs[nS];
					PM_BaseNodeBindingWrapper pCurrNode = m_pModel[m_pSelectionManager.CurrentPatient][pSeleObj.nModelID][nV];
					if (pCurrNode.NodeType == XNODELib.XNODE_NodeType.XNODE_NT_SERIES)
					{
						string sValue = pCurrNode.GetField("GROUP_TYPE", -1);
						// The all-in-one check for series looks for "PM_SERIES_ALL" on series
						// nodes, while the group check looks for "PM_GROUP_ALL" on group nodes.
						if (sValue == "PM_SERIES_ALL")
						{
							return true;
						}
					}
				}
			}
            return false;
        }
        
        public virtual bool IsAllInOneGroupSelected()
        {
            SelObject pSeleObj = m_pSelectionManager.GetSelectedObj(0, m_pSelectionManager.CurrentPatient, SELECTION_TYPE.STUDY_SEL);

			ArrayList alSelModelIDs = get_selected_groups_model_ids();
			if (alSelModelIDs != null)
			{
				for (int nS = 0; nS < alSelModelIDs.Count; nS++)
				{
					int nV = (int)alSelModelIDs[nS];
					PM_BaseNodeBindingWrapper pCurrNode = m_pModel[m_pSelectionManager.CurrentPatient][pSeleObj.nModelID][nV];
					if (pCurrNode.NodeType == XNODELib.XNODE_NodeType.XNODE_NT_SERIES_GROUP)
					{
						string sValue = pCurrNode.GetField("GROUP_TYPE", -1);
						if (sValue == "PM_GROUP_ALL")
						{
							return true;
						}
					}
				}
			}
            return false;
        }

        public virtual void CompleteLoadStudy()
        {
            PMUI.PMUI_SeriesGroupMainView pSGView = (PMUI.PMUI_SeriesGroupMainView)m_pViews[(int)VIEW_TYPE.Thumbnails];
            pSGView.CompleteLoadStudy();
        }

        private void HandleSelectionChanged(BaseEventArgs e)
        {
            SelectionEventArgs args = (SelectionEventArgs)e;

            // Invalid selections stop here and reach neither the main form nor the views.
            if (!validate_sel(args.Source, args.List, args.Type))
                return;
            if (sel_change(args.Source, args.List, args.Type, args.Action))
            {
                // The main form is updated before the views, and only when sel_change allows it;
                // the base sel_change always does.
                m_pMainForm.SelectChanged(args.Source, args.List, args.Type);
                for (int nV = 0; nV < (int)VIEW_TYPE.Num_Views_Types; nV++)
                {
                    m_pViews[nV].SelectChanged(args.Source, args.List, args.Type);
                }
            }
		}
    }
}
