/*
 * Carries no data beyond the fixed string given to BaseEventArgs.
 */
namespace REPINFRA
{
	public class PacsToFrontArgs : BaseEventArgs
	{

		public PacsToFrontArgs()
			: base("reporting.bring.pacs.to.front")
		{

		}
	}
}
