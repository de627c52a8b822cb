using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using PM;
using COMMON;
using CFGLib;
using MINFRA;
using Talredex;
using UILib;
using XNODELib;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using REPINFRA;
using UPLib;
using UTL2Lib;
using WLLib;
using Infra;
using WNDM;
using LNGM;

namespace PMUI
{
	public class PMUI_StStudiesStripView : WND_BaseUserControl, WL_ISessionContextListener
	{

		#region constants
		private const int VIEW_HEIGHT = 45;
        private const int TICK_COUNT_OUTSIDE_VIEW = 4;
		private const float STUDY_COLOR_WIDTH = (float)10;
		private const float CURRENT_SELECTED_WIDTH = (float)1;
		private const float CURRENT_STUDY_INDICATOR_WIDTH = (float)6;
		private const int WAVING_TIME = 2000;
		private const int AUTO_EXPLORE_TIME = 600;
		private const int AUTO_SHOW_TIME = 300;
		#endregion

		public event SelectionChangedHandler SelectionChanged;
		public delegate void SelectionChangedHandler( object sender, StripSelectionChangedEventArgs args);
		public event ShowSeriesGroupViewHandler ShowSeriesGroupView;
		public delegate void ShowSeriesGroupViewHandler(object sender);

		public event HideSeriesGroupViewHandler HideSeriesGroupView;
		public delegate void HideSeriesGroupViewHandler(object sender);

		#region members
		private PMUI_StStudiesDictionary m_pStudiesDictionary = null;
		private PMUI_StSeriesGroupThumbView m_pSeriesGroupView = null;
		private PM_BaseNodeBindingWrapper m_pNode = null;
		private PMUI_StudyNodeHelper m_pNodeHelper = null;
		private PMUI_CFGHelper m_pCFGHelper = null;
		private UP_IManager m_pUP = null;
		private MouseEventArgs m_clickMsg = null;
		private bool m_bClickFlag = false;
		private bool m_bMouseDownFlag = false;
		private Point m_pMouseDownPoint = new Point();
		private static string m_sTag = "";
		private static string m_sFallbackTag = "";
		private static int m_nWavingTime = WAVING_TIME;
		private static int m_nAutoExploreTime = AUTO_EXPLORE_TIME;
		private static int m_nAutoShowTime = AUTO_SHOW_TIME;
		private TabItem tabMouseOver = null;
		private long m_lShowOrdersWithNoStudy = -1;
		private Font m_pTabFont = null;
		private Font m_pTabSelectedFont = null;
        private int m_nTickOutside = 0;
		#endregion

		public PMUI_StStudiesStripView() : base(true)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Visible = false;

			SetStyle( ControlStyles.UserPaint | ControlStyles.Opaque | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer,
				true );
			this.DoubleBuffered = true;

			
			tabControl2.CloseButtonVisible = false;
			tabControl2.Dock = DockStyle.Fill;

			this.Height = VIEW_HEIGHT;
			tabControl2.FixedTabSize = new Size( 120, 40 );
			m_pSeriesGroupView = new PMUI_StSeriesGroupThumbView(m_pMyAppearanceProperties);
			m_pSeriesGroupView.MouseEnterView += new MouseEnterViewHandler(m_pSeriesGroupView_MouseEnterSeriesView);
			m_pSeriesGroupView.SelectionChanged += new PMUI_StSeriesGroupThumbView.SelectionChangedHandler(m_pSeriesGroupView_SelectionChanged);
			m_pSeriesGroupView.ButtonClicked += new ButtonClickedHandler(m_pSeriesGroupView_ButtonClicked);
			m_pSeriesGroupView.OnShowSeriesGroupThumbView += new PMUI_StSeriesGroupThumbView.OnShowSeriesGroupThumbViewHandler(m_pSeriesGroupView_OnShowSeriesGroupThumbView);
			m_pSeriesGroupView.OnHideSeriesGroupThumbView += new PMUI_StSeriesGroupThumbView.OnHideSeriesGroupThumbViewHandler(m_pSeriesGroupView_OnHideSeriesGroupThumbView);

			//
			//timerClick
			//
			this.timerClick.Tick += new System.EventHandler(this.timerClick_Tick);
			//
			//timer_AutoShow
			//
			this.timer_AutoShow.Tick += new System.EventHandler(this.timer_AutoShow_Tick);
			//
			//timer_AutoExplore
			//
			this.timer_AutoExplore.Tick += new System.EventHandler(this.timer_AutoExplore_Tick);
			//
			//timerWaving
			//
			this.timerWaving.Tick += new System.EventHandler(this.timerWaving_Tick);

            //
            // timer_OutsideStrip
            //
            this.timer_OutsideStrip.Tick += new System.EventHandler(this.timer_OutsideStrip_Tick);

			m_pSeriesGroupView.Visible = false;



			//HACK! to support grouping thumbnail structure
			tabControl2.TabStrip.MouseEnter+= new System.EventHandler(this.tabControl2_MouseEnter);
			

			timerClick.Enabled = false;
			timerWaving.Enabled = false;
			timerClick.Enabled = false;
			timer_AutoExplore.Enabled =  false;
			timer_AutoShow.Enabled =  false;
            timer_OutsideStrip.Enabled = false;

			
			tabControl2.TabStrip.NavigateForward+=new DevComponents.DotNetBar.TabStrip.UserActionEventHandler(TabStrip_NavigateForward);
			tabControl2.TabStrip.NavigateBack+=new DevComponents.DotNetBar.TabStrip.UserActionEventHandler(TabStrip_NavigateBack);

			m_pSeriesGroupView.DoScroll += new PMUI_StSeriesGroupThumbView.ScrollHandler(this_DoScroll);
			tabControl2.MouseWheel += new MouseEventHandler( this_DoScroll );
			tabControl2.TabStrip.MouseWheel += new MouseEventHandler( this_DoScroll );
			this.MouseWheel += new MouseEventHandler( this_DoScroll );



			tabControl2.TabStrip.PostRenderTabItem += new RenderTabItemEventHandler(TabStrip_PostRenderTabItem);

			//register to session change
			WL_IContextManager pCM = new WL_ContextManagerClass();
			(pCM.SessionContext as WL_ISessionContext).RegisterListener(this);
		}

        public void LinkStudiesChanged(UTL2_BSTRVector pRemovedStudiesInstanceUIDs, IntPtr pAddedStudiesIODMsgs)
        {
            tabControl2.Refresh();
        }

