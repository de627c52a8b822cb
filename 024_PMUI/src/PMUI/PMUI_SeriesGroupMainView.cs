/*
 * Shows the current patient's studies as a vertically scrolling, single-column table of study
 * controls and keeps them in step with the shared selection manager and the patient's node model.
 * add_study_control creates the controls when loading starts, when the context changes or when a
 * study is selected, and places each one by study date according to the sort order. Each control's
 * events are wired to handlers that forward them to the base view's Raise methods. Selection is
 * held both in each control's Selected flag, set by select_study, and in the selection manager,
 * and changes are reported through RaiseSelectionChanged. Before bulk changes the view turns off
 * tbl.AutoScroll and often locks window updates and suspends layout, then restores them and
 * scrolls back to the selected study.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Talredex;
using Infra;
using WNDM;
using PM;

namespace PMUI
{
	internal class PMUI_SeriesGroupMainView : PMUI_SeriesBaseView
	{

        /// <summary>
        /// Backing delegate for ItemPanelClick; ProduceClick is the only code that invokes it.
        /// </summary>
        private ItemPanelClickHandler af;

		/// <summary>
		/// The custom accessors store subscribers directly in af, so ProduceClick can invoke them
		/// all with one call.
		/// </summary>
		public event ItemPanelClickHandler ItemPanelClick
		{
			add { af += value; }
			remove { af -= value; }
		}
		/// <summary>
		/// Study control to scroll back into view when its explore ends. select_study sets it for a
		/// study without child nodes and clears it for one with children. A user scroll and
		/// ClearAll also clear it.
		/// </summary>
		private System.Windows.Forms.Control m_pControlToScroll = null;
		/// <summary>
		/// Patient node whose ListChanged and LoadCompleted events are hooked now. It is kept so
		/// init_current_model can unhook it before hooking the current patient, which keeps the
		/// handlers from running twice.
		/// </summary>
		private PM_BaseNodeBindingWrapper m_pHookedPatientNode = null;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
		/// <summary>
		/// Single-column table of study controls. Loops throughout the class cast every child to
		/// PMUI_StudyContentCtl without checking, so only study controls may be added to it.
		/// </summary>
		internal PMUI_TableLayoutPanel tbl;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only when disposing is true; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Builds tbl as an auto-scrolling table docked to fill the view, with one column at 100%
		/// width and no rows; a row is added for each study control.
		/// </summary>
		private void InitializeComponent()
		{
			this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
			this.tbl = new PMUI_TableLayoutPanel();
			this.SuspendLayout();
			// 
			// controlContainerItem2
			// 
			this.controlContainerItem2.AllowItemResize = false;
			this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem2.Name = "controlContainerItem2";
			// 
			// tbl
			// 
			this.tbl.AutoScroll = true;
			this.tbl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(201)), ((System.Byte)(211)), ((System.Byte)(224)));
			this.tbl.ColumnCount = 1;
			this.tbl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbl.Location = new System.Drawing.Point(0, 0);
			this.tbl.Name = "tbl";
			this.tbl.RowCount = 0;
			this.tbl.Size = new System.Drawing.Size(493, 642);
			this.tbl.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tbl.TabIndex = 36;
			// 
			// PMUI_SeriesGroupMainView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.Controls.Add(this.tbl);
			this.Name = "PMUI_SeriesGroupMainView";
			this.Size = new System.Drawing.Size(550, 642);
			this.Controls.SetChildIndex(this.tbl, 0);
			this.ResumeLayout(false);
		}
		#endregion

		public PMUI_SeriesGroupMainView() : base()
		{
			InitializeComponent();
            // Reports this view to the base class as the thumbnails view type.
            m_eViewID = (int)COMMON.VIEW_TYPE.Thumbnails;			
		}

		/// <summary>
		/// Makes tbl add a row for each new control and grow or shrink with its content, and
		/// forwards its mouse wheel through RaiseScroll. base.Init runs only after tbl is
		/// configured.
		/// </summary>
		public override void Init()
		{
			tbl.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
			tbl.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			tbl.Dock = System.Windows.Forms.DockStyle.Fill;
			tbl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(224,224,224);
            tbl.MouseWheel += new MouseEventHandler(PMUI_SeriesGroupMainView_MouseWheel);
			base.Init();
		}


		/// <summary>
		/// Raises ItemPanelClick with the original sender and arguments; the null check skips the
		/// call when nothing is subscribed.
		/// </summary>
		private void ProduceClick (object sender, System.EventArgs e)
		{
			if (af != null)
			{
				af(sender, e);
			}

		}

        /// <summary>
        /// Finishes loading only the first selected control in table order and then returns.
        /// Nothing happens when no control is selected.
        /// </summary>
        public void CompleteLoadStudy()
        {
            for (int i = 0; i < tbl.Controls.Count; i++)
            {
                PMUI_StudyContentCtl studyCtl = (PMUI_StudyContentCtl)(tbl.Controls[i]);
                if (studyCtl.Selected)
                {
                    studyCtl.CompleteLoad();
                    return;
                }
            }
        }

        /// <summary>
        /// Like CompleteLoadStudy, this acts on the first selected control only.
        /// </summary>
        public void ChangeRefreshMode()
        {
            for (int i = 0; i < tbl.Controls.Count; i++)
            {
                PMUI_StudyContentCtl studyCtl = (PMUI_StudyContentCtl)(tbl.Controls[i]);
                if (studyCtl.Selected)
                {
                    studyCtl.ChangeRefreshMode();
                    return;
                }
            }
        }

		/// <summary>
		/// AutoScroll is off while the selected control changes height and on again afterwards, so
		/// the scroll range is worked out from the final layout.
		/// </summary>
		public void CollapseStudy()
		{
			tbl.AutoScroll = false;
			for (int i = 0; i < tbl.Controls.Count; i++)
			{
				PMUI_StudyContentCtl studyCtl = (PMUI_StudyContentCtl)(tbl.Controls[i]);

				if (studyCtl.Selected)
				{
					studyCtl.Collapse();
					break;
				}
			}

			tbl.AutoScroll = true;			
		}

		/// <summary>
		/// Mirror of CollapseStudy that expands the first selected control instead.
		/// </summary>
		public void ExpandStudy()
		{
			tbl.AutoScroll = false;
			
			for (int i = 0; i < tbl.Controls.Count; i++)
			{
				PMUI_StudyContentCtl studyCtl = (PMUI_StudyContentCtl)(tbl.Controls[i]);

				if (studyCtl.Selected)
				{
					studyCtl.Expand();
					break;
				}
			}

			tbl.AutoScroll = true;			
		}

		public override void Uninitialize()
		{
			base.Uninitialize();
		}

        /// <summary>
        /// Moves the selection to the control just before the selected one (index i-1) through
        /// OnStudyHeaderClicked, so the change is also reported to listeners. It returns the new
        /// child index, or -1 when the table holds one control, when the first control is selected
        /// or when none is selected. Example: with three controls and index 2 selected, control 1
        /// becomes selected and 1 is returned.
        /// </summary>
        public int SelectNextStudy()
        {
            if (tbl.Controls.Count == 1)
            {
                return -1;
            }
            PMUI_StudyContentCtl pSelCtl = null;
            for (int i = 0; i < tbl.Controls.Count; i++)
            {
                PMUI_StudyContentCtl study_control = (PMUI_StudyContentCtl)tbl.Controls[i];
                if(study_control.Selected)
                {
                    if(i-1<0)
                    {
                        break;
                    }
                    pSelCtl = (PMUI_StudyContentCtl)tbl.Controls[i-1]; 
                    OnStudyHeaderClicked(pSelCtl, pSelCtl.ModelIndex);
                    break;
                }
            }
            if (pSelCtl != null)
            {
                return tbl.Controls.GetChildIndex(pSelCtl);
            }
            return -1;

        }

        /// <summary>
        /// Reads only the first control's header row height and returns 0 for an empty table.
        /// </summary>
        public int GetStudyControlTotalHeight()
        {
            if (tbl.Controls.Count == 0)
            {
                return 0;
            }
            PMUI_StudyContentCtl studyControl = (PMUI_StudyContentCtl)tbl.Controls[0];

            return studyControl.StudyHeaderRowHeight;
        }
        /// <summary>
        /// Takes the size from the first control only and returns an empty size when the table has
        /// no controls.
        /// </summary>
        public System.Drawing.Size GetGroupSeriesControlSize()
        {
            if (tbl.Controls.Count == 0)
            {
                return new System.Drawing.Size(0, 0);
            }
            PMUI_StudyContentCtl studyControl = (PMUI_StudyContentCtl)tbl.Controls[0];

            return studyControl.GroupSeriesControlSize;
        }


        /// <summary>
        /// Counts controls whose IsLoaded is true, hidden ones included; the result is 0 for an
        /// empty table.
        /// </summary>
        public int LoadedStudyCount
        {
            get 
            {
                int loadCount = 0;
                for (int i = tbl.Controls.Count-1; i >= 0; i--)
                {
                    PMUI_StudyContentCtl study_control = (PMUI_StudyContentCtl)tbl.Controls[i];

                    if (study_control.IsLoaded)
                    {
                        loadCount++;
                    }
                }
                return loadCount;
            }
        }

        /// <summary>
        /// Removes every control that is not loaded. Here selFound means that at least one control
        /// was removed. After removal the view scrolls to the visible selected control or, when
        /// there is none, to the first remaining control. Example: for [A loaded, B not loaded, C
        /// loaded and selected], B is uninitialized and removed and C is scrolled into view.
        /// </summary>
        public void ShowLoadedOnly()
        {
            bool selFound = false;

            tbl.AutoScroll = false;

            // The loop runs backwards so that removing index i does not shift the indices still to
            // be visited.
            for (int i = tbl.Controls.Count - 1; i >= 0; i--)
            {
                PMUI_StudyContentCtl study_control = (PMUI_StudyContentCtl)tbl.Controls[i];

                if (!study_control.IsLoaded)
                {
                    study_control.Uninitialize();
                    study_control.ClearAll();
                    tbl.Controls.Remove(study_control);
                    selFound = true;
                }
            }
            tbl.AutoScroll = true;
            if (selFound)
            {
                Control pSelCtl = get_selected();

                if (pSelCtl != null)
                {
                    // Clearing the flag here stops the fallback scroll to the first control below.
                    selFound = false;
                    scroll_to_control(pSelCtl);
                }
            }
            if (selFound && tbl.Controls.Count > 0)
            {
                scroll_to_control(tbl.Controls[0]);
            }
        }

        /// <summary>
        /// Child index of the first visible, selected control, or -1 when there is none.
        /// </summary>
        public int SelectedStudyIndex()
        {
            Control pSelCtl = get_selected();
            if (pSelCtl == null)
            {
                return -1;
            }
            return tbl.Controls.GetChildIndex(pSelCtl);
        }

        /// <summary>
        /// Returns the first control in table order that is both visible and selected. Selected
        /// controls hidden by OnAllContextChanged are skipped.
        /// </summary>
        private System.Windows.Forms.Control get_selected()
        {
            foreach (PMUI_StudyContentCtl study_control in tbl.Controls)
            {
                if (study_control.Visible)
                {
                    if (study_control.Selected)
                    {
                        return study_control;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Scrolls the selection into view and returns its child index; returns -1 without
        /// scrolling when get_selected finds nothing.
        /// </summary>
        public int ScrollToSelection()
        {
            Control pSelCtl = get_selected();
            if (pSelCtl != null)
            {
                scroll_to_control(pSelCtl);
                return tbl.Controls.GetChildIndex(pSelCtl);
            }
            return -1;
        }
        /// <summary>
        /// Checks the standard item first, then the small one, and falls back to large when neither
        /// is checked; if both are checked, standard wins.
        /// </summary>
        public COMMON.ICON_SIZE GetIconSize()
        {
            if (m_BarModel.GetChecked("pmui.icon.standard"))
            {
                return COMMON.ICON_SIZE.STANDARD_ICON;
            }
            if (m_BarModel.GetChecked("pmui.icon.small"))
            {
                return COMMON.ICON_SIZE.SMALL_ICON;
            }

            return COMMON.ICON_SIZE.LARGE_ICON;
        }
        
		/// <summary>
		/// Collapses every control, hidden ones included, and remembers the first selected one.
		/// Scrolling waits until AutoScroll is back on, and Refresh then repaints the whole view.
		/// </summary>
		public void CollapseAll()
		{
			tbl.AutoScroll = false;
			Control scrollCtl = null;
			foreach (PMUI_StudyContentCtl studyCtl in tbl.Controls)
			{
				studyCtl.Collapse();
                if (scrollCtl == null && studyCtl.Selected)
                {
                    scrollCtl = studyCtl;
                }
			}
			tbl.AutoScroll = true;
            if (scrollCtl != null)
            {
                scroll_to_control(scrollCtl);
            }
            this.Refresh();
		}

		/// <summary>
		/// Mirror of CollapseAll that expands every control.
		/// </summary>
		public void ExpandAll()
		{
            Control scrollCtl = null;
			tbl.AutoScroll = false;
			foreach (PMUI_StudyContentCtl studyCtl in tbl.Controls)
			{
				studyCtl.Expand();
                if (scrollCtl == null && studyCtl.Selected)
                {
                    scrollCtl = studyCtl;
                }
			}
			tbl.AutoScroll = true;
            if (scrollCtl != null)
            {
                scroll_to_control(scrollCtl);
            }
            this.Refresh();
		}

        /// <summary>
        /// Controls change only when the value differs from m_eIconSize. The hide, lock, resume and
        /// scroll-to-selection steps run on every assignment, so setting the same size still
        /// redraws and scrolls to the selection.
        /// </summary>
        public override COMMON.ICON_SIZE IconSize
        {
            set
            {
                Infra.Log.Debug(Infra.PackageID.PMUI, "Start change icon size");
                Cursor.Current = Cursors.WaitCursor;
                tbl.AutoScroll = false;
                // LockWindowUpdate stops tbl from painting until it is called again with
                // IntPtr.Zero below. Each call must be paired with that release, or the table
                // stays frozen.
                Wnd_Win32NativeServices.LockWindowUpdate(tbl.Handle);
                this.Visible = false;
                this.SuspendLayout();
                if (m_eIconSize != value)
                {
                    m_eIconSize = value;

                    foreach (PMUI_StudyContentCtl studyCtl in tbl.Controls)
                    {
                        studyCtl.IconSize = value;
                        studyCtl.IconSizeChanged();
                    }
                }
                this.ResumeLayout();
                this.Visible = true;
                Wnd_Win32NativeServices.LockWindowUpdate(IntPtr.Zero);
                tbl.AutoScroll = true;
                Control pSelCtl = get_selected();
                if (pSelCtl != null)
                {
                    scroll_to_control(pSelCtl);
                }
                Cursor.Current = Cursors.Default;
                Infra.Log.Debug(Infra.PackageID.PMUI, "End change icon size");
            }
        }

        /// <summary>
        /// Stores the flag in the base field and passes it to each control now in the table.
        /// </summary>
        public override bool DragAcceptted
        {
            set
            {
                m_bDragAcceptted = value;
                foreach (PMUI_StudyContentCtl studyCtl in tbl.Controls)
                {
                    studyCtl.DragAcceptted = value;
                }
            }
        }

        /// <summary>
        /// The new mode is stored before the loop, and add_study_control also reads m_eViewMode, so
        /// controls created later get the same mode. Assigning the current mode does nothing.
        /// </summary>
        public override COMMON.VIEW_TYPE ViewMode
        {
            set
            {
                if (m_eViewMode != value)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    tbl.AutoScroll = false;
                    m_eViewMode = value;
                    Wnd_Win32NativeServices.LockWindowUpdate(tbl.Handle);
                    tbl.SuspendLayout();
                    foreach (PMUI_StudyContentCtl studyCtl in tbl.Controls)
                    {
                        studyCtl.ViewMode = m_eViewMode;
                    }
                    tbl.ResumeLayout();
                    Wnd_Win32NativeServices.LockWindowUpdate(IntPtr.Zero);
                    tbl.AutoScroll = true;
                    Cursor.Current = Cursors.Default;
                }
            }
         }

		/// <summary>
		/// Ignores null or empty lists, notifications raised by this view and calls while the view
		/// is hidden. For study selection, pList[0] is read as the study's model index. The
		/// matching control is selected and expanded, or one is created and selected if none
		/// exists. Other selection types are ignored.
		/// </summary>
		public override void SelectChanged(object source, ArrayList pList , COMMON.SELECTION_TYPE eType)
		{
			if ((pList == null) || (pList.Count == 0) || (source == this))
				return;
			
			if (!this.Visible)
				return;

			if (eType == COMMON.SELECTION_TYPE.STUDY_SEL)
			{
				int uid = (int)pList[0];
				PMUI_StudyContentCtl pCtl = select_study(uid, true);
				if (pCtl == null)
				{
					add_and_select_study_control(uid);
				}
			}
		}

		/// <summary>
		/// Re-applies the manager's first selected study for the current patient. A missing control
		/// is created only while the view is still hidden.
		/// </summary>
		public override void BeforeShow()
		{
			base.BeforeShow();
            ArrayList selectedStudies = m_pSelectionManager.GetSelected(m_pSelectionManager.CurrentPatient, COMMON.SELECTION_TYPE.STUDY_SEL);

            if ((selectedStudies == null) || (selectedStudies.Count == 0))
            {
                return;
            }

			COMMON.SelObject selStudy = (COMMON.SelObject)selectedStudies[0];
			PMUI_StudyContentCtl pCtl = select_study(selStudy.nModelID, true);

			bool viewVisible = this.Visible;
			if ((pCtl == null)&&(!viewVisible))
			{
				add_and_select_study_control(selStudy.nModelID);
			}
        }
		
		/// <summary>
		/// Removes controls from last to first. Handlers are detached before each control is
		/// uninitialized and disposed. Disposing a WinForms control removes it from its parent's
		/// Controls collection, which is what makes Count fall and the loop end.
		/// </summary>
		public override void ClearAll()
		{
            Log.Debug(PackageID.PMUI, "Start Clear View. Number of study controls=" + tbl.Controls.Count.ToString());
			tbl.SuspendLayout();

            while(tbl.Controls.Count != 0)
            {
                PMUI_StudyContentCtl study_control = tbl.Controls[tbl.Controls.Count - 1] as PMUI_StudyContentCtl;
				study_control.StudyHeaderClicked -= new StudyHeaderClickedHandler(OnStudyHeaderClicked);
				study_control.StudyLoad -= new StudyLoadHandler(OnStudyLoad);
				study_control.SeriesLoad -= new SeriesLoadHandler(OnSeriesLoad);
				study_control.GroupDisplay -= new GroupDisplayHandler(OnGroupDisplay);
				study_control.UnitResized -= new WND_BaseUserControl.UnitResizedHandler(OnStudyUnitResized);
				study_control.ExploreEnded -= new PMUI_StudyContentCtl.ExploreEndedHandler(OnExploreEnded);
				study_control.ExploreStarted -= new PMUI_StudyContentCtl.ExploreStartedHandler(OnExploreStarted);
				study_control.SeriesGroupClicked -= new SeriesGroupClickedHandler(OnSeriesGroupClicked);
				study_control.ProduceClick -= new PMUI_StudyContentCtl.ProduceClickHandler(ElementsContainer_Click);
                study_control.Uninitialize();
                study_control.ClearAll();
                study_control.Dispose();
            }
			

			// Resets the table to no rows so the next study starts again at row 0. The scroll
			// target is dropped because its control has just been disposed.
			tbl.Controls.Clear();
			tbl.RowCount = 0;
			tbl.ResumeLayout();
			base.ClearAll();
			m_pControlToScroll = null;
			Log.Debug(PackageID.PMUI, "End Clear View");
		}

		/// <summary>
		/// Base handling runs first, then the node events move to the new current patient, then all
		/// controls of the previous patient are cleared.
		/// </summary>
		public override void OnPatientChanged(int nIndex)
		{
			base.OnPatientChanged(nIndex);
			init_current_model();
			ClearAll();
		}

		/// <summary>
		/// The control is added before base handling; add_study_control ignores the call when
		/// nPTIndex is not the current patient.
		/// </summary>
		public override void OnLoadingstarted(int nPTIndex, int nIndex)
		{
            Log.Debug(PackageID.PMUI, "Got loading started for uid=" + nIndex.ToString() + "\n");
			add_study_control(nPTIndex, nIndex);
            base.OnLoadingstarted(nPTIndex, nIndex);
		}

        /// <summary>
        /// Builds the same unique key that add_study_control uses as a control's Name, searches the
        /// table recursively and refreshes only the first match. Studies without a control are
        /// ignored.
        /// </summary>
        private void OnStudyDataChanged(int index)
        {
            string uniqueKey = m_pSelectionManager.GetUniqueKey(m_pSelectionManager.CurrentPatient.ToString(), index.ToString());
            Control[] foundControl = tbl.Controls.Find(uniqueKey, true);
            if (foundControl.GetLength(0) > 0)
            {
                PMUI_StudyContentCtl pCtl = (PMUI_StudyContentCtl)foundControl[0];
                if (pCtl != null)
                {
                    pCtl.DataChanged();
                }
            }
        }

        /// <summary>
        /// Only ItemChanged is handled, and e.NewIndex is used as the study's model index.
        /// </summary>
        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                OnStudyDataChanged(e.NewIndex);
            }
            
        }

		/// <summary>
		/// Repaints the whole table after any study control reports a resize.
		/// </summary>
		private void OnStudyUnitResized(object sender)
		{
			tbl.Refresh();
		}

		/// <summary>
		/// Passes the study control's load request on unchanged; OnSeriesLoad and OnGroupDisplay
		/// pass theirs on in the same way.
		/// </summary>
		public void OnStudyLoad(int nLoadKeyImage, int nLoadSigSeries )
		{
			RaiseStudyLoad(nLoadKeyImage, nLoadSigSeries);
		}

		public void OnSeriesLoad( int nPTIndex, int nStIndex, ArrayList pList, bool bExplicitRequest)
		{
			RaiseSeriesLoad(nPTIndex, nStIndex, pList, bExplicitRequest);
		}

		public void OnGroupDisplay(int nPTIndex, int nStIndex, ArrayList pList)
		{
			RaiseGroupDisplay(nPTIndex, nStIndex, pList);
		}
		
		/// <summary>
		/// Looks up the study's node under the current patient. A study with no child nodes is
		/// selected with EXPLORE_STUDY so listeners explore it; one that already has children is
		/// selected with NO_ACTION.
		/// </summary>
		public void OnStudyHeaderClicked (object source, int nModelId)
		{
            int numChilds = m_pNode[m_pSelectionManager.CurrentPatient][nModelId].XNode.NoChildNodes;
			if (numChilds == 0)
			{
                select_study_and_notify(nModelId, COMMON.STUDY_ACTION_TYPE.EXPLORE_STUDY);
			}
			else
			{
				Log.Debug(PackageID.PMUI, "OnStudyHeaderClicked -select with no action to do \n");
				select_study_and_notify(nModelId, COMMON.STUDY_ACTION_TYPE.NO_ACTION);
			}
		}

		/// <summary>
		/// Selects without expanding, then reports a one-element list holding the study's model
		/// index.
		/// </summary>
		private void select_study_and_notify(int nModelId, COMMON.STUDY_ACTION_TYPE eActionType)
		{
			select_study(nModelId, false);
			ArrayList  uids = new ArrayList();
			uids.Add(nModelId);

			RaiseSelectionChanged (this, uids, COMMON.SELECTION_TYPE.STUDY_SEL, eActionType);
		}

		/// <summary>
		/// With Ctrl held, the group's selection is toggled and added to the study's group
		/// selection with a final argument of false. After that, every selected group id for that
		/// study is reported. Without Ctrl, the group is selected, its study becomes the only
		/// selected study if it was not already, and then the group is recorded with a final
		/// argument of true and reported. A group's model id is the index of its node within the
		/// study's node.
		/// </summary>
		private void OnSeriesGroupClicked( object sender, object pSel, bool bCtrlDown, MouseButtons button)
		{
			PMUI_SeriesGroupBaseUnit pSelUnit = (PMUI_SeriesGroupBaseUnit)pSel;
			PMUI_StudyContentCtl pCtl = (PMUI_StudyContentCtl)sender;
			if (bCtrlDown)
			{
				ArrayList selStudy = m_pSelectionManager.GetSelected(m_pSelectionManager.CurrentPatient, COMMON.SELECTION_TYPE.STUDY_SEL);
				if ((selStudy != null)&&(selStudy.Count > 0))
				{
					// The Ctrl path acts only when the clicked group belongs to the manager's
					// first selected study. Otherwise the method ends with no change and no event.
					if (((COMMON.SelObject)selStudy[0]).sNameUnique == pCtl.Name)
					{
						pSelUnit.Selected = !pSelUnit.Selected;
						COMMON.SelObject pObject =new COMMON.SelObject();
						pObject.sNameUnique = pSelUnit.Name;
						pObject.nModelID = (pCtl.Node.IndexOf(pSelUnit.Node));
						m_pSelectionManager.AddSelection(pCtl.Name, pObject, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL, false);
						ArrayList ids = m_pSelectionManager.GetSelectedModelIds(pCtl.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL);
						Log.Debug(PackageID.PMUI, "OnSeriesGroupClicked -select with no action to do \n");
						RaiseSelectionChanged(this, ids, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL, COMMON.STUDY_ACTION_TYPE.NO_ACTION);
						return;
					}
				}
			}
			else
			{
				pCtl.ClearAllSelected(pSelUnit.Name);//clear Series selection, if needed...
				if (!pSelUnit.Selected)
				{
					pSelUnit.Selected = true;
					if (!pCtl.Selected)
					{
						//StudySelected
						COMMON.SelObject pObject =new COMMON.SelObject();
						pObject.sNameUnique = pCtl.Name;
						pObject.nModelID = pCtl.ModelIndex;
						m_pSelectionManager.AddSelection(m_pSelectionManager.CurrentPatient, pObject, COMMON.SELECTION_TYPE.STUDY_SEL,true);
						// Clears Selected on every control before DoSelect, so pCtl ends up as the
						// only selected control in the table.
						remove_all_selected();
						pCtl.DoSelect();
						ArrayList uids = m_pSelectionManager.GetSelectedModelIds(m_pSelectionManager.CurrentPatient, COMMON.SELECTION_TYPE.STUDY_SEL);
						Log.Debug(PackageID.PMUI, "2OnSeriesGroupClicked -select with no action to do ");
						// The study selection is reported before the group selection below, so
						// listeners see the study change first.
						RaiseSelectionChanged(this, uids, COMMON.SELECTION_TYPE.STUDY_SEL, COMMON.STUDY_ACTION_TYPE.NO_ACTION);
					}
				}
				COMMON.SelObject pObject2 =new COMMON.SelObject();
				pObject2.sNameUnique = pSelUnit.Name;
				pObject2.nModelID = pCtl.Node.IndexOf(pSelUnit.Node);
				m_pSelectionManager.AddSelection(pCtl.Name, pObject2, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL, true);
				ArrayList ids2 = m_pSelectionManager.GetSelectedModelIds(pCtl.Name, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL);
				Log.Debug(PackageID.PMUI, "3OnSeriesGroupClicked -select with no action to do ");
				RaiseSelectionChanged(this, ids2, COMMON.SELECTION_TYPE.SERIES_GROUP_SEL, COMMON.STUDY_ACTION_TYPE.NO_ACTION);
			}
		}

		/// <summary>
		/// Clears the flag on every control, hidden ones included; the selection manager is left
		/// unchanged.
		/// </summary>
		private void remove_all_selected()
		{
			foreach (PMUI_StudyContentCtl studyCtl in tbl.Controls)
			{
				if (studyCtl.Selected)
				{
					studyCtl.Selected = false;
				}
			}
		}
		
		/// <summary>
		/// value holds the model indices of the studies to show. Existing controls in the list are
		/// shown and their index is taken out of value. Controls not in the list are hidden, not
		/// removed. New controls are created for the indices left over. Example: with controls for
		/// 0, 1 and 2 and value [1, 3], controls 0 and 2 are hidden, 1 stays and a control for 3 is
		/// added. Finally the manager's first selected study is selected and expanded again.
		/// </summary>
		public override void OnAllContextChanged(ArrayList value)
		{
            Log.Debug(PackageID.PMUI, " series view - start  OnAllContextChanged\n");
            if (!init_current_model())
            {
                Log.Debug(PackageID.PMUI, " series view -OnAllContextChanged finish (model initialization failed)\n");
                return;
            }

			Wnd_Win32NativeServices.LockWindowUpdate (tbl.Handle);
			tbl.AutoScroll = false;
			tbl.SuspendLayout();
			
			foreach (PMUI_StudyContentCtl study_control in tbl.Controls)
			{
				if (value.Contains(study_control.ModelIndex))
				{
					if (!study_control.Visible)
					{
						study_control.Visible = true;
					}
					// Removes the boxed index from the caller's list, so the ArrayList passed in
					// is changed by this call.
					value.Remove(study_control.ModelIndex);
				}
				else
				{
					study_control.Visible = false;
				}
			}

			for (int i = 0; i < value.Count; i++)
			{
				add_study_control(m_pSelectionManager.CurrentPatient, (int)value[i]);
			}

			tbl.AutoScroll = true;
			ArrayList selected = m_pSelectionManager.GetSelected(m_pSelectionManager.CurrentPatient, COMMON.SELECTION_TYPE.STUDY_SEL);
			if ((selected != null) && (selected.Count > 0))
			{

				COMMON.SelObject pObj = (COMMON.SelObject)selected[0];
				Control[] foundControl = tbl.Controls.Find(pObj.sNameUnique, true);
				if (foundControl.GetLength(0) > 0)
				{
					PMUI_StudyContentCtl pCtl = (PMUI_StudyContentCtl)foundControl[0];
					select_study(pCtl.ModelIndex, true);
				}
			}

			tbl.ResumeLayout();
			Wnd_Win32NativeServices.LockWindowUpdate (IntPtr.Zero);
            Log.Debug(PackageID.PMUI, " series view - finish OnAllContextChanged\n");
		}

		/// <summary>
		/// Setting the model also re-hooks the current patient's node events through
		/// init_current_model.
		/// </summary>
		public override PM_BaseNodeBindingWrapper Node
		{
			set
			{
                Log.Debug(PackageID.PMUI, " series view - set model \n");
				m_pNode = value;
				init_current_model();
                Log.Debug(PackageID.PMUI, " series view  - set model \n");
			}

			get
			{ return m_pNode; }

		}

		/// <summary>
		/// Returns false when there is no model or it is empty. Otherwise it unhooks the previous
		/// patient node and hooks the current one. add_study_control calls this on every add, and
		/// unhooking first keeps each handler attached once, even when the node is the same.
		/// </summary>
		protected override bool init_current_model()
		{

			if ((m_pNode == null) || (m_pNode.Count == 0))
            {
                return false;
			}
            Log.Debug(PackageID.PMUI, " series view setting current patient \n");
			if (m_pHookedPatientNode != null)
			{
				m_pHookedPatientNode.ListChanged -= new ListChangedEventHandler(OnListChanged);
				m_pHookedPatientNode.LoadCompleted -= new PM_BaseNodeBindingWrapper.LoadCompletedHandler(OnStudyDataChanged);
			}
			m_pHookedPatientNode = m_pNode[m_pSelectionManager.CurrentPatient];
			m_pHookedPatientNode.ListChanged += new ListChangedEventHandler(OnListChanged);
			m_pHookedPatientNode.LoadCompleted += new PM_BaseNodeBindingWrapper.LoadCompletedHandler(OnStudyDataChanged);
            Log.Debug(PackageID.PMUI, " series view finish setting current patient \n");
			return true;
		}

		/// <summary>
		/// Returns false when the patient is not current, when the study helper reports a non-DICOM
		/// load, when the model is not ready or when uid is outside the patient's study count.
		/// Returns true when a control already exists or a new one was added. A primary study that
		/// is not yet selected is then selected and reported.
		/// </summary>
		private bool add_study_control(int nPTIndex , int uid)
		{

			DateTime dt = DateTime.Now ;
			if (m_pSelectionManager.CurrentPatient != nPTIndex)
				return false; 

			PMUI_StudyNodeHelper pHelper = (PMUI_StudyNodeHelper)(m_pNodeHelpers[(int)COMMON.NODES_HELPER_TYPE.STUDY_NODE]);
			if ((pHelper != null) && (pHelper.HasNonDicomLoaded(Node[nPTIndex][uid])))
			{
				return false;
			}

			if (!init_current_model())
			{
				return false;
			}
            Log.Debug(PackageID.PMUI, "adding study control\n");
			string unique = m_pSelectionManager.GetUniqueKey(nPTIndex.ToString(), uid.ToString());
			// The unique key is also assigned as the control's Name below, which is how an
			// existing control for the same study is found.
			Control[] foundControl = tbl.Controls.Find(unique, true);
			if (foundControl.GetLength(0) > 0)
			{
				return true;
			}
			if ((uid < 0) || (uid >=  m_pNode[nPTIndex].Count))
			{
                Log.Error(PackageID.PMUI, " can not add study - model id out of range!\n");
				return false;
			}

			
			Wnd_Win32NativeServices.LockWindowUpdate (this.Handle);
			SuspendLayout();
			PM_BaseNodeBindingWrapper node = m_pNode[nPTIndex][uid];
            PMUI_StudyContentCtl studyControl = new PMUI_StudyContentCtl(node, m_pNode[nPTIndex], m_pMyAppearanceProperties.CurrMonitorResolution);
            Log.Debug(PackageID.PMUI, "init study control\n");
			// The control stays hidden while it is set up and becomes visible just before it is
			// added to the table.
			studyControl.Visible = false;
			studyControl.AddListener(m_pMyAppearanceProperties);
			studyControl.InitUI();
			studyControl.SelectionManager = m_pSelectionManager;
			studyControl.NodeHelpers = m_pNodeHelpers;
			studyControl.CFGHelper = m_pCFGHelper;
			studyControl.BarModel =  m_BarModel;
			studyControl.Init();
			studyControl.ViewMode = m_eViewMode;
			
			
			studyControl.StudyHeaderClicked += new StudyHeaderClickedHandler(OnStudyHeaderClicked);
			studyControl.StudyLoad += new StudyLoadHandler(OnStudyLoad);
			studyControl.SeriesLoad += new SeriesLoadHandler(OnSeriesLoad);
			studyControl.GroupDisplay += new GroupDisplayHandler(OnGroupDisplay);
			studyControl.UnitResized += new WND_BaseUserControl.UnitResizedHandler(OnStudyUnitResized);
			studyControl.ExploreEnded += new PMUI_StudyContentCtl.ExploreEndedHandler(OnExploreEnded);
			studyControl.ExploreStarted += new PMUI_StudyContentCtl.ExploreStartedHandler(OnExploreStarted);
			studyControl.SeriesGroupClicked += new SeriesGroupClickedHandler(OnSeriesGroupClicked);
			studyControl.ProduceClick += new PMUI_StudyContentCtl.ProduceClickHandler(ElementsContainer_Click);

			studyControl.IconCreationFinished += new IconCreationFinishedHandler(sc_IconCreationFinished);
 			studyControl.IconSize = m_eIconSize;
			Log.Debug(PackageID.PMUI, "Select control");
			int patientUid = nPTIndex;
			// Initial selection comes from the selection manager, using the same unique key as the
			// control's Name.
			studyControl.Selected = m_pSelectionManager.IsSelected(patientUid, unique, COMMON.SELECTION_TYPE.STUDY_SEL);
			Log.Debug(PackageID.PMUI, "End Select control");
			studyControl.Dock = System.Windows.Forms.DockStyle.Top;
			Log.Debug(PackageID.PMUI, "after Dock");
			studyControl.Name = unique;
			string sDateTime = m_pNodeHelpers[(int)COMMON.NODES_HELPER_TYPE.STUDY_NODE].GetFormattedValue("STUDY_DATE_AND_TIME", node).ToString();
			Log.Debug(PackageID.PMUI, "after sDateTime");
			int position = get_study_pos(sDateTime);
			Log.Debug(PackageID.PMUI, "after get_study_pos");

			studyControl.Visible = true;
			// Add appends the control at the end, and SetChildIndex then moves it to the
			// date-sorted position, which sets its row in the single column.
			tbl.Controls.Add(studyControl);
			tbl.Controls.SetChildIndex(studyControl, position);

			tbl.ScrollControlIntoView(studyControl);
			this.ResumeLayout();
			Wnd_Win32NativeServices.LockWindowUpdate (IntPtr.Zero);
            if (!studyControl.Selected && Convert.ToBoolean(node.IsPrimary()))
            {
                select_study_and_notify(uid, COMMON.STUDY_ACTION_TYPE.NO_ACTION);
            }
            Log.Debug(PackageID.PMUI, "Finish adding study control num of images");
            Log.Debug(PackageID.PMUI, "=====>adding study control = " + Convert.ToString((DateTime.Now - dt).Milliseconds) + "\n");
			return true;
		}

		private void sc_IconCreationFinished()
		{
			RaiseIconCreationFinished();
		}
		
		private void ElementsContainer_Click(object sender, System.EventArgs e)
		{
			RaiseButtonClicked(sender, e);
		}

		private void OnExploreStarted(object sender)
		{
			this.SuspendLayout();
			tbl.SuspendLayout();
		}
		private void OnExploreEnded(object sender)
		{
			this.ResumeLayout();
			tbl.ResumeLayout();
			Log.Debug(PackageID.PMUI, "Got explore ended");
			Control pCtl = (Control)sender;
			if ((m_pControlToScroll != null) && (m_pControlToScroll == pCtl))
			{
				scroll_to_control(m_pControlToScroll);
			}
			Log.Debug(PackageID.PMUI, "Finish explore ended");
		}

		private void scroll_to_control(Control pCtl)
		{
			Wnd_Win32NativeServices.LockWindowUpdate (tbl.Handle);
			this.SuspendLayout();
			tbl.ScrollControlIntoView(pCtl);
			this.ResumeLayout();
			Wnd_Win32NativeServices.LockWindowUpdate (IntPtr.Zero);

		}
		/// <summary>
		/// Returns the child index where a study with this date should go. An empty date string
		/// goes at the end, and an unparseable date makes Convert.ToDateTime throw. Rows are
		/// scanned from the top until an empty cell appears. The new study goes before the first
		/// one that is not newer when sorting descending, or not older when sorting ascending, so
		/// equal times go first. Example, descending, existing times 30 and 10, new 20: row 0 fails
		/// and row 1 matches, so the result is 1.
		/// </summary>
		private int get_study_pos(string sStudyDate)
		{
			if (sStudyDate.Equals(""))
			{
				Log.Error(PackageID.PMUI, "No Study date. Insert in the end");
				return tbl.Controls.Count;
			}
			DateTime dtNew = Convert.ToDateTime(sStudyDate);
			if (tbl.Controls.Count == 0)
				return 0;
			int pos = tbl.Controls.Count;
			for (int i = 0; i < tbl.Controls.Count; i++)
			{
				Control currCtl = tbl.GetControlFromPosition(0,i);
				if (currCtl == null)
				{
					break;
				}
				bool bInsert = false;
				PMUI_StudyContentCtl existing_Study = (PMUI_StudyContentCtl)(currCtl);
				DateTime dtExisting = Convert.ToDateTime(existing_Study.StudyDateAndTime);
				if (m_eSortingOrder == COMMON.SORTING_ORDER.SORT_DESC)
				{
					if (DateTime.Compare(dtNew, dtExisting ) >= 0)
					{ 
						bInsert = true;
					}
				}
				else
				{
					if (DateTime.Compare(dtNew, dtExisting) <= 0)
					{ 
						bInsert = true;
					}
				}
				if (bInsert)
				{
					pos =  i;
					break;
				}
			}
			return pos;

		}
		
		/// <summary>
		/// Selects every control whose ModelIndex equals uid, scrolling it into view, and deselects
		/// all the others. It returns the last match or null; with no match every control ends up
		/// deselected. When bExpand is set, a collapsed match has its collapse or expand status
		/// updated.
		/// </summary>
		private PMUI_StudyContentCtl select_study(int uid, bool bExpand)
		{
			PMUI_StudyContentCtl pSelCtl = null;
			foreach (PMUI_StudyContentCtl studyCtl in tbl.Controls)
			{
				if (studyCtl.ModelIndex == uid)
				{
					scroll_to_control(studyCtl);
					studyCtl.Selected = true;
					if (!studyCtl.HasChilds())
					{
						m_pControlToScroll = studyCtl;
					}
					else
					{
						m_pControlToScroll = null;
					}
					pSelCtl = studyCtl;
					if (bExpand && !studyCtl.IsExpand)
					{
						studyCtl.UpdateCollapseExpandStatus();
					}
				}
				else
				{
					studyCtl.Selected = false;
				}
			}
			return pSelCtl;
		}

		/// <summary>
		/// Returns null only when no control exists for the index after the add attempt, for
		/// example when add_study_control rejected it.
		/// </summary>
		private PMUI_StudyContentCtl add_and_select_study_control(int index)
		{
			add_study_control(m_pSelectionManager.CurrentPatient, index);
            return select_study(index, false);
		}
		/// <summary>
		/// Scrolls to the first visible control in table order and stops.
		/// </summary>
		private void scroll_to_first_visible_ctl()
		{
			foreach (Control studyControl in tbl.Controls)
			{
				if (studyControl.Visible) 
				{
					scroll_to_control(studyControl);
					break;
				}
			}
		}

		private void tbl_Click(object sender, System.EventArgs e)
		{
			this.Focus ();
		}

		/// <summary>
		/// A user scroll cancels the pending scroll-back that OnExploreEnded would perform.
		/// </summary>
		private void tbl_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			m_pControlToScroll = null;
		}

		private void btnIconSize_Click(object sender, System.EventArgs e)
		{
		}

		public override void SetBarModel(WNDM.WNDM_IBarModel managedBarModel, WNDM.WNDM_IBarModel pRootModel)
		{
			base.SetBarModel (managedBarModel, pRootModel);
        }

        public override bool HaveVScroll()
        {
            return tbl.HasVScroll();
        }

        private void PMUI_SeriesGroupMainView_MouseWheel(object sender, MouseEventArgs e)
        {
            RaiseScroll(sender, e);
        }

        /// <summary>
        /// Saves the vertical scroll position before focusing and writes it back afterwards, so
        /// focusing does not leave the table at another position.
        /// </summary>
        public override void SetFocus()
        {
            int scrollValue = tbl.VerticalScroll.Value;
            this.Focus();
            tbl.VerticalScroll.Value = scrollValue;
            tbl.VerticalScroll.Value = scrollValue;

        }

        /// <summary>
        /// The new position is the current value plus Delta. Negative results are ignored, not
        /// clamped, and a positive Delta is ignored while the table is at the top. Example: value
        /// 100 with Delta -30 gives 70, and value 20 with Delta -50 changes nothing.
        /// </summary>
        public override void ScrollDelta(int Delta)
        {
            int scrollValue = tbl.VerticalScroll.Value + Delta;
            if (scrollValue >= 0)
            {
                if ((tbl.VerticalScroll.Value == 0) && (Delta > 0) )
                {
                }
                else
                {
                    tbl.VerticalScroll.Value = scrollValue;
                    tbl.VerticalScroll.Value = scrollValue;
                }
            }
        }


        /// <summary>
        /// The setter only replaces the field; it does not add the new panel to the view's
        /// controls.
        /// </summary>
        public PMUI_TableLayoutPanel StudiesTableList
        {
            get
            {
                return tbl;
            }

            set { tbl = value; }
        }

        public delegate void ItemPanelClickHandler (object sender, System.EventArgs e);

        /// <summary>
        /// Adds the study if needed, selects it, marks it as shown in the new strip view and
        /// reports EXPLORE_STUDY. An error is logged when no control could be obtained.
        /// </summary>
        public void AddAndExploreStudy(int uid)
        {
            PMUI_StudyContentCtl studyCtl = add_and_select_study_control(uid);
            if (studyCtl != null)
            {
                studyCtl.InNewStripView = true;
                ArrayList uids = new ArrayList();
                uids.Add(uid);
                RaiseSelectionChanged(this, uids, COMMON.SELECTION_TYPE.STUDY_SEL, COMMON.STUDY_ACTION_TYPE.EXPLORE_STUDY);
            }
            else
            {
                Log.Error(PackageID.PMUI, "Failed to add study control\n");
            }
        }

        /// <summary>
        /// Same as AddAndExploreStudy, but it reports LOAD_STUDY.
        /// </summary>
        public void AddAndLoadStudy(int uid)
        {
            PMUI_StudyContentCtl studyCtl = add_and_select_study_control(uid);
            if (studyCtl != null)
            {
                studyCtl.InNewStripView = true;
                ArrayList uids = new ArrayList();
                uids.Add(uid);
                RaiseSelectionChanged(this, uids, COMMON.SELECTION_TYPE.STUDY_SEL, COMMON.STUDY_ACTION_TYPE.LOAD_STUDY);
            }
            else
            {
                Log.Error(PackageID.PMUI, "Failed to add study control\n");
            }
        }

        public void SelectStudyAndNotify(int index, COMMON.STUDY_ACTION_TYPE eType)
        {

            select_study_and_notify(index, eType);
        }

        /// <summary>
        /// Turning AutoScroll off and on again makes the table recompute its scroll range; an empty
        /// table is left unchanged.
        /// </summary>
        public void RecalcLayout()
        {
            if (tbl.Controls.Count > 0)
            {
                tbl.AutoScroll = false;
                tbl.AutoScroll = true;
            }
        }



        /// <summary>
        /// Base handling runs first. When leaving the strip view, each control gets the view's
        /// appearance properties again before its flag is cleared; when entering it, only the flag
        /// is set.
        /// </summary>
        public override bool InNewStripView
        {
            set
            {
                base.InNewStripView = value;
                if (value == false)
                {
                    foreach (PMUI_StudyContentCtl studyControl in tbl.Controls)
                    {
                        studyControl.SetAppearanceProperties(m_pMyAppearanceProperties, true);
                        studyControl.InNewStripView = value;
                    }
                }
                else
                {
                    foreach (PMUI_StudyContentCtl studyControl in tbl.Controls)
                    {
                        studyControl.InNewStripView = value;
                    }
 
                }
            }
        }

    }
}
