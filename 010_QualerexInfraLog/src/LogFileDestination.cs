namespace Qualerex.Infra.Log
{
	/// <summary>
	/// The other half of LogFileDestination: a file that, while registered, gets every log line too.
	/// </summary>
	public partial class LogFileDestination
	{
		private bool m_bRegistered;

		public LogFileDestination(string path)
		{
			m_LogFilePath = path;
		}

		public void Register()
		{
			LogWriter.AddDestination(m_LogFilePath);
			m_bRegistered = true;
		}

		public void Unregister()
		{
			LogWriter.RemoveDestination(m_LogFilePath);
			m_bRegistered = false;
		}

		private void ReleaseDestination()
		{
			if (m_bRegistered)
			{
				Unregister();
			}
		}
	}
}
