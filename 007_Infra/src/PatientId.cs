using System.Runtime.Serialization.Formatters.Binary;

namespace Infra
{
	/// <summary>
	/// Summary description for PatientId.
	/// </summary>
	public class PatientId
	{
		public string       PatientIdValue = null;
		public string       PatientIdIssuer = null;

		public PatientId()
		{
		}
	}
}
