namespace REPINFRA
{
	/// <summary>
	/// Mediator for sessions that run without reporting; NewSession may reject the request and
	/// return false.
	/// </summary>
	public interface INonReportingMediator
	{
		void EnableEditorPrinting(object initData);
		void EnableReportRegeneration(object storage);
		void RegenerateReport();
		void Close();

		/// <summary>
		/// Requests start of new NONE reporting session
		/// </summary>
		/// <param name="storage"></param>
		/// <returns>true - request is accepted, false - request is rejected</returns>
		bool NewSession(object storage);

		/// <summary>
		/// Requests end of ongoing session
		/// </summary>
		void EndSession();

		/// <summary>
		/// Returns success, and the out text carries the result message for the caller to show.
		/// </summary>
		bool LinkStudies(string sAccessionList, string sPID, string sIssuer, string sWorkitemId, out string sResultText);
		
		bool UnlinkStudies(string sAccessionList, string sPID, string sIssuer, string sWorkitemId, out string sResultText);
	}
}
