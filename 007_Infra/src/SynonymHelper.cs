/*
 * Empty class with only a parameterless constructor.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace Infra
{
	public class SynonymHelper
	{
		#region Ctor
		public SynonymHelper()
		{
			
		}

		#endregion

    }
}
