
/*
 * Holds the identity of one client. The five-argument constructor sets the user, group, IP,
 * displayed application name and id, and the parameterless one leaves every value null.
 * ReportFilterName is the only property with a setter, but all backing fields are public and can
 * be assigned directly.
 */
namespace Infra
{
	public class ClientInfo
	{
		public ClientInfo(string sUserName, string sGroupName, string sIP, string sAppDisplayedName, string sSecmId)
		{
			m_UserName = sUserName;
			m_GroupName = sGroupName;
			m_ClientIP = sIP;
			m_sAppDisplayedName = sAppDisplayedName;
			m_sSecmId = sSecmId;
		}

		public ClientInfo() {}

		public string UserName { get { return m_UserName; } }
		public string GroupName { get { return m_GroupName; } }
		public string ClientIP { get { return m_ClientIP; } }
		public string AppDisplayedName { get { return m_sAppDisplayedName; } }
		public string SecmId { get { return m_sSecmId; } }
		public string ReportFilterName { get { return m_sReportFilterName; } set { m_sReportFilterName = value; } } 

		public string m_UserName;
		public string m_GroupName;
		public string m_ClientIP;
        public string m_sAppDisplayedName;
        public string m_sSecmId;
		public string m_sReportFilterName;
	}
}
