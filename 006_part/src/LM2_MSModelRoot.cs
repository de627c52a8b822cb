/*
 * Root of a model tree of desktops that builds each child through CreateChild, routes layout
 * requests by desktop index and carries a native desktops-manager pointer.
 */
using WNDM;

public class LM2_MSModelRoot : WNDM_MSModelRoot
{
	/// <summary>
	/// If Copy throws, the flag stays false and the finally disposes the partly built object before
	/// the exception leaves.
	/// </summary>
	public LM2_MSModelRoot(LM2_MSModelRoot pSource)
	{
		bool flag = false;
		try
		{
			this.Copy(pSource);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(true);
			}
		}
	}

	public unsafe LM2_MSModelRoot()
	{
		this.m_pDesktopsManager = null;
	}

	private void ReleaseResources()
	{
	}

	/// <summary>
	/// The cast throws InvalidCastException for any other container type; only the address is
	/// copied, so both roots then share one desktops manager.
	/// </summary>
	protected override unsafe void Copy(WNDM_MSModelBaseContainer pBase)
	{
		base.Copy(pBase);
		LM2_MSModelRoot lm2_MSModelRoot = (LM2_MSModelRoot)pBase;
		this.m_pDesktopsManager = lm2_MSModelRoot.m_pDesktopsManager;
	}

	public override void Undo()
	{
	}

	public override void UserLayoutRequest(LayoutRequest pRequest)
	{
		((WNDM_MSModelBaseContainer)this.m_pChilds[pRequest.m_nDesktopIndex]).UserLayoutRequest(pRequest);
	}

	public override WNDM_MSModelBaseContainer CreateChild(int nNumOfMonitors, sbyte sStartTitle)
	{
		LM2_MSModelDesktop desktop = new LM2_MSModelDesktop();
		desktop.Init(nNumOfMonitors, sStartTitle);
		return desktop;
	}

	public unsafe LM2_DesktopsManager* DesktopsManager
	{
		get
		{
			return this.m_pDesktopsManager;
		}
		set
		{
			this.m_pDesktopsManager = value;
		}
	}

	protected override void Dispose(bool bDisposing)
	{
		if (bDisposing)
		{
			try
			{
				this.ReleaseResources();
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

	public unsafe LM2_DesktopsManager* m_pDesktopsManager;
}
