/*
 * Models one desktop as an ordered list of monitor containers and turns their tiling state into
 * layout requests. Each constructor runs its setup inside a guard that disposes the base if a step
 * throws. Each also builds a tile engine over the child list, so MonitorTiled and MonitorUnTiled
 * can change tiling before UpdateModel refreshes the model. Commit first sends one request per
 * untiled monitor, then one combined request for the tiled monitors, addressed to the first tiled
 * one. SetNewLayout and SendLayoutRequest forward to the monitor named by the request's monitor
 * index.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace WNDM
{
	/// <summary>
	/// Summary description for WNDM_MSModelDesktop.
	/// </summary>
	public class WNDM_MSModelDesktop : WNDM_MSModelBaseContainer 
	{
		public WNDM_MSModelDesktop(WNDM_MSModelDesktop pBase)
        {
            // bDone becomes true only after every step succeeds; if any step throws, the finally
            // block releases the base before the exception leaves the constructor.
            bool bDone = false;
            try
            {

                this.Index = pBase.Index;
                Copy(pBase);
                // The engine is given the child list as it stands after Copy, so it works over the
                // copied monitors.
                if (m_pTileEngine == null)
                    m_pTileEngine = new WNDM_MSTileEngine(m_pChilds);
                else
                    m_pTileEngine.Init(m_pChilds);
                bDone = true;
            }
            finally
            {
                if (!bDone)
                    base.Dispose(true);
            }
        }
		
		public WNDM_MSModelDesktop(int nNumOfMonitors, sbyte sStartTitle)
		{
            bool bDone = false;
            try
            {
                Init(nNumOfMonitors, sStartTitle);
                bDone = true;
            }
            finally
            {
                if (!bDone)
                    base.Dispose(true);
            }
        }

        public WNDM_MSModelDesktop()
        {
            bool bDone = false;
            try
            {
                // A monitor count of -1 makes Init create the child list without a capacity hint;
                // 'a' is passed as the start title.
                Init(-1, (sbyte)'a');
                bDone = true;
            }
            finally
            {
                if (!bDone)
                    base.Dispose(true);
            }
        }
		
        /// <summary>
        /// Sets the tiled display area grid to 3 by 3 and replaces the child list and tile engine,
        /// so monitors held before are dropped from this desktop. A count of -1 gives a list with
        /// no initial capacity and any other count is used as the capacity; a different negative
        /// count makes the ArrayList constructor throw.
        /// </summary>
        public virtual void Init(int nNumOfMonitors, sbyte sStartTitle)
        {
            m_nTiledGDARows = 3;
            m_nTiledGDAColumns = 3;

            if (nNumOfMonitors == -1)
            {
                m_pChilds = new ArrayList();
                m_pTileEngine = new WNDM_MSTileEngine(m_pChilds);
            }
            else
            {
                m_pChilds = new ArrayList(nNumOfMonitors);
                m_pTileEngine = new WNDM_MSTileEngine(m_pChilds);
            }
        }

		private void ReleaseManaged()
		{
		}
		
		/// <summary>
		/// Counts the monitors whose IsTile is true; an empty desktop gives 0.
		/// </summary>
		public int NumOfTiledMonitors
		{
			get
			{
				bool nIsTile = true;
				int i, count;
				WNDM_MSModelBaseContainer pMonitor = null;
				
				count = 0;
				for (i = 0; i < m_pChilds.Count; ++i)
				{
					pMonitor = (WNDM_MSModelBaseContainer)m_pChilds[i];
					if (pMonitor.IsTile == nIsTile)
						++count;
				}
				return count;
			}
		}
		
		/// <summary>
		/// Gives the index of the first monitor whose IsTile is true, or -1 when no monitor is
		/// tiled.
		/// </summary>
		public int FirstTiledMonitor
		{
			get
			{
				bool nIsTile = true;
				int i, idx;
				WNDM_MSModelBaseContainer pMonitor = null;
				
                idx = -1;
				for (i = 0; i < m_pChilds.Count; ++i)
				{
					pMonitor = (WNDM_MSModelBaseContainer)m_pChilds[i];
					if (pMonitor.IsTile == nIsTile)
                    {
                        idx = i;
                        break;
                    }
				}
                return idx;
			}
		}
		
		/// <summary>
		/// The tile engine updates tiling for the monitor at index, then UpdateModel refreshes the
		/// model.
		/// </summary>
		public void MonitorTiled(int index)
		{
			m_pTileEngine.MonitorTiled(index);
			UpdateModel();
		}
		
		public void MonitorUnTiled(int index)
		{
			m_pTileEngine.MonitorUnTiled(index);
            UpdateModel();
        }
		
		public override void SetNewLayout(LayoutRequest pRequest)
		{
			((WNDM_MSModelBaseContainer) m_pChilds[pRequest.m_nMonitorIndex]).SetNewLayout(pRequest);
		}
		
		public override void SendLayoutRequest(LayoutRequest pRequest)
		{
			((WNDM_MSModelBaseContainer) m_pChilds[pRequest.m_nMonitorIndex]).SendLayoutRequest(pRequest);
		}
				
		public override void Commit()
		{
			LayoutRequest	pLayoutRequest = null;
			int i;
			int startMonitor;
			WNDM_MSModelBaseContainer fromMonitor;
			WNDM_MSModelBaseContainer fromMonGDA=null;
            WNDM_MSModelBaseContainer pMon = null;
            int nNumTiledMons;

			fromMonitor = null;
            nNumTiledMons = NumOfTiledMonitors;
			
            // One request object serves every monitor in turn, and it carries this desktop's index
            // throughout.
            pLayoutRequest = new LayoutRequest();
            pLayoutRequest.m_nDesktopIndex = Index;

            for (i = 0; i < m_pChilds.Count; ++i)
            {
                pMon = (WNDM_MSModelBaseContainer) m_pChilds[i];

                // Each untiled monitor keeps its own rows and columns and gets a request with
                // tiling off.
                if (pMon.IsTile == false)
                {
                    pLayoutRequest.m_pDesktopModel = this;
                    pLayoutRequest.m_nMonitorIndex = i;
                    pLayoutRequest.m_nRows = pMon.Rows;
                    pLayoutRequest.m_nColumns = pMon.Columns;
                    if (pLayoutRequest.m_pTileInfo == null)
                        pLayoutRequest.m_pTileInfo = new TileInfo();
                    pLayoutRequest.m_pTileInfo.m_bTile = false;

                    SendLayoutRequest(pLayoutRequest);
                }
            }

            // Tiled monitors share a single request, sent once to the first tiled monitor. Its
            // display area grid is the first monitor's first display area widened by the tiled
            // count. For example, 2 tiled monitors with a 2-column, 1-row area ask for 4 columns
            // and 1 row, over the range startMonitor to startMonitor + 1.
            if (nNumTiledMons > 0)
            {
                startMonitor = FirstTiledMonitor;
                pLayoutRequest.m_nMonitorIndex = startMonitor;
                fromMonitor = (WNDM_MSModelBaseContainer)m_pChilds[startMonitor];
                // GetChildAt(0) needs the first tiled monitor to hold at least one display area.
                fromMonGDA = fromMonitor.GetChildAt(0);
                pLayoutRequest.m_nRows = fromMonitor.Rows;
                pLayoutRequest.m_nColumns = fromMonitor.Columns;
                // A fresh TileInfo keeps the tiled settings apart from the one the untiled
                // requests used.
                pLayoutRequest.m_pTileInfo = new TileInfo();
                pLayoutRequest.m_pTileInfo.m_bTile = true;
                pLayoutRequest.m_pTileInfo.m_nStartMonitor = startMonitor;
                pLayoutRequest.m_pTileInfo.m_nEndMonitor = startMonitor + nNumTiledMons - 1;
                pLayoutRequest.m_pTileInfo.m_nGDAColumns = fromMonGDA.Columns * nNumTiledMons;
                pLayoutRequest.m_pTileInfo.m_nGDARows = fromMonGDA.Rows;
                SendLayoutRequest(pLayoutRequest);
            }
		}

		/// <summary>
		/// Builds a monitor child: a default one for null, otherwise a copy; a base that is not a
		/// WNDM_MSModelMonitor makes the cast throw.
		/// </summary>
		public override WNDM_MSModelBaseContainer CreateChild(WNDM_MSModelBaseContainer pBase)
		{
			WNDM_MSModelBaseContainer pNew;

			if (pBase == null)
				pNew = new WNDM_MSModelMonitor();
			else
				pNew = new WNDM_MSModelMonitor((WNDM_MSModelMonitor) pBase);
			return pNew;
		}

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool IsEqual(WNDM_MSModelBaseContainer pNewModel)
        {
            bool bRetValue;
            WNDM_MSModelDesktop pNewDesktop = null;

            // Two desktops match when the base comparison succeeds and both have the same count of
            // tiled monitors and the same first tiled index. The cast throws if the other model is
            // not a desktop.
            if (!base.IsEqual(pNewModel))
            {
                bRetValue = false;
            }
            else
            {
                pNewDesktop = (WNDM_MSModelDesktop)pNewModel;

                if (pNewDesktop == null)
                    bRetValue = false;
                else if (NumOfTiledMonitors != pNewDesktop.NumOfTiledMonitors)
                    bRetValue = false;
                else if (FirstTiledMonitor != pNewDesktop.FirstTiledMonitor)
                    bRetValue = false;
                else
                    bRetValue = true;
            }

            return bRetValue;
        }

		public virtual int TiledGDARows
		{
			get
			{
				int val = m_nTiledGDARows;
				return val;
			}
			set
			{
				m_nTiledGDARows = value;
			}
		}

		public virtual int TiledGDAColumns
		{
			get
			{
				int val = m_nTiledGDAColumns;
				return val;
			}
			set
			{
				m_nTiledGDAColumns = value;
			}
		}

		/// <summary>
		/// The finally block makes base.Dispose(true) run even if releasing managed state throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
            if (disposing)
            {
                try
                {
                    this.ReleaseManaged();
                }
                finally
                {
                    base.Dispose(true);
                }

            }
            else
            {
                base.Dispose(false);
            }
        }

        private int m_nIndex;
        private WNDM_MSTileEngine m_pTileEngine;
        private int m_nTiledGDARows;
        private int m_nTiledGDAColumns;

    }
}
