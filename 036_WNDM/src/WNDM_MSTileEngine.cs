/*
 * Keeps the tile flags of a list of monitor models consistent when one monitor is tiled or
 * untiled, by reading and writing each model's IsTile. The list comes from the constructor or Init
 * and must be set before either method runs. Its entries must be WNDM_MSModelBaseContainer, and
 * index must be in range.
 */
using System;
using System.Collections;

namespace WNDM
{
	public class WNDM_MSTileEngine: IDisposable
	{
		public WNDM_MSTileEngine(ArrayList m_pMonitors)
		{
			this.m_pMonitors = m_pMonitors;
			
		}

		public WNDM_MSTileEngine()
		{
			
		}

		public void Init(ArrayList pMonitors)
		{
			m_pMonitors = pMonitors;
		}

        private void cleanup()
        {
        }

		public void MonitorTiled(int index)
		{
			((WNDM_MSModelBaseContainer)m_pMonitors[index]).IsTile = true;

			// An untiled monitor on the left clears everything further left, so only the tiled run
			// touching index survives; for example [T,F,T,x] with index 3 becomes [F,F,T,T].
			for (int i = index -  1; i >= 0; --i)
			{
				if (((WNDM_MSModelBaseContainer)m_pMonitors[i]).IsTile == false)
				{
					for (int j = i; j >= 0; --j)
					{
						((WNDM_MSModelBaseContainer)m_pMonitors[j]).IsTile = false;
					}
				}
			}

			for (int i = index +  1; i <  m_pMonitors.Count; ++i)
			{
				if (((WNDM_MSModelBaseContainer)m_pMonitors[i]).IsTile == false)
				{
					for (int j = i; j <  m_pMonitors.Count; ++j)
					{
						((WNDM_MSModelBaseContainer)m_pMonitors[j]).IsTile = false;
					}
				}
			}
		}

		public void MonitorUnTiled(int index)
		{
			bool fIsTile = true;

			bool fFound = false;
			int nPrevSpan = 0;
			int nAfterSpan = 0;

			
			((WNDM_MSModelBaseContainer)m_pMonitors[index]).IsTile = false;

			// *** Count previous
			for (int i = index -  1; i >= 0; --i)
			{
				// Counts every tiled monitor on that side, not only the adjacent run.
				if (((WNDM_MSModelBaseContainer)m_pMonitors[i]).IsTile == fIsTile)
				{
					fFound = true;
					nPrevSpan = nPrevSpan + 1;
				}
			}
			
			if (fFound)
			{
				fFound = false;
				for (int i = index +  1; i <  m_pMonitors.Count; ++i)
				{
					if (((WNDM_MSModelBaseContainer)m_pMonitors[i]).IsTile == fIsTile)
					{
						fFound = true;
						nAfterSpan = nAfterSpan + 1;
					}
				}
			}

			// When both sides hold tiled monitors, the side with fewer is cleared, and on a tie
			// the right side is cleared; for example, with five tiled, untiling index 1 gives prev
			// 1 and after 3, so index 0 is cleared.
			if (fFound)
			{
				if (nAfterSpan > nPrevSpan)
				{
					for (int i = index -  1; i >= 0; --i)
					{
						((WNDM_MSModelBaseContainer)m_pMonitors[i]).IsTile = false;
					}
				}
				else
				{
					for (int i = index +  1; i <  m_pMonitors.Count; ++i)
					{
						((WNDM_MSModelBaseContainer)m_pMonitors[i]).IsTile = false;
					}
				}
			}
		}

        public System.Collections.ArrayList m_pMonitors;
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) 
        {
            if( disposing ){ cleanup(); }
        }
        
        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        } 
    }
}
