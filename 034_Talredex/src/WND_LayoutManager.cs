using System;
using System.Collections;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using CFGLib;
using Infra;
using UPLib;

namespace Talredex
{
	/// <summary>
	/// Summary description for WND_LayoutManager.
	/// </summary>
	public class WND_LayoutManager
	{
		# region Private Members

		/// <summary>
		/// Used both for reading the layout trees and for writing them back at site level in
		/// SaveLayout.
		/// </summary>
		private UP_IManager m_pUP = new UP_Manager();
		private string m_sRootPath = null;
		private string m_sCurrentLayout = null;
		private string m_sCurrentDefaultLayout = null;
		private const int DEFAULT_FRM_WIDTH = 800;
		private const int DEFAULT_FRM_HEIGHT = 800;
		/// <summary>
		/// FormTop and FormLeft return it when a layout has no saved position.
		/// </summary>
		private const int UNDEFINED_POSITION = int.MaxValue;
		/// <summary>
		/// A pane configured with this view gets size 0 in get_panel_details, so no panel is
		/// created for it.
		/// </summary>
		private const int INFO_BAR_VIEW = 4;
		private enum LAYOUT_TYPE {HORZ_LAYOUT = 0, VERT_LAYOUT=1};
		private CFG_ITree[] m_pcfgLayouts = null;
		private int m_nSplitterSize = 6;
		/// <summary>
		/// One slot per MONITOR_RESOLUTION value, indexed by casting the enum, so the enum must
		/// keep exactly three values numbered from 0.
		/// </summary>
		private WND_Config_Layout[] m_aConfigLayout = new WND_Config_Layout[3];
		/// <summary>
		/// -1 means no size has been captured yet; resize_form_and_its_controls does nothing until
		/// it is set.
		/// </summary>
		private int m_nLastWidth = -1;
		private int m_nLastHeight = -1;
		private MONITOR_RESOLUTION m_eCurrentResolution;
		private WND_UserControl m_pTopBar;
		private Form m_pForm;
		private bool m_bCanChangeLayout = true;
		/// <summary>
		/// Pane path to panel name of the names a dump takes out of the layout; put back after it.
		/// </summary>
		private Hashtable m_hDumpedPanelNames = new Hashtable();
		ArrayList m_pViews;	

		# endregion Private Members

		#region Constructor, destructor

		/// <summary>
		/// Reads the name of the last selected layout before any layout tree is loaded, because
		/// create_config_layout compares against it.
		/// </summary>
		public void Init(WND_UserControl topBar, string sPath, Form pForm, ArrayList pViews)
		{
		
			m_pTopBar = topBar;
			m_pForm = pForm;
			m_pForm.ResizeEnd +=new EventHandler(m_pForm_ResizeEnd);
			m_pForm.ResizeBegin+=new EventHandler(m_pForm_ResizeBegin);
			m_pForm.Resize +=new EventHandler(m_pForm_Resize);
			m_sRootPath = sPath;
			CFGLib.CFG_ITree pConfig = new UP_Manager();
			m_sCurrentLayout = pConfig.get_Value(sPath+"\\current_layout");
			// Keeps the layout name found at start-up so DefaultLayout still reports it after
			// ChangeLayout.
			m_sCurrentDefaultLayout = m_sCurrentLayout;
			m_pViews = pViews;
		}

		/// <summary>
		/// Replaces every control on the form; the top bar is put back at the end of the private
		/// Init.
		/// </summary>
		public void UpdateLayoutByConfig(MONITOR_RESOLUTION eResolution, string sPath, Form pForm, ArrayList pViews)
		{
			ReadLayoutForConfig(eResolution, sPath);
			m_pcfgLayouts = m_aConfigLayout[(int)eResolution].m_pcfgLayouts;
			m_nSplitterSize = m_aConfigLayout[(int)eResolution].m_nSplitterSize;
			m_eCurrentResolution = eResolution;

			m_pForm.Controls.Clear();
			Log.Debug((Infra.PackageID)4790000, "Update layout of resolution " + eResolution+"\n");

			Init(pForm, pViews);		
		}

