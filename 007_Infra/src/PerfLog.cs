namespace Infra 
{
	/// <summary>
	/// Static-only holder; the private constructor blocks instances.
	/// </summary>
	public class PerfLog
	{
		private PerfLog()
		{
		}
	}
}