		/// <summary>
		/// Draws the study colour as a bar along the top of the tab, scaled with the UI factor; for
		/// the currently selected study it also draws a small star of four lines in the text colour
		/// of the tab state.
		/// </summary>
		private void TabStrip_PostRenderTabItem(Object sender, RenderTabItemEventArgs e)
		{
			PM_BaseNodeBindingWrapper node = null;
			if( e.TabItem.ItemData != null )
			{
				node = m_pNode[ (int)e.TabItem.ItemData ];
			}

			Color color;
			if( node != null && PMUI_StudyNodeHelper.GetStudyColor( node, out color ) )
			{
				Rectangle rc = e.TabItem.DisplayRectangle;
				float nPenColorWidth = STUDY_COLOR_WIDTH * (float)m_pMyAppearanceProperties.CurrUIFactor;
				using( Pen pen = new Pen( color, nPenColorWidth ) )
				{
					e.Graphics.DrawLine( pen, rc.Left, rc.Top, rc.Right, rc.Top );
				}

				if( PMUI_StudyNodeHelper.IsCurrentSelected( node ) )
				{
					float nPenModifierWidth = CURRENT_SELECTED_WIDTH * (float)m_pMyAppearanceProperties.CurrUIFactor;
					Color penModifierColor;

					if( e.TabItem.IsMouseOver )
						penModifierColor = tabControl2.ColorScheme.TabItemHotText;
					else if( e.TabItem.IsSelected )
						penModifierColor = tabControl2.ColorScheme.TabItemSelectedText;
					else
						penModifierColor = tabControl2.ColorScheme.TabItemText;

					using( Pen pen = new Pen( penModifierColor, nPenModifierWidth ) )
					{
						// Rounded down to an even size so the centre offset is a whole pixel, e.g.
						// 6 × 1.5 = 9 gives 8 and an offset of 4.
						int nSyze = (int)(CURRENT_STUDY_INDICATOR_WIDTH * (float)m_pMyAppearanceProperties.CurrUIFactor / 2) * 2;
						int nOffset = nSyze / 2;

						Rectangle rcInt = new Rectangle( rc.Left + (int)nPenColorWidth, 
							rc.Top + (int)nPenColorWidth, 
							nSyze, 
							nSyze );

						e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
						e.Graphics.DrawLine( pen, rcInt.Left, rcInt.Top, rcInt.Right, rcInt.Bottom );
						e.Graphics.DrawLine( pen, rcInt.Left, rcInt.Bottom, rcInt.Right, rcInt.Top );
						e.Graphics.DrawLine( pen, rcInt.Left + nOffset, rcInt.Top, rcInt.Left + nOffset, rcInt.Bottom );
						e.Graphics.DrawLine( pen, rcInt.Left, rcInt.Top + nOffset, rcInt.Right, rcInt.Top + nOffset );
					}
				}
			}
		}

        /// <summary>
        /// Hiding the series view resets the outside count and stops polling so the next show
        /// starts from zero.
        /// </summary>
        private void m_pSeriesGroupView_OnHideSeriesGroupThumbView(object sender)
        {
            m_nTickOutside = 0;
            if (timer_OutsideStrip.Enabled)
            {
                Log.Debug(PackageID.PMUI, "STOP TIMER timer_OutsideStrip");
                stop_timer(this.timer_OutsideStrip);
            }
        }

        /// <summary>
        /// Hides the series view once the cursor has stayed outside the strip for
        /// TICK_COUNT_OUTSIDE_VIEW consecutive ticks; any tick with the cursor back inside resets
        /// the count. With the default waving time of 2000 ms the interval is 500 ms, so the view
        /// hides after about 2 seconds outside.
        /// </summary>
        private void timer_OutsideStrip_Tick(object sender, System.EventArgs e)
        {
            if (is_cursor_outside_strip_view())
            {
                // The count reaches TICK_COUNT_OUTSIDE_VIEW only after that many increments, so
                // the hide happens on the tick after them.
                if (m_nTickOutside == TICK_COUNT_OUTSIDE_VIEW)
                {
                    m_nTickOutside = 0;
                    Log.Debug(PackageID.PMUI, "STOP TIMER timer_OutsideStrip");
                    stop_timer(this.timer_OutsideStrip);

                    Log.Debug(PackageID.PMUI, "HIDE SERIES VIEW. Tick=" + TICK_COUNT_OUTSIDE_VIEW);
                    if (m_pSeriesGroupView.Visible)
                    {
                        HideSeriesGroupView(this);
                    }
                }
                else
                {
                    Log.Debug(PackageID.PMUI, "Tick count=" + m_nTickOutside);
                    m_nTickOutside++;
                }
            }
            else
            {
                m_nTickOutside = 0;
            }
        }

        /// <summary>
        /// The outside-strip check polls at a quarter of the waving time, and the timer is started
        /// only once while the view stays shown.
        /// </summary>
        private void m_pSeriesGroupView_OnShowSeriesGroupThumbView(object sender)
        {
            int nInterval = m_nWavingTime / 4;
            if (!timer_OutsideStrip.Enabled)
            {
                Log.Debug(PackageID.PMUI, "ACTIVATE timer outside strip");
                activate_timer(this.timer_OutsideStrip, nInterval);
            }
        }

		/// <summary>
		/// The session listener registered in the constructor and the node's list-change handler
		/// are removed here, and the tab fonts made in set_font are disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// unregister session
				WL_IContextManager pCM = new WL_ContextManagerClass();
				(pCM.SessionContext as WL_ISessionContext).UnRegisterListener(this);
				Node = null;

				if( m_pTabSelectedFont != null )
				{
					m_pTabSelectedFont.Dispose();
					m_pTabSelectedFont = null;
				}
				if( m_pTabFont != null )
				{
					m_pTabFont.Dispose();
					m_pTabFont = null;
				}
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region strip events

		private void TabStrip_NavigateBack(object sender, DevComponents.DotNetBar.TabStripActionEventArgs e)
		{
			HideSeriesGroupView(this);
		}

		private void TabStrip_NavigateForward(object sender, DevComponents.DotNetBar.TabStripActionEventArgs e)
		{
			HideSeriesGroupView(this);
		}

		/// <summary>
		/// Fixed sizes replace the appearance font size on high and low resolution monitors. A font
		/// is recreated only when its size changes, and the old one is disposed so no font handle
		/// is left behind.
		/// </summary>
		private void set_font()
		{
			if( m_pMyAppearanceProperties == null ) return;

			float size = m_pMyAppearanceProperties.CurrFont.Size;
			float nSelectedSize = m_pMyAppearanceProperties.CurrFont.Size;
			if( m_pMyAppearanceProperties.CurrMonitorResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH )
			{
				size = 14;
				nSelectedSize = 18;
			}
			if( m_pMyAppearanceProperties.CurrMonitorResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW )
			{
				size = STUDY_COLOR_WIDTH;
				nSelectedSize = 12;
			}

			if( m_pTabFont == null || m_pTabFont.Size != size )
			{
				if( m_pTabFont != null )
				{
					m_pTabFont.Dispose();
					m_pTabFont = null;
				}
			}
			if( m_pTabSelectedFont == null || m_pTabSelectedFont.Size != nSelectedSize )
			{
				if( m_pTabSelectedFont != null )
				{
					m_pTabSelectedFont.Dispose();
					m_pTabSelectedFont = null;
				}
			}

			if( m_pTabFont == null )
			{
				m_pTabFont = new Font(m_pMyAppearanceProperties.FontName, 
					size, 
					FontStyle.Regular );
			}
			if( m_pTabSelectedFont == null )
			{
				m_pTabSelectedFont = new Font(m_pMyAppearanceProperties.FontName, 
					nSelectedSize, 
					FontStyle.Regular );
			}

			this.tabControl2.Font = m_pTabFont;
			tabControl2.SelectedTabFont = m_pTabSelectedFont;
		}

