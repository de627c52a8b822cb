/*
 * Root of the model tree, holding desktops as children. Layout calls are routed to the desktop at
 * the request's desktop index. CreateChild builds desktops either from a monitor count and start
 * title or as copies of another desktop.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace WNDM
{
	/// <summary>
	/// Summary description for WNDM_MSModelRoot.
	/// </summary>
	public class WNDM_MSModelRoot : WNDM_MSModelBaseContainer
	{
        public WNDM_MSModelRoot()
        {
        }

		private void ReleaseManaged()
		{
		}
		
		/// <summary>
		/// Replaces the child list with an empty one sized for nNumOfDesktops; no desktops are
		/// created here.
		/// </summary>
		public virtual void Init(int nNumOfDesktops, int nNumOfMonitors1, int nNumOfMonitors2)
		{
			m_pChilds = new ArrayList(nNumOfDesktops);
		}

		public override void SetNewLayout(LayoutRequest pRequest)
		{
			((WNDM_MSModelBaseContainer) (m_pChilds[pRequest.m_nDesktopIndex])).SetNewLayout(pRequest);
		}
		
		public override void SendLayoutRequest(LayoutRequest pRequest)
		{
			WNDM_MSModelDesktop pDesktop = null;
			
			// The cast throws if the child at that index is not a WNDM_MSModelDesktop.
			pDesktop = (WNDM_MSModelDesktop) m_pChilds[pRequest.m_nDesktopIndex];
			pDesktop.SendLayoutRequest(pRequest);
		}
		
		public virtual WNDM_MSModelBaseContainer CreateChild(int nNumOfMonitors, sbyte sStartTitle)
		{
			WNDM_MSModelBaseContainer pNew = new WNDM_MSModelDesktop(nNumOfMonitors, sStartTitle);
			return pNew;
		}
				
		public override WNDM_MSModelBaseContainer CreateChild(WNDM_MSModelBaseContainer pBase)
		{
			WNDM_MSModelBaseContainer pNew;

			if (pBase == null)
				pNew = new WNDM_MSModelDesktop();
			else
				pNew = new WNDM_MSModelDesktop((WNDM_MSModelDesktop) pBase);
			return pNew;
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
    }
}