		/// <summary>
		/// Results are cached per resolution, so the settings tree is read at most once per
		/// resolution while it holds layouts.
		/// </summary>
		private WND_Config_Layout ReadLayoutForConfig(MONITOR_RESOLUTION eResolution, string sPath)
		{
			// Fallback order is HIGH to MEDIUM to NORMAL and then the root tree itself, so a call
			// always ends with some entry unless the root tree cannot be read.
			if (m_aConfigLayout[(int)eResolution]==null || m_aConfigLayout[(int)eResolution].m_pcfgLayouts == null)
			{
				string sResKeyName;
				if (eResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW)
				{
					sResKeyName = "normal";
				}
				else if (eResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH)
				{
					sResKeyName = "high";
				}
				else
				{
					sResKeyName = "medium";
				}				
			    
				CFG_ITree pConfLayout = m_pUP.get_SubTreeOnlyWithValues(sPath);
				if (pConfLayout == null)
				{
					Log.Error((Infra.PackageID)4050000, "Failed to read layout tree"+sPath+"\n");
					return null;
				}
                        
				int nSubs = pConfLayout.get_SubTreeNum("");
				
				for (int nResSub=0;nResSub < nSubs;nResSub++)
				{
					CFG_ITree pResConfig = pConfLayout.get_SubTrees("",nResSub);
					if (pResConfig == null)
						continue;
					string sCurResValue = pResConfig.get_Value("resolution");
					// Matching ignores case, so "High" and "HIGH" both select the high-resolution
					// subtree.
					if (sCurResValue != "" &&
						sCurResValue.ToLower() == sResKeyName)
					{

						m_aConfigLayout[(int)eResolution] = create_config_layout(pResConfig);
						m_aConfigLayout[(int)eResolution].m_sConfigPath = pResConfig.KeyName;
						
						break;
					}
				}
				// No configuration was found for the requested resolution - fall back to another one
				if (m_aConfigLayout[(int)eResolution] == null )
				{
					if (eResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH)
					{
						// The fallback result is stored under the requested slot as well, so the
						// next call for this resolution finds it in the cache.
						m_aConfigLayout[(int)eResolution] = ReadLayoutForConfig(MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM,sPath);
					}
					else if (eResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_MEDIUM)
					{
						m_aConfigLayout[(int)eResolution] = ReadLayoutForConfig(MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW,sPath);
					}
					// Error situation.we didnt find layouts for any resolution
					else if (eResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW)
					{
						Log.Error((Infra.PackageID)4050000, "NO PMUI layout declare for resolution NORMAL_UNDER_5MP\n");
						// Error situation - no particular resolution subtree found
						// taking main subtree as default
						m_aConfigLayout[(int)eResolution] = create_config_layout(pConfLayout);
					}
				}
			}
			return m_aConfigLayout[(int)eResolution];
		}

		/// <summary>
		/// Also corrects m_sCurrentLayout to the first layout when the saved name is not among this
		/// resolution's layouts.
		/// </summary>
		private WND_Config_Layout create_config_layout(CFG_ITree pConfTree)
		{
			WND_Config_Layout config_layout = new WND_Config_Layout();
			// With no splitter_size setting the splitter is 6 pixels, the same as the field
			// default.
			config_layout.m_nSplitterSize = pConfTree.get_DefaultIntValue("form_layouts\\splitter_size", 6);
			int nSubLayouts = pConfTree.get_SubTreeNum("form_layouts");
			CFG_ITree[] pcfgLayouts = new CFG_ITree[nSubLayouts];
			bool bFoundLayout = false;

					
			for (int i = 0; i < nSubLayouts; i++)
			{
				pcfgLayouts[i] = pConfTree.get_SubTrees("form_layouts", i);
				if (pcfgLayouts[i].KeyName.ToLower() == m_sCurrentLayout.ToLower())
				{
					bFoundLayout = true;
				}
			}
			if (!bFoundLayout)
			{
				Log.Error((Infra.PackageID)4050000, " current layout not found\n");
				m_sCurrentLayout = pcfgLayouts[0].KeyName;
			}

			config_layout.m_pcfgLayouts = pcfgLayouts;
			return config_layout;
		}

		#endregion Constructor, destructor
		
		# region Private Methods

