/*
 * Shows one desktop model as a single row of monitor controls and turns a right-click inside a
 * monitor into a pop-up table-size selector; the chosen grid goes out as layout requests through
 * the LayoutRequest event. Init subscribes to the desktop model's Update event, init_ui rebuilds
 * the monitor controls from the model's children, and each model update recomputes the
 * tile-sequence markers drawn on the monitors. A right-click records the clicked monitor in
 * m_pActiveMonitor, and OnTableSizeSelectedOK later reads it. The selector is placed in
 * m_pMainContainer, so MainContainer must be assigned before a monitor is right-clicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using WNDM;
using UPLib;

namespace Talredex
{
    #region class WND_MSDesktopCtl 

    public partial class WND_MSDesktopCtl : WND_MSBaseCtl
    {
        /// <summary>
        /// Column count to reserve in init_ui when it is greater than 2; the constructor always
        /// overwrites the default of 1.
        /// </summary>
        private int m_nMaxMonitors = 1;
        private const int MONITOR_MARGIN = 10;
        /// <summary>
        /// The selector starts hidden and has no parent until the MainContainer setter adds it to
        /// the main container.
        /// </summary>
        public WND_MSDesktopCtl(int nMaxMonitors, bool bMultiDesktop)
        {
            InitializeComponent();
            m_nMaxMonitors = nMaxMonitors;
            m_bMultiDesk = bMultiDesktop;

            m_pTableSelector = new WND_TableSelectorCtl();
            m_pTableSelector.WNDTableSizeSelectedOK += new WND_TableSelectorCtl.WNDTableSizeSelectedOKHandler(OnTableSizeSelectedOK);
            m_pTableSelector.WNDTableSizeChanged += new WND_TableSelectorCtl.WNDTableSizeChangedEventHandler(OnTableSizeChanged);
            m_pTableSelector.WNDTableSizeSelectedCancel += new WND_TableSelectorCtl.WNDTableSizeSelectedCancelEventHandler(OnTableSizeSelectedCancel);
            m_pTableSelector.Hide();
            this.Text = "Wnd_MSDesktopCtl";
        }

        private void OnTableSizeChanged(object sender, GalvaNex.Controls.TableSizeEventArgs e)
        {
            // Needed to adjust Table Selector coordinates (got out of main container every time the size was modified, since its coordinates 
            // were calculated in monitor coordinates and not the main container coordinates)
            Point adjusted_coordinates = adjust_table_selector_coordinates(new Point(m_pTableSelector.Left, m_pTableSelector.Top));
            m_pTableSelector.Top = adjusted_coordinates.Y;
            m_pTableSelector.Left = adjusted_coordinates.X;
        }

        /// <summary>
        /// Hands the selector the field m_pMyAppearanceProperties, not pProperties, so it gets
        /// whatever the base call leaves in that field.
        /// </summary>
        public override void AddListener(WND_AppearanceProperties pProperties) 
        {
 	        base.AddListener(pProperties);
            m_pTableSelector.AddListener(m_pMyAppearanceProperties);
        }

        /// <summary>
        /// Only recolors the table; does nothing when no appearance properties have been attached.
        /// </summary>
        public override void  InitUI() 
        {
            if(m_pMyAppearanceProperties!=null)
            {
                tbl.BackColor = m_pMyAppearanceProperties.BackColor;
            } 
        }

        /// <summary>
        /// Hides the selector but keeps the instance; the next right-click replaces it anyway.
        /// </summary>
        public void CloseTableSelector()
        {
            m_pTableSelector.Hide();
        }

        private void OnTableSizeSelectedCancel(object sender, EventArgs e)
        {
            m_pTableSelector.Hide();

        }

        /// <summary>
        /// Three cases. If the active monitor is untiled and apply-all is off, one untiled request
        /// goes to that monitor. If the active monitor is tiled, every tiled monitor control gets a
        /// tiled request and bApplyAll is ignored. If it is untiled with apply-all on, every
        /// monitor control gets an untiled request, tiled ones included. Example: A and B tiled, C
        /// untiled, right-click on C with apply-all gives three untiled requests.
        /// </summary>
        private void OnTableSizeSelectedOK(object sender, GalvaNex.Controls.TableSizeEventArgs e, bool bApplyAll)
        {
            // Refresh the parent to the table selector so that the table selector dies neatly
            m_pTableSelector.Hide();
            m_pMainContainer.Refresh();

            // The selector is already hidden, so a confirmation before any monitor was
            // right-clicked just closes it.
            if(m_pActiveMonitor==null)   
                return;

            WNDM.WNDM_MSModelDesktop pDesk = (WNDM.WNDM_MSModelDesktop)m_pModel;

            int nTileGroups = pDesk.NumOfTiledMonitors;

            if((!m_pActiveMonitor.IsTile) && (!bApplyAll))
            {
                create_layout_request( e, m_pActiveMonitor,false);
                return;
            }

            if(m_pActiveMonitor.IsTile )
            {
                for(int ix=0; ix<tbl.Controls.Count; ix++)
                {
                    if(tbl.Controls[ix] is WND_MSMonitorCtl)
                    {
                        WND_MSMonitorCtl pMon = (WND_MSMonitorCtl)tbl.Controls[ix];
                        if (pMon.IsTile)
                        {
                            create_layout_request(e, pMon, true);

                        }
                    }
                }
                return;
                
            }

            if(bApplyAll) 
            {
                for(int ix=0; ix<tbl.Controls.Count; ix++)
                {
                    if(tbl.Controls[ix] is WND_MSMonitorCtl)
                    {
                        WND_MSMonitorCtl pMon = (WND_MSMonitorCtl)tbl.Controls[ix];
                        create_layout_request( e, pMon,false);
                    }
                }
            }
        }


        /// <summary>
        /// Only the factor is used, truncated to int, so a factor of 1.5 reaches the selector as 1.
        /// </summary>
        public override void UIFactorChanged(float nFontSize, string sName, MONITOR_RESOLUTION eRes, double nFactor, double nOldFactor, int nMonitor)
        {
            if (nFactor != nOldFactor)
            {
                // Adjust a table selector size 
                m_pTableSelector.UIFactor = (int)nFactor;
            }
        }

        /// <summary>
        /// Width of NewTableSize is the column count and Height the row count. Nothing is sent when
        /// no handler is subscribed or either value is zero or negative.
        /// </summary>
        private void create_layout_request(GalvaNex.Controls.TableSizeEventArgs e, WND_MSMonitorCtl pMon, bool bTile)
        {
            int nRow, nCol;

            Size pSize = e.NewTableSize;
            nRow = pSize.Height;
            nCol = e.NewTableSize.Width;

            // Make a layout request
            if ((m_pLayoutRequestHandler != null) && (nRow > 0) && (nCol > 0))
            {
                WNDM.LayoutRequest pRequest = new WNDM.LayoutRequest();
                pRequest.m_pDesktopModel = m_pModel;
                pRequest.m_nMonitorIndex = pMon.Index;
                pRequest.m_nDesktopIndex = Index;
                pRequest.m_pTileInfo = new TileInfo();
                pRequest.m_pTileInfo.m_bTile = bTile;
                
                // A tiled request spans the first through the last tiled monitor, e.g. first 1
                // with 3 tiled gives monitors 1 to 3. The grid is carried in the GDA fields, while
                // the monitor itself is set to 1x1.
                if(bTile) 
                {
                    WNDM.WNDM_MSModelDesktop pDesk = (WNDM.WNDM_MSModelDesktop)m_pModel;
                    pRequest.m_pTileInfo.m_nStartMonitor = pDesk.FirstTiledMonitor;
                    pRequest.m_pTileInfo.m_nEndMonitor =  pDesk.FirstTiledMonitor + pDesk.NumOfTiledMonitors - 1;
                    
                    pRequest.m_pTileInfo.m_nGDAColumns = nCol;
                    pRequest.m_pTileInfo.m_nGDARows = nRow;

                    pRequest.m_nColumns = 1;
                    pRequest.m_nRows = 1;
                }
                else 
                {
                    pRequest.m_nColumns = nCol;
                    pRequest.m_nRows = nRow;
                }
                m_pLayoutRequestHandler(this, pRequest);
            }
        }

        /// <summary>
        /// Setting the container hides the current selector and moves it into the new container,
        /// which is where the right-click handler later places it.
        /// </summary>
        public override Control MainContainer
        {
            get
            {
                return base.MainContainer;
            }
            set
            {
                base.MainContainer = value;
                m_pTableSelector.Hide();

                // Add the table selector
                m_pMainContainer.Controls.Add(m_pTableSelector);
                m_pTableSelector.Parent = m_pMainContainer;
            }
        }

        /// <summary>
        /// The old model is still in m_pModel here because base.Init runs last, so OnUpdate is
        /// detached from it before being attached to the new one. pModel must be a
        /// WNDM_MSModelDesktop or the cast throws.
        /// </summary>
        public override void Init(WNDM.WNDM_MSModelBaseContainer pModel)
        {
            WNDM.WNDM_MSModelDesktop pDesk;
            pDesk = (WNDM.WNDM_MSModelDesktop)m_pModel;


            if (pDesk != null)
            {
                pDesk.Update -= OnUpdate;
            }

            pDesk = (WNDM.WNDM_MSModelDesktop)pModel;
            pDesk.Update += OnUpdate;

            base.Init(pModel);
        }

        /// <summary>
        /// Detaches OnUpdate from the model before the base class tears down.
        /// </summary>
        public override void Uninitialize()
        {
            if(m_pModel!=null) 
            {
                WNDM.WNDM_MSModelDesktop pDesk;
                pDesk = (WNDM.WNDM_MSModelDesktop)m_pModel;
                pDesk.Update -= OnUpdate;
            }
            
            base.Uninitialize();
        }

        /// <summary>
        /// Rebinds the existing monitor controls, in control-collection order, to the new model's
        /// children. Only monitor controls advance the child index, so the new model needs at least
        /// as many children as there are monitor controls.
        /// </summary>
        public override void InvalidateChilds (WNDM.WNDM_MSModelBaseContainer pNewModel)
        {
            base.InvalidateChilds(pNewModel);

            int index = 0;
            for (int ix = 0; ix < tbl.Controls.Count; ix++)
            {
                if (tbl.Controls[ix] is WND_MSMonitorCtl)
                {
                    WND_MSBaseCtl pChild = (WND_MSBaseCtl)tbl.Controls[ix];
                    pChild.Init(pNewModel.GetChildAt(index));
                    index++;
                }
            }
        }

		////////////////////////////////////////////////////////////////////////////////
		//	UI functions Implementation
		////////////////////////////////////////////////////////////////////////////////	

		protected override void init_ui()
        {
            // Rebuilds nothing when there is no model, the model has zero rows or columns, or it
            // has no children. Otherwise it disposes all old child controls and creates one
            // monitor control per child.
            Infra.PerfLog.Log("PMUI", 1, "Mini Monitors===>MSDesktop::init_ui");
			if((m_pModel==null)||(m_pModel.Columns==0)||(m_pModel.Rows==0)) 
			{
				return;
			}

			if(m_pModel.NumOfChilds <= 0)
				return;

	        WNDM.WNDM_MSModelDesktop pDesk;
	        pDesk = (WNDM.WNDM_MSModelDesktop)m_pModel;

            this.SuspendLayout();
	        
	        // Remove all old column and controls
	        //
	        remove_all_controls();

	        //
	        // Set new components
	        //

            tbl.BackColor = this.BackColor;

	        tbl.ColumnCount = 2;

	        // Columns equal the child count, raised to m_nMaxMonitors when that is above 2; e.g. 2
	        // children with a maximum of 4 give 4 columns, two of them empty.
	        int nColNum = (pDesk.NumOfChilds>0) ? pDesk.NumOfChilds:1;

            // Use the maximum number of monitors when it is greater than 2
            if (m_nMaxMonitors > 2)
                nColNum = m_nMaxMonitors;
                        

            // Integer division, so 3 columns get 33 each and 4 columns get 25.
            float nColWidth = 100 / nColNum;
	        tbl.ColumnCount = nColNum;
	
	        // ColumnStyles
	        tbl.ColumnStyles.Clear();
	        for(int ix=0; ix<nColNum; ix++)
	        {
                tbl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, nColWidth));
	        }
            tbl.Dock = DockStyle.Fill;
	        //
	        // Add child controls
	        for(int i=0; i<pDesk.NumOfChilds; i++)
	        {
		        WND_MSMonitorCtl pCtl = new WND_MSMonitorCtl();

                pCtl.AddListener(m_pMyAppearanceProperties);
                pCtl.InitUI();
                pCtl.Dock = DockStyle.Fill;
                pCtl.Init(pDesk.GetChildAt(i));

                // On the first desktop in multi-desktop mode, a lone monitor goes in the last
                // column (column 3 of 4, say) instead of column 0.
                if (pDesk.Index == 0 && pDesk.NumOfChilds == 1 && m_bMultiDesk)
                {
                    tbl.Controls.Add(pCtl, tbl.ColumnCount - 1, 0);
                }
                else
                {
                    tbl.Controls.Add(pCtl, i, 0);
                }

                pCtl.DoUpdate();
		        pCtl.MouseButtonDown+=new MouseButtonDownHandler(OnMonitorMouseButtonDown);
                pCtl.BackColor = this.BackColor;
                tbl.BackColor = this.BackColor;
	        }

            // Runs after every monitor is added so the tile-sequence pass sees all of them.
            OnUpdate();

			for(int i=0;i<tbl.Controls.Count;i++) 
			{
				tbl.Controls[i].Show();
			}
			
			this.ResumeLayout();
            Infra.PerfLog.Log("PMUI", -1, "Mini Monitors===>MSDesktop::init_ui");
        }

		/// <summary>
		/// Applies a fixed 2x2 untiled layout for monitor index 1 directly to the model, without
		/// raising LayoutRequest.
		/// </summary>
		private void send_dummy_layout(WNDM.WNDM_MSModelBaseContainer pModel)
		{
			WNDM.LayoutRequest pRequest = new WNDM.LayoutRequest();

			pRequest.m_nMonitorIndex = 1;
			pRequest.m_nDesktopIndex = this.Index;
			pRequest.m_pTileInfo = new TileInfo();
			pRequest.m_pTileInfo.m_bTile = false;
			pRequest.m_nColumns = 2;
			pRequest.m_nRows = 2;

			pModel.SetNewLayout(pRequest);
		}

        /// <summary>
        /// The controls are copied into an array first because disposing a child removes it from
        /// tbl.Controls, which would shift indexes during the loop. The selector is disposed too,
        /// so it stays unusable until the next right-click creates a new one.
        /// </summary>
        private void remove_all_controls()
        {
	        // Remove all old column and controls
	        //
	        Control[] pControlList = new Control[tbl.Controls.Count];

	        tbl.Controls.CopyTo(pControlList, 0);

	        for(int ix=0; ix<pControlList.Length; ix++)
	        {
		        if(pControlList[ix] is WND_MSBaseCtl)
		        {
			        WND_MSBaseCtl pCtl = (WND_MSBaseCtl)pControlList[ix];
			        pCtl.Visible = false;

			        pCtl.ClearAll();
			        pCtl.Uninitialize();
			        pCtl.Dispose();
		        }
	        }
	        pControlList = null;
   	        tbl.Controls.Clear();

            m_pTableSelector.Uninitialize();
            m_pTableSelector.Dispose();
        }

		/// <summary>
		/// m_pModel must be set here; the cast result is used without a null check.
		/// </summary>
		public override void ClearAll()
		{
            WNDM.WNDM_MSModelDesktop pDesk = (WNDM.WNDM_MSModelDesktop)m_pModel;
            pDesk.Update -= OnUpdate;

		    remove_all_controls();

			base.ClearAll ();
		}

        /// <summary>
        /// Counts tiled children in the model. With exactly one tiled monitor, every monitor is
        /// marked NO_TILE, since one monitor forms no group. Otherwise tiled monitor controls, in
        /// control order, get OPEN for the first, CLOSE for position nTileGroups-1 and IN between;
        /// with three tiled monitors that gives OPEN, IN, CLOSE. With none tiled, all get NO_TILE.
        /// </summary>
        private void update_tile_status()
        {
            int nTileGroups; //The number of tile groups is the number of monitors that are tiled
            
            // Count the number of tile groups
            nTileGroups=0;
            for(int ix=0;ix<m_pModel.NumOfChilds;ix++)
            {
                WNDM.WNDM_MSModelBaseContainer pMonitor = m_pModel.GetChildAt(ix);
                if(pMonitor.IsTile)
                {
                    nTileGroups++;
                }
            }

            // Assign a Sequence to each tile monitor
            if (nTileGroups == 1)
            {
                // If tile group is 1 then there are no tile groups
                for (int ix = 0; ix < tbl.Controls.Count; ix++)
                {
                    if (tbl.Controls[ix] is WND_MSMonitorCtl)
                    {
                        WND_MSMonitorCtl pMon = (WND_MSMonitorCtl)tbl.Controls[ix];
                        pMon.TileSequence = WND_MSMonitorCtl.MONITOR_TILE_SEQUENCE.NO_TILE;
                        pMon.Invalidate();
                    }
                }
            }
            else
            {
                int nTileSequenceNum = 0;
                for (int ix = 0; ix < tbl.Controls.Count; ix++)
                {
                    if (tbl.Controls[ix] is WND_MSMonitorCtl)
                    {
                        WND_MSMonitorCtl pMon = (WND_MSMonitorCtl)tbl.Controls[ix];
                        if (pMon.IsTile)
                        {
                            if (nTileSequenceNum == 0)
                            {
                                pMon.TileSequence = WND_MSMonitorCtl.MONITOR_TILE_SEQUENCE.OPEN_TILE_SEQUENCE;
                            }
                            else if (nTileSequenceNum == (nTileGroups - 1))
                            {
                                pMon.TileSequence = WND_MSMonitorCtl.MONITOR_TILE_SEQUENCE.CLOSE_TILE_SEQUENCE;
                            }
                            else
                            {
                                pMon.TileSequence = WND_MSMonitorCtl.MONITOR_TILE_SEQUENCE.IN_A_TILE_SEQUENCE;
                            }
                            nTileSequenceNum++;
                        }
                        else
                        {
                            pMon.TileSequence = WND_MSMonitorCtl.MONITOR_TILE_SEQUENCE.NO_TILE;
                        }
                        pMon.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Handler for the desktop model's Update event, attached in Init and detached in
        /// Uninitialize and ClearAll.
        /// </summary>
        private void OnUpdate()
        {
            update_tile_status();
        }

        /// <summary>
        /// Every click is forwarded to this control's listeners before the area check. Only a
        /// right-click inside the monitor area opens the selector.
        /// </summary>
        private void OnMonitorMouseButtonDown(object sender, MouseEventArgs e)
        {
            WND_MSMonitorCtl pCtl = (WND_MSMonitorCtl)sender;
            RaiseMouseButtonDown(sender, e);
            
            // Return if this clicking is invalid
            if(!pCtl.IsInsideMonitorArea(new Point(e.X,e.Y)))
                return;

            #region Right Mouse Button Click
            if (e.Button == MouseButtons.Right)
            {
                // Monitor position need to be sent to the table selector
                WND_MSMonitorCtl pMonitor = (WND_MSMonitorCtl)sender;

                // 	Find out the monitor position wrt to the form
                Control pOwner = (Control)sender;
                // Converts the monitor-local click point to screen coordinates and then to the
                // main container's client coordinates, which is where the selector's Left and Top
                // are measured.
                Point point = pOwner.PointToScreen(new Point(e.X, e.Y));

                // Convert the point to the coordinate system of the table selector
                Point pDestPos = m_pMainContainer.PointToClient(new Point(point.X, point.Y));

                // Delete and then create the table selector
                if(m_pTableSelector!=null) 
                {
                    // A new selector is built on each right-click, with its own event wiring and
                    // appearance, so no state carries over from the last one.
                    m_pTableSelector.Dispose();
                    m_pTableSelector = null;
                }

                m_pTableSelector = new WND_TableSelectorCtl();
                m_pTableSelector.WNDTableSizeSelectedOK += new WND_TableSelectorCtl.WNDTableSizeSelectedOKHandler(OnTableSizeSelectedOK);
                m_pTableSelector.WNDTableSizeChanged += new WND_TableSelectorCtl.WNDTableSizeChangedEventHandler(OnTableSizeChanged);
                m_pTableSelector.WNDTableSizeSelectedCancel += new WND_TableSelectorCtl.WNDTableSizeSelectedCancelEventHandler(OnTableSizeSelectedCancel);
                m_pTableSelector.AddListener(m_pMyAppearanceProperties);

                // Add the table selector
                m_pMainContainer.Controls.Add(m_pTableSelector);
                m_pTableSelector.Parent = m_pMainContainer;

                m_pActiveMonitor = pMonitor;
                m_pTableSelector.UIFactor = (int)m_pMyAppearanceProperties.CurrUIFactor;

                // For a tiled monitor, the starting rows and columns come from the first child of
                // the first tiled monitor's model, and apply-all is offered as false.
                if(pMonitor.IsTile)
                {
                    WNDM.WNDM_MSModelDesktop pDesk = (WNDM.WNDM_MSModelDesktop)m_pModel;
                    int nIndex = pDesk.FirstTiledMonitor;
                    WNDM.WNDM_MSModelBaseContainer pMonitorModel = m_pModel.GetChildAt(nIndex);

                    WNDM.WNDM_MSModelBaseContainer pWndModel = pMonitorModel.GetChildAt(0);
                    m_pTableSelector.Init(pWndModel.Rows,pWndModel.Columns,!pMonitor.IsTile,pMonitor.IsTile);
                }
                else
	                if(m_pModel.NumOfChilds==1)
                    {
                        // Set apply to all to false for one monitor layout
                        m_pTableSelector.Init(pMonitor.LayoutRows,pMonitor.LayoutColumns,false,pMonitor.IsTile);
                    }
                    else
                    {
                         m_pTableSelector.Init(pMonitor.LayoutRows,pMonitor.LayoutColumns,!pMonitor.IsTile,pMonitor.IsTile);
                    }
                // Keeps the selector inside the main container before placing it.
                pDestPos = adjust_table_selector_coordinates(pDestPos);
                m_pTableSelector.Left = pDestPos.X;
                m_pTableSelector.Top = pDestPos.Y;
                // SWP_NOSIZE | SWP_NOMOVE | SWP_SHOWWINDOW
                Wnd_Win32NativeServices.SetWindowPos(m_pTableSelector.Handle, Wnd_Win32NativeServices.HWND_TOP, 0, 0, 0, 0, 0x0043u);
            }
            #endregion Right Mouse Button Click
        }
        
        /// <summary>
        /// mgn is the selector's border width (Width minus client width) plus 2. Each edge that
        /// would overflow the container is pulled back by the overflow. Example: Y 150, height 60,
        /// mgn 4, container 200 gives 214 &gt; 200, so Y becomes 136. There is no lower bound, so a
        /// selector larger than the container gets a negative coordinate.
        /// </summary>
        private Point adjust_table_selector_coordinates(Point p)
        {
            int mgn = 2;
            mgn = this.m_pTableSelector.Width - this.m_pTableSelector.ClientSize.Width;
            mgn = mgn + 2;

            if (p.Y + m_pTableSelector.DisplayRectangle.Height + mgn > m_pMainContainer.DisplayRectangle.Height)
            {
                int margin = p.Y + m_pTableSelector.DisplayRectangle.Height + mgn - m_pMainContainer.DisplayRectangle.Height;
                p.Y = p.Y - margin;
            }

            if (p.X + m_pTableSelector.DisplayRectangle.Width + mgn > m_pMainContainer.DisplayRectangle.Width)
            {
                int margin = p.X + m_pTableSelector.DisplayRectangle.Width + mgn - m_pMainContainer.DisplayRectangle.Width;
                p.X = p.X - margin;
            }
            return p;
        }

        /// <summary>
        /// Clicks on empty table cells are forwarded the same way as monitor clicks.
        /// </summary>
        private void tbl_MouseDown(object sender, MouseEventArgs e)
        {
            RaiseMouseButtonDown(sender, e);
        }

        private void WND_MSDesktopCtl_MouseDown(object sender, MouseEventArgs e)
        {
            RaiseMouseButtonDown(sender, e);
        }

        #region Variables
        /// <summary>
        /// Receives each layout request built by create_layout_request.
        /// </summary>
        public delegate void LayoutRequestHandler(object sender, WNDM.LayoutRequest pRequest);
        private LayoutRequestHandler m_pLayoutRequestHandler = null;
        public event LayoutRequestHandler LayoutRequest
        {
            // Synchronized accessors lock on this instance while the handler list changes.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_pLayoutRequestHandler += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_pLayoutRequestHandler -= value;
            }
        }

        /// <summary>
        /// Set by the constructor; init_ui reads it to decide where a lone monitor is placed.
        /// </summary>
        private bool m_bMultiDesk;

        /// <summary>
        /// Monitor last right-clicked; OnTableSizeSelectedOK applies the chosen size relative to
        /// it.
        /// </summary>
        private WND_MSMonitorCtl m_pActiveMonitor;
        /// <summary>
        /// Replaced on each right-click and disposed by remove_all_controls and by Dispose.
        /// </summary>
        WND_TableSelectorCtl m_pTableSelector;


        #endregion Variables

    }
    #endregion class WND_MSDesktopCtl
}
