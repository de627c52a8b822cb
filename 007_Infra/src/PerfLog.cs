namespace Infra 
{
	/// <summary>
	/// Static-only holder; the private constructor blocks instances.
	/// </summary>
	public partial class PerfLog
	{
		/// <summary>The quantity of a measured operation: its start or its end.</summary>
		public enum Action
		{
			Start = 1,
			End = -1,
		}

		private PerfLog()
		{
		}
	}
}
