/*
 * Extends the WNDM monitor model with a raw panel pointer and makes its children LM2_MSModelGDA
 * instances. CreateChild builds an empty child when given null and otherwise copies the given
 * model, which the cast requires to be an LM2_MSModelGDA. Depending on an inherited flag, a layout
 * request is either sent at once or left to the base class.
 */
using WNDM;


public class LM2_MSModelMonitor : WNDM_MSModelMonitor
{
	public LM2_MSModelMonitor(LM2_MSModelMonitor pSource)
	{
		try
		{
			Copy(pSource);
		}
		catch
		{
			Dispose();
			throw;
		}
	}

	// Fields 

	protected unsafe LM2_Panel* m_pPanel;

	// ClassExt Methods


	public virtual unsafe LM2_Panel* Panel
	{
		get
		{
			return m_pPanel;
		}
		set
		{
			m_pPanel = value;
		}
	}

	//====================================

	public override void UserLayoutRequest(LayoutRequest pRequest)
	{

		// When this inherited flag is set, the request is sent at once and skips the base
		// handling.
		if (m_bSendLayoutCmdImmediatally)
			SendLayoutRequest(pRequest);

		else

			base.UserLayoutRequest(pRequest);
	}




	public override WNDM_MSModelBaseContainer CreateChild(WNDM_MSModelBaseContainer pBase)
	{
		LM2_MSModelGDA pChild;

		if (pBase == null)
		{
			pChild = new LM2_MSModelGDA();
		}
		else
		{
			pChild = new LM2_MSModelGDA((LM2_MSModelGDA)pBase);
		}

		return pChild;
	}





	// Methodes

	// default constructor
	public unsafe LM2_MSModelMonitor()
	{
		m_pPanel = null;

	}


	protected override void Dispose(bool bDisposing)
	{
		if (bDisposing)
		{
			try
			{
				ReleaseManagedResources();
			}

			finally
			{
				base.Dispose(bDisposing);
			}
		}
		else
		{
			base.Dispose(bDisposing);
		}
	}


	protected override void Copy(WNDM_MSModelBaseContainer pBase)
	{

		base.Copy(pBase);
		LM2_MSModelMonitor c = (LM2_MSModelMonitor)pBase;
	}

    // Vars

    private void ReleaseManagedResources()
    {
    }



}