		/// <summary>
		/// Tab images are rebuilt for the new resolution; the height and tab size follow the
		/// whole-number factor on high resolution monitors.
		/// </summary>
		public override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
		{
			for(int i=0;i<tabControl2.Tabs.Count;i++)
			{
				if(tabControl2.Tabs[i].Image!=null)
				{
					set_tab_image(tabControl2.Tabs[i]);
				}
			}

			if(m_pMyAppearanceProperties.CurrMonitorResolution==MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH)
			{
					Height=VIEW_HEIGHT*Convert.ToInt32(nFactor);
					tabControl2.FixedTabSize=new Size(120*Convert.ToInt32(nFactor),VIEW_HEIGHT*Convert.ToInt32(nFactor)-5);
			}
			else if (m_pMyAppearanceProperties.CurrMonitorResolution==MONITOR_RESOLUTION.MONITOR_RESOLUTION_LOW)
			{
					Height=50;
					tabControl2.FixedTabSize=new Size( 170, VIEW_HEIGHT );
			}
			else
			{
					Height=VIEW_HEIGHT;
					tabControl2.FixedTabSize=new Size( 120, 40 );						
			}
			set_font();
		}

		private void this_DoScroll(object sender, MouseEventArgs e)
		{
			this.do_scroll(m_pSeriesGroupView,e);
		}

		/// <summary>
		/// Wheel over the strip or series view gives focus to the series view. Elsewhere the series
		/// view is hidden and the wheel is forwarded to the window under the cursor, focusing it
		/// first, but only when that window is not already focused.
		/// </summary>
		private void do_scroll(System.Windows.Forms.Control sender,MouseEventArgs e)
		{
            try
            {
                if (Wnd_UiServices.Instance.MouseOnWnd(this) || Wnd_UiServices.Instance.MouseOnWnd(sender))
                {
                    Log.Debug(PackageID.PMUI, "do_scroll - setting focus");
                    m_pSeriesGroupView.SetFocus();
                }
                else
                {
                    Log.Debug(PackageID.PMUI, "do_scroll - getting mouse position");
                    Wnd_BaseWnd pCursorWnd = WNDA.WndA_Utils.WndAFromCursor();
                    if (pCursorWnd != null)
                    {
                        Log.Debug(PackageID.PMUI, "do_scroll - pCursorWnd isnot null");
                        MouseEventArgs m = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
                        Log.Debug(PackageID.PMUI, "do_scroll - after mouse args");
                        Wnd_BaseWndImpl pCursorWndImpl = (Wnd_BaseWndImpl)pCursorWnd.ContentView;
                        Log.Debug(PackageID.PMUI, "do_scroll - after getting the content view");
                        HideSeriesGroupView(this);
                        Log.Debug(PackageID.PMUI, "do_scroll - hidding the series group");
                        if (!pCursorWndImpl.Focused)
                        {
                            Log.Debug(PackageID.PMUI, "do_scroll - pCursorWndImpl.Focused is false");
                            m_pSeriesGroupView.ScrollDelta(e.Delta);
                            pCursorWndImpl.Focus();
                            pCursorWndImpl.RaiseMouseWheel(m);
                        }
                        else
                        {
                            Log.Error(PackageID.PMUI, "Application already focused");
                        }
                    }
                    else
                    {
                        Log.Error(PackageID.PMUI, "pCursorWnd is null");
                    }
                }
            }
            catch (NullReferenceException ex)
            {
                Log.Error(PackageID.PMUI, "do_scroll - NullReferenceException caught while do scroll - " + ex.Message);
                HideSeriesGroupView(this);
            }
            catch (System.Exception ex)
            {
                Log.Error(PackageID.PMUI, "do_scroll - general exception caught while do scroll - " + ex.Message);
            }
		}

		private void tabControl2_MouseEnter(object sender, System.EventArgs e)
		{
			Point pt = Cursor.Position;
			System.Drawing.Rectangle rect = this.tabControl2.TabStrip.GetSystemBoxRectangle();
			if(!rect.Equals(Rectangle.Empty))
			{
				rect = tabControl2.TabStrip.RectangleToScreen(rect);
				if( pt.X >= rect.X && pt.X < rect.X+rect.Width )
				{
					if( m_pSeriesGroupView.Visible )
					{
						HideSeriesGroupView(this);
					}
					return;
				}
			}

			Point ptClient = tabControl2.TabStrip.PointToClient(pt);
			TabItem ti = tabControl2.TabStrip.HitTest(ptClient.X, ptClient.Y);
			if( ti != null )
			{
				MouseEventArgs e1 = new MouseEventArgs(MouseButtons.None, 0, 0, 0, 0);
				ti_MouseEnter( ti, e1 );
			}
		}

		private void m_pSeriesGroupView_ButtonClicked(object sender, EventArgs e)
		{
			base.RaiseButtonClicked( this, e );
		}

		private void m_pSeriesGroupView_SelectionChanged(StripSelectionChangedEventArgs args)
		{
			SelectionChanged( this, args );
		}

		/// <summary>
		/// The cursor counts as inside while a tooltip of the series view is shown or a group is
		/// being dragged from it. Otherwise it is outside when over none of this control, the tab
		/// control, its strip or the series view; inside when within this control's client area;
		/// and else inside only while the series view reports the cursor within its window.
		/// </summary>
		private bool is_cursor_outside_strip_view()
		{
			if( m_pSeriesGroupView.IsToolTipVisible() )
				return false;
			if( m_pSeriesGroupView.InDragGroup() )
				return false;
			
            Point mouse_pos = this.PointToClient(Cursor.Position);

            if (!Wnd_UiServices.Instance.MouseOnWnd(this) && 
                !Wnd_UiServices.Instance.MouseOnWnd(tabControl2) && 
                !Wnd_UiServices.Instance.MouseOnWnd(tabControl2.TabStrip) &&
                !Wnd_UiServices.Instance.MouseOnWnd(m_pSeriesGroupView))
                   return true;
            if (this.ClientRectangle.Contains(mouse_pos))
                return false;
            if (!m_pSeriesGroupView.IsCursorOutsideWindow())
                return false;
			return true;
		}

