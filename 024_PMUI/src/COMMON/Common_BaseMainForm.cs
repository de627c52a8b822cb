/*
 * Base main window for the multi-monitor UI. It owns an array of views indexed by VIEW_TYPE and a
 * WND_LayoutManager that places, saves and switches between named layouts for those views. A
 * subclass must fill m_pViews (directly or through Views) before Init runs. Init creates the
 * layout manager and marks every view hidden and owned by this form. init_form_layout,
 * change_form_layout, SaveLayout, ToggleLayout and UIFactorChanged all use that manager, so they
 * need Init, or the LayoutManager setter, to have run first. Many members are empty virtual hooks
 * for subclasses. A user's close request is cancelled and reported through WindowClosing, and
 * CloseForm only hides the window.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Talredex;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;

namespace COMMON
{
	/// <summary>
	/// Summary description for Common_BaseMainForm.
	/// </summary>
	public class Common_BaseMainForm : WND_BaseMultiMon
	{
		/// <summary>
		/// Raised from the FormClosing handler in place of letting a user close the window; the
		/// source argument is this form.
		/// </summary>
		public delegate void WindowClosingHandler(object source);
		public event WindowClosingHandler WindowClosing;

		// Redraw locking goes through Talredex's Win32 services, which do nothing where user32 is absent.
		static int LockWindowUpdate(IntPtr hWndLock)
		{
			// Converts the boolean result to 1 or 0; the callers in this class ignore the returned
			// value.
			return Wnd_Win32NativeServices.LockWindowUpdate(hWndLock) ? 1 : 0;
		}

		/// <summary>
		/// Indexed by VIEW_TYPE. It must hold VIEW_TYPE.Num_Views_Types views before Init, ToggleLayout or
		/// the layout methods run, because they all index it from 0 to Count-1.
		/// </summary>
		protected Common_BaseView[] m_pViews;
		protected string m_sPath;
		protected VIEW_TYPE m_eCurrentViewType;

		/// <summary>
		/// The two layout names that ToggleLayout cycles through, in order; init_toggle_layouts
		/// overwrites an entry only with a non-blank configuration value.
		/// </summary>
		protected string[] m_pToggleLayouts = new string[2]{"", ""};
		
		protected WND_LayoutManager m_pLayoutManager;

        protected bool m_bPrinterExists;

		private System.ComponentModel.IContainer components;

		public Common_BaseMainForm(bool bActivateMultiMon) :
			base(bActivateMultiMon)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitUI();
			// For the non-focused controls
			ForeColor = SystemColors.ControlDark;
		}

		/// <summary>
		/// do all the initialization for the main mdi form. 
		/// </summary>
		public override bool Init()
		{
			// The manager is created here, so every method that uses m_pLayoutManager depends on
			// Init having run.
			m_pLayoutManager = new WND_LayoutManager();
			// Throws if m_pViews is null or holds fewer than Num_Views_Types entries.
			for(int i=0;i<(int)COMMON.VIEW_TYPE.Num_Views_Types;i++)
			{
				m_pViews[i].MainForm = this;
				m_pViews[i].Visible = false;
			}
			// do the rest initialization. re-draw the 3-d UI need, it must be here.
			base.Init();
			return true;
		}
        protected virtual void init_form_layout(WND_UserControl Bar, string sPath)
        {
            // Collects the views in VIEW_TYPE order, the order the layout manager receives them
            // in; change_form_layout builds the same list.
            System.Collections.ArrayList viewsArray = new System.Collections.ArrayList();
            for (int vIndex = 0; vIndex < (int)COMMON.VIEW_TYPE.Num_Views_Types; vIndex++)
            {
                viewsArray.Add(m_pViews[vIndex]);
            }

            m_pLayoutManager.Init(Bar, sPath, this, viewsArray);


        }
        protected virtual void change_form_layout(UPLib.MONITOR_RESOLUTION eResolution, string sPath)
        {
            System.Collections.ArrayList viewsArray = new System.Collections.ArrayList();
            for (int vIndex = 0; vIndex < (int)COMMON.VIEW_TYPE.Num_Views_Types; vIndex++)
            {
                viewsArray.Add(m_pViews[vIndex]);
            }
            
                // Re-applies the configured layout for the given monitor resolution to the same
                // ordered view list.
                m_pLayoutManager.UpdateLayoutByConfig(eResolution, sPath, this, viewsArray);

        }
		/// <summary>
		/// using the coordinates of the window set the windows location correct
		/// </summary>
		protected virtual void set_window_pos(string sPath)
		{
			int nLeft =  0;
			int nTop = 0;

			Infra.Log.Debug(Infra.PackageID.PMUI,
				" got position for the main window Top=" + nTop.ToString() + " and Left=" + nLeft.ToString() + "\n");

		}

		/// <summary>
		/// 
		/// </summary>
		protected virtual void UpdateCurrentViewType()
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sPath"></param>
		protected virtual void init_toggle_layouts(string sPath)
		{
			// Reads layout1 and layout2 from the toggle_layouts subtree under sPath; a missing
			// subtree is logged, and both entries are left as they were.
			CFGLib.CFG_ITree pLayout = m_pUP.get_SubTreeOnlyWithValues(sPath + "\\toggle_layouts");
			if(pLayout == null) 
			{
				Infra.Log.Error(Infra.PackageID.PMUI, "toggle layout tree is null\n");
				return;
			}
			for(int i=0;i<2;i++)
			{
				string sLayout = pLayout.get_Value("layout" + Convert.ToString(i+1));
				// A blank value keeps the previous entry, e.g. layout1 set to "a" with layout2
				// blank replaces only the first entry.
				if(sLayout.Length > 0)
				{
					m_pToggleLayouts[i] = sLayout;
				}
			}
		}
		protected virtual void init_series_view_mode(string sPath)
		{
			int nDefaultViewMode = (int)VIEW_TYPE.Thumbnails;
			CFGLib.CFG_ITree pTree = m_pUP.get_SubTreeOnlyWithValues(sPath);
			if(pTree != null)
			{
				// Reads the thumbnail key as an integer, keeping the Thumbnails value when the key
				// or the tree is missing.
				nDefaultViewMode = (int)pTree.get_DefaultIntValue("thumbnail", nDefaultViewMode);
			}
			else
			{
				Infra.Log.Debug(Infra.PackageID.PMUI, "Failed to get series view mode tree\n");
			}
			// Only the Thumbnails value selects thumbnails; any other number, whichever VIEW_TYPE
			// it matches, falls back to Text.
			if(nDefaultViewMode == (int)VIEW_TYPE.Thumbnails)
			{
				m_eCurrentViewType = VIEW_TYPE.Thumbnails;
			}
			else
			{
				m_eCurrentViewType = VIEW_TYPE.Text;
			}	
		}
		protected override void UIFactorChanged(float nFontSize, string sName,UPLib.MONITOR_RESOLUTION eRes, double nFactor,double nOldFactor,int nMonitor)
		{
			// Forwards the scaling change unchanged; the layout manager must already exist.
			m_pLayoutManager.UIFactorChanged(nFontSize, sName, eRes, nFactor, nOldFactor, nMonitor);

		}
		protected void RaiseWindowClosing()
		{
			// With no subscribers the close request is simply dropped, since the FormClosing
			// handler has already cancelled it.
			if(WindowClosing != null)
				WindowClosing(this);

		}
        #region IUP Members
       
        public virtual void EnableSeriesViewButtons(bool bEnable)
        {

        }

        public virtual bool PrinterExists
        {
            get
            {
                return m_bPrinterExists;
            }
            set
            {
                m_bPrinterExists = value;
            }
        }


        public virtual ICON_SIZE GetIconSize()
        {
            // Default icon size until a subclass overrides it.
            return ICON_SIZE.STANDARD_ICON;
        }

        public virtual VIEW_TYPE CurrentViewType
		{
			get
			{
				return m_eCurrentViewType;
			}
		}

		public virtual void SelectChanged(object source, ArrayList pList,SELECTION_TYPE eType)
		{
		}

		public virtual string LayoutInNormalView()
		{
			// Returns the manager's current layout cast to a string.
			return (string)m_pLayoutManager.CurrentLayout;
		}
		public virtual void ChangeView(VIEW_TYPE eViewMode, Common_BaseView pView)
		{

		}
		public virtual void ChangeRefreshMode()
		{

		}


		#endregion

		#region IUPBaseForm Members

		public virtual void UpdateView()
		{
		}

		public virtual void ChangeIconSize(ICON_SIZE eIcon)
		{
		}
		public virtual void SaveAllLayouts(bool bWriteToCFG, string sCurrentLayout)
		{
			// save all possible layout settings
			for(int i= 0 ; i < 3 ; i++)
			{

                // Iterates resolution values 0 to 2 and saves the three named layouts for each,
                // nine SaveLayout calls in all, each passing the same sCurrentLayout.
                m_pLayoutManager.SaveLayout("horizontal_list_view", bWriteToCFG, sCurrentLayout, (UPLib.MONITOR_RESOLUTION)i);
                m_pLayoutManager.SaveLayout("vertical_list_view", bWriteToCFG, sCurrentLayout, (UPLib.MONITOR_RESOLUTION)i);
                m_pLayoutManager.SaveLayout("strip_pma", bWriteToCFG, sCurrentLayout, (UPLib.MONITOR_RESOLUTION)i);
			}
		}
		public virtual void SaveLayout(bool bWriteToCFG)
		{
			// A minimized window writes the current layout to configuration only when bWriteToCFG
			// is set; otherwise nothing is saved.
			if(base.WindowState == FormWindowState.Minimized)
			{
				if(bWriteToCFG)
				{
					m_pLayoutManager.SaveLayout(m_pLayoutManager.CurrentLayout, true, m_pLayoutManager.CurrentLayout,
						m_pLayoutManager.CurrentResolution);
				}
				return;
			}
			// A hidden window writes to configuration when asked; when bWriteToCFG is false it
			// falls through and saves like a visible one.
			if(Visible == false)
			{
				if(bWriteToCFG)
				{
					m_pLayoutManager.SaveLayout(m_pLayoutManager.CurrentLayout, true, m_pLayoutManager.CurrentLayout,
						m_pLayoutManager.CurrentResolution);
					return;
				}
			}
			// Normal path: save the current layout at the current resolution, writing to
			// configuration only if bWriteToCFG is set.
			m_pLayoutManager.SaveLayout(m_pLayoutManager.CurrentLayout, bWriteToCFG, m_pLayoutManager.CurrentLayout,
				m_pLayoutManager.CurrentResolution);
		}
		/// <summary>
		/// 
		/// </summary>
		public virtual WND_LayoutManager LayoutManager
		{
			get
			{
				return m_pLayoutManager;
			}
			set
			{
				m_pLayoutManager = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual Common_BaseView[] Views
		{
			get
			{
				return m_pViews;
			}
			set
			{
				m_pViews = value;
			}
		}
		/// <summary>
		/// attach the views to the content panels and assign them to the right places
		/// </summary>
		/// <param name="pnl"></param>
		/// <param name="pView"></param>
		/// <param name="nWidth"></param>
		/// <param name="nHeight"></param>
		protected virtual void attach_view(ref PanelEx pnl, ref Common_BaseView pView, 
			double nWidth, double nHeight,System.Windows.Forms.DockStyle eDock)
		{
			// Sets the docking, parents the view in the panel, then sizes and shows both.
			pView.Dock = eDock;
			pnl.Controls.Add(pView);
			// A size of zero or less leaves that panel dimension unchanged; Convert.ToInt32 rounds
			// halves to even, so 100.5 gives 100 and 101.5 gives 102.
			if(nWidth > 0)
			{
				pnl.Width = System.Convert.ToInt32(nWidth);
			}
			if(nHeight > 0)
			{
				pnl.Height = System.Convert.ToInt32(nHeight);
			}
			// The panel tag records which view the panel hosts; get_pane_view reads it back.
			pnl.Tag = pView.ViewID;
			pnl.Visible = true;
			pView.Visible = true;

		}
        public virtual void BlockUI(bool block)
        {
        }

        public virtual void BlockStudyUI(bool block)
        {
        }
        public virtual void CloseSession()
        {
            // Goes through the overridable BlockUI, which does nothing in this class.
            BlockUI(true);
        }
        public virtual void StartSession()
        {
        }


        protected virtual void update_view_mode_buttons()
        {
        }


		#endregion

        #region Toggle Layout

        #region virtual methods
        public virtual void ToggleLayout()
        {
            // Locks redraw of the form and suspends layout so that the hide, re-layout and move
            // below appear as one change; both are released at the end.
            LockWindowUpdate(this.Handle);
            this.SuspendLayout();

            string nextLayout = m_pLayoutManager.CurrentLayout;
            int numLayouts = m_pToggleLayouts.Length;
            // Finds the current layout in the toggle list, ignoring case, and takes the next one,
            // wrapping from the last to the first: with {"A", "B"} and current "b", i is 1, the
            // last index, so the next layout is "A". If the current layout is not in the list,
            // nextLayout stays the current one.
            for (int i = 0; i < numLayouts; i++)
            {
                if (m_pToggleLayouts[i].ToLower() == nextLayout.ToLower())
                {
                    if (i == (numLayouts - 1))//we have arrived at the end of the list
                    {
                        nextLayout = m_pToggleLayouts[0];
                    }
                    else
                    { 
                        nextLayout = m_pToggleLayouts[i + 1];
                    }
                    break;
                }
            }
            // save the current layout so we get the latest viewmode etc
            m_pLayoutManager.SaveLayout(m_pLayoutManager.CurrentLayout, false, m_pLayoutManager.CurrentLayout,
                m_pLayoutManager.CurrentResolution);
            // Hides every view before the layout manager's ChangeLayout applies nextLayout.
            for (int vIndex = 0; vIndex < (int)COMMON.VIEW_TYPE.Num_Views_Types; vIndex++)
            {
                this.m_pViews[vIndex].Visible = false;
            }


            m_pLayoutManager.ChangeLayout(nextLayout);

            // The subclass hooks run after the switch, so the view type and views are updated for
            // the new layout.
            UpdateCurrentViewType();
            UpdateView();
            int nFormTop = m_pLayoutManager.FormTop;
            // Int32.MaxValue from the manager is treated as no stored position, so Top and Left
            // change only for other values.
            if (nFormTop != Int32.MaxValue)
            {
                this.Top = nFormTop;
            }
            int nFormLeft = m_pLayoutManager.FormLeft;
            if (nFormLeft != Int32.MaxValue)
            {
                this.Left = nFormLeft;
            }
            this.ResumeLayout();
            LockWindowUpdate(IntPtr.Zero);
        }
        #endregion
        #endregion

        #region Auxiliary class usage funcs
        virtual protected int get_pane_view(PanelEx pnl)
        {
			// An untagged panel, one never passed through attach_view, gives -1; otherwise the
			// stored tag is unboxed as an int.
			if(pnl.Tag == null)
			{
				return -1;
			}
			return (int)pnl.Tag;
        }

        #endregion

        #region Form Events Handle Functions
        private void Common_BaseMainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Only a user close is cancelled and turned into WindowClosing; closes for other
            // reasons, such as shutdown or Application.Exit, go ahead.
            switch (e.CloseReason)
            {
                case CloseReason.UserClosing:
                    e.Cancel = true;
                    RaiseWindowClosing();
                    break;
            }
        }

        #endregion
     
        protected virtual void before_show(bool bLoadFromConfiguration)
        {
        }
        public void OpenForm(bool bLoadFromConfiguration)
        {
            // The hook runs before Show, so subclasses can prepare views, optionally from
            // configuration, while the window is still hidden.
            before_show(bLoadFromConfiguration);
            this.Show();
        }
        public void CloseForm()
		{
			// Hides rather than closes, so the form and its views stay alive for a later OpenForm.
			this.Hide();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(871, 671);
			this.Name = "Common_BaseMainForm";
			this.Text = "PMUI_BaseMainForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Common_BaseMainForm_FormClosing);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