		/// <summary>
		/// Keeps the panel's share of the form when the form size changes. Example: a 200-pixel
		/// left panel on an 800-pixel form is 25%; at 1000 pixels it becomes 250. Bottom panels
		/// measure against the height minus the top bar.
		/// </summary>
		private void scale_panel( ref Control pCtl)
		{
			if (pCtl.Dock == DockStyle.Left)
			{
				double Perc = pCtl.Width*100d/m_nLastWidth;
				pCtl.Width = System.Convert.ToInt32(Perc *  m_pForm.Width/100d);
			}
			else if (pCtl.Dock == DockStyle.Bottom)
			{
				double Perc = pCtl.Height*100d/(m_nLastHeight - m_pTopBar.Height);
				pCtl.Height = System.Convert.ToInt32(Perc * (m_pForm.Height - m_pTopBar.Height)/100d);			
			}
		}

		/// <summary>
		/// Scales only the first two levels of PanelEx children, then stores the new size as the
		/// base for the next scaling.
		/// </summary>
		private void resize_form_and_its_controls()
		{
			if (m_nLastHeight == -1) 
				return;

			// get panel that is flush left and bottom respectively
			for(int i = 0;i < m_pForm.Controls.Count;i++)
			{
				if (m_pForm.Controls[i]  is PanelEx)
				{
					Control pControl = m_pForm.Controls[i];

					scale_panel(ref pControl);
					// second level
					for(int j = 0;j < pControl.Controls.Count; j++)
					{
						Control pLeftOrBottomScndLevel = pControl.Controls[j];
						if (pLeftOrBottomScndLevel is PanelEx)
						{
							scale_panel(ref pLeftOrBottomScndLevel);
						}
					}
				}
			}
			m_nLastWidth = m_pForm.Width;
			m_nLastHeight = m_pForm.Height;
		}