		private void m_pSeriesGroupView_MouseEnterSeriesView(object sender, EventArgs e)
		{
			stop_timer(timerWaving);
		}

		/// <summary>
		/// Hover on a tab arms a delayed action instead of acting at once, so passing the cursor
		/// over tabs does nothing. Only hovers with no mouse button held and on tabs with a
		/// non-negative index are handled.
		/// </summary>
		private void ti_MouseEnter(object sender, EventArgs e)
		{
			try
			{
				Log.Debug(PackageID.PMUI, "ti_mouseEnter");
				MouseEventArgs _e = (MouseEventArgs)e;
				if( _e.Button != MouseButtons.None )
					return;

				Log.Debug(PackageID.PMUI, "ti_mouseEnter - button exist");
				TabItem ti = (TabItem)sender;
				int nItemData = Convert.ToInt32( ti.ItemData );
				if( nItemData < 0 )
					return;

				Log.Debug(PackageID.PMUI, "ti_mouseEnter - item data > 0");
				Point pt = Cursor.Position;
				System.Drawing.Rectangle rect = this.tabControl2.TabStrip.GetSystemBoxRectangle();
				// The navigation box of the strip shares the tab row; pointing at it hides the
				// series view instead of previewing a study.
				if(!rect.Equals(Rectangle.Empty))
				{
					rect = tabControl2.TabStrip.RectangleToScreen(rect);
					if( pt.X >= rect.X && pt.X < rect.X+rect.Width )
					{
						if( m_pSeriesGroupView.Visible )
							HideSeriesGroupView(this);
						return;
					}
				}

				Log.Debug(PackageID.PMUI, "ti_mouseEnter - rect is not the navigation box");

				// item is already the selected tab and the series group view is visible
				if( m_pSeriesGroupView.Visible && ti == tabControl2.SelectedTab )
				{
					m_pStudiesDictionary.Selected = Convert.ToInt32( tabControl2.SelectedTab.ItemData );
					return;
				}

				Log.Debug(PackageID.PMUI, "ti_mouseEnter - wasn't displayed yet");

				if( ti != tabControl2.SelectedTab )
				{
					Log.Debug(PackageID.PMUI, "ti_mouseEnter - selection changed");
					// A study that already has a series group view is shown after the shorter
					// auto-show delay; otherwise it is explored after the auto-explore delay.
					if( m_pStudiesDictionary.HasStudySeriesGroupView( m_pNode[ nItemData ] ) )
					{
						tabMouseOver = ti;
						activate_timer( timer_AutoShow, m_nAutoShowTime );
					}
					else
					{
						Log.Debug(PackageID.PMUI, "ti_mouseEnter - selection changed do explore");
						tabMouseOver = ti;
						activate_timer( timer_AutoExplore, m_nAutoExploreTime );
					}
				}
				else
				{
					Log.Debug(PackageID.PMUI, "ti_mouseEnter - showing the selected study");
					tabMouseOver = ti;
					activate_timer( timer_AutoShow, m_nAutoShowTime );
				}
				
			}
			catch(ArgumentOutOfRangeException ex)
			{
				Log.Error( PackageID.PMUI, "ti_MouseEnter - ArgumentOutOfRangeException caught - " + ex.Message );
					
			}
			catch(Exception ex)
			{
				Log.Error( PackageID.PMUI, "ti_MouseEnter - exception caught - "+ex.Message );
			}
		}

		private void timerWaving_Tick(object sender, System.EventArgs e)
		{
			stop_timer(timerWaving);

			if(is_cursor_outside_strip_view() && m_pSeriesGroupView.Visible)
			{
				HideSeriesGroupView(this);
			}

		}
		#endregion

		public void ClearAll()
		{
			Log.Debug( PackageID.PMUI, "===>Clear All\n");
			m_pSeriesGroupView.ClearAll();
			tabControl2.Tabs.Clear();
			Node = null;
		}

		public PMUI_StStudiesDictionary StudiesDictionary
		{
			set
			{
				m_pStudiesDictionary = value;
				m_pSeriesGroupView.StudiesDictionary = value;
			}
		}

		public void BeforeHideStripView()
		{
			if( m_pSeriesGroupView != null )
			{
				m_pSeriesGroupView.BeforeHideStripView();
			}
		}

		public PMUI_StSeriesGroupThumbView SeriesGroupThumbView
		{
			get
			{
				return m_pSeriesGroupView;
			}
		}

		public int GetSelectedStudy
		{
			get
			{
				return get_selected_tab_item_data();
			}
		}

		/// <summary>
		/// Each non-null node set adds a ListChanged handler; the handler on the node it replaces
		/// is removed first.
		/// </summary>
		public PM_BaseNodeBindingWrapper Node
		{
			set
			{
				if( m_pNode != null )
					m_pNode.ListChanged -= new  System.ComponentModel.ListChangedEventHandler(m_pNode_ListChanged);
				m_pNode = value;
				if( m_pNode != null )
				{
					Log.Debug( PackageID.PMUI, "===>Register to list change\n");
					m_pNode.ListChanged += new  System.ComponentModel.ListChangedEventHandler(m_pNode_ListChanged);
				}
			}
		}

		/// <summary>
		/// Keeps each tab's ItemData equal to its node's index in m_pNode after an insert or
		/// delete. Only ItemAdded and ItemDeleted shift indexes; other change types leave them as
		/// they are. Every tab whose index is at or above the changed index moves by +1 on add or
		/// -1 on delete, e.g. tabs 0,1,2 after an insert at 1 become 0,2,3.
		/// </summary>
		private void adjust_tabs_on_node_changed(int index_changed, ListChangedType type)
		{
			if( type != ListChangedType.ItemAdded && type != ListChangedType.ItemDeleted )
				return;

			int nOperation = (type == ListChangedType.ItemAdded) ? 1 : -1;
					
			for(int i=0 ; i < tabControl2.Tabs.Count ; i++)
			{
				if( Convert.ToInt32( tabControl2.Tabs[i].ItemData ) >= index_changed )
				{
					tabControl2.Tabs[i].ItemData = ( Convert.ToInt32( tabControl2.Tabs[i].ItemData ) + nOperation );
				}
			}
		}

