using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace WNDM
{
	/// <summary>
	/// Summary description for WNDM_MSModelMonitor.
	/// </summary>
	public class WNDM_MSModelMonitor : WNDM_MSModelBaseContainer
	{
		/// <summary>
		/// Copies orientation and the tile flag before the base copy of children and grid.
		/// </summary>
		public WNDM_MSModelMonitor(WNDM_MSModelMonitor pMon)
        {
            bool bDone = false;
            try
            {
                m_eOrientation = pMon.Orientation;
                m_bIsTile = pMon.IsTile;
                Copy(pMon);
                bDone = true;
            }
            finally
            {
                if (!bDone)
                    base.Dispose(true);
            }
        }
		
		public WNDM_MSModelMonitor()
        {
            bool bDone = false;
            try
            {
                m_eOrientation = MonitorOrientation.LANDSCAPE;
                m_bIsTile = false;
                m_nActiveGDAIndex = 0;
                bDone = true;
            }
            finally
            {
                if (!bDone)
                    base.Dispose(true);
            }
        }

		private void ReleaseManaged()
		{
		}
		
		/// <summary>
		/// Both lists start empty; m_pOrigChildren keeps the display areas as first added, so
		/// untiled layouts can reuse them after tiling replaced the live ones.
		/// </summary>
		public virtual void Init(int nNumOfGDAs)
		{
            m_pChilds = new ArrayList(nNumOfGDAs);
            m_pOrigChildren = new ArrayList(nNumOfGDAs);
		}

        /// <summary>
        /// A copied monitor starts its original list from the copied display areas.
        /// </summary>
        protected override void Copy(WNDM_MSModelBaseContainer _base)
        {
            base.Copy(_base);
            m_pOrigChildren = (m_pChilds != null) ? new ArrayList(m_pChilds) : new ArrayList();
        }

        /// <summary>
        /// Every added child goes into both lists, so indices in the two stay aligned.
        /// </summary>
        public override void AddChild(WNDM_MSModelBaseContainer pChild)
        {
            base.AddChild(pChild);
            m_pOrigChildren.Add(pChild);
        }

        public MonitorOrientation Orientation
		{
			get
			{
				MonitorOrientation NormalValue = m_eOrientation;
				return NormalValue;
			}
			set
			{
				m_eOrientation = value;
			}
		}

		/// <summary>
		/// Lays out an m_nRows by m_nColumns grid in a 10000 by 10000 unit space. Leftover units go
		/// one each to the first cells. Example: 3 columns gives 3333 each plus 1 extra unit to
		/// column 0, so x-starts 0, 3334, 6667.
		/// </summary>
		public override void SetNewLayout(LayoutRequest pRequest)
		{
			bool nIsTile = true;
			WNDM_MSModelGDA pNewGDA;
			int i, j, newIdx, endMon, idxDelta, nCols, nRows, cols, rows, remainderX, remainderY, 
				x, rowRemainY, colRemainX;
			WNDM_MSModelDesktop	pDesktop;
			WNDM_MSModelBaseContainer fromMonGDA=null;
            WNDM_MSModelGDA pRef;
            WNDM_MSModelBaseContainer clone;

            pDesktop = null;
			pNewGDA = null;
            pRef = null;
			x = 10000;
			
			m_nColumns = pRequest.m_nColumns;
			m_nRows = pRequest.m_nRows;
            // The cell sizes use the requested rows and columns; a zero in either throws a divide
            // by zero.
            colRemainX = x / m_nColumns;
			rowRemainY = x / m_nRows;
			remainderX = x - (colRemainX * m_nColumns);
			remainderY = x - (rowRemainY * m_nRows);
			endMon = 0;
			idxDelta = 0;

			if (m_pChilds == null)
				m_pChilds = new ArrayList();
			
			// Drops display areas beyond the new cell count; the original list is left intact.
			if (m_pChilds.Count > m_nRows * m_nColumns)
			{
				for (i = m_pChilds.Count - 1; i >= m_nRows * m_nColumns; --i)
					m_pChilds.RemoveAt(i);
			}

			fromMonGDA = null;
			
            // Tiled layouts clone the first display area of the desktop's first tiled monitor, so
            // every cell shares its settings.
            if (pRequest.m_pTileInfo.m_bTile)
            {
				pDesktop = (WNDM_MSModelDesktop) pRequest.m_pDesktopModel;
				if (pDesktop != null)
                {
					clone = pDesktop.GetChildAt(pDesktop.FirstTiledMonitor);
					fromMonGDA = clone.GetChildAt(0);
                }
            }
			
			for(i = 0; i < m_nRows; ++i)
			{
				idxDelta = 0;
				for(j = 0; j < m_nColumns; ++j)
				{
					int nextColumni;
					int nextRowi;
					
					nextColumni = 0;
					if(j < remainderX)
						nextColumni = 1;
					
					nextRowi = 0;
					if(i < remainderY)
						nextRowi = 1;
					
					newIdx = i*m_nColumns + j;

                    // Cells beyond the original children get a new 1 by 1 display area.
                    if (newIdx < m_pOrigChildren.Count)
                    {
                        if (pRequest.m_pTileInfo.m_bTile)
                        {
                            //create a new GDA
                            pNewGDA = (WNDM_MSModelGDA)CreateChild(fromMonGDA);
                            // After a shrink the live list can end before newIdx; such a cell is
                            // added below.
                            if (newIdx < m_pChilds.Count)
                                m_pChilds[newIdx] = pNewGDA;
                        }
                        else
                        {
                            //reuse the GDA

                            pNewGDA = (WNDM_MSModelGDA)m_pOrigChildren[newIdx];

                            nRows = pRequest.m_pTileInfo.m_nGDARows;
                            nCols = pRequest.m_pTileInfo.m_nGDAColumns;
                            // Only positive sizes are applied, so a zero size in the request
                            // leaves the reused area's grid unchanged.
                            if(nCols > 0 && nRows > 0)
                            {
                                pNewGDA.Rows = nRows;
                                pNewGDA.Columns = nCols;
                            }
                        }
                    }
                    else
                    {
                        pNewGDA = (WNDM_MSModelGDA)CreateChild(null);
                        pNewGDA.Columns = 1;
                        pNewGDA.Rows = 1;
                    }
					
                    pNewGDA.Label = m_sLabel + Convert.ToString(pNewGDA.Index);
					
					// In tiled mode every cell takes the full tiled grid size, overriding the
					// cloned values.
					if (pRequest.m_pTileInfo.m_bTile == nIsTile)
                   	{
						pNewGDA.Columns = pRequest.m_pTileInfo.m_nGDAColumns;
                       	pNewGDA.Rows = pRequest.m_pTileInfo.m_nGDARows;
                   	}
					
					pRef = pNewGDA;
				    // idxDelta and endMon add the extra units already given to earlier columns and
				    // rows so that cells touch without gaps.
				    cols = x*j/m_nColumns + idxDelta;
					rows = x*i/m_nRows + endMon;
				    pRef.Rect = new WNDM_Rect(rows, cols, colRemainX + nextColumni, rowRemainY + nextRowi);
					
					if(newIdx < m_pChilds.Count)
						m_pChilds[newIdx] = pNewGDA;
					else
						m_pChilds.Add(pNewGDA);
					if(j < remainderX)
						++idxDelta;
				}
				if(i < remainderY)
					++endMon;
			}
			UpdateModel();
		}

        public override bool IsTile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool bIsTile = this.m_bIsTile;
                return bIsTile;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bIsTile = value;
            }
        }
		
		public int ActiveGDAIndex
		{
			get
			{
				int NormalValue = m_nActiveGDAIndex;
				return NormalValue;
			}
			set
			{
				m_nActiveGDAIndex = value;
			}
		}

		public override WNDM_MSModelBaseContainer CreateChild(WNDM_MSModelBaseContainer pBase)
		{
			WNDM_MSModelBaseContainer pNew;

			if (pBase == null)
				pNew = new WNDM_MSModelGDA();
			else
				pNew = new WNDM_MSModelGDA((WNDM_MSModelGDA) pBase);
			return pNew;	
		}

		public virtual int OrigRows
		{
			get
			{
				int val = m_nOrigRows;
				return val;
			}
			set
			{
				m_nOrigRows = value;
			}
		}

		public virtual int OrigColumns
		{
			get
			{
				int val = m_nOrigColumns;
				return val;
			}
			set
			{
				m_nOrigColumns = value;
			}
		}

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

        MonitorOrientation m_eOrientation;
		int m_nIndex;
        int m_nActiveGDAIndex;
        int m_nOrigRows;
        int m_nOrigColumns;

        ArrayList m_pOrigChildren;
    }
}