		private void m_pForm_Resize(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Stores the size before the drag starts, giving scale_panel its base.
		/// </summary>
		private void m_pForm_ResizeBegin(object sender, System.EventArgs e)
		{
			m_nLastWidth = m_pForm.Width;
			m_nLastHeight = m_pForm.Height;
		}

		private void m_pForm_ResizeEnd(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Rebuilds only when the name matches one of the current resolution's layouts; unknown
		/// names leave the form unchanged.
		/// </summary>
		public void ChangeLayout(string sLayout)
		{
			for(int i = 0;i < m_pcfgLayouts.Length;i++)
			{
				if (m_pcfgLayouts[i].KeyName.ToLower() == sLayout.ToLower())
				{
					m_sCurrentLayout = sLayout;
					m_pForm.Controls.Clear();
					Init(m_pForm,m_pViews);
				}
			}
		}

		public int FormTop
		{
			get
			{  
				return m_pcfgLayouts[get_layout_index(m_sCurrentLayout)].get_DefaultIntValue("form_top", UNDEFINED_POSITION);}			
		}

		public int FormLeft
		{
			get
			{  
				return m_pcfgLayouts[get_layout_index(m_sCurrentLayout)].get_DefaultIntValue("form_left", UNDEFINED_POSITION);}			
		}

		/// <summary>
		/// A layout counts as dirty once the private Init has built panels for it.
		/// </summary>
		public bool IsDirty(MONITOR_RESOLUTION eResolution, string layout)
		{
			if (m_aConfigLayout[(int)eResolution] == null)
				return false;
			CFG_ITree[] pCurLayouts = m_pcfgLayouts;
			m_pcfgLayouts = m_aConfigLayout[(int)eResolution].m_pcfgLayouts;
			int nLayoutIndex = get_layout_index(layout);
			m_pcfgLayouts = pCurLayouts;
			if (nLayoutIndex < 0)
				return false;
			string sbDirty = m_aConfigLayout[(int)eResolution].m_pcfgLayouts[nLayoutIndex]
				.get_DefaultValue("is_dirty", "0");
			if (sbDirty == "0")
				return false;
			else
				return true;
		}

		public bool CanChangeLayout
		{
			get
			{  
				return m_bCanChangeLayout;}			
		}

		private int get_layout_index(string sLayout)
		{

			if (sLayout == null || sLayout == "")
				return -1;

			for(int i = 0;i < m_pcfgLayouts.Length;i++)
			{
				if (m_pcfgLayouts[i].KeyName.ToLower() == sLayout.ToLower())
				{
					return i;
				}
			}
			return -1;
		}

		public void ReplaceBar(WND_UserControl topBar)
		{
			m_pForm.Controls.Remove(m_pTopBar);
			m_pTopBar = topBar;
			m_pForm.Controls.Add(m_pTopBar);

		}
		/// <summary>
		/// Builds the form from the layout tree. Panes are read from the highest number down; the
		/// highest pane is docked Fill and the rest Left or Bottom, which is why adding order
		/// matters. CanChangeLayout reads false while this runs.
		/// </summary>
		private void Init(Form pForm, ArrayList pViews)
		{
			m_bCanChangeLayout = false;
			// temporatily remove top bar and add it later
			pForm.Controls.Remove(m_pTopBar);
		
			int nLayoutIndex  = get_layout_index(m_sCurrentLayout);
			if (nLayoutIndex < 0) 
			{
				Infra.Log.Error((Infra.PackageID)4050000, "Failed to find layout"+m_sCurrentLayout);
				pForm.Controls.Add(m_pTopBar);
				m_bCanChangeLayout = true;
				return;
			}

			// A layout uses vert_layout when present, otherwise horz_layout; with neither the form
			// gets no panels.
			CFG_ITree pDockTree = m_pcfgLayouts[nLayoutIndex].get_SubTree("vert_layout");
			DockStyle eDockStyle = DockStyle.Left;
			if (pDockTree == null)
			{
				pDockTree = m_pcfgLayouts[nLayoutIndex].get_SubTree("horz_layout");
				eDockStyle = DockStyle.Bottom;
			}
			if (pDockTree == null)
			{
				pForm.Controls.Add(m_pTopBar);
				m_bCanChangeLayout = true;
				return;
			}

			pForm.Height = m_pcfgLayouts[nLayoutIndex].get_DefaultIntValue("form_height", DEFAULT_FRM_HEIGHT);
			pForm.Width = m_pcfgLayouts[nLayoutIndex].get_DefaultIntValue("form_width", DEFAULT_FRM_WIDTH);
			m_nLastWidth = pForm.Width;
			m_nLastHeight = pForm.Height;

			double nSize = 0d;
			int nView = -1;
			int nPaneNum = pDockTree.get_SubTreeNum("");

			// set the form as dirty if the form is initialize with some layout
			if (nPaneNum>0)
			{
				// Marks the layout so SaveLayout will write it; layouts never built here are
				// skipped on save.
				m_pcfgLayouts[nLayoutIndex].set_Value("is_dirty", "1");
			}
			for (int i=nPaneNum;i>0;i--)
			{
				string sSubPath = "pane"+Convert.ToString(i);
				PanelEx panel = create_panel(sSubPath, ref pDockTree, ref nSize, ref nView);
				Control pParent;

				// Panes with a missing size (-1) or the info bar view (0) get no panel and no
				// splitter.
				if (nSize > 0)
				{
					pParent = pForm;
					if (i!=nPaneNum)
						add_panel_layout(ref pParent, ref panel, nView, pViews, eDockStyle, nSize);
					else
						add_panel_layout(ref pParent, ref panel, nView, pViews, DockStyle.Fill, nSize);
					if (i > 1 && !IsLastVisiblePanel(pDockTree,sSubPath, i))
					{
						add_splitter(ref pParent, eDockStyle);
					}
				}

				string sInnerDock = "horz_layout";
				DockStyle eInnerDockStyle = DockStyle.Bottom;

				// Does not have split horizontal
				int nVertScndLevelPanels = pDockTree.get_SubTreeNum("pane"+System.Convert.ToString(i)+"\\horz_layout");
				// A pane with horz_layout children splits bottom to top; otherwise vert_layout
				// children are used, and a pane with neither simply holds its view.
				if (nVertScndLevelPanels==0) 
				{
					// has split vertical
					nVertScndLevelPanels = pDockTree.get_SubTreeNum("pane"+System.Convert.ToString(i)+"\\vert_layout");
					sInnerDock = "vert_layout";
					eInnerDockStyle = DockStyle.Left;
				}

				for (int h=nVertScndLevelPanels;h>0;h--)
				{
					sSubPath = "pane"+Convert.ToString(i)+"\\"+sInnerDock+"\\pane"+Convert.ToString(h);
					PanelEx panel2 = create_panel(sSubPath, ref pDockTree, ref nSize, ref nView);
					Control pParent2;

					if (nSize > 0)
					{
						pParent2 = panel;
						if (h!=nVertScndLevelPanels)
							add_panel_layout(ref pParent2, ref panel2, nView, pViews, eInnerDockStyle, nSize);
						else
							add_panel_layout(ref pParent2, ref panel2, nView, pViews, DockStyle.Fill, nSize);
						if (h > 1 && !IsLastVisiblePanel(pDockTree,sSubPath, h))
						{
							add_splitter(ref pParent2, eInnerDockStyle);
						}
					}
				}
				// Bottom-docked children are reordered so the last added becomes Fill; Left-docked
				// children keep their order.
				adjust_order(panel,eInnerDockStyle,nVertScndLevelPanels);
			}
			adjust_order(pForm,eDockStyle,nPaneNum);
			// Must run after all panels exist, because it pairs each splitter with the control
			// that follows it.
			set_splitter_expandable_control(pForm.Controls);
			// re-add top bar
			pForm.Controls.Add(m_pTopBar);
			m_bCanChangeLayout = true;
		}

		private bool IsLastVisiblePanel(CFG_ITree pTree, string sPanelPath, int nPanelIndex)
		{
			int nView = -1;
			double nRatio = 0;
			int nExpand = -1;
			for(int i=nPanelIndex-1;i>0;i--)
			{
				CFG_ITree pPane = pTree.get_SubTree(sPanelPath);
				get_panel_details(pPane, ref nRatio, ref nView, ref nExpand);
				if (nRatio > 0)
					return false;
			}
			return true;
		}

		/// <summary>
		/// For Bottom docking the children are re-added in reverse. A splitter that would come
		/// first is dropped and the first kept control is set to Fill. Example: [P3, S, P2, S, P1]
		/// becomes [P1 Fill, S, P2, S, P3].
		/// </summary>
		private static void adjust_order(Control pControl, DockStyle eDock, int nCount)
		{
			if (nCount <=0 ) return;
			if (eDock == DockStyle.Bottom)
			{
				ArrayList slist = new ArrayList();
				for (int i = pControl.Controls.Count; i > 0 ; i--)
				{
					slist.Add(pControl.Controls[i-1]);
				}

				pControl.Controls.Clear();
				for(int j = 0;j < slist.Count;j++)
				{
					Control pSplitter = (Control)slist[j];
					if (j == 0 && (pSplitter is ExpandableSplitter))
						continue;
					pSplitter.Dock = DockStyle.Bottom;
					if (pControl.Controls.Count == 0)
						pSplitter.Dock = DockStyle.Fill;
					pControl.Controls.Add((Control)slist[j]);
				}
			}
		}

		/// <summary>
		/// Each splitter controls the PanelEx right after it in the collection. The panel's Text
		/// carries "expanded=N" from create_panel; only "expanded=0" collapses it, and the Text is
		/// cleared once read.
		/// </summary>
		private void set_splitter_expandable_control(Control.ControlCollection ctlCollection)
		{
			for (int ctrlindex = 0;ctrlindex < ctlCollection.Count; ctrlindex++)
			{
				Control ctl = ctlCollection[ctrlindex];
				if (ctl is ExpandableSplitter)
				{
					ExpandableSplitter splitter1 = (ExpandableSplitter)ctl;
					if (ctrlindex+1 < ctlCollection.Count && ctlCollection[ctrlindex+1] is PanelEx)
					{
						splitter1.ExpandableControl = ctlCollection[ctrlindex+1];
						if (ctlCollection[ctrlindex+1].Text == "expanded=0")
						{
							splitter1.Expanded = false;
						}
						else
						{
							splitter1.Expanded = true;
						}
						ctlCollection[ctrlindex+1].Text = "";
					}
				}
				set_splitter_expandable_control(ctl.Controls);
			}
		}

		private void add_splitter(ref Control pParent, DockStyle eDock)
		{
			ExpandableSplitter object_splitter = new ExpandableSplitter();
			if (pParent != null)
			{
				pParent.Controls.Add(object_splitter);
			}   
				
			object_splitter.Dock = eDock;
			if (eDock == DockStyle.Bottom)
			{
				object_splitter.Height = m_nSplitterSize;
			}
			else
			{
				object_splitter.Width = m_nSplitterSize;
			}
			object_splitter.Style = eSplitterStyle.Office2007;
		}

		/// <summary>
		/// The panel name joins layout name, pane path and view number. It is written back to the
		/// tree so SaveLayout can find the panel by name.
		/// </summary>
		private PanelEx create_panel(string sPath, ref CFG_ITree pTree, ref double nSize, ref int nView)
		{
			CFG_ITree pPaneTree = pTree.get_SubTree(sPath);
			int nDefaultExpand = -1;
			get_panel_details(pPaneTree, ref nSize, ref nView, ref nDefaultExpand);
			PanelEx panel = new PanelEx();
			panel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(224,224,224);
			panel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(224,224,224);
			panel.Name = panel.Name = m_sCurrentLayout+sPath+Convert.ToString(nView);
			pTree.set_Value(sPath+"\\name",panel.Name);
			panel.Text = "expanded="+nDefaultExpand;

			return panel;
		}

		private void add_panel_layout(ref Control pParent, ref PanelEx panel, 
			int nViewIndex, ArrayList pViews,
			DockStyle eDock,
			double nSize)
		{
			UserControl uc = null;

			// View numbers are 1-based positions in pViews; 0 or less leaves the panel without a
			// view.
			if (nViewIndex > 0)
			{
				uc = (UserControl)pViews[nViewIndex-1];
			}
			panel.Dock = eDock;

			if(uc != null)
			{
				attach_control_to_panel(ref uc, ref panel, nViewIndex);
			}
			else
			{
				panel.Tag = "-1";
			}

			if (eDock == DockStyle.Left)
				init_panel(ref panel, nSize, -1);
			else
				init_panel(ref panel, -1, nSize);


			if (pParent != null)
				pParent.Controls.Add(panel);
		}

		private void get_panel_details(CFG_ITree pPaneTree2, ref double nPerc, ref int nView, ref int panelExpanded)
		{
			// A size of 0 in the settings becomes 1% so the pane still appears; only a missing
			// size or the info bar view hides it.
			nPerc = pPaneTree2.get_DefaultDoubleValue("size_in_perc", -1);
			if(nPerc == 0)
				nPerc = 1;
			nView = pPaneTree2.get_DefaultIntValue("view", -1);
			panelExpanded = pPaneTree2.get_DefaultIntValue("expanded", 1); 
			// forcing size 0, and this will mark the pane for hide
			if (nView == INFO_BAR_VIEW) 
				nPerc = 0;
		}
		
		/// <summary>
		/// Passing -1 for one dimension selects the other. Example: 30% of an 800-pixel form gives
		/// 240 pixels.
		/// </summary>
		private void init_panel(ref PanelEx panel,
			double nPercWidth,
			double nPercHeight)
		{
			double d;

			if (nPercWidth != -1)
			{
				d = nPercWidth*m_pForm.Width/100;
				panel.Width = Convert.ToInt32(d);
			}
			else
			{
				d = nPercHeight*m_pForm.Height/100;
				panel.Height = Convert.ToInt32(d);			
			}

			panel.Visible = true;
		}

		private void attach_control_to_panel(ref UserControl uc,
			ref PanelEx panel,
			int Index)
		{
			uc.Dock = DockStyle.Fill;
			uc.Visible = true;

			panel.Controls.Add(uc);
			panel.Tag = Index;
		}

		/// <summary>
		/// Splitter thickness scales by the factor ratio. Example: 6 pixels going from factor 1.0
		/// to 1.5 becomes 9.
		/// </summary>
		private void change_splitter_size(Control.ControlCollection ctlCollection, double nCurrFactor, double nOldFactor)
		{
			foreach(Control ctl in ctlCollection)
			{
				if (ctl is ExpandableSplitter)
				{
					if (ctl.Dock == DockStyle.Bottom)
						ctl.Height = Convert.ToInt32((ctl.Height/nOldFactor)*nCurrFactor);
					else
						ctl.Width = Convert.ToInt32((ctl.Width/nOldFactor)*nCurrFactor);
				}
				change_splitter_size(ctl.Controls,nCurrFactor,nOldFactor);
			}
		}

		# endregion Private Methods

		# region Public Methods

		public void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eNewRes,
			double nCurrFactor, double nOldFactor, int nMonitor)
		{
			change_splitter_size(m_pForm.Controls,nCurrFactor, nOldFactor);
		}
					
		public string CurrentLayout
		{
			get { return m_sCurrentLayout; }
		}

		public string DefaultLayout
		{
			get { return m_sCurrentDefaultLayout; }
		}
		

		public MONITOR_RESOLUTION CurrentResolution
		{
			get { return m_eCurrentResolution; }
		}

		// Read the provided pane, check its view option and update property
		protected virtual int get_pane_view(PanelEx pnl)
		{
			if(pnl.Tag == null)
				return -1;
			else
				return Convert.ToInt32(pnl.Tag);
		}

		/// <summary>
		/// m_pcfgLayouts is switched to the requested resolution for the whole call and set back to
		/// the current resolution at the end.
		/// </summary>
		public void SaveLayout(string sLayout, bool bDumpToCFG, string sCurrentLayout,
			MONITOR_RESOLUTION eResolution)
		{
			Infra.Log.Debug((Infra.PackageID)4790000,"Save Layout eResolution="+eResolution+" sCurrentLayout="+sCurrentLayout+"\n");
			string sDockStyle = "vert_layout";

			if (m_aConfigLayout[(int)eResolution] == null)
			{
				return;
			}

			m_pcfgLayouts = m_aConfigLayout[(int)eResolution].m_pcfgLayouts;
			// get the specified layout on which we work
			int nLayoutIndex = get_layout_index(sLayout);
			if (nLayoutIndex < 0) 
			{
				Log.Error((Infra.PackageID)4050000, "Failed to find layout"+sLayout);
				m_pcfgLayouts = m_aConfigLayout[(int)m_eCurrentResolution].m_pcfgLayouts;
				return;
			}
			string sIsDirty = m_pcfgLayouts[nLayoutIndex].get_DefaultValue("is_dirty", "0");
			// situation when it was an unmodified layout
			if (sIsDirty.Equals("0"))
			{
				Log.Debug((Infra.PackageID)4790000, "No changes in this layout - will not save it\n");
				m_pcfgLayouts = m_aConfigLayout[(int)m_eCurrentResolution].m_pcfgLayouts;
				return;
			}

			CFG_ITree pDockTree = m_pcfgLayouts[nLayoutIndex].get_SubTree("vert_layout");
			if (pDockTree == null)
			{
				pDockTree = m_pcfgLayouts[nLayoutIndex].get_SubTree("horz_layout");
				sDockStyle = "horz_layout";
			}
			// Panel sizes are read from live controls, so they are saved only for the resolution
			// now shown.
			if (m_eCurrentResolution == eResolution)
			{
				// first level
				int nPaneNum = pDockTree.get_SubTreeNum("");				
				for (int i=nPaneNum;i>0;i--)
				{
					CFG_ITree subTree = pDockTree.get_SubTree("pane"+Convert.ToString(i));
					string sName = subTree.get_Value("name");
					// If a first-level panel is not found, its inner panes are skipped too.
					if(save_panel_info(sName, sDockStyle, i,nLayoutIndex,
						sDockStyle+"\\pane"+Convert.ToString(i), bDumpToCFG))
					{
						int nSubPanelCount = subTree.get_SubTreeNum("");
						if (nSubPanelCount == 0)
							continue;
						
						// The first child of the pane is taken as its inner horz_layout or
						// vert_layout tree.
						CFG_ITree pScndSubTree = subTree.get_SubTrees("",0);

						string sScndStyle = sDockStyle+"\\pane"+Convert.ToString(i)+"\\"+
							pScndSubTree.KeyName;

						nSubPanelCount = pScndSubTree.get_SubTreeNum("");
						for (int h=nSubPanelCount;h>0;h--)
						{
							CFG_ITree scndSubTree = pScndSubTree.get_SubTree("pane"+Convert.ToString(h));
							sName = scndSubTree.get_Value("name");
							save_panel_info(sName,
								pScndSubTree.KeyName,
								h,nLayoutIndex,
								sScndStyle+"\\pane"+Convert.ToString(h), bDumpToCFG);
						}
					}
				}
			}

			// The form size is stored only for the layout that is currently displayed.
			if (sLayout == sCurrentLayout && m_eCurrentResolution == eResolution)
			{
				int width =  (m_pForm.Width - m_pForm.ClientSize.Width)/2;
				int top = m_pForm.Height;
				int height = m_pForm.ClientSize.Height;
				m_pcfgLayouts[nLayoutIndex].set_IntValue("form_width", m_pForm.Width);
				m_pcfgLayouts[nLayoutIndex].set_IntValue("form_height", m_pForm.Height);
			}

			if (bDumpToCFG)
			{
				// startup time form top, left comes wrongly - must be protected
				int nCurLayoutIndex = get_layout_index(m_sCurrentLayout);
				if (nCurLayoutIndex < 0)
					nCurLayoutIndex = nLayoutIndex;
				int nCurFormTop = m_pcfgLayouts[nCurLayoutIndex].get_DefaultIntValue("form_top", UNDEFINED_POSITION);
				int nCurFormLeft = m_pcfgLayouts[nCurLayoutIndex].get_DefaultIntValue("form_left", UNDEFINED_POSITION);
			
				m_pcfgLayouts[nLayoutIndex].DeleteValue("form_top");
				m_pcfgLayouts[nLayoutIndex].DeleteValue("form_left");
				m_pcfgLayouts[nLayoutIndex].DeleteValue("is_dirty");
				m_pUP.AddOrReplaceSubTree(
					m_sRootPath + @"\" +
					m_aConfigLayout[(int)eResolution].m_sConfigPath +  @"\" +
					"form_layouts",
					m_pcfgLayouts[nLayoutIndex],
					UP_LEVEL.UP_SITE);
				CFG_ITree pldUser = (CFG_ITree)m_pUP;
				pldUser.set_Value(m_sRootPath+"\\current_layout", sCurrentLayout);
				m_pcfgLayouts[nLayoutIndex].set_IntValue("form_top", nCurFormTop);
				m_pcfgLayouts[nLayoutIndex].set_IntValue("form_left", nCurFormLeft);
				m_pcfgLayouts[nLayoutIndex].set_Value("is_dirty", "1");
				foreach (DictionaryEntry panelName in m_hDumpedPanelNames)
					m_pcfgLayouts[nLayoutIndex].set_Value(panelName.Key+"\\name", (string)panelName.Value);
				m_hDumpedPanelNames.Clear();
			}
			else
			{
				m_pcfgLayouts[nLayoutIndex].set_IntValue("form_top", m_pForm.Top);
				m_pcfgLayouts[nLayoutIndex].set_IntValue("form_left", m_pForm.Left);
			}

			m_pcfgLayouts = m_aConfigLayout[(int)m_eCurrentResolution].m_pcfgLayouts;

		}

		/// <summary>
		/// Returns false when no control has the given name. Sizes are stored as percentages of the
		/// form, at least 1, so a collapsed panel is never saved as 0.
		/// </summary>
		private bool save_panel_info(string sName, string sRoot, int paneIndex, int nLayoutIndex, 
			string sPath, bool bDumpToCFG)
		{
			Control pControl = null;
			if (bDumpToCFG)
			{
				m_hDumpedPanelNames[sPath] = sName;
				m_pcfgLayouts[nLayoutIndex].DeleteValue(sPath+"\\name");
			}

			Control[] controls = m_pForm.Controls.Find(sName,true);
			if (controls.GetLength(0) > 0)
				pControl = controls[0];

			if (pControl == null)
				return false;
			double nPerc = 0;
			if (sRoot == "horz_layout")
				nPerc = pControl.Height*100d/m_pForm.Height;
			else
				nPerc = pControl.Width*100d/m_pForm.Width;
			if (nPerc < 1)
				nPerc = 1;

			m_pcfgLayouts[nLayoutIndex].set_Value(sPath+"\\size_in_perc", nPerc.ToString());
			m_pcfgLayouts[nLayoutIndex].set_Value(sPath+"\\view", pControl.Tag.ToString());
			m_pcfgLayouts[nLayoutIndex].set_IntValue(sPath+"\\expanded", Convert.ToInt32(is_expanded(pControl)));
			return true;
		}

		private void get_splitter_control(Control panel, Control.ControlCollection ctlCollection, ref Control pOutSplt)
		{
			for (int countctrl = 0;countctrl < ctlCollection.Count; countctrl++)
			{
				Control ctl = ctlCollection[countctrl];
				if (ctl is ExpandableSplitter)
				{
					ExpandableSplitter splitter1 = (ExpandableSplitter)ctl;

					if (splitter1.ExpandableControl == panel)
					{
						pOutSplt = splitter1;
					}
				}
				get_splitter_control(panel, ctl.Controls, ref pOutSplt);
			}
		}

		/// <summary>
		/// Panels without a splitter pointing to them count as expanded.
		/// </summary>
		private bool is_expanded(Control panel)
		{
			Control pExpandableSplitter = null;
			get_splitter_control(panel, m_pForm.Controls,ref pExpandableSplitter);
			if (pExpandableSplitter == null)
				return true;
			ExpandableSplitter splitter = (ExpandableSplitter)pExpandableSplitter;
			return splitter.Expanded;
		}
		# endregion Public Methods
	}
}