		private void m_pNode_ListChanged(object sender, ListChangedEventArgs e)
		{
			Log.Debug( PackageID.PMUI, "===>Got list changed\n");
			if( e.ListChangedType == ListChangedType.ItemAdded )
			{
				Log.Debug( PackageID.PMUI, "===>item added\n");
				bool bFound = false;
				for( int i = 0 ; !bFound && i < tabControl2.Tabs.Count ; i++ )
				{
					TabItem tabItem = tabControl2.Tabs[i];
					// Only the new node's own tab can hold the last index; a tab at an earlier index
					// is the node that the insert moved on.
					if( Convert.ToInt32( tabItem.ItemData ) == e.NewIndex && e.NewIndex == m_pNode.Count - 1 )
					{
						Log.Debug( PackageID.PMUI, "===> found. do not Add study tab\n");
						bFound = true;
					}
				}
				if( !bFound )
				{
					Log.Debug( PackageID.PMUI, "===>Not found. Add study tab\n");
					PM_BaseNodeBindingWrapper chi = m_pNode[e.NewIndex];

					// Shift existing tab indexes before adding the new tab, so the new tab's own
					// ItemData (set from IndexOf inside add_study_tab) is not shifted a second
					// time.
					adjust_tabs_on_node_changed(e.NewIndex, ListChangedType.ItemAdded);

					add_study_tab(chi);



				}
			}
			else if( e.ListChangedType == ListChangedType.ItemDeleted )
			{
				Log.Debug( PackageID.PMUI, "===>Strip View. Item Deleted. Shift indexs\n");
				bool bFound = false;
				int nTabIndex = -1;
				for( int i = 0 ; !bFound && i < tabControl2.Tabs.Count ; i++ )
				{
					if( Convert.ToInt32( tabControl2.Tabs[i].ItemData ) == e.NewIndex )
					{
						Log.Debug( PackageID.PMUI, "===> found. do not Add study tab\n");
						bFound = true;
						int n = Convert.ToInt32( tabControl2.Tabs[i].ItemData );
						nTabIndex = i;
					}
				}
					
				if( bFound )
				{
					tabControl2.Tabs.RemoveAt(nTabIndex);
				}


				// Shift runs after the removal so the deleted tab is not renumbered; every tab
				// whose index was at or above the removed position moves down by one, e.g. indexes
				// 2,3,5 after deleting 3 become 2,4 after removal of 3 and shifting.
				adjust_tabs_on_node_changed(e.NewIndex, ListChangedType.ItemDeleted);
			}
		}

		

		public PMUI_CFGHelper CFGHelper
		{
			set
			{
				m_pCFGHelper = value;
				m_pSeriesGroupView.CFGHelper = value;
			}
		}

		public  ICON_SIZE IconSize
		{
			set
			{
				m_pSeriesGroupView.IconSize = value;
			}
		}

		public PMUI_StudyNodeHelper NodeHelper
		{
			set
			{
				m_pNodeHelper = value;
				m_pSeriesGroupView.NodeHelper = value;
			}
		}

		/// <summary>
		/// A new node clears and rebuilds every tab; the same node only changes the selection. A
		/// null node is logged and ignored.
		/// </summary>
		public void StartSession(int nSelected, PM_BaseNodeBindingWrapper node)
		{
			Log.Debug( PackageID.PMUI, "===>StartSession\n");

			if( node == null )
			{
				Log.Error( PackageID.PMUI, "===>StartSession. Node is NULL!!\n");
				return;
			}

			if( node != m_pNode )
			{
				Log.Debug( PackageID.PMUI, "===>StartSession. clear all\n");
				ClearAll();
				
				Node = node;

				// we do not know it the last selected exists so return -1 if it doesn't
				Log.Debug( PackageID.PMUI, "===>call fill_study_tabs_list\n");
				TabItem tiSelected = fill_study_tabs_list( nSelected );
				if (tabControl2.Tabs.Count > 0)
				{
					// The first tab, the newest study, is brought into view before the selection,
					// which may scroll further.
					tabControl2.TabStrip.EnsureVisible(tabControl2.Tabs[0]);
				}
				if( tiSelected != null )
				{
					select_study(nSelected);
				}
			}
			else
			{
				select_study(nSelected);
			}
		}

		private void select_study(int nSelected)
		{
			for(int i=0 ; i < tabControl2.Tabs.Count ; i++)
			{
				if( Convert.ToInt32( tabControl2.Tabs[i].ItemData ) == nSelected )
				{
					Log.Debug( PackageID.PMUI, "===>select_study i="+i);
					tabControl2.SelectedTabIndex = i;
					this.ensure_tab_visible(tabControl2.SelectedTab);
					m_pStudiesDictionary.Selected = Convert.ToInt32( tabControl2.SelectedTab.ItemData );
					return;
				}
			}
		}

		/// <summary>
		/// When the last tab is selected and there are more than six tabs, the view is scrolled to
		/// the fifth tab from the end so several preceding tabs stay in sight; otherwise the
		/// selected tab is brought into view.
		/// </summary>
		private void ensure_tab_visible(TabItem ti)
		{
			if( tabControl2.Tabs.Count > 0 )
			{
				if(tabControl2.SelectedTab == tabControl2.Tabs[tabControl2.Tabs.Count-1])
				{
					if(tabControl2.Tabs.Count>6)
					{					
						tabControl2.TabStrip.EnsureVisible(tabControl2.Tabs[tabControl2.Tabs.Count-5]);
					}
				}
				else
				{
					tabControl2.TabStrip.EnsureVisible(tabControl2.Tabs[tabControl2.SelectedTabIndex]);
				}
			}
		}

		/// <summary>
		/// Returns null without a tab for an order when orders without a study are switched off
		/// (setting 0); any other setting, including the initial -1, shows them.
		/// </summary>
		private TabItem add_study_tab(PM_BaseNodeBindingWrapper pChild)
		{
			if (pChild.XNode.Type == XNODELib.XNODE_NodeType.XNODE_NT_ORDER &&
				m_lShowOrdersWithNoStudy == 0)
			{
				Log.Debug( PackageID.PMUI, "Will not display orders with no study");
				return null;
			}


			string s1 = (string)m_pNodeHelper.GetFormattedValue("STUDY_DATE", pChild);
			string sModalities = (string)m_pNodeHelper.GetFormattedValue("MODALITIES_IN_STUDY", pChild);

			string s2 = (string)m_pNodeHelper.GetFormattedValue(m_sTag, pChild);
			// The fallback tag is used only when the main tag yields an empty string and the
			// fallback is not configured as "NONE".
			if (s2.Length == 0 && m_sFallbackTag != "NONE")
				s2 = (string)m_pNodeHelper.GetFormattedValue(m_sFallbackTag, pChild);

			bool bHasReport = false;

			bHasReport = m_pNodeHelper.HasReport(pChild);


			string sTitle;
			if (pChild.XNode.Type != XNODELib.XNODE_NodeType.XNODE_NT_ORDER)
				sTitle = s1 + " " + sModalities + "\n" + s2;
			else
				sTitle = s1 + " " + sModalities + "\n" + LanguageSupport.Instance.GetGeneralString("IDS_PMA_NO_STUDY");


			// Get this node's position among the existing tabs by its study date and time
			string studyDateAndTime = (string)m_pNodeHelper.GetFormattedValue("STUDY_DATE_AND_TIME", pChild);
			int nPos = get_position( studyDateAndTime );
			Log.Debug( PackageID.PMUI, "===>create tab. pos="+nPos.ToString()+" Title="+sTitle);
			TabItem ti = tabControl2.CreateTab( sTitle, nPos );
			if (bHasReport)
				set_tab_image(ti);
			
			ti.MouseMove += new MouseEventHandler( ti_MouseMove );
			ti.MouseEnter += new EventHandler( ti_MouseEnter );
			ti.MouseDown += new MouseEventHandler( ti_MouseDown );
			ti.MouseUp += new MouseEventHandler( ti_MouseUp );
			ti.MouseLeave += new EventHandler( ti_MouseLeave );
			ti.ItemData = m_pNode.IndexOf(pChild);

			return ti;
		}

