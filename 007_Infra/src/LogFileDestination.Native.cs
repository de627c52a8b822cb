namespace Infra
{
	public partial class LogFileDestination
	{
		/// <summary>
		/// Drops the native file destination; this build has none to release.
		/// </summary>
		private unsafe void DisposeUnmanaged()
		{
			m_pLogDestFile = null;
		}
	}
}
