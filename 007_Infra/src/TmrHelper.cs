/*
 * Empty class with only a parameterless constructor.
 */
namespace Infra
{
	public class TmrHelper
	{

		#region Ctor

		public TmrHelper()
		{
			
		}

		#endregion
	}
}