		private void set_tab_image(TabItem ti)
		{
			System.Drawing.Image image = null;
			if( m_pMyAppearanceProperties != null )
			{
				if( m_pMyAppearanceProperties.CurrMonitorResolution == MONITOR_RESOLUTION.MONITOR_RESOLUTION_HIGH )
				{
					image = new Bitmap( global::PMUI.Properties.Resources.reports_normal_24x24.ToBitmap(), new Size(48,48));
				}
				else
				{
					image = global::PMUI.Properties.Resources.reports_normal_24x24.ToBitmap();
				}
			}
			else
			{
				image = global::PMUI.Properties.Resources.reports_normal_24x24.ToBitmap();
			}
			ti.Image = image;
		}

		/// <summary>
		/// Reads the strip settings from configuration only the first time, while the static tag is
		/// still empty; the tag and times are static, so all strip views share them. Returns the
		/// tab for nSelected, or null when that study has no tab or nSelected is -1.
		/// </summary>
		private TabItem fill_study_tabs_list( int nSelected )
		{
			if (m_sTag == "")
			{
				m_sTag = "TAMAR_STUDY_BODY_PART"; // default
				if (m_pUP == null) 
					m_pUP = new UP_ManagerClass();

				CFG_ITree viewTree =  m_pUP.get_SubTreeOnlyWithValues("pmaui\\strip_view");
				if (viewTree != null)
				{
					m_sTag = viewTree.get_DefaultValue("studies_strip\\tag","TAMAR_STUDY_BODY_PART").ToUpper();
					m_sFallbackTag = viewTree.get_DefaultValue("studies_strip\\fallback_tag","STUDY_DESCRIPTION").ToUpper();
					m_nWavingTime = viewTree.get_DefaultIntValue("studies_strip\\waving_time_in_ms",WAVING_TIME);
					m_nAutoExploreTime = viewTree.get_DefaultIntValue("studies_strip\\auto_explore_time_in_ms",AUTO_EXPLORE_TIME);
					m_nAutoShowTime = viewTree.get_DefaultIntValue("studies_strip\\auto_show_time_in_ms",AUTO_SHOW_TIME);
				}
			}

			Log.Debug( PackageID.PMUI, "===> in fill_study_tabs_list\n");
			TabItem tiSelected = null;
			foreach(PM_BaseNodeBindingWrapper chi in m_pNode)
			{
				Log.Debug( PackageID.PMUI, "===>call add_study_tab\n");
				TabItem ti = add_study_tab(chi);
				if( ti != null )
				{
					if( nSelected != -1 && nSelected == m_pNode.IndexOf(chi) )
					{
						tiSelected = ti;
					}
				}
			}

			Log.Debug( PackageID.PMUI, "===>end fill_study_tabs_list\n");
			return tiSelected;
		}

		/// <summary>
		/// A report link in the tooltip first selects and clicks its study when it is not the
		/// selected one, then raises the report action.
		/// </summary>
		private void superTooltip1_MarkupLinkClick(object sender, DevComponents.DotNetBar.MarkupLinkClickEventArgs e)
		{
			int nIdx = Convert.ToInt32( e.HRef );
			if( nIdx != get_selected_tab_item_data() )
			{
				select_study(nIdx);
				do_tab_click();
			}

			WNDM_UiEventArgs e1 = new WNDM_UiEventArgs();
			e1.ToolID = "pmui.report";
			e1.PressedMouseButton = 0;
			e1.MonitorID = 0;
			RaiseButtonClicked( this, e1 );
		}

		private void ti_MouseLeave(object sender, System.EventArgs e)
		{
			m_bMouseDownFlag = false;
			m_pMouseDownPoint = Point.Empty;
		}

		/// <summary>
		/// A drag starts only after the cursor moves more than 3 pixels from the mouse-down point,
		/// e.g. a move of (2,2) is about 2.8 and does not start it while (3,1) is about 3.2 and
		/// does.
		/// </summary>
		private void ti_MouseMove(object sender, MouseEventArgs e)
		{
			if( m_bMouseDownFlag )
			{
				Point pt = new Point(e.X, e.Y);
				double diff1 = pt.X - m_pMouseDownPoint.X;
				double diff2 = pt.Y - m_pMouseDownPoint.Y;
				double d = Math.Sqrt(diff1*diff1 + diff2*diff2);
				if( d > 3 )
				{
					TabItem ti = (TabItem)sender;
					int nItemData = Convert.ToInt32( ti.ItemData );
					if( nItemData < 0 )
						return;

					// select the item
					select_study(nItemData);
					HideSeriesGroupView(this);

					// is study is loaded
					if( !m_pNodeHelper.HasNonDicomLoaded(m_pNode[ nItemData ]) && m_pNode[ nItemData ].NodeType != XNODE_NodeType.XNODE_NT_ORDER )
					{
						StripSelectionChangedEventArgs args = new StripSelectionChangedEventArgs( 
							m_pNode[ nItemData ], STUDY_ACTION_TYPE.NO_ACTION, -1, false );
						SelectionChanged( this, args );
						StartDragAndDrop();
					}
				}
			}
		}

		/// <summary>
		/// Puts the selected study's instance UID on the drag data as text, with a marker string
		/// keyed by the string type, and runs a move drag. Nothing is dragged when no tab is
		/// selected.
		/// </summary>
		private void StartDragAndDrop()
		{
			// create dataobject
			DataObject dtObj = new DataObject();
			int nItemData = get_selected_tab_item_data();
			if( nItemData >= 0 )
			{
				string sInstanceUID = m_pNodeHelper.GetFormattedValue("STUDY_INSTANCE_UID", m_pNode[ nItemData ] ).ToString();
				Log.Debug( PackageID.PMUI, "StartDragAndDrop study uid=" + sInstanceUID + "\n");
				dtObj.SetText(sInstanceUID);

				string sControlID = "MPStudyFormat";
				dtObj.SetData(sControlID.GetType(), sControlID);
	          
				DoDragDrop(dtObj,DragDropEffects.Move);
			}
		}

