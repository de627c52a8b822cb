/*
 * Carries a Status and a failover flag, both freely settable after construction.
 */
using Infra;

namespace REPINFRA
{
	public class InitializationCompletedParams
	{
		public InitializationCompletedParams()
		{
		}

		public Status Status
		{
			get;
			set;
		}

		public bool InvokeFailover
		{
			get;
			set;
		}
	}
}
