using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace Infra
{	
	/// <summary>
	/// MHTML Helper Class
	/// </summary>
	public class MHTMLHelper
	{

		#region Ctor

		public MHTMLHelper()
		{

		}
		#endregion
	}
}