		private void ti_MouseUp(object sender, MouseEventArgs e)
		{
			TabItem ti = (TabItem)sender;
			int nItemData = Convert.ToInt32( ti.ItemData );
			if( nItemData < 0 )
				return;

			m_bMouseDownFlag = false;
			m_pMouseDownPoint = Point.Empty;

			MouseEventArgs _e = (MouseEventArgs)e;
			// Click and double-click are told apart by hand: the first mouse-up arms timerClick
			// for the system double-click time, and a second mouse-up before it fires is handled
			// as a double-click and cancels the single click.
			if( !m_bClickFlag )
			{
				m_clickMsg = _e;
				m_bClickFlag = true;
				activate_timer(timerClick, SystemInformation.DoubleClickTime);
			}
			else
			{
				m_bClickFlag = false;
				stop_timer(timerClick);
				do_tab_doubleclick( _e );
			}
		}

		private void ti_MouseDown(object sender, MouseEventArgs e)
		{
			TabItem ti = (TabItem)sender;
			int nItemData = Convert.ToInt32( ti.ItemData );
			if( nItemData < 0 )
				return;

			MouseEventArgs _e = (MouseEventArgs)e;
			if( _e.Button == MouseButtons.Left )
			{
				m_bMouseDownFlag = true;
				m_pMouseDownPoint = new Point(e.X, e.Y);
			}
		}

		/// <summary>
		/// The single click is handled only once the double-click window has passed without a
		/// second mouse-up, and only for the left button.
		/// </summary>
		private void timerClick_Tick(object sender, System.EventArgs e)
		{
			stop_timer(timerClick);
			m_bClickFlag = false;
			if( m_clickMsg.Button == MouseButtons.Left )
			{
				do_tab_click();
			}
		}

		/// <summary>
		/// Returns -1 when no tab is selected or its index is negative.
		/// </summary>
		private int get_selected_tab_item_data()
		{
			TabItem ti = tabControl2.SelectedTab;
			if( ti == null )
				return -1;
			int nItemData = Convert.ToInt32( ti.ItemData );
			if( nItemData >= 0 )
				return nItemData;
			return -1;
		}

		/// <summary>
		/// The dictionary selection is set before Init so the series view is initialized for the
		/// study that is now selected.
		/// </summary>
		private void show_and_init_series_group_view(STUDY_ACTION_TYPE eAction, int ItemData)
		{
			m_pStudiesDictionary.Selected = ItemData;
			m_pSeriesGroupView.Init( m_pNode[ItemData], eAction );
			ShowSeriesGroupView(this);
		}

		/// <summary>
		/// Double-click follows the click rules but opens the series view to load the study instead
		/// of exploring it.
		/// </summary>
		private void do_tab_doubleclick(MouseEventArgs m)
		{
			int nItemData = get_selected_tab_item_data();
			if( nItemData >= 0 )
			{
				if( !m_pNodeHelper.HasNonDicomLoaded( m_pNode[nItemData] ) && m_pNode[nItemData].NodeType != XNODE_NodeType.XNODE_NT_ORDER )
				{
					if( !m_pSeriesGroupView.Visible )
						HideSeriesGroupView(this);
					show_and_init_series_group_view(STUDY_ACTION_TYPE.LOAD_STUDY, nItemData);
				}
				else
				{
					HideSeriesGroupView(this);
					if( m_pNode[nItemData].NodeType == XNODE_NodeType.XNODE_NT_ORDER )
					{
						produce_order_event();
					}
					else
					{
						m_pStudiesDictionary.Loadstudy(m_pNode[nItemData]);
					}
				}
			}
		}

		private void produce_order_event()
		{
			WNDM_UiEventArgs e = new WNDM_UiEventArgs();
			e.ToolID = "pmui.order";
			e.PressedMouseButton = 0;
			e.MonitorID = 0;
			RaiseButtonClicked( this, e );
		}

		/// <summary>
		/// A click opens the series view to explore the study; a non-DICOM loaded study is loaded
		/// instead and an order raises the order action. Nothing happens while the strip is hidden
		/// or no tab is selected.
		/// </summary>
		private void do_tab_click()
		{
			if( !Visible )
				return;

			int nItemData = get_selected_tab_item_data();
			if( nItemData >= 0 )
			{
				if( !m_pNodeHelper.HasNonDicomLoaded( m_pNode[nItemData] ) && m_pNode[nItemData].NodeType != XNODE_NodeType.XNODE_NT_ORDER )
				{
                    if (!m_pSeriesGroupView.Visible)
						HideSeriesGroupView(this);
					show_and_init_series_group_view(STUDY_ACTION_TYPE.EXPLORE_STUDY, nItemData);
				}
				else
				{
					HideSeriesGroupView(this);
					if( m_pNode[nItemData].NodeType == XNODE_NodeType.XNODE_NT_ORDER )
					{
						produce_order_event();
					}
					else
					{
						m_pStudiesDictionary.Loadstudy(m_pNode[nItemData]);
					}
				}
			}
		}

		/// <summary>
		/// Returns the tab position for a study so tabs stay ordered newest first. An empty date
		/// goes to the end. Otherwise the study is placed before the first tab whose date is not
		/// later than its own, e.g. existing dates 2020, 2018 and a new 2019 give position 1. Tabs
		/// with no date are skipped in the scan, and when no tab is older the study goes last.
		/// </summary>
		private int get_position( string sStudyDate )
		{
			if ( sStudyDate == null ||sStudyDate.Equals("") )
			{
				return tabControl2.Tabs.Count;				
			}

			// Convert.ToDateTime throws FormatException on an unparsable date; nothing here
			// catches it, so it reaches the caller.
			DateTime dt = System.Convert.ToDateTime(sStudyDate);

			if ( tabControl2.Tabs.Count == 0 )
			{
				return 0;		
			}
		
			int i = tabControl2.Tabs.Count;
			foreach (TabItem ti in tabControl2.Tabs)
			{
				System.DateTime dt_node = System.DateTime.Now ;

				int nItemData = Convert.ToInt32( ti.ItemData );
				string sTime = m_pNodeHelper.GetFormattedValue(
					"STUDY_DATE_AND_TIME", 
					m_pNode[ nItemData ] ).ToString();
				
				if( !sTime.Equals("") )
				{
					dt_node = System.Convert.ToDateTime(sTime);
					if ( System.DateTime.Compare(dt,dt_node) >= 0 )
					{
						i = tabControl2.Tabs.IndexOf(ti);
						break;
					}
				}
			}
			return i;
		}

