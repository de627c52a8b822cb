using WNDM;

/// <summary>
/// A desktop of the LM2 layout model: its monitors are LM2 monitors, whose display areas are
/// LM2 display areas.
/// </summary>
public class LM2_MSModelDesktop : WNDM_MSModelDesktop
{
	public LM2_MSModelDesktop()
	{
	}

	public override WNDM_MSModelBaseContainer CreateChild(WNDM_MSModelBaseContainer pBase)
	{
		if (pBase == null)
			return new LM2_MSModelMonitor();
		return new LM2_MSModelMonitor((LM2_MSModelMonitor)pBase);
	}
}