		public void ChangeSelection(StripSelectionChangedEventArgs args)
		{
			m_pSeriesGroupView.ChangeSelection(args);
		}

		/// <summary>
		/// Runs the hover action only if the cursor is still over the same tab that armed the
		/// timer, so leaving the tab within the delay cancels it. Loaded non-DICOM studies and
		/// orders hide the series view instead.
		/// </summary>
		private void timer_AutoShow_Tick(object sender, System.EventArgs e)
		{
			stop_timer(timer_AutoShow);

			Point pt = tabControl2.TabStrip.PointToClient(Cursor.Position);
			TabItem ti = tabControl2.TabStrip.HitTest(pt.X, pt.Y);

			if( tabMouseOver == null || ti == null )
				return;
			if( ti != tabMouseOver )
				return;

			int nItemData = Convert.ToInt32( tabMouseOver.ItemData );
			if( nItemData < 0 )
				return;

			// if already loaded or order -> do not auto explore
			if( m_pNodeHelper.HasNonDicomLoaded( m_pNode[nItemData] ) || m_pNode[nItemData].NodeType == XNODE_NodeType.XNODE_NT_ORDER )
			{
				HideSeriesGroupView(this);
				return;
			}

			if( !m_pSeriesGroupView.Visible )
				HideSeriesGroupView(this);

			// A hovered tab other than the selected one is only selected and clicked when its
			// series group view already exists; otherwise this tick does nothing for it.
			if( tabMouseOver != tabControl2.SelectedTab )
			{
				if( m_pStudiesDictionary.HasStudySeriesGroupView(m_pNode[nItemData]) )
				{
					select_study( nItemData );
					do_tab_click();
				}
			}
			else
			{
				m_pStudiesDictionary.Selected = Convert.ToInt32( tabControl2.SelectedTab.ItemData );
				// An existing flow view for the selected study is shown as is, without being
				// initialized again.
				if( m_pSeriesGroupView.HasSeriesGroupFlowView() )
				{
					ShowSeriesGroupView(this);
					return;
				}
				show_and_init_series_group_view(STUDY_ACTION_TYPE.EXPLORE_STUDY, nItemData);
			}
		}

		/// <summary>
		/// Same cursor and node checks as the auto-show tick, after which the hovered study is
		/// selected and explored as if clicked.
		/// </summary>
		private void timer_AutoExplore_Tick(object sender, System.EventArgs e)
		{
			stop_timer(timer_AutoExplore);

			Point pt = tabControl2.TabStrip.PointToClient(Cursor.Position);
			TabItem ti = tabControl2.TabStrip.HitTest(pt.X, pt.Y);

			if( tabMouseOver == null || ti == null )
				return;
			if( ti != tabMouseOver )
				return;

			int nItemData = Convert.ToInt32( tabMouseOver.ItemData );
			if( nItemData < 0 )
				return;

			// if already loaded -> do not auto explore
			if( m_pNodeHelper.HasNonDicomLoaded( m_pNode[nItemData] ) || m_pNode[nItemData].NodeType == XNODE_NodeType.XNODE_NT_ORDER )
			{
				HideSeriesGroupView(this);
				return;
			}
			if( !this.m_pSeriesGroupView.Visible )
				HideSeriesGroupView(this);

			select_study(nItemData);
			do_tab_click();
		}

		/// <summary>
		/// The interval is set on each activation because the configured times may differ from the
		/// designer values.
		/// </summary>
		private void activate_timer(System.Windows.Forms.Timer tmr, int nInterval)
		{
			tmr.Enabled =  true;
			tmr.Interval = nInterval;
			tmr.Start();
		}

		private void stop_timer(System.Windows.Forms.Timer tmr)
		{
			tmr.Enabled =  false;
			tmr.Stop();
		}

		public virtual long ShowOrdersWithNoStudy
		{
			set
			{
				m_lShowOrdersWithNoStudy = value;
			}
		}

		#region Component Designer generated code
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.TabControl tabControl2;
		private System.Windows.Forms.Timer timerWaving;
		private System.Windows.Forms.Timer timerClick;
		private System.Windows.Forms.Timer timer_AutoShow;
		private System.Windows.Forms.Timer timer_AutoExplore;
		private System.Windows.Forms.Timer timer_OutsideStrip;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl2 = new DevComponents.DotNetBar.TabControl();
			this.timerWaving = new System.Windows.Forms.Timer(this.components);
			this.timerClick = new System.Windows.Forms.Timer(this.components);
			this.timer_AutoShow = new System.Windows.Forms.Timer(this.components);
			this.timer_AutoExplore = new System.Windows.Forms.Timer(this.components);
			this.timer_OutsideStrip = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
			this.SuspendLayout();
			//
			// tabControl2
			//
			this.tabControl2.BackColor = System.Drawing.Color.FromArgb(194, 217, 247);
			this.tabControl2.CanReorderTabs = false;
			this.tabControl2.CloseButtonPosition = DevComponents.DotNetBar.eTabCloseButtonPosition.Right;
			this.tabControl2.CloseButtonVisible = true;
			this.tabControl2.ColorScheme.TabItemBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 230, 249), 0F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(199, 220, 248), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(179, 208, 245), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(215, 229, 247), 1F)});
			this.tabControl2.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
			this.tabControl2.ColorScheme.TabItemSelectedBackground = System.Drawing.Color.MediumBlue;
			this.tabControl2.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.MediumBlue;
			this.tabControl2.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.MediumBlue, 0F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.MediumBlue, 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.MediumBlue, 0.45F),
				new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.MediumBlue, 1F)});
			this.tabControl2.ColorScheme.TabItemSelectedBorder = System.Drawing.Color.MediumBlue;
			this.tabControl2.ColorScheme.TabItemSelectedText = System.Drawing.Color.White;
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(0, 0);
			this.tabControl2.Margin = new System.Windows.Forms.Padding(4);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.Padding = new System.Windows.Forms.Padding(1);
			this.tabControl2.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tabControl2.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.tabControl2.SelectedTabIndex = -1;
			this.tabControl2.Size = new System.Drawing.Size(1147, 80);
			this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
			this.tabControl2.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Bottom;
			this.tabControl2.TabIndex = 4;
			this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
			this.tabControl2.TabScrollAutoRepeat = true;
			this.tabControl2.Text = "pic";
			//
			// timerClick
			//
			this.timerClick.Interval = 200;
			//
			// timer_AutoShow
			//
			this.timer_AutoShow.Interval = 1000;
			//
			// PMUI_StStudiesStripView
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabControl2);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "PMUI_StStudiesStripView";
			this.Size = new System.Drawing.Size(1147, 80);
			((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
